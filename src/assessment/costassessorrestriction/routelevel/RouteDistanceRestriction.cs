/*
 * Prices the distance a route has covered and penalizes distance beyond the route's limit. The
 * current distance comes from the route's joined detail controller and is compared with the
 * kilometre limit scaled by 1000. A base cost and, if the limit is exceeded, an excess cost each
 * pass through the cost adjuster. Both are added to the route's total but kept in separate
 * tallies. Exceeding the limit raises the route's violation counters, and only calls with complete
 * set attach a detailed violation to the result.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.violation;
using java.util;

public class RouteDistanceRestriction : IEntityCostAssessorRouteRestriction {
    private IEntityRestrictionResult restriction_res;

    private ICostAdjuster adjuster = new EntityCostAdjuster();
    private IPropertyProvider propertyProvider;

    public RouteDistanceRestriction(IPropertyProvider ipp) {
        if(ipp == null)
            this.propertyProvider = new InputPlausibilityPropertyProvider();
        else
            this.propertyProvider = ipp;
    }

    private void setPropertyProvider(IPropertyProvider ipp) {
        if(ipp == null)
            this.propertyProvider = new InputPlausibilityPropertyProvider();
        else
            this.propertyProvider = ipp;
    }

    private IPropertyProvider getPropertyProvider() {
        return this.propertyProvider;
    }

    public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool complete) {
        // complete becomes a flag, and only when it is set is a violation object built with the
        // overdistance detail.
        int logJoptViolationAddInfoAll = complete ? 1 : 0;
        IViolation violation = null;
        // The base cost applies to every route, scheduled or not: current distance times the
        // total-distance weight times the route-distance weight.
        double idleCost = (double)(((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance());
        double increaseCost = 0f;

        // Example: a 100 km limit and a current distance of 120000 leave an excess of 20000 before
        // weighting, and the violation reports 20 km.
        if(((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() > iler.getMaxDistanceKilometer() * 1000) {
            // Both the general constraint-violation count and the distance-specific count grow by
            // one for each call that exceeds the limit.
            iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
            iler.getRouteCostAndViolationController().setNumViolationsRouteDistance(iler.getRouteCostAndViolationController().getNumViolationsRouteDistance() + 1);
            // The weighted excess is truncated to an int before the adjuster sees it, so
            // fractional penalty is dropped.
            increaseCost = (double)(int)((((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() - iler.getMaxDistanceKilometer() * 1000) * this.propertyProvider.getPropertyProviderHelper().getjOptWeightMaxDistanceExceeded() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance());
            increaseCost = (double)this.adjuster.getAdjustedCost(iler, increaseCost, 2);
            if(logJoptViolationAddInfoAll != 0) {
                // The violation comes from the factory's MaxDistanceExceeded entry, and its value
                // carries the excess in kilometres as text.
                violation = ViolationFactory.MaxDistanceExceeded.copy();
                double dist_delta_in_km = (((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() - iler.getMaxDistanceKilometer() * 1000) / 1000;
                violation.setValue(" Overdistance [km]: " + java.lang.String.valueOf(dist_delta_in_km), java.lang.String.valueOf(dist_delta_in_km));
            }
        }

        idleCost = (double)this.adjuster.getAdjustedCost(iler, idleCost, 2);
        EntityRestrictionResult restriction_res = new EntityRestrictionResult();
        // violation is still null when the limit holds or complete is false, and that null is what
        // the result then carries.
        restriction_res.addViolation(violation);
        // The total gets both parts. The distance tally gets only the base part and the
        // max-route-distance tally only the excess, so the two tallies together match what was
        // added to the total.
        iler.getRouteCostAndViolationController().addCost(idleCost + increaseCost);
        iler.getRouteCostAndViolationController().setCostDistance(iler.getRouteCostAndViolationController().getCostDistance() + idleCost);
        iler.getRouteCostAndViolationController().setCostMaxRouteDistance(iler.getRouteCostAndViolationController().getCostMaxRouteDistance() + increaseCost);
        this.restriction_res = restriction_res;
        return this.restriction_res;
    }

    public virtual void updateRoute(ILogicEntityRoute iler) {
    }

    /// <summary>
    /// Same formula as the inline base cost in invokeRestriction, without adjustment; changing one
    /// and not the other makes them disagree.
    /// </summary>
    private double calculateRouteDistanceCost(ILogicEntityRoute iler) {
        return ((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance();
    }

    /// <summary>
    /// Matches the inline excess formula, including truncation to int, but without adjustment and
    /// without any check that the limit is exceeded.
    /// </summary>
    private double calculateMaxRouteDistanceCost(ILogicEntityRoute iler) {
        return (double)(int)((((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() - iler.getMaxDistanceKilometer() * 1000) * this.propertyProvider.getPropertyProviderHelper().getjOptWeightMaxDistanceExceeded() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteDistance());
    }
}
