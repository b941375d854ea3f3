/*
 * Builds routes for one entity with a sequential savings heuristic. prepareRun must run first: it
 * puts every node in its own one-element route in routesByElement and computes a saving for each
 * ordered pair of distinct nodes, sorted best first. Each performSingleStep grows one route from
 * the best feasible merge, extends it at either end from the remaining savings, records it in
 * constructedRoutes and moves to the resource of the next entity route. settleRun copies the
 * constructed routes onto the entity's routes by position, hands leftover elements to reassignment
 * and arranges conditions, with RouteImprover.ily passes before and after.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.Feasibility;
using com.draravan.jopt.revision.algorithm.TwoOpt;
using com.draravan.jopt.revision.algorithm.Connections;
using com.draravan.jopt.revision.algorithm.Roulette;
using java.util;

namespace com.draravan.jopt.revision.algorithm.Savings
{
    public sealed class SequentialSavingsAlgorithm : OptimizationAlgorithmBase
    {
    	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
    	public static void __clinit() { }

        private IRouteChecker routeChecker;

        private static string title = "SequentialSavings";

        private INodeEdgeConnector nodeConnector;

        /// <summary>
        /// Nodes and resources both come from the first entity's arranger in prepareRun.
        /// </summary>
        private Set resources;

        private Set nodes;

        private IResource currentResource;

        /// <summary>
        /// Savings sorted highest value first in FillSavings. An entry is removed once it merges
        /// routes, so later steps do not try it again.
        /// </summary>
        private List savings;

        private ISavingsCalculator savingsCalculator;

        /// <summary>
        /// Gets one entry per performSingleStep call, empty or not, so entry i is copied onto
        /// entity route i in settleRun.
        /// </summary>
        private ArrayList constructedRoutes;

        /// <summary>
        /// Maps each element to its own one-element route and is filled only by
        /// CreateSingleNodeRoutes. A key is removed once its element joins a constructed route, so
        /// the keys left are the elements still unplaced.
        /// </summary>
        private HashMap routesByElement;

        private List entityWorkingList;

        private IEntity entity;

        /// <summary>
        /// The number of steps, equal to the entity's route count.
        /// </summary>
        private int totalIterations;

        /// <summary>
        /// Counts consecutive entity routes that share the current resource: 0 for its first route,
        /// then 1, 2 and so on.
        /// </summary>
        private int workingHoursIndex;

        private ReassignPointFinder reassignPointFinder;

        private IEntityConditionArranger conditionArranger;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SequentialSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : base(ieca, io)
        {
            this.routeChecker = new RouteChecker();
            this.reassignPointFinder = new ReassignPointFinder();
            this.conditionArranger = new EntityConditionArranger();
            this.nodeConnector = ieca.getNodeConnector();
            // Savings values come from ConnectedPairEvaluator, including its bonus for close
            // joint-visit nodes.
            this.savingsCalculator = new ConnectedPairEvaluator(ieca, this.nodeConnector);
            this.savings = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ILogicEntityRoute MergeRoutes(ILogicEntityRoute tail, ILogicEntityRoute head)
        {
            // The result starts and ends at the head route's endpoints and uses its resource. Tail
            // elements come first, then head elements.
            ILogicEntityRoute merged = new LogicEntityRoute();
            merged.setCurrentVisitingResource(head.getCurrentVisitingResource(), head.getCurrentVisitingResourceWorkingHoursIndex());
            merged.setRouteStart(head.getRouteStart());
            merged.addAllToOptimizableElements(tail.getRouteOptimizableElements());
            merged.addAllToOptimizableElements(head.getRouteOptimizableElements());
            merged.setRouteTermination(head.getRouteTermination());
            return merged;
        }

        /// <summary>
        /// Returns the first feasible merge of two distinct map routes in best-first order. When no
        /// saving yields one, it returns an empty route carrying only the resource and
        /// working-hours index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ILogicEntityRoute CreateSeedRoute(IResource resource, int hoursIndex)
        {
            bool merged = false;
            ILogicEntityRoute seedRoute = new LogicEntityRoute();
            seedRoute.setCurrentVisitingResource(resource, hoursIndex);
            Saving usedSaving = null;
            Iterator iterator = this.savings.iterator();
            while (iterator.hasNext())
            {
                Saving saving = (Saving)iterator.next();
                usedSaving = saving;
                IOptimizationElement fromElement = saving.GetFirst();
                IOptimizationElement toElement = saving.GetSecond();
                if (fromElement == toElement)
                {
                    continue;
                }
                ILogicEntityRoute fromRoute = (ILogicEntityRoute)this.routesByElement.get(fromElement);
                ILogicEntityRoute toRoute = (ILogicEntityRoute)this.routesByElement.get(toElement);
                // A missing route means that element is already placed in a constructed route.
                if (fromRoute == null || toRoute == null)
                {
                    continue;
                }
                // MergeRoutes takes the head route's resource, so both routes get this step's
                // resource and working-hours index before merging and assessment.
                fromRoute.setCurrentVisitingResource(resource, hoursIndex);
                toRoute.setCurrentVisitingResource(resource, hoursIndex);
                if (fromRoute == toRoute)
                {
                    continue;
                }
                bool fromIsLast = fromRoute.isLastOptimizableElementInRoute(fromElement);
                bool toIsFirst = toRoute.isFirstOptimizableElementInRoute(toElement);
                if (!fromIsLast || !toIsFirst)
                {
                    continue;
                }
                ILogicEntityRoute candidate = SequentialSavingsAlgorithm.MergeRoutes(fromRoute, toRoute);
                base.getAssessor().assessRouteIgnoreEntity(candidate);
                bool isValid = this.routeChecker.IsFeasible(candidate);
                candidate.setIsUnassessed(true);
                if (isValid)
                {
                    // Both elements leave the map, so no later saving can pull them into another
                    // route.
                    this.routesByElement.remove(fromElement);
                    this.routesByElement.remove(toElement);
                    seedRoute = candidate;
                    merged = true;
                    break;
                }
            }
            if (merged)
            {
                // Only the saving that produced the seed is dropped, and only after the loop,
                // because changing the list while its iterator is open would break the iteration.
                this.savings.remove(usedSaving);
            }
            return seedRoute;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSavings(IResource resource)
        {
            Iterator outer = this.nodes.iterator();
            while (outer.hasNext())
            {
                IOptimizationElement fromElement = (IOptimizationElement)outer.next();
                Iterator inner = this.nodes.iterator();
                while (inner.hasNext())
                {
                    IOptimizationElement toElement = (IOptimizationElement)inner.next();
                    // For n nodes this gives n·(n−1) ordered pairs; 10 nodes give 90 savings.
                    if (fromElement == toElement)
                    {
                        continue;
                    }
                    // Every pair is computed with the single resource passed in, which is the
                    // first route's resource.
                    this.savingsCalculator.CalculateSaving(fromElement, toElement, resource);
                    this.savings.add(this.savingsCalculator.GetLastSaving());
                }
            }
            // Uses SavingsComparator's natural order, so the highest value comes first.
            Collections.sort(this.savings);
        }

        public sealed override List getDistinctEntityWorkingList()
        {
            return this.entityWorkingList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSingleNodeRoutes()
        {
            // Route ids follow the set's iteration order from 0. Each route starts and ends at
            // currentResource, which prepareRun sets before this call.
            int routeId = 0;
            Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext())
            {
                IOptimizationElement element = (IOptimizationElement)iterator.next();
                ILogicEntityRoute route = new LogicEntityRoute();
                route.setRouteId(routeId);
                routeId++;
                route.setRouteStart(this.currentResource);
                route.setRouteTermination(this.currentResource);
                route.addOptimizableElement(element);
                this.routesByElement.put(element, route);
            }
        }

        /// <summary>
        /// Passes a null optimization; settleRun checks for that before reassignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SequentialSavingsAlgorithm(IEntityCostAssessor ieca)
            : this(ieca, null)
        {
        }

        private List GetSavings()
        {
            return this.savings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void prepareRun(List entities)
        {
            // Only the first entity is built on; the list itself is kept only as the working list.
            if (entities == null || entities.isEmpty())
            {
                string message = "Entities can not be empty or null.";
                throw new java.lang.IllegalArgumentException(message);
            }
            if (((IEntity)entities.get(0)).getEntityArranger() == null)
            {
                string message2 = "Underlying EntityArranger can not be null.";
                throw new java.lang.IllegalArgumentException(message2);
            }
            this.entityWorkingList = entities;
            this.entity = (IEntity)entities.get(0);
            this.nodes = this.entity.getEntityArranger().getNodesSet();
            this.resources = this.entity.getEntityArranger().getResourcesSet();
            // (nodes + routes)² as a double, capped at int.MaxValue before the cast; 10 nodes and
            // 2 routes give 144.
            int capacity = (int)System.Math.Min(java.lang.Math.pow((double)this.nodes.size() + (double)this.entity.getRouteCount(), 2.0), int.MaxValue);
            this.routesByElement = new HashMap(capacity);
            this.currentResource = this.entity.getRoute(0).getCurrentVisitingResource();
            this.workingHoursIndex = 0;
            // Order matters: the single-node routes use the currentResource set just above.
            this.CreateSingleNodeRoutes();
            this.FillSavings(this.entity.getRoute(0).getCurrentVisitingResource());
            this.totalIterations = this.entity.getRouteCount();
            this.constructedRoutes = new ArrayList();
        }

        private void SetWorkingHoursIndex(int index)
        {
            this.workingHoursIndex = index;
        }

        private int GetWorkingHoursIndex()
        {
            return this.workingHoursIndex;
        }

        private ISavingsCalculator GetSavingsCalculator()
        {
            return this.savingsCalculator;
        }

        private void SetCurrentResource(IResource resource)
        {
            this.currentResource = resource;
        }

        private IResource GetCurrentResource()
        {
            return this.currentResource;
        }

        private Set GetResources()
        {
            return this.resources;
        }

        private void SetResources(Set set)
        {
            this.resources = set;
        }

        private Set GetNodes()
        {
            return this.nodes;
        }

        private void SetNodes(Set set)
        {
            this.nodes = set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void performSingleStep()
        {
            // Used savings are collected here and removed after the scan, since the savings list
            // must not change while its iterator is open.
            ArrayList usedSavings = new ArrayList();
            ILogicEntityRoute currentRoute = this.CreateSeedRoute(this.currentResource, this.workingHoursIndex);
            // Savings are scanned once, best first, and each can prepend or append one unplaced
            // element. For example, with current route [B, C], saving A→B with A unplaced gives
            // [A, B, C], then saving C→D with D unplaced gives [A, B, C, D].
            if (currentRoute.getRouteOptimizableElementCount() > 0)
            {
                Iterator iterator = this.savings.iterator();
                while (iterator.hasNext())
                {
                    Saving saving = (Saving)iterator.next();
                    IOptimizationElement fromElement = saving.GetFirst();
                    IOptimizationElement toElement = saving.GetSecond();
                    if (fromElement == toElement)
                    {
                        continue;
                    }
                    ILogicEntityRoute fromRoute = (ILogicEntityRoute)this.routesByElement.get(fromElement);
                    ILogicEntityRoute toRoute = (ILogicEntityRoute)this.routesByElement.get(toElement);
                    // Prepend case: toElement heads the current route and fromElement is still
                    // unplaced.
                    if (fromRoute != null && currentRoute.isFirstOptimizableElementInRoute(toElement))
                    {
                        fromRoute.setCurrentVisitingResource(this.currentResource, this.workingHoursIndex);
                        ILogicEntityRoute candidate = SequentialSavingsAlgorithm.MergeRoutes(fromRoute, currentRoute);
                        base.getAssessor().assessRouteIgnoreEntity(candidate);
                        if (!this.routeChecker.IsFeasible(candidate))
                        {
                            // An infeasible merge leaves the current route unchanged, and the
                            // saving stays in the list for later steps.
                            continue;
                        }
                        usedSavings.add(saving);
                        currentRoute = candidate;
                        this.routesByElement.remove(fromElement);
                    }
                    else
                    {
                        // Append case: fromElement ends the current route and toElement is still
                        // unplaced.
                        if (toRoute == null || !currentRoute.isLastOptimizableElementInRoute(fromElement))
                        {
                            continue;
                        }
                        toRoute.setCurrentVisitingResource(this.currentResource, this.workingHoursIndex);
                        ILogicEntityRoute candidate = SequentialSavingsAlgorithm.MergeRoutes(currentRoute, toRoute);
                        base.getAssessor().assessRouteIgnoreEntity(candidate);
                        bool isValid = this.routeChecker.IsFeasible(candidate);
                        candidate.setIsUnassessed(true);
                        if (!isValid)
                        {
                            continue;
                        }
                        usedSavings.add(saving);
                        currentRoute = candidate;
                        this.routesByElement.remove(toElement);
                    }
                }
            }
            else
            {
                // An empty seed is still recorded so constructedRoutes stays aligned with the
                // entity routes. The check below adds only non-empty routes, so each step adds
                // exactly one entry.
                this.constructedRoutes.add(currentRoute);
            }
            this.savings.removeAll(usedSavings);
            if (currentRoute.getRouteOptimizableElementCount() > 0)
            {
                this.constructedRoutes.add(currentRoute);
            }
            // Moves to the next entity route's resource. The same resource id means its next
            // working-hours block: resources R1, R1, R2 give (R1, 0), (R1, 1), (R2, 0).
            if (this.entity.getRouteCount() > this.getCurrentProcessStep() + 1)
            {
                IResource nextResource = this.entity.getRoute(this.getCurrentProcessStep() + 1).getCurrentVisitingResource();
                if (nextResource.getId().Equals(this.currentResource.getId()))
                {
                    this.workingHoursIndex = this.workingHoursIndex + 1;
                    return;
                }
                this.currentResource = nextResource;
                this.workingHoursIndex = 0;
            }
        }

        /// <summary>
        /// Same resource rule as the end of performSingleStep, using the base step counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvanceResource()
        {
            if (this.entity.getRouteCount() <= base.getCurrentProcessStep() + 1)
            {
                return;
            }
            IResource nextResource = this.entity.getRoute(base.getCurrentProcessStep() + 1).getCurrentVisitingResource();
            if (nextResource.getId().Equals(this.currentResource.getId()))
            {
                this.workingHoursIndex = this.workingHoursIndex + 1;
                return;
            }
            this.currentResource = nextResource;
            this.workingHoursIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void settleRun()
        {
            // Entity routes are cleared and refilled by position; routes beyond
            // constructedRoutes.size() stay empty.
            int routeIndex = 0;
            Iterator iterator = this.entity.getRoutes().iterator();
            while (iterator.hasNext())
            {
                ILogicEntityRoute route = (ILogicEntityRoute)iterator.next();
                route.clearOptimizableElements();
                route.clearOptionalOptimizableElements();
                if (this.constructedRoutes.size() > routeIndex)
                {
                    ILogicEntityRoute constructedRoute = (ILogicEntityRoute)this.constructedRoutes.get(routeIndex);
                    route.addAllToOptimizableElements(constructedRoute.getRouteOptimizableElements());
                }
                routeIndex++;
            }
            // RouteImprover.ily runs twice with 100 here, and twice more after conditions are
            // arranged.
            RouteImprover.ily(base.getAssessor(), this.entity, 100);
            RouteImprover.ily(base.getAssessor(), this.entity, 100);
            // Keys left in the map are elements that joined no constructed route; fewer than 200
            // of them sets manyRemaining to false.
            Set remainingElements = this.routesByElement.keySet();
            bool manyRemaining = true;
            if (remainingElements.size() < 200)
            {
                manyRemaining = false;
            }
            if (base.getOptimization() != null)
            {
                RouteImprover.ily(this.entity, base.getAssessor(), base.getOptimization().getUnassignNodeManager(), this.reassignPointFinder, remainingElements, manyRemaining);
            }
            // Without an optimization, conditions are arranged with no unassign manager and no
            // property provider. The reassignment call just above runs only with an optimization.
            if (base.getOptimization() != null)
            {
                this.conditionArranger.arrangeConditions(this.entity, base.getAssessor(), base.getOptimization().getUnassignNodeManager(), base.getOptimization().getPropertyProvider());
            }
            else
            {
                this.conditionArranger.arrangeConditions(this.entity, base.getAssessor(), null, null);
            }
            RouteImprover.ily(base.getAssessor(), this.entity, 100);
            RouteImprover.ily(base.getAssessor(), this.entity, 100);
        }

        public sealed override string getTitle()
        {
            return "SequentialSavings";
        }

        public sealed override int getNumTotalIterations()
        {
            // One step per entity route.
            return this.totalIterations;
        }

        public sealed override int getNumRepetions()
        {
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override List getEntityWorkingList()
        {
            return this.getDistinctEntityWorkingList();
        }

        public sealed override IEntity getCurrentBestEntity()
        {
            return this.entity;
        }

        public sealed override string getDebugData()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
        }

        public sealed override void reset()
        {
        }

        public sealed override void forceResortEntityWorkingList()
        {
        }

        public sealed override IOperatorChain getOperatorSelector()
        {
            return null;
        }
    }
}
