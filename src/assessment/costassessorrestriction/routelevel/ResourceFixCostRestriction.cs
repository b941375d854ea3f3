/*
 * Adds the fixed cost of the route's visiting resource to a scheduled route. The cost goes into
 * both the route's total and its resource-fix-cost tally, held by the route's cost controller.
 * Unscheduled routes receive no cost, and the result never carries a violation object.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.resource;
using java.util;

public class ResourceFixCostRestriction : IEntityCostAssessorRouteRestriction {
    private IEntityRestrictionResult restriction_res;
    private ICostAdjuster adjuster = new EntityCostAdjuster();
    private IPropertyProvider propertyProvider;

    /// <summary>
    /// A null provider is replaced by a default one; the provider is not read in invokeRestriction
    /// here.
    /// </summary>
    public ResourceFixCostRestriction(IPropertyProvider ipp) {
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
        // The visiting resource is read as IBasicResource to reach its fix cost. This lookup runs
        // on every call, before the scheduled check.
        double fixCost = ((iler.getCurrentVisitingResource()) as IBasicResource).getFixCost();
        EntityRestrictionResult restriction_res = new EntityRestrictionResult();
        restriction_res.addViolation(null);
        // Each scheduled call adds the whole fix cost once, so repeated calls accumulate. Example:
        // fix cost 50 raises both the total and the fix-cost tally by 50.
        if(iler.isScheduled()) {
            iler.getRouteCostAndViolationController().addCost(fixCost);
            iler.getRouteCostAndViolationController().setResourceFixCost(iler.getRouteCostAndViolationController().getResourceFixCost() + fixCost);
        }

        this.restriction_res = restriction_res;
        return this.restriction_res;
    }

    public virtual void updateRoute(ILogicEntityRoute iler) {
    }
}
