/*
 * Counts a route as feasible exactly when its cost-and-violation controller reports no
 * route-distance violations, so every other kind of violation is ignored here.
 */
using System;

using com.draravan.jopt.member.bucket.route;

namespace com.draravan.jopt.revision.algorithm.Feasibility {
	public sealed class DefaultRouteValidator : java.lang.Object, IRouteChecker {
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public DefaultRouteValidator() {
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool IsFeasible(ILogicEntityRoute iler) {
			return iler.getRouteCostAndViolationController().getNumViolationsRouteDistance() <= 0;
			
		}
	}
}
