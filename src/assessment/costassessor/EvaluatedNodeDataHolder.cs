/*
 * Holds the outcome of evaluating one node visit on a route: timing in milliseconds, the chosen
 * time-window index, early, late, in-time and idle flags, and per-dimension capacity results.
 * RouteNodeCostAssessor.EvaluateNode writes the timing fields and RecordNodeEvaluation writes the
 * capacity fields into an instance the caller supplies, and callers read them back through the
 * getters. setIsFirstNode has to be called before EvaluateNode, because EvaluateNode reads it to
 * decide whether the first-node waiting rule applies. No setter checks its value.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessor
{
	public class EvaluatedNodeDataHolder : Object
	{
		/// <summary>
		/// Arrival plus visit duration plus idle time for the chosen window; EvaluateNode may then
		/// move it for a route-start push or a start reduction.
		/// </summary>
		private long departureTime;

		/// <summary>
		/// Milliseconds by which the visit overruns the chosen window end; EvaluateNode sets it to
		/// 0 when it picks the early case.
		/// </summary>
		private long lateDeviation;

		/// <summary>
		/// Milliseconds of arrival before the chosen window begins; it is 0 when the late case is
		/// picked, and 0 after waiting, because waiting moves the begin offset to 0.
		/// </summary>
		private long earlyDeviation;

		/// <summary>
		/// Waiting time until the window opens; EvaluateNode reduces it by flex time and by any
		/// route-start push.
		/// </summary>
		private long idleTime;

		/// <summary>
		/// How far arrival was pushed later to respect the route start; it stays unset when no push
		/// applies.
		/// </summary>
		private long whiteSpaceIdleTime;

		/// <summary>
		/// Position, in the node's duty-hours list, of the window the visit was judged against.
		/// </summary>
		private int openingHourIndex;

		private bool delocatedIdleTime;

		/// <summary>
		/// The late, early, in-time and idling flags are not kept exclusive; EvaluateNode can leave
		/// inTime true while early is also true, so read each flag on its own.
		/// </summary>
		private bool late;

		private bool early;

		private bool inTime;

		private bool idling;

		private INode node;

		private long arrivalTime;

		/// <summary>
		/// Visit length in milliseconds, converted from seconds by EvaluateNode.
		/// </summary>
		private long visitDuration;

		private double transitionDistance;

		private long transitionTime;

		private bool hasCapacityMeaning;

		/// <summary>
		/// Starts true, so a node that RecordNodeEvaluation skips because load or capacity is null
		/// still counts as useful on a new holder.
		/// </summary>
		private bool isCapacityVisitationUseful;

		private bool isCapacityOverloadOrUnderload;

		private bool isUnloadAll;

		/// <summary>
		/// Positive when flex time moved arrival later and negative when a start reduction moved it
		/// earlier; the later write in EvaluateNode replaces the earlier one.
		/// </summary>
		private long flexTimeUseMillis;

		private bool firstNode;

		private bool lastNode;

		private string visitorId;

		private int currentVisitingResourceWorkingHoursIndex;

		/// <summary>
		/// Per dimension, the shortfall below zero (negative) or the excess over capacity
		/// (positive) from ApplyLoad; the array reference is stored as given.
		/// </summary>
		private double[] deltaUnderOverLoad;

		/// <summary>
		/// Per dimension, the load actually added or removed by the visit after clamping.
		/// </summary>
		private double[] loadChange;

		private DepotSearch depotExchangeHelper;

		private INodeDepot nodeDepotBeforeVisit;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EvaluatedNodeDataHolder()
		{
			hasCapacityMeaning = false;
			isCapacityVisitationUseful = true;
			isCapacityOverloadOrUnderload = false;
			isUnloadAll = false;
			flexTimeUseMillis = 0L;
			firstNode = false;
			lastNode = false;
			visitorId = "";
			depotExchangeHelper = null;
			nodeDepotBeforeVisit = null;
		}

		public virtual long getArrivalTime()
		{
			return arrivalTime;
		}

		public virtual long getDepartureTime()
		{
			return departureTime;
		}

		public virtual long getFlexTimeUsage()
		{
			return flexTimeUseMillis;
		}

		public virtual long getIdleTime()
		{
			return idleTime;
		}

		public virtual INode getNode()
		{
			return node;
		}

		public virtual long getProductiveVisitDuration()
		{
			return visitDuration;
		}

		public virtual long getWhiteSpaceIdleTime()
		{
			return whiteSpaceIdleTime;
		}

		public virtual void setIsDelocatedIdleTime(bool b)
		{
			delocatedIdleTime = b;
		}

		public virtual void setIsFirstNode(bool b)
		{
			firstNode = b;
		}

		public virtual void setIsLastNode(bool b)
		{
			lastNode = b;
		}

		public virtual void setNodeDepotBeforeVisit(INodeDepot ind)
		{
			nodeDepotBeforeVisit = ind;
		}

		public virtual void setTransitionDistance(double d)
		{
			transitionDistance = d;
		}

		public virtual void setTransitionTime(long l)
		{
			transitionTime = l;
		}

		public virtual void SetDepotExchangeHelper(DepotSearch helper)
		{
			depotExchangeHelper = helper;
		}

		public virtual void setVisitorId(string str)
		{
			visitorId = str;
		}

		public virtual long getEarlyDeviation()
		{
			return earlyDeviation;
		}

		public virtual long getLateDeviation()
		{
			return lateDeviation;
		}

		public virtual bool isEarly()
		{
			return early;
		}

		public virtual bool isFirstNode()
		{
			return firstNode;
		}

		public virtual bool isLate()
		{
			return late;
		}

		public virtual void setArrivalTime(long l)
		{
			arrivalTime = l;
		}

		public virtual void setCapacityVisitationUseful(bool b)
		{
			isCapacityVisitationUseful = b;
		}

		internal virtual void setChoosenOpeningHourIndex(int i)
		{
			openingHourIndex = i;
		}

		public virtual void setChoosenWorkingHoursIndex(int i)
		{
			currentVisitingResourceWorkingHoursIndex = i;
		}

		public virtual void setCurDeltaUnderOverLoad(double[] darr)
		{
			deltaUnderOverLoad = darr;
		}

		public virtual void setCurVisitorLoadChange(double[] darr)
		{
			loadChange = darr;
		}

		internal virtual void setDepartureTime(long l)
		{
			departureTime = l;
		}

		internal virtual void setEarlyDeviation(long l)
		{
			earlyDeviation = l;
		}

		public virtual void setFlexTimeUsage(long l)
		{
			flexTimeUseMillis = l;
		}

		public virtual void setHasCapacityMeaning(bool b)
		{
			hasCapacityMeaning = b;
		}

		public virtual void setHasCapacityOverloadOrUnderload(bool b)
		{
			isCapacityOverloadOrUnderload = b;
		}

		internal virtual void setIdleTime(long l)
		{
			idleTime = l;
		}

		public virtual void setIsEarly(bool b)
		{
			early = b;
		}

		public virtual void setIsIdling(bool b)
		{
			idling = b;
		}

		public virtual void setIsInTime(bool b)
		{
			inTime = b;
		}

		public virtual void setIsLate(bool b)
		{
			late = b;
		}

		public virtual void setIsUnloadAll(bool b)
		{
			isUnloadAll = b;
		}

		public virtual void setLateDeviation(long l)
		{
			lateDeviation = l;
		}

		public virtual void setNode(INode @in)
		{
			node = @in;
		}

		public virtual void setProductiveVisitDuration(long l)
		{
			visitDuration = l;
		}

		public virtual void setWhiteSpaceIdleTime(long l)
		{
			whiteSpaceIdleTime = l;
		}

		public virtual int getChoosenOpeningHoursIndex()
		{
			return openingHourIndex;
		}

		public virtual bool isIdling()
		{
			return idling;
		}

		public virtual bool isInTime()
		{
			return inTime;
		}

		public virtual double getTransitionDistance()
		{
			return transitionDistance;
		}

		public virtual long getTransitionTime()
		{
			return transitionTime;
		}

		public virtual bool getCapacityVisitationUseful()
		{
			return isCapacityVisitationUseful;
		}

		public virtual bool getHasCapacityOverloadOrUnderload()
		{
			return isCapacityOverloadOrUnderload;
		}

		public virtual bool getHasCapacityMeaning()
		{
			return hasCapacityMeaning;
		}

		public virtual bool getIsUnloadAll()
		{
			return isUnloadAll;
		}

		public virtual bool isLastNode()
		{
			return lastNode;
		}

		public virtual string getVisitorId()
		{
			return visitorId;
		}

		public virtual int getChoosenWorkingHoursIndex()
		{
			return currentVisitingResourceWorkingHoursIndex;
		}

		public virtual bool isDelocatedIdleTime()
		{
			return delocatedIdleTime;
		}

		public virtual double[] getCurDeltaUnderOverLoad()
		{
			return deltaUnderOverLoad;
		}

		public virtual double[] getCurVisitorLoadChange()
		{
			return loadChange;
		}

		/// <summary>
		/// Returns an empty Optional until SetDepotExchangeHelper stores a non-null helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/util/c;>;")]
		public virtual Optional getVisitDepotExchangeHelper()
		{
			return Optional.ofNullable(depotExchangeHelper);
		}

		/// <summary>
		/// Empty until setNodeDepotBeforeVisit stores a depot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		public virtual Optional getNodeDepotBeforeVisit()
		{
			return Optional.ofNullable(nodeDepotBeforeVisit);
		}
	}
}
