/*
 * Models a load capacity whose maximum shrinks by a fixed amount at each supply stop, down to a
 * floor. Its visit works out how much of a load can be exchanged, flags any underload or overload,
 * and returns the outcome together with a new SimpleLoadCapacity that carries the changed load and
 * the reduced maximum, so after one visit the capacity no longer degrades. Instances come from the
 * Jackson creator or from merge, which sums loads into a fresh degrading capacity.
 */
using System;
using System.Text;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.fasterxml.jackson.annotation;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.capacity.degrading
{
	/// <summary>
	/// The Jackson type name is the one getTypeName returns, "DegradingLoadCapacity".
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	[global::com.fasterxml.jackson.annotation.JsonTypeName(value = "DegradingLoadCapacity")]
	public sealed class DegradingLoadCapacity : global::com.draravan.jopt.member.unit.pnd.capacity.AbstractLoadCapacity
	{
		private static global::System.String typeName;

		/// <summary>
		/// Amount subtracted from the maximum at each supply visit, read as an int from JSON and
		/// stored as a double.
		/// </summary>
		private double capacityDegradationPerStop;

		/// <summary>
		/// Floor for the maximum: any reduction that would bring the maximum to this value or below
		/// is skipped.
		/// </summary>
		private double minimalTotalDegradedCapacity;

		[global::IKVM.Attributes.HideFromJava]
		static DegradingLoadCapacity()
		{
			typeName = "DegradingLoadCapacity";
		}

		/// <summary>
		/// Private, so within this class only Jackson deserialization and merge create instances,
		/// and the base constructor's checks on id and maximum still apply.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreator]
		private DegradingLoadCapacity([global::com.fasterxml.jackson.annotation.JsonProperty(value = "loadCapacityId")] [global::IKVM.Attributes.Signature("Ljava/lang/String;")] global::System.String loadCapacityId, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "maximalIndividualLoadCapacity")] int maxCapacityValue, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "currentLoad")] int currentLoad, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "capacityDegradationPerStop")] int degradationPerStop, [global::com.fasterxml.jackson.annotation.JsonProperty(value = "minimalTotaDegradatedCapacity")] int minimalTotalCapacity)
			: base((global::System.String)loadCapacityId, (int)maxCapacityValue, (int)currentLoad)
		{
			capacityDegradationPerStop = (double)degradationPerStop;
			minimalTotalDegradedCapacity = (double)minimalTotalCapacity;
		}

		public sealed override global::System.String getTypeName()
		{
			return "DegradingLoadCapacity";
		}

		/// <summary>
		/// Keeps this capacity's maximum, degradation and floor, and adds the other capacity's
		/// current load. Each value is truncated to an int, so loads 2.7 and 3.6 give 6. The search
		/// index and pickup time are not copied, so the result starts at -1 with no pickup time.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public sealed override global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity otherCapacity)
		{
			return global::java.util.Optional.of((object)new DegradingLoadCapacity(getId(), global::IKVM.Runtime.ByteCodeHelper.d2i(getMaximalIndividualLoadCapacity()), global::IKVM.Runtime.ByteCodeHelper.d2i(getCurrentLoad() + otherCapacity.getCurrentLoad()), global::IKVM.Runtime.ByteCodeHelper.d2i(capacityDegradationPerStop), global::IKVM.Runtime.ByteCodeHelper.d2i(minimalTotalDegradedCapacity)));
		}

		/// <summary>
		/// These private getters let Jackson write the two degradation fields under these property
		/// names.
		/// </summary>
		[global::com.fasterxml.jackson.annotation.JsonProperty(value = "capacityDegradationPerStop")]
		private double getCapacityDegradationPerStop()
		{
			return capacityDegradationPerStop;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(value = "minimalTotaDegradatedCapacity")]
		private double getMinimalTotalDegradedCapacity()
		{
			return minimalTotalDegradedCapacity;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad load, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot, double availableDepotCapacity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long visitTime)
		{
			int underloaded = 0;
			double underloadAmount = 0f;
			int overloaded = 0;
			double overloadAmount = 0f;
			// Requests count as positive and supplies as negative, so adjustedLoad is the amount
			// to remove from the current load. A supply of 4 gives -4, which raises the load.
			int requestFlag = load.isRequest() ? 1 : 0;
			int direction = 1;
			if (requestFlag == 0)
			{
				direction = -1;
			}
			double adjustedLoad = (double)(direction * load.getAdjustedLoadValue((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)this));
			double capacityReduction = 0f;
			// Only supplies shrink capacity. With maximum 10 and degradation 2 the reduction is 2,
			// giving a new maximum of 8, unless the new maximum 8 is at or below the minimal total,
			// in which case nothing is reduced.
			if (!load.isRequest())
			{
				capacityReduction = (double)capacityDegradationPerStop;
				if (getMaximalIndividualLoadCapacity() - capacityReduction <= minimalTotalDegradedCapacity)
				{
					capacityReduction = 0f;
				}
			}
			// Starts as the full amount and is changed below when the load would leave the
			// capacity's range.
			double exchangedLoad = (double)adjustedLoad;
			// Underload means removing the amount would go below zero. With load 3 and a request
			// of 5, a fuzzy visit exchanges 3 and records -2; otherwise nothing is exchanged and 5
			// is recorded.
			if (getCurrentLoad() - adjustedLoad < 0f)
			{
				underloaded = 1;
				if (load.isFuzzyVisit())
				{
					exchangedLoad = (double)getCurrentLoad();
					underloadAmount = (double)(getCurrentLoad() - adjustedLoad);
				}
				else
				{
					exchangedLoad = 0f;
					underloadAmount = (double)adjustedLoad;
				}
			}
			// Overload is tested against the unreduced maximum. With maximum 10, load 8 and a
			// supply of 4, a fuzzy visit exchanges -2 to fill up to 10 and records 2; otherwise
			// nothing is exchanged and -4 is recorded. The maximum is never negative, so this
			// branch and the underload branch cannot both apply.
			if (getCurrentLoad() - adjustedLoad > getMaximalIndividualLoadCapacity())
			{
				overloaded = 1;
				if (load.isFuzzyVisit())
				{
					exchangedLoad = (double)(0f - (getMaximalIndividualLoadCapacity() - getCurrentLoad()));
					overloadAmount = (double)(getCurrentLoad() - adjustedLoad - getMaximalIndividualLoadCapacity());
				}
				else
				{
					exchangedLoad = 0f;
					overloadAmount = (double)adjustedLoad;
				}
			}
			// The follow-up capacity is a SimpleLoadCapacity with the reduced maximum and the load
			// after the exchange, both truncated to ints. The search index and pickup time are not
			// carried over.
			global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity simpleLoadCapacity = new global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity(getId(), global::IKVM.Runtime.ByteCodeHelper.d2i(getMaximalIndividualLoadCapacity() - capacityReduction), global::IKVM.Runtime.ByteCodeHelper.d2i(getCurrentLoad() - exchangedLoad));
			// The load is told about the visit with this degrading capacity and the amount
			// actually exchanged, and the returned load replaces the local one so the result
			// carries it.
			load = load.visited((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)this, exchangedLoad, visitTime);
			global::java.util.ArrayList exchangeCodes = new global::java.util.ArrayList();
			if (underloaded != 0)
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.UnderloadCode);
			}
			if (overloaded != 0)
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.TotalOverloadCode);
			}
			// OkCode is added only when neither problem was found. Note that an overload is
			// reported as TotalOverloadCode in this class.
			if (((global::java.util.List)exchangeCodes).isEmpty())
			{
				((global::java.util.List)exchangeCodes).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.OkCode);
			}
			// Depot excess and exceeded transport time are passed as zero.
			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(load, simpleLoadCapacity, underloadAmount, overloadAmount, 0f, 0L, exchangeCodes);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::System.String toString()
		{
			// Builds Type, Id, Load and maxCapacity, each followed by " /", and leaves out the
			// degradation fields.
			global::java.lang.StringBuilder StringBuilder = new global::java.lang.StringBuilder();
			StringBuilder.append(new global::java.lang.StringBuilder().append("Type: ").append(getTypeName()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" Id: ").append(getId()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" Load: ").append(getCurrentLoad()).append(" /").toString());
			StringBuilder.append(new global::java.lang.StringBuilder().append(" maxCapacity: ").append(getMaximalIndividualLoadCapacity()).append(" /").toString());
			return StringBuilder.toString();
		}
	}
}
