/*
 * Charges a route whose resource is meant to be empty at the end of the route when the route's
 * current visitor load still differs from the resource's capacity. invokeRestriction compares the
 * two per-dimension arrays and sums the absolute gaps. When the sum is above 0.1, it weights the
 * sum, passes it through the cost adjuster, and books it on the route's cost-and-violation
 * controller. It adds no violations to the returned result.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using com.draravan.jopt.assessment.costadjustment;
	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
	using com.draravan.jopt.framework.inputplausibility.properties;
	using com.draravan.jopt.member.bucket.route;
	using com.draravan.jopt.member.bucket.shared;
	using com.draravan.jopt.member.unit.resource;
	using java.lang;
	using java.util;

	[SourceFile(null)]
	[Implements(new string[] {"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"})]
	public class CapacityRouteRestriction : Object, IEntityCostAssessorRouteRestriction
	{
		// Holds the result of the last invokeRestriction call that reached the cost step; the
		// early exits return fresh results and leave it unchanged.
		private IEntityRestrictionResult entityRestrictionResult;

		private ICostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		// A null provider falls back to a new InputPlausibilityPropertyProvider, so
		// propertyProvider is never null after construction and the weight lookup in
		// invokeRestriction needs no null check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityRouteRestriction(IPropertyProvider ipp)
		{
			this.costAdjuster = new EntityCostAdjuster();
			if (ipp != null)
			{
				this.propertyProvider = ipp;
				return;
			}
			this.propertyProvider = new InputPlausibilityPropertyProvider();
		}

		// Keeps the same non-null rule as the constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setPropertyProvider(IPropertyProvider ipp)
		{
			if (ipp != null)
			{
				this.propertyProvider = ipp;
				return;
			}
			this.propertyProvider = new InputPlausibilityPropertyProvider();
		}

		private IPropertyProvider getPropertyProvider()
		{
			return propertyProvider;
		}

		private ICostAdjuster getCostAdjuster()
		{
			return costAdjuster;
		}

		// Only the current route is read; the previous-route Optional, the assessor and the flag
		// are ignored. The resource must be an IBasicResource and the detail controller an
		// IJoinedDetailController, or the casts throw.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			IResource currentVisitingResource = iler.getCurrentVisitingResource();
			double[] curVisitorLoad = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurVisitorLoad();
			// Resources not flagged as empty at the route end, or routes with no load array,
			// return at once with no cost.
			if (!((IBasicResource)currentVisitingResource).isEmptyAtEndOfRoute() || curVisitorLoad == null)
			{
				return new EntityRestrictionResult();
			}
			double num = 0f;
			int num2 = 0;
			// The loop runs over the load's length, so the capacity array needs at least as many
			// entries. Example: capacity [10, 5] and load [7, 5] give 3 + 0 = 3.
			while (num2 < curVisitorLoad.Length)
			{
				num = num + System.Math.Abs(currentVisitingResource.getCapacity()[num2] - curVisitorLoad[num2]);
				num2++;
			}
			double num3 = 0f;
			// Sums of 0.1 or less count as a match, and num3 stays zero.
			if (num > 0.1)
			{
				num3 = System.Math.Abs(num) * (double)propertyProvider.getPropertyProviderHelper().getjOptWeightCapacity();
				num3 = (double)costAdjuster.getAdjustedCost(iler, num3, 3);
				iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + num3);
			}
			// The total cost is updated even when num3 is zero, which adds nothing.
			iler.getRouteCostAndViolationController().addCost(num3);
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			this.entityRestrictionResult = entityRestrictionResult;
			return this.entityRestrictionResult;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}
}
