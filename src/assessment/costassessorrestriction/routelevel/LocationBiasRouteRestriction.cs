/*
 * Adds a cost when a resource starts a route away from where its previous route ended, scaled by
 * the travel distance between those points. invokeRestriction acts only when a previous route is
 * given, the location-bias weight is positive, both routes use the same resource object and both
 * have geo elements at the relevant ends. It gets the connection from the previous route's last
 * geo element to this route's first through the assessor's node connector. The distance is priced
 * by calculateLinearCost, adjusted, and booked as both total and distance cost. No violations are
 * added to the result.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using com.draravan.jopt.assessment.costadjustment;
	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
	using com.draravan.jopt.config.types;
	using com.draravan.jopt.framework.inputplausibility.properties;
	using com.draravan.jopt.member.bucket.route;
	using com.draravan.jopt.member.unit;
	using com.draravan.jopt.member.unit.nodeedge;
	using com.draravan.jopt.member.unit.resource;
	using java.lang;
	using java.util;

	[SourceFile(null)]
	[Implements(new string[] {"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"})]
	public class LocationBiasRouteRestriction : Object, IEntityCostAssessorRouteRestriction
	{
		// Holds the result of the last call that reached the cost step.
		private IEntityRestrictionResult entityRestrictionResult;
		private ICostAdjuster costAdjuster;
		private IPropertyProvider propertyProvider;
		private readonly double proximityDistance;

		// A null provider falls back to a new InputPlausibilityPropertyProvider, so the weight
		// lookups never see a null provider.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LocationBiasRouteRestriction(IPropertyProvider ipp)
		{
			this.proximityDistance = 1000d;
			this.costAdjuster = new EntityCostAdjuster();
			if (ipp != null)
			{
				this.propertyProvider = ipp;
				return;
			}
			this.propertyProvider = new InputPlausibilityPropertyProvider();
		}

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

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			// o carries the previous route; without one there is no end point to compare against.
			if (!o.isPresent())
			{
				return new EntityRestrictionResult();
			}
			// A weight of zero or less switches the restriction off before any lookups are made.
			if (propertyProvider.getPropertyProviderHelper().getjOptWeightResourceLocationBias() <= 0f)
			{
				return new EntityRestrictionResult();
			}
			ILogicEntityRoute previousRoute = (ILogicEntityRoute)o.get();
			// Resources are compared by reference, so two distinct but equal resource objects
			// count as different and cost nothing.
			if ((object)previousRoute.getCurrentVisitingResource() != (object)iler.getCurrentVisitingResource())
			{
				return new EntityRestrictionResult();
			}
			IOptimizationElement lastGeoElementWithinRoute = previousRoute.getLastGeoElementWithinRoute();
			IOptimizationElement firstGeoElementWithinRoute = iler.getFirstGeoElementWithinRoute();
			// A route with no geo element at the relevant end has no position to measure from.
			if (lastGeoElementWithinRoute == null || firstGeoElementWithinRoute == null)
			{
				return new EntityRestrictionResult();
			}
			Position position = lastGeoElementWithinRoute.getPosition();
			Position position2 = firstGeoElementWithinRoute.getPosition();
			// Identical positions mean no gap and no cost. If either position is null this check
			// is skipped, and the node connector decides.
			if (position != null && position2 != null && position.exactMatchesOtherPosition(position2))
			{
				return new EntityRestrictionResult();
			}
			// The current route's resource is passed to the lookup; a null connection returns with
			// no cost.
			INodeConnectorItem nodeConnection = ieca.getNodeConnector().getNodeConnection(lastGeoElementWithinRoute, firstGeoElementWithinRoute, iler.getCurrentVisitingResource());
			if (nodeConnection == null)
			{
				return new EntityRestrictionResult();
			}
			double distanceMeter = (double)nodeConnection.getDistanceMeter();
			double cost = calculateLinearCost(distanceMeter);
			cost = (double)costAdjuster.getAdjustedCost(iler, cost, 2);
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			// The cost goes into both the route total and its distance component.
			iler.getRouteCostAndViolationController().addCost(cost);
			iler.getRouteCostAndViolationController().setCostDistance(iler.getRouteCostAndViolationController().getCostDistance() + cost);
			this.entityRestrictionResult = entityRestrictionResult;
			return this.entityRestrictionResult;
		}

		// Example: 5000 m × 0.1 = 500 with all three weights at 1. Weights of 2, 1 and 0.5 also
		// give 500, and any zero weight gives 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateLinearCost(double num)
		{
			return num * 0.1 * propertyProvider.getPropertyProviderHelper().getjOptWeightResourceLocationBias() * propertyProvider.getPropertyProviderHelper().getjOptWeightTotalDistance() * propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance();
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}
}
