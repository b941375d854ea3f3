/*
 * Charges a scheduled route a compactness cost that grows with both the index of its current
 * working-hours entry and the number of elements on the route. The element count sums pillars,
 * optimizable and non-optimizable elements. Its product with the index and the
 * compact-at-beginning weight is added to the route's total cost and its time-compactness tally.
 * Unscheduled routes are left untouched, and the result carries no violation object.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using java.util;

public class ElementCountCompactnessRestriction : IEntityCostAssessorRouteRestriction {
    private IEntityRestrictionResult restriction_res;

    private ICostAdjuster adjuster = new EntityCostAdjuster();
    private IPropertyProvider propertyProvider;

    /// <summary>
    /// A null provider falls back to a default one, so invokeRestriction can always dereference
    /// propertyProvider.
    /// </summary>
    public ElementCountCompactnessRestriction(IPropertyProvider ipp) {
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
        EntityRestrictionResult restriction_res = new EntityRestrictionResult();
        restriction_res.addViolation(null);
        if(iler.isScheduled()) {
            // All three element groups count equally, so a scheduled route with no elements of any
            // kind adds zero cost.
            int pillarSize = iler.getRoutePillars().size();
            int optimizeableSize = iler.getRouteOptimizableElements().size();
            int nonOptimizeableSize = iler.getRouteNoneOptimizableElements().size();
            // Example: index 1, weight 2, and 2 pillars plus 3 optimizable plus 0 non-optimizable
            // elements give 1 * 2 * 5 = 10.
            double cost = iler.getCurrentVisitingResourceWorkingHoursIndex() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightCompactAtBeginning() * (pillarSize + optimizeableSize + nonOptimizeableSize);
            iler.getRouteCostAndViolationController().addCost(cost);
            iler.getRouteCostAndViolationController().setCostTimeCompactness(iler.getRouteCostAndViolationController().getCostTimeCompactness() + cost);
        }

        this.restriction_res = restriction_res;
        return this.restriction_res;
    }

    public virtual void updateRoute(ILogicEntityRoute iler) {
    }
}
