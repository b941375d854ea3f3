/*
 * Evaluates the cost data for visiting an element on a route and, when pillar nodes follow it,
 * decides whether to evaluate a pillar instead. EvaluateRoute first evaluates the element from its
 * predecessor through EvaluateElement. It then tests each pillar in the list against that result.
 * The first pillar that overrides the route start, or that would be reached after its latest
 * effective arrival, replaces the result with an evaluation of that pillar from the same
 * predecessor.
 */
namespace com.draravan.jopt.assessment.costassessor
{
	public sealed class PillarNodeEvaluator : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PillarNodeEvaluator()
		{
		}
		/// <summary>
		/// ioe1 is the element being evaluated and ioe2 its predecessor, and l must hold only
		/// IPillarNode items or the cast in the loop fails. Each pillar is tested from ioe1 at the
		/// departure time of the first holder, because holder is never replaced inside the loop, so
		/// the pillars are not chained one after another.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EvaluatedNodeDataHolder EvaluateRoute(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, ICostAssessorHelper b, com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, java.util.List l, bool b1, bool b2, bool b3)
		{
			EvaluatedNodeDataHolder holder = EvaluateElement(ipp, iler, inec, b, ioe1, ioe2, b1, b2, b3);
			java.util.Iterator iterator = l.iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.node.IPillarNode pillar = (com.draravan.jopt.member.unit.node.IPillarNode)iterator.next();
				bool restart = false;
				// Only time-window geo pillars can force a restart here; other pillar types go
				// straight to the lateness check.
				if (pillar is com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode)
				{
					restart = ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode)pillar).isOverwritingRouteStart();
				}
				if (restart)
				{
					return EvaluateElement(ipp, iler, inec, b, (com.draravan.jopt.member.unit.IOptimizationElement)pillar, ioe2, b1, b2, b3);
				}
				restart = false;
				// Arrival at the pillar is the departure from ioe1 plus the travel time queried at
				// that departure instant. For example, a departure at 1,000,000 ms with 600,000 ms
				// of travel gives an arrival at 1,600,000 ms.
				long departureTime = holder.getDepartureTime();
				com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection = inec.getNodeConnection(ioe1, (com.draravan.jopt.member.unit.IOptimizationElement)pillar, iler.getCurrentVisitingResource());
				java.time.Instant departure = java.time.Instant.ofEpochMilli(departureTime);
				long travelMillis = connection.getTimeMillis(iler.getCurrentVisitingResource(), departure);
				java.time.Instant arrival = departure.plus((java.time.temporal.TemporalAmount)java.time.Duration.ofMillis(travelMillis));
				java.time.Duration.between((java.time.temporal.Temporal)((com.draravan.jopt.member.unit.hours.IDutyHours)((com.draravan.jopt.member.unit.IOptimizationElement)pillar).getDutyHours().get(0)).getTimeWindow().getBegin(), (java.time.temporal.Temporal)arrival).getSeconds();
				long latestArrival = iler.getPillarLatestEffectiveArrivalOffsetCorrected(pillar);
				long arrivalMillis = arrival.toEpochMilli();
				// The pillar counts as late here: with a latest arrival of 1,500,000 ms and an
				// arrival at 1,600,000 ms, it is evaluated directly from ioe2 and the loop ends.
				if (latestArrival < arrivalMillis)
				{
					restart = true;
				}
				if (restart)
				{
					return EvaluateElement(ipp, iler, inec, b, (com.draravan.jopt.member.unit.IOptimizationElement)pillar, ioe2, b1, b2, b3);
				}
			}
			// This is reached only when no pillar triggered a restart, including when l is empty.
			return holder;
		}
		/// <summary>
		/// Builds a fresh holder with the flags and visitor id, then hands the costing to the
		/// helper. Distance and travel time are read at the joined detail controller's current
		/// absolute clock, and the arrival passed on is that clock plus the travel time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static EvaluatedNodeDataHolder EvaluateElement(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, ICostAssessorHelper helper, com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement previousElement, bool isDelocatedIdleTime, bool isFirstNode, bool unused)
		{
			// The connection runs from previousElement to element for the resource currently
			// visiting the route.
			com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection = connector.getNodeConnection(previousElement, element, route.getCurrentVisitingResource());
			java.time.Instant clockTime = java.time.Instant.ofEpochMilli(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)route.getJoinedDetailController()).getCurAbsoluteClockTime());
			double distance = (double)connection.getDistanceMeter(clockTime);
			long travelMillis = connection.getTimeMillis(route.getCurrentVisitingResource(), clockTime);
			EvaluatedNodeDataHolder holder = new EvaluatedNodeDataHolder();
			holder.setIsFirstNode(isFirstNode);
			holder.setVisitorId(((com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId());
			holder.setIsDelocatedIdleTime(isDelocatedIdleTime);
			return helper.EvaluateNode(propertyProvider, route, distance, travelMillis, (com.draravan.jopt.member.unit.node.INode)element, holder, ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)route.getJoinedDetailController()).getCurAbsoluteClockTime() + travelMillis, isFirstNode);
		}
	}
}
