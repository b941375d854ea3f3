/*
 * Decides route feasibility from the route's violation counts, with two tolerances. Distance
 * violations are forgiven when the overshoot is small, and time violations are dropped when the
 * recomputed overtime is not positive. Late, early, node-type and colour-capacity counts are used
 * as reported. The route is feasible only when the adjusted total is zero or less.
 */
using System;

using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.bucket.shared;

namespace com.draravan.jopt.revision.algorithm.Feasibility {
	public sealed class RouteChecker : java.lang.Object, IRouteChecker {
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public RouteChecker() {
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool IsFeasible(ILogicEntityRoute iler) {
			int distanceViolations;
			if ((distanceViolations = iler.getRouteCostAndViolationController().getNumViolationsRouteDistance()) > 0) {
				double currentDistance = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance();
				
				// The kilometre limit is scaled by 1000 before the current distance is compared
				// with it. For example, a limit of 100 and a current distance of 140000 give an
				// excess of 40000, which is within 50000, so the distance count becomes 0.
				double excessDistance = currentDistance - iler.getMaxDistanceKilometer() * (double)1000;
				
				if (excessDistance <= (double)50000) {
					distanceViolations = 0;
				}
				
			}
			int timeViolations;
			if ((timeViolations = iler.getRouteCostAndViolationController().getNumViolationsRouteTime()) > 0) {
				((IBasicResource)iler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
				// For example, 30,600,000 ms is 8.5 h. With 8 working hours that gives 1800 s of
				// overtime, so the time count is kept.
				double routeHours = iler.getRouteTimeMillis() / (double)1000 / (double)3600;
				
				double overtimeSeconds = (routeHours - iler.getMaxWorkingHours()) * (double)3600;
				
				if (overtimeSeconds <= 0) {
					timeViolations = 0;
				}
				
			}
			int lateViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
			int earlyViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly();
			int typeViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeType();
			int capacityViolations = iler.getRouteCostAndViolationController().getNumViolationsColorNodeCapacity();
			return distanceViolations + timeViolations + lateViolations + typeViolations + earlyViolations + capacityViolations <= 0;
			
		}
	}
}
