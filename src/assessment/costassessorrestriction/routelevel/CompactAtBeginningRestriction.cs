/*
 * Charges a scheduled route a compactness cost equal to the index of its current working-hours
 * entry times the configured compact-at-beginning weight, so later working-hours entries cost
 * more. The cost goes through the route's cost controller into both its total and its
 * time-compactness tally. Unscheduled routes are left unchanged, and the result carries no
 * violation object.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using java.util;

public sealed class CompactAtBeginningRestriction : IEntityCostAssessorRouteRestriction {
    private IEntityRestrictionResult restriction_res;
    private ICostAdjuster adjuster = new EntityCostAdjuster();
    private IPropertyProvider propertyProvider;

    /// <summary>
    /// A null provider is replaced by a default one, which keeps propertyProvider non-null for
    /// invokeRestriction.
    /// </summary>
    private CompactAtBeginningRestriction(IPropertyProvider ipp) {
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

    public IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool complete) {
        EntityRestrictionResult restriction_res = new EntityRestrictionResult();
        // Only a null violation is added, because this restriction adds cost but never reports a
        // violation.
        restriction_res.addViolation(null);
        if(iler.isScheduled()) {
            // Example: index 2 with weight 5 gives cost 10. The first working-hours entry (index
            // 0) adds nothing whatever the weight.
            double cost = iler.getCurrentVisitingResourceWorkingHoursIndex() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightCompactAtBeginning();
            iler.getRouteCostAndViolationController().addCost(cost);
            iler.getRouteCostAndViolationController().setCostTimeCompactness(iler.getRouteCostAndViolationController().getCostTimeCompactness() + cost);
        }

        this.restriction_res = restriction_res;
        return this.restriction_res;
    }

    public void updateRoute(ILogicEntityRoute iler) {
    }
}
