/*
 * Basic load capacity with a fixed maximum. Its visit checks a load against the current load, the
 * maximum and the depot's available capacity, and tracks pickup time for timed loads to detect
 * transport time overruns. It returns a result holding the updated load, a new SimpleLoadCapacity
 * with the changed current load, and the collected exchange codes. The capacity itself is never
 * changed: merge and visit both build new instances and copy the search index.
 */
using System;
using System.Text;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.load.timed;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.fasterxml.jackson.annotation;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.capacity.simple
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::com.fasterxml.jackson.annotation.JsonTypeName(value = "SimpleLoadCapacity")]
	public class SimpleLoadCapacity : global::com.draravan.jopt.member.unit.pnd.capacity.AbstractLoadCapacity
	{
		/// <summary>
		/// Also returned by getTypeName and matched by the JsonTypeName attribute.
		/// </summary>
		public const string TYPE_NAME = "SimpleLoadCapacity";

		/// <summary>
		/// Adds nothing to the base constructor, which rejects a null or empty id and a negative
		/// maximum.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreator]
		public SimpleLoadCapacity([global::com.fasterxml.jackson.annotation.JsonProperty(value = "loadCapacityId")] [global::IKVM.Attributes.Signature("Ljava/lang/String;")] global::System.String loadCapacityId, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "maximalIndividualLoadCapacity")] int maxCapacityValue, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "currentLoad")] int currentLoad)
			: base((global::System.String)loadCapacityId, (int)maxCapacityValue, (int)currentLoad)
		{
		}

		/// <summary>
		/// Adds the other capacity's current load to this one and keeps this capacity's maximum and
		/// search index. The sum is truncated to an int, and the pickup time is not copied.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public override global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity otherCapacity)
		{
			SimpleLoadCapacity result;
			(result = new SimpleLoadCapacity(getId(), global::IKVM.Runtime.ByteCodeHelper.d2i(getMaximalIndividualLoadCapacity()), global::IKVM.Runtime.ByteCodeHelper.d2i(getCurrentLoad() + otherCapacity.getCurrentLoad()))).setSearchIndex(getSearchIndex());
			return global::java.util.Optional.of((object)result);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad load, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot, double availableDepotCapacity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long visitTime)
		{
			int underloaded = 0;
			double underloadAmount = 0f;
			int overloaded = 0;
			double overloadAmount = 0f;
			int depotExceeded = 0;
			double depotExcessAmount = 0f;
			// Requests count as positive and supplies as negative, so requestedLoad is the amount
			// to take out of the current load.
			int requestFlag = load.isRequest() ? 1 : 0;
			int direction = 1;
			if (requestFlag == 0)
			{
				direction = -1;
			}
			double adjustedLoad = direction * load.getAdjustedLoadValue((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)this);
			double requestedLoad = (double)adjustedLoad;
			double exchangedLoad = (double)adjustedLoad;
			// Underload means taking the amount would drop below zero. With load 3 and a request
			// of 5, a fuzzy visit exchanges 3 and records underload -2; otherwise it exchanges 0
			// and records -5.
			if (getCurrentLoad() - requestedLoad < 0f)
			{
				underloaded = 1;
				if (load.isFuzzyVisit())
				{
					exchangedLoad = (double)getCurrentLoad();
					underloadAmount = (double)(getCurrentLoad() - requestedLoad);
				}
				else
				{
					exchangedLoad = 0f;
					underloadAmount = -requestedLoad;
				}
			}
			// Overload means a supply would push the load above the maximum. With maximum 10, load
			// 8 and a supply of 4, a fuzzy visit exchanges -2 and records overload 2; otherwise it
			// exchanges 0 and records 4. With a non-negative maximum this branch cannot run
			// together with the underload branch.
			if (getCurrentLoad() - requestedLoad > getMaximalIndividualLoadCapacity())
			{
				overloaded = 1;
				if (load.isFuzzyVisit())
				{
					exchangedLoad = (double)(0f - (getMaximalIndividualLoadCapacity() - getCurrentLoad()));
					overloadAmount = (double)(getCurrentLoad() - requestedLoad - getMaximalIndividualLoadCapacity());
				}
				else
				{
					exchangedLoad = 0f;
					overloadAmount = -requestedLoad;
				}
			}
			global::System.String loadId = load.getId();
			// The depot converts the requested amount into its own match load, and the depot
			// counts as exceeded when the negated match load is larger than the capacity still
			// available. This check runs last and overrides any exchange amount set by the two
			// checks above.
			double matchLoad = depot.calculateMatchLoad(loadId, requestedLoad);
			double matchLoadValue = (double)matchLoad;
			if (0f - matchLoad > (double)availableDepotCapacity)
			{
				depotExceeded = 1;
				if (load.isFuzzyVisit())
				{
					// A fuzzy visit exchanges what the available depot capacity converts back to,
					// truncated to an int. The excess adds 0.5 before truncating, which rounds a
					// non-negative value to the nearest int, for example 2.6 to 3.
					exchangedLoad = global::IKVM.Runtime.ByteCodeHelper.d2i(0.0 - depot.inverseCalculateMatchLoad(loadId, (double)availableDepotCapacity));
					depotExcessAmount = global::IKVM.Runtime.ByteCodeHelper.d2i(0.0 - depot.inverseCalculateMatchLoad(loadId, (double)availableDepotCapacity - (0f - matchLoadValue)) + 0.5);
				}
				else
				{
					exchangedLoad = 0f;
					depotExcessAmount = -requestedLoad;
				}
			}
			global::java.util.ArrayList exchangeCodes = new global::java.util.ArrayList();
			// Keeps the same maximum and search index, and removes the exchanged amount from the
			// load, truncated to an int.
			SimpleLoadCapacity simpleLoadCapacity;
			(simpleLoadCapacity = new SimpleLoadCapacity(getId(), global::IKVM.Runtime.ByteCodeHelper.d2i(getMaximalIndividualLoadCapacity()), global::IKVM.Runtime.ByteCodeHelper.d2i(getCurrentLoad() - exchangedLoad))).setSearchIndex(getSearchIndex());
			Optional pickupTime;
			// The pickup time carries over from this capacity; otherwise it defaults to the
			// route's effective start time, and a start time of 0 or less reads as empty.
			if ((pickupTime = getLoadPickupTime()).isPresent())
			{
				simpleLoadCapacity.setLoadPickupTime(((global::java.lang.Long)pickupTime.get()).longValue());
			}
			else
			{
				simpleLoadCapacity.setLoadPickupTime(route.getEffectiveRouteStartTime());
			}
			// The load is updated with this capacity and the amount actually exchanged before its
			// timing is checked.
			load = load.visited((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)this, exchangedLoad, visitTime);
			long exceededTransportTime = 0L;
			// Timing is tracked only for timed loads, and only when something was exchanged. A
			// supply restarts the pickup clock at the visit time, while a request measures how far
			// the time since pickup exceeds the load's maximum transport time.
			if (load.isTimed() && load is global::com.draravan.jopt.member.unit.pnd.load.timed.ITimedLoad)
			{
				pickupTime = simpleLoadCapacity.getLoadPickupTime();
				if (!load.isRequest() && exchangedLoad != 0f)
				{
					simpleLoadCapacity.setLoadPickupTime(visitTime);
				}
				else if (pickupTime.isPresent() && load.isRequest() && exchangedLoad != 0f)
				{
					long maxTransportTime = ((global::com.draravan.jopt.member.unit.pnd.load.timed.ITimedLoad)load).getMaxTransportTimeMillis();
					// Pickup at 1000, a visit at 5000 and a maximum of 3000 give 1000 ms over the
					// limit, which adds MaxTimeCode. A result of zero or less is reset to 0.
					if ((exceededTransportTime = visitTime - ((global::java.lang.Long)pickupTime.get()).longValue() - maxTransportTime) > 0L)
					{
						((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.MaxTimeCode);
					}
					else
					{
						exceededTransportTime = 0L;
					}
				}
			}
			// Codes follow a fixed order: MaxTimeCode, then UnderloadCode, OverloadCode, and
			// TotalOverloadCode for the depot. OkCode is added only when none of these apply.
			if (underloaded != 0)
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.UnderloadCode);
			}
			if (overloaded != 0)
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.OverloadCode);
			}
			if (depotExceeded != 0)
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.TotalOverloadCode);
			}
			if (((global::java.util.List)exchangeCodes).isEmpty())
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.OkCode);
			}
			// The helper receives the updated load, the new capacity, every shortfall amount and
			// the exceeded transport time.
			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(load, simpleLoadCapacity, underloadAmount, overloadAmount, depotExcessAmount, exceededTransportTime, exchangeCodes);
		}

		public override global::System.String getTypeName()
		{
			return TYPE_NAME;
		}

		/// <summary>
		/// Builds Id, Type, Load and maxCapacity, each followed by " /".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			SimpleLoadCapacity simpleLoadCapacity = this;
			global::java.lang.StringBuilder StringBuilder = new global::java.lang.StringBuilder();
			StringBuilder.append(new global::java.lang.StringBuilder().append(" Id: ").append(simpleLoadCapacity.getId()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" Type: ").append(simpleLoadCapacity.getTypeName()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" Load: ").append(simpleLoadCapacity.getCurrentLoad()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" maxCapacity: ").append(simpleLoadCapacity.getMaximalIndividualLoadCapacity()).append(" /").toString());
			return StringBuilder.toString();
		}
	}
}
