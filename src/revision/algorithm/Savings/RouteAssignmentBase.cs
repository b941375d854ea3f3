/*
 * Base class for savings-style route building over one resource. It keeps one route per
 * optimizable element, a list of pair savings values, and a map from each element to the route
 * that holds it. initRoutesForResource creates the single-element routes, and fillList scores
 * every ordered pair of elements. The merge helpers join two routes and keep the map current.
 * settleRun copies the built routes, by position, into the entity's routes.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.revision.algorithm.Savings
{
    public abstract class RouteAssignmentBase : OptimizationAlgorithmBase
    {
        private INodeEdgeConnector nodeConnectorF;
        private java.util.Set resourcesSetF;
        private java.util.Set optimizableElementsF;
        private IResource firstResourceF;
        private java.util.List validCoordsF;
        private com.draravan.jopt.revision.algorithm.Connections.ISavingsCalculator entityRoutingModifierF;
        private java.util.ArrayList availableRouteListF;
        /// <summary>
        /// Maps each optimizable element to the route that currently contains it;
        /// initRoutesForResource and updateRouteAfterAdditionToRight keep it current.
        /// </summary>
        private java.util.HashMap triedNodeRouteAdditionCombinationF;
        private IEntity entityF;

        /// <summary>
        /// The node connector comes from the assessor and is shared with the ConnectedPairEvaluator
        /// that computes the pair savings.
        /// </summary>
        private RouteAssignmentBase(IEntityCostAssessor assessor)
            : base(assessor)
        {
            triedNodeRouteAdditionCombinationF = new java.util.HashMap();
            nodeConnectorF = assessor.getNodeConnector();
            entityRoutingModifierF = new com.draravan.jopt.revision.algorithm.Connections.ConnectedPairEvaluator(assessor, nodeConnectorF);
            validCoordsF = new java.util.ArrayList();
        }

        private java.util.List getValidCoords()
        {
            return validCoordsF;
        }

        /// <summary>
        /// Needs optimizableElementsF and firstResourceF to be set first. With three elements, it
        /// builds routes 0, 1 and 2, each starting and ending at the first resource and holding one
        /// element.
        /// </summary>
        private void initRoutesForResource()
        {
            availableRouteListF = new java.util.ArrayList();
            int routeId = 0;
            java.util.Iterator elements = optimizableElementsF.iterator();
            while (elements.hasNext())
            {
                IOptimizationElement current = (IOptimizationElement)elements.next();
                LogicEntityRoute route = new LogicEntityRoute();
                int id = routeId;
                routeId++;
                ((ILogicEntityRoute)route).setRouteId(id);
                ((ILogicEntityRoute)route).setRouteStart(firstResourceF);
                ((ILogicEntityRoute)route).setRouteTermination(firstResourceF);
                ((ILogicEntityRoute)route).setCurrentVisitingResource(firstResourceF, 0);
                ((ILogicEntityRoute)route).addOptimizableElement(current);
                availableRouteListF.add(route);
                // The map starts with every element pointing to its own single-element route.
                triedNodeRouteAdditionCombinationF.put(current, route);
            }
        }

        /// <summary>
        /// Every ordered pair is scored, including each element with itself, so n elements add n×n
        /// values; three elements add 9. The list is not cleared, so a second call adds to the old
        /// values.
        /// </summary>
        private void fillList(IResource resource)
        {
            java.util.Iterator outer = optimizableElementsF.iterator();
            while (outer.hasNext())
            {
                IOptimizationElement current = (IOptimizationElement)outer.next();
                java.util.Iterator inner = optimizableElementsF.iterator();
                while (inner.hasNext())
                {
                    IOptimizationElement other = (IOptimizationElement)inner.next();
                    entityRoutingModifierF.CalculateSaving(current, other, resource);
                    validCoordsF.add(entityRoutingModifierF.GetLastSaving());
                }
            }
            // Sorts in the values' natural order, so they must be mutually comparable.
            java.util.Collections.sort(validCoordsF);
        }

        /// <summary>
        /// Changes are made to the object from left.copy(), and that object is returned: right's
        /// elements are added after left's, and the termination is taken from right.
        /// </summary>
        private static ILogicEntityRoute appendRouteRight(ILogicEntityRoute left, ILogicEntityRoute right)
        {
            left = left.copy();
            left.addAllToOptimizableElements(right.getRouteOptimizableElements());
            left.setRouteTermination(right.getRouteTermination());
            return left;
        }

        /// <summary>
        /// Changes left in place and remaps each of right's elements to left, so later lookups for
        /// those elements find the merged route.
        /// </summary>
        private void updateRouteAfterAdditionToRight(ILogicEntityRoute left, ILogicEntityRoute right)
        {
            left.addAllToOptimizableElements(right.getRouteOptimizableElements());
            left.setRouteTermination(right.getRouteTermination());
            java.util.Iterator elements = right.getRouteOptimizableElements().iterator();
            while (elements.hasNext())
            {
                IOptimizationElement element = (IOptimizationElement)elements.next();
                triedNodeRouteAdditionCombinationF.put(element, left);
            }
        }

        public override void settleRun()
        {
            // Copies only when the resource count is at least the number of built routes;
            // otherwise the entity's routes stay unchanged.
            if (resourcesSetF.size() - availableRouteListF.size() >= 0)
            {
                int num = 0;
                java.util.Iterator routes = entityF.getRoutes().iterator();
                while (routes.hasNext())
                {
                    ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)routes.next();
                    // Every entity route is cleared. Those beyond the built list stay empty; for
                    // example, with 3 entity routes and 2 built routes, the third ends up with no
                    // elements.
                    logicEntityRoute.clearOptimizableElements();
                    if (availableRouteListF.size() > num)
                    {
                        ILogicEntityRoute prevR = (ILogicEntityRoute)availableRouteListF.get(num);
                        logicEntityRoute.addAllToOptimizableElements(prevR.getRouteOptimizableElements());
                    }
                    num++;
                }
            }
        }

        private com.draravan.jopt.revision.algorithm.Connections.ISavingsCalculator getEntityRoutingModifier()
        {
            return entityRoutingModifierF;
        }

        private void setFirstResource(IResource resource)
        {
            this.firstResourceF = resource;
        }

        private IResource getFirstResource()
        {
            return firstResourceF;
        }

        private java.util.Set getResources()
        {
            return resourcesSetF;
        }

        private void setResourceSet(java.util.Set resources)
        {
            this.resourcesSetF = resources;
        }

        private java.util.Set getOptimizableElements()
        {
            return optimizableElementsF;
        }

        private void setOptElmsSet(java.util.Set elements)
        {
            this.optimizableElementsF = elements;
        }

        /// <summary>
        /// A total of zero iterations is reported, with one repetition.
        /// </summary>
        public override int getNumTotalIterations()
        {
            return 0;
        }

        public override int getNumRepetions()
        {
            return 1;
        }

        public override string getDebugData()
        {
            return "";
        }
    }
}
