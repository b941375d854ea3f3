/*
 * Prices a route's working time against its maximum working hours and penalizes overtime.
 * invokeRestriction combines three parts. The first is a base time cost from
 * calculateRouteTimeCost. The second is either an overtime penalty from calculateMaxRouteTimeCost
 * or a spare-time term. The third is an unused-time term added when a further condition holds.
 * Each part passes through the cost adjuster and is summed into the route's total and its
 * route-time tally. The resourceIsFinalNode flag is rewritten across these steps and finally
 * decides whether the max-route-time tally also receives the extra costs.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using java.time;
using java.util;

public sealed class RouteTimeRestriction : IEntityCostAssessorRouteRestriction {
    /// <summary>
    /// Cap, in hours, on the overtime amounts param and finalParam in calculateMaxRouteTimeCost.
    /// </summary>
    private double MultiLogicIntervalFactor = 1000;
    /// <summary>
    /// Overtime in seconds that invokeRestriction tolerates before counting a violation.
    /// </summary>
    private double AnkerFactor = 1;

    private IEntityRestrictionResult restriction_res;
    private ICostAdjuster adjuster = new EntityCostAdjuster();
    private IPropertyProvider propertyProvider;

    /// <summary>
    /// Builds a double from raw bits: the scaled value plus an offset is truncated to a long and
    /// shifted into the high 32 bits, leaving the low 32 bits zero. Its only caller here is the
    /// growth term in calculateMaxRouteTimeCost.
    /// </summary>
    private static double fastExp(double value) {
        return java.lang.Double.longBitsToDouble((long)(value * 1512775d + 1072632447d) << 32);
    }

    /// <summary>
    /// A null provider falls back to a default one, so the weight getters below are never called on
    /// null.
    /// </summary>
    private RouteTimeRestriction(IPropertyProvider ipp) {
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
        int logJoptViolationAddInfoAll = complete ? 1 : 0;
        IViolation violation = null;

        double maxRouteTime = iler.getMaxWorkingHours();
        // Set to 1 when the route's termination differs from its visiting resource. This first
        // value only chooses the base-cost variant, and the flag is overwritten below.
        int resourceIsFinalNode = iler.getRouteTermination() != iler.getCurrentVisitingResource() ? 1 : 0;
        double idleCostRouteTime = this.calculateRouteTimeCost(iler, (resourceIsFinalNode != 0 ? 1 : 0) != 0, maxRouteTime);

        double increaseCost = 0f;
        // Route time is converted from milliseconds to hours. Example: 36,000,000 ms gives 10 h,
        // and with a 9 h maximum deltaDaySeconds is 3600.
        double deltaRouteTime = iler.getRouteTimeMillis() / 1000d / 3600d;
        double routeTimeLiteralInHours = deltaRouteTime;
        double deltaDaySeconds = (deltaRouteTime - maxRouteTime) * 3600;

        // Only overtime beyond one second counts as a violation; smaller overtime and undertime
        // take the else branch.
        if(deltaDaySeconds > this.AnkerFactor) {
            iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
            iler.getRouteCostAndViolationController().setNumViolationsRouteTime(iler.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1);
            // The overtime penalty is multiplied by 60 before adjustment. The violation detail
            // reports the raw overtime in hours, not the penalty.
            increaseCost = (double)this.calculateMaxRouteTimeCost(iler, routeTimeLiteralInHours, maxRouteTime) * 60;
            increaseCost = (double)this.adjuster.getAdjustedCost(iler, increaseCost, 1);
            if(logJoptViolationAddInfoAll != 0) {
                violation = ViolationFactory.MaxTimeExceeded.copy();
                double dist_delta_in_hours = deltaRouteTime - maxRouteTime;
                violation.setValue(" Overtime [h]: " + java.lang.String.valueOf(dist_delta_in_hours), java.lang.String.valueOf(dist_delta_in_hours));
            }

            // Marks the route as over its limit, so the max-route-time tally gets the extra costs
            // at the end unless the unused-time branch sets the flag back to 1.
            resourceIsFinalNode = 0;
        } else {
            // Below or near the limit, increaseCost uses the same spare-time formula as the
            // unused-time term: truncated to int, then multiplied by 60.
            increaseCost = (double)((int)((maxRouteTime - routeTimeLiteralInHours) * 10 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive()) * 60);
            increaseCost = (double)this.adjuster.getAdjustedCost(iler, increaseCost, 1);
            resourceIsFinalNode = 1;
        }

        double unusedRouteTimeCost = 0f;
        // By operator precedence the condition holds when the route is under its limit and has
        // optimizable elements, or whenever it has pillars or non-optimizable elements, even over
        // the limit. In that last case the time difference is negative, and a negative adjusted
        // value is clamped to zero below.
        if(routeTimeLiteralInHours < maxRouteTime && iler.getRouteOptimizableElements().isEmpty() == false || (iler.getRoutePillars().isEmpty() == false || iler.getRouteNoneOptimizableElements().isEmpty() == false)) {
            unusedRouteTimeCost = (double)((int)((maxRouteTime - routeTimeLiteralInHours) * 10 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive()) * 60);
            double adjustedUnusedRouteTime = (double)this.adjuster.getAdjustedCost(iler, unusedRouteTimeCost, 1);
            unusedRouteTimeCost = (double)adjustedUnusedRouteTime;
            if(adjustedUnusedRouteTime < 0) {
                unusedRouteTimeCost = 0;
            }

            // Setting the flag to 1 here keeps the max-route-time tally unchanged, even for a
            // route that was over its limit.
            resourceIsFinalNode = 1;
        }

        idleCostRouteTime = (double)this.adjuster.getAdjustedCost(iler, idleCostRouteTime, 1);
        EntityRestrictionResult restriction_res = new EntityRestrictionResult();
        restriction_res.addViolation(violation);
        // The total and the route-time tally receive all three parts; the max-route-time tally
        // receives increaseCost plus unusedRouteTimeCost only while the flag is still 0.
        iler.getRouteCostAndViolationController().addCost(idleCostRouteTime + increaseCost + unusedRouteTimeCost);
        iler.getRouteCostAndViolationController().setCostRouteTime(iler.getRouteCostAndViolationController().getCostRouteTime() + idleCostRouteTime + increaseCost + unusedRouteTimeCost);
        if(resourceIsFinalNode == 0) {
            iler.getRouteCostAndViolationController().setCostMaxRouteTime(iler.getRouteCostAndViolationController().getCostMaxRouteTime() + increaseCost + unusedRouteTimeCost);
        }

        this.restriction_res = restriction_res;
        return this.restriction_res;
    }

    public void updateRoute(ILogicEntityRoute iler) {
    }

    /// <summary>
    /// Base cost in minutes of route time, times the total-time and working-time weights. For a
    /// route ending away from the resource, the time is first raised to at least the maximum
    /// working hours. It is then multiplied by the day gap to the resource's next duty-hours entry
    /// when that gap exceeds one day.
    /// </summary>
    private double calculateRouteTimeCost(ILogicEntityRoute iler, bool resourceIsFinalNode, double maxRouteTime) {
        long deltaDayMillis = iler.getRouteTimeMillis();
        if(resourceIsFinalNode) {
            int workHours = iler.getCurrentVisitingResource().getDutyHours().size();
            int multiFactor = 1;
            if(workHours > 1 && iler.getCurrentVisitingResourceWorkingHoursIndex() < workHours - 1) {
                IDutyHours nextDailyShift = (iler.getCurrentVisitingResource().getDutyHours().get(iler.getCurrentVisitingResourceWorkingHoursIndex() + 1)) as IDutyHours;
                // The gap is whole days between the end of this route's duty window and the end of
                // the next duty-hours entry, truncated. Example: 72 hours apart gives 3, so the
                // time counts three times.
                int deltaDaysInBetward = (int)(Duration.between(iler.getRouteDutyHours().getTimeWindow().getEnd(), nextDailyShift.getTimeWindow().getEnd()).getSeconds() / 3600 / 24);
                if(deltaDaysInBetward > 1) {
                    multiFactor = deltaDaysInBetward;
                }
            }

            // Example: an 8 h maximum gives 28,800,000 ms, which replaces any shorter route time.
            long usedMaxDayMillis = (long)(maxRouteTime * 3600 * 1000);
            if(usedMaxDayMillis > deltaDayMillis) {
                deltaDayMillis = usedMaxDayMillis;
            }

            deltaDayMillis *= multiFactor;
        }

        double value = deltaDayMillis / 1000d / 60d * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime();
        return (double)value;
    }

    /// <summary>
    /// Returns zero when the route is not over its limit. The tolerance comes from the margin
    /// property unless the resource sets a non-negative acceptable overtime in seconds. The
    /// weighted overtime is scaled by a tolerance share, at most a tenth of the tolerance, plus a
    /// fastExp term on the overtime beyond the tolerance.
    /// </summary>
    private double calculateMaxRouteTimeCost(ILogicEntityRoute iler, double routeTimeInHours, double maxRouteTime) {
        double filterOverTime = this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
        if(((iler.getCurrentVisitingResource()) as IBasicResource).getAcceptableOvertimeSeconds() >= 0)
            filterOverTime = (((iler.getCurrentVisitingResource()) as IBasicResource).getAcceptableOvertimeSeconds());

        // param is the overtime in hours, paramNew the tolerance in hours and finalParam the
        // overtime left beyond the tolerance.
        double param = routeTimeInHours - maxRouteTime;
        double paramNew = filterOverTime / 3600;
        double finalParam = param - paramNew;
        if(param <= 0) {
            return 0;
        }

        if(param > this.MultiLogicIntervalFactor) {
            param = this.MultiLogicIntervalFactor;
        }

        if(finalParam > this.MultiLogicIntervalFactor) {
            finalParam = this.MultiLogicIntervalFactor;
        }

        double result = (double)(param * this.propertyProvider.getPropertyProviderHelper().getjOptWeightMaxTimeExceeded() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime());
        double mByRomFac = 0f;
        // Example: 2 h overtime with a 1 h tolerance gives mByRomFac 0.1 and finalParam 1, so
        // fastExp receives 1 * 0.00009 * 3600 = 0.324.
        if(paramNew > 0 && param <= paramNew) {
            mByRomFac = param / 10;
        }

        if(paramNew > 0 && param > paramNew) {
            mByRomFac = paramNew / 10;
        }

        double mByTotFac = 0f;
        // There is no growth term while overtime stays within the tolerance. With zero tolerance
        // mByRomFac stays 0 and only the fastExp term applies.
        if(finalParam > 0) {
            mByTotFac = fastExp(finalParam * 0.00009 * 3600);
        }

        double applyRule = result * mByRomFac + result * mByTotFac;
        return applyRule;
    }

    /// <summary>
    /// Same formula as the inline unused-time cost in invokeRestriction, but without the factor 60
    /// and without adjustment.
    /// </summary>
    private double calculateUnusedTimeCost(double deltaRouteTime, double maxRouteTime) {
        return (double)(int)((maxRouteTime - deltaRouteTime) * 10 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive());
    }

    /// <summary>
    /// Identical to calculateUnusedTimeCost.
    /// </summary>
    private double calculateRemainingTimeCost(double deltaRouteTime, double maxRouteTime) {
        return (double)(int)((maxRouteTime - deltaRouteTime) * 10 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive());
    }
}
