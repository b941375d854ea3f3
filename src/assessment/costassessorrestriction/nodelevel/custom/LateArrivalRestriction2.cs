/*
 * Charges a cost for arriving at a node after the begin of its chosen duty-hours window, in
 * proportion to the lateness in minutes, node importance and two configured weights, adjusted per
 * route. invokeRestriction works out the lateness and calls calculateLateCost only when it is
 * positive. It records the cost and counters on the route's cost controller and returns a result
 * with no violations.
 */
#pragma warning disable 1591


namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class LateArrivalRestriction2 : global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.AbstractCustomNodeLevelRestriction
	{
		/// <summary>
		/// Hands the provider to the base class, whose getPropertyProvider and getCostAdjuster the
		/// cost calculation reads.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LateArrivalRestriction2(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
			: base(ipp)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			int importance = @in.getImportance();
			// Lateness is arrival time minus the begin of the duty-hours window picked by the
			// holder's chosen index; arriving early or on time gives zero or less, so no cost.
			long hoursBeginMillis = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)@in).getDutyHours().get(endh.getChoosenOpeningHoursIndex())).getTimeWindow().getHoursBeginInMillis();
			long lateMillis = endh.getArrivalTime() - hoursBeginMillis;
			double lateCost = 0.0;
			if (lateMillis > 0L)
			{
				lateCost = this.calculateLateCost(lateMillis, importance, iler);
			}
			// Counters change only when the adjusted cost is positive, so a late arrival with a
			// zero weight records no violation.
			if (lateCost > 0.0)
			{
				iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + lateCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
			}
			// No violations are added, even when b is true.
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			// Runs every time, so an on-time visit adds 0.0 to the total.
			iler.getRouteCostAndViolationController().addCost(lateCost);
			return entityRestrictionResult;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double calculateLateCost(long lateMillis, int importance, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// int importance times a double makes the whole expression floating point, and
			// dividing by 1000 and 60 turns milliseconds into minutes. Example: 300000 ms late,
			// importance 2, importance weight 1, late weight 4 gives 2×1×4×300000/1000/60 = 40
			// before adjustment.
			double cost = importance * base.getPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance() * base.getPropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * lateMillis / 1000.0 / 60.0;
			// Adjusted with third argument 1, where the capacity costs pass 3.
			double result = base.getCostAdjuster().getAdjustedCost(route, cost, 1);
			return result;
		}
	}
}
#pragma warning restore 1591
