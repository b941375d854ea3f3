using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.draravan.jopt.member.unit.pnd.util;
using com.draravan.jopt.member.unit.violation;
using java.util;
using System;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    /// <summary>
    /// Scores the depot load exchanges at a visited node. Each exchange helper can add up to four
    /// separate charges (overload, total overload, underload, transport overtime), each counted as
    /// its own constraint violation on the route's cost and violation controller.
    /// </summary>
    public class CapacityRestriction : IEntityCostAssesorNodeRestriction
    {
        /// <summary>
        /// The Cost Adjuster
        /// </summary>
        private ICostAdjuster entityCostAdjuster;

        /// <summary>
        /// The Property Provider
        /// </summary>
        private IPropertyProvider propertyProvider;

        /// <summary>
        /// Constructor.

        /// Assigns an obligatory property provider to preset the retrieved operands from the Entity Cost Assessor.
        /// </summary>
        /// <param name="ipp">The property provider to be use with this entity cost assessor</param>
        public CapacityRestriction(IPropertyProvider ipp)
        {
            // The adjuster is created here and never replaced, so every cost this restriction
            // produces passes through the same adjuster instance.
            entityCostAdjuster = new EntityCostAdjuster();
            // A null provider falls back to a default provider, so later property lookups never
            // see a null provider.
            this.setPropertyProvider(ipp);
        }

        /// <summary>
        /// The internal called Exchange Load Helper Capacity Restriction logic.
        /// </summary>
        /// <param name="route">The route on which the exchange capacity is to be evaluated.</param>
        /// <param name="node">The node on which the exchange recapacity is to be evaluated.</param>
        /// <param name="overloadFlag">A flag that determines whether violations are collected.</param>
        /// <param name="violations">The violation collector list, if overloadFlag is set to true.</param>
        /// <param name="extension">The exchange load helper on which the exchange recapacity is to be evaluated.</param>
        private void checkCapacityRestriction(ILogicEntityRoute route, INode node, bool overloadFlag, List violations, VisitLoadCapacityExchangeHelper extension)
        {
            // Violations are buffered locally and appended to the caller's list only at the end,
            // so the caller's list receives nothing when overloadFlag is false.
            List foundViolations = new ArrayList();

            // Each amount is scaled by its absolute value, so negative and positive amounts of
            // equal size cost the same. An amount of zero yields zero cost and skips its branch.
            double costOverload = this.getAdjustedCapacityCost(node, route, extension.GetSecondAmount());
            double costTotalOverload = this.getAdjustedCapacityCost(node, route, extension.GetThirdAmount());
            double costUnderload = getAdjustedCapacityCost(node, route, extension.GetFirstAmount());
            // The time charge does not use node importance or the cost adjuster, only the capacity
            // weight per hour.
            double timeCost = calcCalendarTime(extension.GetMaxTime());

            // Costs and counters are always updated when a charge is positive; overloadFlag only
            // controls whether a violation object is built. Cost-only evaluation therefore gives
            // the same route totals as full evaluation.
            if (costOverload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costOverload);
                route.getRouteCostAndViolationController().addCost(costOverload);
                if (overloadFlag)
                {
                    // The factory template is copied so that setting the value does not alter the
                    // shared template instance.
                    IViolation overload = ViolationFactory.CapacityOverload.copy();
                    overload.setValue(" Overload of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.OverloadCode + "  overload value: " + java.lang.String.valueOf(extension.GetSecondAmount()), java.lang.String.valueOf(extension.GetSecondAmount()));
                    foundViolations.add(overload);
                }

            }

            // Overload and total overload are checked independently, so one helper can be charged
            // and counted twice for the same load.
            if (costTotalOverload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costTotalOverload);
                route.getRouteCostAndViolationController().addCost(costTotalOverload);

                if (overloadFlag)
                {
                    IViolation overload = ViolationFactory.CapacityOverload.copy();
                    overload.setValue(" Total Overload of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.TotalOverloadCode + "  overload value: " + java.lang.String.valueOf(extension.GetThirdAmount()), java.lang.String.valueOf(extension.GetThirdAmount()));
                    foundViolations.add(overload);
                }
            }

            if (costUnderload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costUnderload);
                route.getRouteCostAndViolationController().addCost(costUnderload);
                if (overloadFlag)
                {
                    IViolation underload = ViolationFactory.CapacityUnderload.copy();
                    // Unlike the other branches, the reason here is the helper's full exchange
                    // code set, not a single fixed code.
                    underload.setValue(" Underload of id \"" + extension.GetLoad().getId() + "\" with reason: " + extension.GetExchangeCodes() + "  underload value: " + java.lang.String.valueOf(extension.GetFirstAmount()), java.lang.String.valueOf(extension.GetFirstAmount()));
                    foundViolations.add(underload);
                }
            }

            if (timeCost > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + timeCost);
                route.getRouteCostAndViolationController().addCost(timeCost);
                if (overloadFlag)
                {
                    IViolation violationMaxTransportTime = ViolationFactory.CapacityTransportOvertime.copy();
                    // Converts milliseconds to minutes rounded to two decimals, e.g. 95000 ms
                    // gives 1.58. The second value passed to setValue keeps the raw millisecond
                    // figure.
                    double timeOvertime = (double)(java.lang.Math.round(extension.GetMaxTime() / 1000.0 / 60.0 * 100.0) / 100.0);
                    violationMaxTransportTime.setValue(" Overtime of maxTransport time of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.MaxTimeCode + "  overtime: " + java.lang.String.valueOf(timeOvertime) + " [min]", extension.GetMaxTime() + "");
                    foundViolations.add(violationMaxTransportTime);
                }
            }

            if (overloadFlag)
            {

                violations.addAll(foundViolations);
            }
        }

        /// <summary>
        /// Visits a node restricted by a capacity unit.
        /// 
        /// Checks the load exchanges of the depot at the node for overload, total overload, underload and exceeded transport time
        /// and adds costs and violations to the route if so.
        /// </summary>
        /// <param name="ie">The entity. NOT USED</param>
        /// <param name="iler">The route the node must be visited.</param>
        /// <param name="in">The node to be checked with this restriction.</param>
        /// <param name="ioe1">The IOptimizationElement1 NOT USED</param>
        /// <param name="ioe2">The IOptimizationElement2 NOT USED</param>
        /// <param name="endh">The evaluated node data holder providing the depot exchange helper.</param>
        /// <param name="ieca">The entity cost assessor. NOT USED</param>
        /// <param name="b">Violations are only collected if true.</param>
        /// <returns>An entity restriction result with found local violations and costs of the checked node.</returns>
        public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
        {
            // Nodes without a depot exchange helper add no cost and return an empty result.
            Optional extensionOpt = endh.getVisitDepotExchangeHelper();
            if (!extensionOpt.isPresent())
            {
                return new EntityRestrictionResult();
            }

            // Every element of the helper list is cast to VisitLoadCapacityExchangeHelper; an
            // element of another type throws InvalidCastException.
            List helpers = ((DepotSearch)extensionOpt.get()).GetHelpers();
            List violations = new ArrayList(20);

            Iterator helperIterator = helpers.iterator();
            while (helperIterator.hasNext())
            {
                // All helpers write into the same route controller, so costs and counters from
                // several loads at one node add up.
                this.checkCapacityRestriction(iler, @in, b, violations, (VisitLoadCapacityExchangeHelper)helperIterator.next());
            }

            IEntityRestrictionResult result = new EntityRestrictionResult();
            result.addViolations(violations);
            return result;
        }

        /// <summary>
        /// Adds the distance based exchange costs of all items of the resource depot to the route.
        /// </summary>
        /// <param name="evaluatedNodeData">The evaluated node data holder providing the transition distance.</param>
        /// <param name="route">The route that was changed.</param>
        /// <param name="extension">The depot search providing the resource depot.</param>
        private void checkDiff(EvaluatedNodeDataHolder evaluatedNodeData, ILogicEntityRoute route, DepotSearch extension)
        {

            // Sums the distance-based cost over every item in the resource depot, then adjusts the
            // sum once with the same curve index as the capacity charges. Unlike those charges, it
            // adds cost without raising any violation count.
            IResourceDepot resourceDepot = extension.GetResourceDepot();

            double cost = 0;
            Iterator items = ((Collection)resourceDepot.getItems()).iterator();
            while (items.hasNext())
            {
                cost += calcKilometerCosts(evaluatedNodeData, resourceDepot, (ILoadCapacity)items.next());
            }

            double costExchange = (double)entityCostAdjuster.getAdjustedCost(route, cost, 3);

            route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costExchange);
            route.getRouteCostAndViolationController().addCost(costExchange);


        }

        private static double calcKilometerCosts(EvaluatedNodeDataHolder evaluatedNodeData, IResourceDepot depot, ILoadCapacity i)
        {
            // Converts meters to kilometers, then divides by a further 10. For example, 25000 m
            // with a factor of 2 gives 25000 / 1000 / 10 * 2 = 5.
            return evaluatedNodeData.getTransitionDistance() / 1000.0 / 10.0 * depot.getPerKilometerCostFactor(i.getId());
        }

        /// <summary>
        /// Sets the Property Provider
        /// </summary>
        /// <param name="ipp">The property provider to be use with this entity cost assessor</param>
        private void setPropertyProvider(IPropertyProvider ipp)
        {
            if (ipp == null)
            {
                this.propertyProvider = new InputPlausibilityPropertyProvider();
            }
            else
            {
                this.propertyProvider = ipp;
            }
        }

        private IPropertyProvider getPropertyProvider()
        {
            return propertyProvider;
        }

        private ICostAdjuster getEntityCostAdjuster()
        {
            return entityCostAdjuster;
        }

        /// <summary>
        /// The internal called Exchange Load Helper Capacity Restriction logic.
        /// </summary>
        /// <param name="route">The route on which the exchange capacity is to be evaluated.</param>
        /// <param name="node">The node on which the exchange recapacity is to be evaluated.</param>
        /// <param name="overloadFlag">A flag that determines whether violations are collected.</param>
        /// <param name="extension">The exchange load helper on which the exchange recapacity is to be evaluated.</param>
        /// <returns>A list of violations if overloadFlag is true.</returns>
        private List checkCapacityRestriction(ILogicEntityRoute route, INode node, bool overloadFlag, VisitLoadCapacityExchangeHelper extension)
        {
            // Same scoring as the overload that takes a violations list, but it returns the found
            // violations instead of appending them to a caller's list. Route costs and counters
            // are still updated in place.
            List foundViolations = new ArrayList();

            double costOverload = this.getAdjustedCapacityCost(node, route, extension.GetSecondAmount());
            double costTotalOverload = this.getAdjustedCapacityCost(node, route, extension.GetThirdAmount());
            double costUnderload = getAdjustedCapacityCost(node, route, extension.GetFirstAmount());
            double timeCost = calcCalendarTime(extension.GetMaxTime());

            if (costOverload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costOverload);
                route.getRouteCostAndViolationController().addCost(costOverload);
                if (overloadFlag)
                {
                    IViolation overload = ViolationFactory.CapacityOverload.copy();
                    overload.setValue(" Overload of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.OverloadCode + "  overload value: " + java.lang.String.valueOf(extension.GetSecondAmount()), java.lang.String.valueOf(extension.GetSecondAmount()));
                    foundViolations.add(overload);
                }

            }

            if (costTotalOverload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costTotalOverload);
                route.getRouteCostAndViolationController().addCost(costTotalOverload);

                if (overloadFlag)
                {
                    IViolation overload = ViolationFactory.CapacityOverload.copy();
                    overload.setValue(" Total Overload of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.TotalOverloadCode + "  overload value: " + java.lang.String.valueOf(extension.GetThirdAmount()), java.lang.String.valueOf(extension.GetThirdAmount()));
                    foundViolations.add(overload);
                }
            }

            if (costUnderload > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + costUnderload);
                route.getRouteCostAndViolationController().addCost(costUnderload);
                if (overloadFlag)
                {
                    IViolation underload = ViolationFactory.CapacityUnderload.copy();
                    underload.setValue(" Underload of id \"" + extension.GetLoad().getId() + "\" with reason: " + extension.GetExchangeCodes() + "  underload value: " + java.lang.String.valueOf(extension.GetFirstAmount()), java.lang.String.valueOf(extension.GetFirstAmount()));
                    foundViolations.add(underload);
                }
            }

            if (timeCost > 0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + timeCost);
                route.getRouteCostAndViolationController().addCost(timeCost);
                if (overloadFlag)
                {
                    IViolation violationMaxTransportTime = ViolationFactory.CapacityTransportOvertime.copy();
                    double timeOvertime = (double)(java.lang.Math.round(extension.GetMaxTime() / 1000.0 / 60.0 * 100.0) / 100.0);
                    violationMaxTransportTime.setValue(" Overtime of maxTransport time of id \"" + extension.GetLoad().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.MaxTimeCode + "  overtime: " + java.lang.String.valueOf(timeOvertime) + " [min]", extension.GetMaxTime() + "");
                    foundViolations.add(violationMaxTransportTime);
                }
            }

            return foundViolations;
        }

        /// <summary>
        /// Calculates the route cost for a freight route capacity exchange.
        /// That means: The freight value is adjusted by its importance level.
        /// The freight capacity weighted and adjusted by the node importance  and afterwards adjusted by the time based freight cost curve.
        /// This adjusted cost is beneath the normal route cost and can be without violations already.
        /// </summary>
        /// <param name="node">The node that is to be visited by the route.</param>
        /// <param name="route">The route on which the cost are to be calculated.</param>
        /// <param name="freight">The freight value, attained by this route.</param>
        /// <returns>The cost to be added to the route as parameterized.</returns>
        private double getAdjustedCapacityCost(INode node, ILogicEntityRoute route, double freight)
        {
            // Worked example: freight -4, capacity weight 2, importance 3 and importance weight 1
            // give 4 * 2 * 3 * 1 = 24 before adjustment. A node importance of 0 removes the charge
            // entirely.
            double cost = Math.Abs(freight) * propertyProvider.getPropertyProviderHelper().getjOptWeightCapacity();
            double cost2 = cost * node.getImportance() * propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
            // Curve index 3 is shared with the distance cost, so changing it moves both capacity
            // charges.
            double result = entityCostAdjuster.getAdjustedCost(route, cost2, 3);
            return result;
        }

        /// <summary>
        /// Calculates the cost regarding to the driving time with a planned route.
        /// </summary>
        /// <param name="duration">The duration in milliseconds.</param>
        /// <returns>Cost for the currently listed driving time.</returns>
        private double calcCalendarTime(long duration)
        {
            // Zero or negative durations are treated as no overtime, which keeps the time branch
            // from firing.
            if (duration <= 0)
            {
                return 0;
            }
            else

            {
                // Integer division truncates to whole seconds before the hourly conversion. For
                // example, 7200999 ms becomes 7200 s, which at weight 1 gives a cost of 2.
                double cost = ((double)(duration / 1000) * propertyProvider.getPropertyProviderHelper().getjOptWeightCapacity());
                return cost / 60 / 60;
            }
        }
    }
}
