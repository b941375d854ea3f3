/*
 * Collects per-element schedule details for one route in a hash map keyed by the optimization
 * element. It returns them by element, as the live map, or as sorted copies. Details arrive as a
 * ready item, as raw values wrapped into a new LogicRouteElementDetailItem, or from an evaluated
 * node data holder whose flags are first turned into a schedule status. All three paths end in the
 * same map put, so a later entry for an element replaces the earlier one. The map is created in
 * the constructor and is carried through .NET serialization by the IKVM serialization helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	[Implements(new string[] { "com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController" })]
	[SourceFile(null)]
	[System.Serializable]
	public class LogicRouteElementDetailController : Object, ILogicRouteElementDetailController, Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = 5920409782883106158L;

		// Keyed by each item's own getElement() value, so there is at most one item per element,
		// matched by that element's equals and hashCode.
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private java.util.Map detailMap;

		// Wraps the raw values in a new item. The element moves to the front of the constructor's
		// argument list while the rest keep their order. The item is stored through the
		// single-item overload, and that same instance is returned to the caller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicRouteElementDetailItem setDetails(long l1, long l2, long l3, long l4, bool boolean, long l5, long l6, double n1, long l7, long l8, com.draravan.jopt.member.unit.IOptimizationElement iOptimizationElement, int i1, int i2, string str, ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus, double[] n2, com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot1, com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot2)
		{
			int i = boolean ? 1 : 0;
			LogicRouteElementDetailItem logicRouteElementDetailItemVal = new LogicRouteElementDetailItem(iOptimizationElement, l1, l2, l3, l4, i != 0, l5, l6, n1, l7, l8, i1, i2, str, scheduleStatus, n2, iNodeDepot1, iNodeDepot2);
			this.setDetails((ILogicRouteElementDetailItem)logicRouteElementDetailItemVal);
			return logicRouteElementDetailItemVal;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDetails(ILogicRouteElementDetailItem ilredi)
		{
			// Map.put overwrites, so storing a second item for an element already present drops
			// the first one.
			this.detailMap.put((object)ilredi.getElement(), (object)ilredi);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogicRouteElementDetailController()
			: base()
		{
			this.detailMap = new java.util.HashMap();
		}

		// Returns null when nothing has been stored for the element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicRouteElementDetailItem getElementDetails(com.draravan.jopt.member.unit.IOptimizationElement iOptimizationElement)
		{
			return (ILogicRouteElementDetailItem)(object)this.detailMap.get((object)iOptimizationElement);
		}

		[Signature("(Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getAsSortedList(java.util.Comparator comparator)
		{
			// Copying the values into a fresh ArrayList means sorting never touches the map, and
			// the caller may change the list freely. Collections.sort is stable, so items that
			// compare equal keep the map's iteration order, which HashMap does not fix.
			java.util.List list = new java.util.ArrayList(this.detailMap.values());
			java.util.Collections.sort(list, comparator);
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual java.util.List getAsSortedListByArrival()
		{
			java.util.List list = new java.util.ArrayList(this.detailMap.values());
			// Sorts ascending by arrival time, using the shared comparator that
			// RouteElementComparators exposes.
			java.util.Collections.sort(list, RouteElementComparators.ArrivalOrder);
			return list;
		}

		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual java.util.Map getRouteDetailMap()
		{
			// Hands out the live map rather than a copy, so puts or removals by the caller change
			// what this controller returns afterwards.
			return this.detailMap;
		}

		// Maps the holder's first true flag to a status, checked in the order in time, idling,
		// early, late, and falls back to unknown. A holder that reports both idling and early
		// therefore ends up as IdleStatus. Both depot values are optional and become null when
		// absent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicRouteElementDetailItem invokeNodeDataHolder(com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder evaluatedNodeDataHolder)
		{
			ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.UnknownStatus;
			if (evaluatedNodeDataHolder.isInTime())
			{
				scheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.InTimeStatus;
			}
			else if (evaluatedNodeDataHolder.isIdling())
			{
				scheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.IdleStatus;
			}
			else if (evaluatedNodeDataHolder.isEarly())
			{
				scheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.EarlyStatus;
			}
			else if (evaluatedNodeDataHolder.isLate())
			{
				scheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.LateStatus;
			}
			java.util.Optional visitDepotExchangeHelper = evaluatedNodeDataHolder.getVisitDepotExchangeHelper();
			com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot = null;
			if (visitDepotExchangeHelper.isPresent())
			{
				com.draravan.jopt.member.unit.pnd.util.DepotSearch val = (com.draravan.jopt.member.unit.pnd.util.DepotSearch)(object)visitDepotExchangeHelper.get();
				iNodeDepot = val.GetNodeDepot();
			}
			java.util.Optional optional = evaluatedNodeDataHolder.getNodeDepotBeforeVisit();
			com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot2 = ((!optional.isPresent()) ? null : ((com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)optional.get()));
			// The depot before the visit goes in as the first depot argument and the depot from
			// the exchange helper as the second. The holder's node becomes the map key.
			return this.setDetails(evaluatedNodeDataHolder.getArrivalTime(), evaluatedNodeDataHolder.getDepartureTime(), evaluatedNodeDataHolder.getTransitionTime(), evaluatedNodeDataHolder.getIdleTime(), evaluatedNodeDataHolder.isDelocatedIdleTime(), evaluatedNodeDataHolder.getWhiteSpaceIdleTime(), evaluatedNodeDataHolder.getProductiveVisitDuration(), evaluatedNodeDataHolder.getTransitionDistance(), evaluatedNodeDataHolder.getEarlyDeviation(), evaluatedNodeDataHolder.getLateDeviation(), (com.draravan.jopt.member.unit.IOptimizationElement)evaluatedNodeDataHolder.getNode(), evaluatedNodeDataHolder.getChoosenOpeningHoursIndex(), evaluatedNodeDataHolder.getChoosenWorkingHoursIndex(), evaluatedNodeDataHolder.getVisitorId(), scheduleStatus, evaluatedNodeDataHolder.getCurVisitorLoadChange(), iNodeDepot2, iNodeDepot);
		}

		[HideFromJava]
		public static implicit operator Serializable(LogicRouteElementDetailController controller)
		{
			Serializable serializable;
			serializable.__ref = controller;
			return serializable;
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes the fields through IKVM's serialization helper; the protected constructor
			// below reads them back with readObject.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected LogicRouteElementDetailController(SerializationInfo info, StreamingContext context)
			: base()
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
