using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    /// <summary>
    /// An entity cost assessor restriction for checking whether a node that should be the first or last node of a route
    /// is placed there. Adds costs and violations if such a node is not at the beginning or tail of the route.
    /// </summary>
    /// <seealso cref="IOptimizationElement"/>
    /// <seealso cref="IEntity"/>
    /// <seealso cref="IViolation"/>
    public class NodeTypeRestriction : IEntityCostAssesorNodeRestriction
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
        /// Constructs the restriction with a default entity cost adjuster.

        /// Assigns an obligatory property provider to preset the retrievabled operands from the Entity Cost Assessor.
        /// </summary>
        public NodeTypeRestriction(IPropertyProvider ipp)
        {
            // The adjuster is fixed at construction; node type costs go through it with curve
            // index 4.
            entityCostAdjuster = new EntityCostAdjuster();
            this.setPropertyProvider(ipp);
        }

        /// <summary>
        /// Calculates the route cost for a node of a distinct node type on the beginning or tail of a route.
        /// That means: The node type is adjusted by its importance level.
        /// The node type capacity weighted and adjusted by the node importance  and afterwards adjusted by the time based node cost curve.
        /// This adjusted cost is beneath the normal route cost and can be without violations already.
        /// </summary>
        /// <param name="node">The node that is to be visited by the route.</param>
        /// <param name="nodeType">The node type value, will be adjusted by the node importance level.</param>
        /// <param name="route">The route on which the cost are to be calculated.</param>
        /// <returns>The cost to be added to the route as parameterized.</returns>
        private double getAdjustedNodeTypeCost(INode node, int nodeType, ILogicEntityRoute route)
        {
            // The node type is weighted here and then adjusted once by the node importance and
            // its weight on the next line. For example, type 2, importance 3 and all weights 1
            // give 2 * 3 = 6.
            double weightedNodeType = nodeType * propertyProvider.getPropertyProviderHelper().getjOptWeightNodeType();
            double weightedNodeTypeAdjustedNodeImportance = weightedNodeType * node.getImportance() * propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
            double result = entityCostAdjuster.getAdjustedCost(route, weightedNodeTypeAdjustedNodeImportance, 4);
            return result;
        }

        /// <summary>
        /// Sets the Property Provider
        /// </summary>
        /// <param name="ipp">The property provider to be use with this entity cost assessor</param>
        private void setPropertyProvider(IPropertyProvider ipp)
        {
            // A null provider is replaced by a default, so the weight lookups in the cost
            // calculation always have a provider.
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

        /// <summary>
        /// Checks the route with the node at the beginning or tail of the route for its node type.
        /// Only if the first and last node restriction type factors are listed with at lease one above 0 the evaluation will happen,
        /// otherwise an empty entity restriction result will be returned.
        /// The flag b steers wether violations are built or not.
        /// </summary>
        /// <param name="ie">The entity holding the logic entity route. NOT USED</param>
        /// <param name="iler">The logic entity route that visits the node.</param>
        /// <param name="in">The node to be evaluated in this restriction.</param>
        /// <param name="ioe1">The IOptimizationElement 1. NOT USED</param>
        /// <param name="ioe2">The IOptimizationElement 2. NOT USED</param>
        /// <param name="endh">The EvaluatedNodeDataHolder telling whether the node is first or last.</param>
        /// <param name="ieca">The IEntityCostAssessor. NOT USED</param>
        /// <param name="b">A flag, noting if violations are derived. False checks the node more rapidly for cost.</param>
        /// <returns>An entity restriction result with found local violations and costs of the checked node.</returns>
        public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
        {
            // The early return for nodes with no first or last preference avoids any cost or
            // counter change.
            if (@in.getFirstNodeInRouteImportance() == 0 && @in.getLastNodeInRouteImportance() == 0)
            {
                return new EntityRestrictionResult();
            }
            // Being placed first or last satisfies the matching requirement, so no charge is made
            // for that side.
            int nodeFirstIndex = endh.isFirstNode() ? 1 : 0;
            int nodeLastIndex = endh.isLastNode() ? 1 : 0;

            double costFirst = 0;
            // The cost is charged only for positive importance. A negative importance is neither
            // charged nor short-circuited by the early return.
            if (@in.getFirstNodeInRouteImportance() > 0 && nodeFirstIndex == 0)
            {

                costFirst = getAdjustedNodeTypeCost(@in, @in.getFirstNodeInRouteImportance(), iler);
            }

            double costLast = 0;
            if (@in.getLastNodeInRouteImportance() > 0 && nodeLastIndex == 0)
            {
                costLast = getAdjustedNodeTypeCost(@in, @in.getLastNodeInRouteImportance(), iler);
            }

            List restrictionViolations = new ArrayList();

            // Costs and violation counters are updated regardless of b; b only controls whether
            // violation objects are built.
            if (costFirst > 0 || costLast > 0)
            {
                if (costFirst > 0)
                {
                    iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                    iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                    if (b)
                    {
                        // Template copies are added without setting a value, unlike the capacity
                        // violations.
                        IViolation violationBeforeBeginAnchor = ViolationFactory.NotFirstNode.copy();

                        restrictionViolations.add(violationBeforeBeginAnchor);
                    }
                }
                if (costLast > 0)
                {
                    iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                    iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                    if (b)
                    {
                        IViolation violationBeforeEndAnchor = ViolationFactory.NotLastNode.copy();
                        restrictionViolations.add(violationBeforeEndAnchor);
                    }
                }
                // A node that is required both first and last and is placed at neither end adds
                // both costs in one call and increases the counters twice.
                iler.getRouteCostAndViolationController().addCost(costFirst + costLast);
                iler.getRouteCostAndViolationController().setCostNodeType(iler.getRouteCostAndViolationController().getCostNodeType() + costFirst + costLast);
            }

            IEntityRestrictionResult result = new EntityRestrictionResult();
            result.addViolations(restrictionViolations);
            return result;
        }
    }
}
