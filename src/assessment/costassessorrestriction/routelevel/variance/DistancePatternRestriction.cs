/*
 * Adds a distance-variation pattern cost to a route. When the pattern weight is zero,
 * invokeRestriction returns an empty result and records nothing. Otherwise it passes
 * RoutePatternDistanceHelper.ComputeVariance the route's distances and productive times, its
 * working-hour limit, whether the route is closed, and a fixed MultiPatternItem pattern. It then
 * scales the variance by weights, adjusts it with argument 2 and adds it to the route's total and
 * distance-pattern costs. The result never carries a violation, and a null property provider falls
 * back to a default one.
 */
using System.Runtime.CompilerServices;
using java.lang;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction" })]
	public class DistancePatternRestriction : global::java.lang.Object, global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// Holds the result of the last full invokeRestriction call; the early return for a zero
		// weight does not update it.
		private global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult lastResult;

		private global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster;

		// Supplies every weight and is never null after construction, since both the constructor
		// and SetPropertyProvider replace null with a default provider.
		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;

		private global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper distanceHelper;

		private const double DefaultLimit = 10000.0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DistancePatternRestriction(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			costAdjuster = new global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			if (ipp == null)
			{
				propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
			distanceHelper = new global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(global::java.util.Optional o, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			// A zero pattern weight would make the cost zero anyway, so this skips the helper call
			// and leaves the route's costs untouched.
			if (propertyProvider.getPropertyProviderHelper().getjOptWeightDistanceVariationPattern() == 0.0)
			{
				return new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			}
			// The pattern is always MultiPatternItem; no route data selects a different one.
			global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper.CityPattern pattern = global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper.CityPattern.MultiPatternItem;
			global::java.util.List distances = iler.getJoinedDetailController().getDistances();
			global::java.util.List productiveTimes = iler.getJoinedDetailController().getProductiveTimes();
			double maxWorkingHours = iler.getMaxWorkingHours();
			// The variance is scaled by the pattern, total and route distance weights. Both lists come from
			// the joined detail controller, so the helper receives distances and productive times
			// in the same order.
			double cost = global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper.ComputeVariance(distances, productiveTimes, maxWorkingHours, iler.isClosedRoute(), pattern) * propertyProvider.getPropertyProviderHelper().getjOptWeightDistanceVariationPattern() * propertyProvider.getPropertyProviderHelper().getjOptWeightTotalDistance() * propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance();
			// The adjuster receives 2 here, where the time restriction passes 1.
			cost = costAdjuster.getAdjustedCost(iler, cost, 2);
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			// A null violation is added, so the result reports a cost without any violation.
			entityRestrictionResult.addViolation(null);
			// The same cost goes to the route's overall cost and to its running distance-pattern
			// cost, and both accumulate across calls.
			iler.getRouteCostAndViolationController().addCost(cost);
			iler.getRouteCostAndViolationController().setCostRouteDistancePattern(iler.getRouteCostAndViolationController().getCostRouteDistancePattern() + cost);
			lastResult = entityRestrictionResult;
			return lastResult;
		}

		// Has no body, so route updates need no action from this restriction.
		public virtual void updateRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeDistanceCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Returns the current route distance times the total-distance and route-distance
			// weights.
			return route.getJoinedDetailController().getCurDistance() * propertyProvider.getPropertyProviderHelper().getjOptWeightTotalDistance() * propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeExceededDistanceCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// The limit is given in kilometres and multiplied by 1000 before the subtraction, so a
			// distance under the limit yields a negative value. For example, distance 12000 with a
			// 10 km limit leaves 2000 times the weights, and the cast then truncates the product
			// toward zero.
			double cost = (route.getJoinedDetailController().getCurDistance() - route.getMaxDistanceKilometer() * 1000.0) * propertyProvider.getPropertyProviderHelper().getjOptWeightMaxDistanceExceeded() * propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance() * propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance();
			return (int)cost;
		}
	}
}
