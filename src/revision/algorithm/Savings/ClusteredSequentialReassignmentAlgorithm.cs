/*
 * Builds a first solution with a clustered savings construction. prepareRun checks that exactly
 * one source entity is given and has a PlacementAssessor split its elements into clusters. It
 * builds an entity with one empty route per resource working-hours slot and drops pillars into it.
 * It then computes descending pairwise savings per cluster, gives every cluster element its own
 * one-element route, and limits preferred-day duty hours. performSingleStep grows each cluster's
 * entity route by merging those small routes along savings whose merged route passes the
 * route-time check, and counts rounds. settleRun gathers whatever stayed unmerged or unassigned
 * and hands it to route improvement and reassignment, so the three calls must come in that order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using org.apache.logging.log4j;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.framework.inputplausibility.properties;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.revision.algorithm.TwoOpt;
using com.draravan.jopt.framework.Assessment;
using com.draravan.jopt.framework.body;

using com.draravan.jopt.revision.algorithm.Feasibility;
using com.draravan.jopt.revision.algorithm.Connections;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.revision.algorithm.Roulette;



namespace com.draravan.jopt.revision.algorithm.Savings {
    public class ClusteredSequentialReassignmentAlgorithm : OptimizationAlgorithmBase {
    	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
    	public static void __clinit() { }

        /// <summary>
        /// _entityTotal is the entity passed to prepareRun; _entityBestCurrent is the separate
        /// entity built from the resources, and it is the one that routes are merged into and that
        /// is returned as the result.
        /// </summary>
        IEntity _entityTotal, _entityBestCurrent;
        List<IOptimizationElement> nodes, _resources;
        List<IPillarNode> _pillars;
        int iterations;

        IEntityConditionArranger entityConditionArranger = new EntityConditionArranger();
        /// <summary>
        /// agent counts completed rounds and also sets how far preferred-day restrictions are
        /// relaxed; ceiling_repetitions caps the number of rounds performSingleStep will run.
        /// </summary>
        int agent = 0, ceiling_repetitions = 10;
        /// <summary>
        /// Holds elements the picker could not place into any cluster; settleRun merges them with
        /// the elements the savings rounds left over.
        /// </summary>
        List<IOptimizationElement> unscheduableNodes = new List<IOptimizationElement>();
        List<IPillarNode> unscheduablePillars = new List<IPillarNode>();
        ReassignPointFinder reassignPointFinder = new ReassignPointFinder();
        /// <summary>
        /// Maps each resource to the index of its first route in _entityBestCurrent; the route for
        /// working-hours slot k of that resource sits at that index plus k.
        /// </summary>
        Dictionary<IResource, int> _resourceToEntityMapping;
        List<IAssignmentResult> _clusters;
        /// <summary>
        /// Computes the saving of visiting one element right after another for a given resource,
        /// using the assessor's node connector.
        /// </summary>
        ISavingsCalculator fastInjection;
        IRouteChecker checkNewEntityRouteTimes = new RouteChecker();
        private static Logger logger = LogManager.getLogger(typeof(ClusteredSequentialReassignmentAlgorithm));

        public ClusteredSequentialReassignmentAlgorithm(IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : base(ieca, io) {
            nodes = new List<IOptimizationElement>();
            _resources = new List<IOptimizationElement>();
            _clusters = new List<IAssignmentResult>();
            _pillars = new List<IPillarNode>();
            fastInjection = new DefaultSavingsCalculator(ieca, ieca.getNodeConnector());
        }

        /// <summary>
        /// Returns the small route an element still owns in the cluster, or null once the element's
        /// entry was removed because it was merged into the entity route.
        /// </summary>
        private static ILogicEntityRoute routeOf(IAssignmentResult cluster, IOptimizationElement element) {
            return cluster.GetElementRouteMap().TryGetValue(element, out var route) ? (ILogicEntityRoute)route : null;
        }

        /// <summary>
        /// Gives every cluster element a fresh one-element route that starts and ends at the
        /// cluster constraint's resource, replacing any earlier map entry. These routes are the
        /// pieces that seedRoute and performSingleStep0 join; routeOf reads them back through the
        /// same map.
        /// </summary>
        void takeUnvisitedNodesInfo(IAssignmentResult cluster) {
            foreach(IOptimizationElement iOE in cluster.GetElements()) {
                LogicEntityRoute shuttle = new LogicEntityRoute();
                shuttle.setRouteStart(cluster.GetConstraint().GetResource());
                shuttle.setRouteTermination(cluster.GetConstraint().GetResource());
                shuttle.addOptimizableElement(iOE);
                cluster.GetElementRouteMap()[iOE] = shuttle;
            }
        }

        /// <summary>
        /// For each node with a preferred day, while agent is below ceiling minus one, only
        /// duty-hours indices whose preferred delta is at most agent stay active. Example: at agent
        /// 0 only indices with delta 0 remain; at agent 3, deltas 0 to 3. From agent 9 with the
        /// default ceiling of 10, the else branch resets the temporary activation, so all duty
        /// hours count again. Elements that are not nodes are left alone.
        /// </summary>
        void ensurePrefDayActValue(IAssignmentResult cluster, int agent, int ceiling) {
            foreach(IOptimizationElement iOE in cluster.GetElements()) {
                int _agent = agent;
                int _ceiling = ceiling;
                int __agent = _agent;
                IOptimizationElement _element = iOE;
                if(_element is INode) {
                    INode _upcastedElement;

                    if(((_upcastedElement = (INode)_element).getPreferredHoursInteractionController().hasPreferredDay() && __agent < _ceiling - 1)) {
                        // Clears the previous round's temporary activation before the new index
                        // set is applied, so the restriction is rebuilt from the original duty
                        // hours each time.
                        _upcastedElement.resetDutyHoursTempActivation();
                        List<IDutyHours> _originalDutyHours = _upcastedElement.getOriginalDutyHours().Cast<IDutyHours>().ToList();

                        INode _downcastedUpcastedElement;
                        int ____agent = __agent;
                        int ___ceiling = _ceiling;
                        int _____agent = ____agent;
                        INode _____element = _downcastedUpcastedElement = (INode)_element;

                        // Inside this branch the tested condition is the negation of the outer
                        // one, so the threshold becomes the current round number.
                        _ceiling = !(_downcastedUpcastedElement).getPreferredHoursInteractionController().hasPreferredDay() || _____agent >= ___ceiling - 1
                            ? ((IOptimizationElement)_downcastedUpcastedElement).getDutyHours().Count
                            : _____agent;
                        List<int> _indexes = Enumerable.Range(0, _originalDutyHours.Count)
                            .Where(index => (_upcastedElement).getPreferredHoursInteractionController().getDeltaPreferreIndex(index) <= _ceiling)
                            .ToList();
                        // The chosen indices are boxed into a java HashSet of Integer because that
                        // is what tempSetActiveDutyHours receives.
                        _upcastedElement.tempSetActiveDutyHours(new java.util.HashSet(java.util.Arrays.asList(_indexes.Select(i => (object)java.lang.Integer.valueOf(i)).ToArray())));
                    }
                    else if(_upcastedElement.getPreferredHoursInteractionController().hasPreferredDay()) {
                        _upcastedElement.resetDutyHoursTempActivation();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the entity route for this resource slot. If it already holds any optimizable,
        /// non-optimizable or pillar element, it is returned untouched. Otherwise the sorted
        /// savings are scanned, and the first pair where pred ends one small route and succ starts
        /// another becomes the seed. The two routes are merged and, if the merged route is
        /// feasible, its elements are copied into the entity route.
        /// </summary>
        ILogicEntityRoute seedRoute(IAssignmentResult cluster, IResource resource, int resWorkingHIndex, int resourceRouteIndex) {
            int costsExploitedFlag = 0;
            ILogicEntityRoute shuttle = _entityBestCurrent.getRoute(resourceRouteIndex);
            ILogicEntityRoute result = shuttle;
            if(shuttle.getRouteOptimizableElements().Any() || result.getRouteNoneOptimizableElements().Any() || result.getRoutePillars().Any()) {
                return result;
            }
            Saving prevCost = null;
            foreach(Saving cost in cluster.GetRevisions()) {
                Saving _cost = prevCost = cost;
                IOptimizationElement pred = _cost.GetFirst();
                IOptimizationElement succ = _cost.GetSecond();
                // A saving whose two ends are the same element cannot join two routes and is
                // skipped.
                if(pred != succ) {
                    ILogicEntityRoute shuttle1 = routeOf(cluster, pred);
                    ILogicEntityRoute shuttle2 = routeOf(cluster, succ);
                    if(shuttle1 != null && shuttle2 != null) {
                        // Both candidate routes are pointed at the target resource and slot before
                        // the merge so that assessment and the feasibility check use that
                        // resource's times.
                        shuttle1.setCurrentVisitingResource(resource, resWorkingHIndex);
                        shuttle2.setCurrentVisitingResource(resource, resWorkingHIndex);
                        if(shuttle1 != shuttle2) {
                            int shuttle1LastOptimizableElement = shuttle1.isLastOptimizableElementInRoute(pred) ? 1 : 0;
                            int shuttle2FirstOptimizableElement = shuttle2.isFirstOptimizableElementInRoute(succ) ? 1 : 0;
                            if(shuttle1LastOptimizableElement != 0 && shuttle2FirstOptimizableElement != 0) {
                                shuttle1 = createMergedShuttle(shuttle1, shuttle2, true);
                                // The trial route is assessed on its own, not inside the entity,
                                // and then flagged unassessed again, so its cost is only used for
                                // the feasibility decision.
                                getAssessor().assessRouteIgnoreEntity(shuttle1);
                                int b = checkNewEntityRouteTimes.IsFeasible(shuttle1) ? 1 : 0;
                                shuttle1.setIsUnassessed(true);
                                if(b != 0) {
                                    // Both merged elements leave the map, so routeOf later returns
                                    // null for them and they cannot be merged a second time.
                                    cluster.GetElementRouteMap().Remove(pred);
                                    cluster.GetElementRouteMap().Remove(succ);
                                    putFreestandingShuttle(shuttle1, result, true);
                                    costsExploitedFlag = 1;
                                    // Stops at the first successful merge, so the seed holds
                                    // exactly two elements; later growth happens in
                                    // performSingleStep0.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Because the loop breaks right after the merge, prevCost is the saving that was used;
            // when no merge happened the flag stays 0 and nothing is removed.
            if(costsExploitedFlag != 0) {
                cluster.GetRevisions().Remove(prevCost);
            }
            return result;
        }

        /// <summary>
        /// Removes a used saving and, if present, its linked reverse saving, so the same pair is
        /// not tried again in the other direction.
        /// </summary>
        private static void removeCost(IAssignmentResult cluster, Saving cost) {
            cluster.GetRevisions().Remove(cost);
            if((cost = cost.GetLinked()) != null) {
                cluster.GetRevisions().Remove(cost);
            }
        }

        /// <summary>
        /// Overwrites the optimizable and non-optimizable element lists of the entity route with
        /// those of the merged route and empties its optional elements. Start, termination,
        /// resource and pillars of the entity route are kept. This is how a merge becomes visible
        /// in the entity, since the merged route itself is a new object.
        /// </summary>
        private static void putFreestandingShuttle(ILogicEntityRoute freestandingShuttle, ILogicEntityRoute mergedShuttle, bool prepend) {
            mergedShuttle.clearNoneOptimizableElements();
            mergedShuttle.clearOptimizableElements();
            mergedShuttle.clearOptionalOptimizableElements();
            mergedShuttle.addAllToNoneOptimizableElements(freestandingShuttle.getRouteNoneOptimizableElements());
            mergedShuttle.addAllToOptimizableElements(freestandingShuttle.getRouteOptimizableElements());
        }

        void addToNodes(IOptimizationElement dElem) {
            if(dElem is INode) {
                nodes.Add((INode)dElem);
            }
        }

        /// <summary>
        /// Adds the saving in each direction only if the pair passes the plausibility test and the
        /// saving is positive. When both directions qualify they are linked so removeCost drops
        /// both together. Example: A→B saves 5 and B→A saves 3, so both are added and linked; if
        /// B→A were -2, only A→B is added, unlinked.
        /// </summary>
        void calculateCosts(IOptimizationElement dElem, IAssignmentResult cluster, IOptimizationElement nextElem) {
            int predSucc = 0;
            int succPred = 0;
            Saving c1 = null;
            Saving c2 = null;
            if(cond_innerCostCalculationPredSucc(dElem, nextElem, cluster)) {
                if((c1 = fastInjection.CalculateSaving(dElem, nextElem, cluster.GetConstraint().GetResource())).GetValue() > 0) {
                    cluster.AddRevision(c1);
                    predSucc = 1;
                }
            }
            if(cond_innerCostCalculationPredSucc(nextElem, dElem, cluster)) {
                if((c2 = fastInjection.CalculateSaving(nextElem, dElem, cluster.GetConstraint().GetResource())).GetValue() > 0) {
                    succPred = 1;
                    cluster.AddRevision(c2);
                }
            }
            if(predSucc != 0 && succPred != 0) {
                c1.SetLinked(c2);
                c2.SetLinked(c1);
            }
        }

        /// <summary>
        /// Rejects identical elements, pairs whose overall time spans do not overlap, and pairs
        /// farther apart than twice the radius of the cluster's secondary candidate. Example: node1
        /// spans 8–12 and client 12–16, so end 12 is at or before begin 12 and the pair is
        /// rejected; touching windows count as disjoint. Every element needs at least one
        /// duty-hours entry because index 0 is read.
        /// </summary>
        private static bool cond_innerCostCalculationPredSucc(IOptimizationElement node1, IOptimizationElement client, IAssignmentResult cluster) {
            if(node1 == client) {
                return false;
            }
            IDutyHours predOT = (IDutyHours)node1.getDutyHours()[0];
            IDutyHours succOT = (IDutyHours)client.getDutyHours()[0];
            IDutyHours predNT = (IDutyHours)node1.getDutyHours()[node1.getDutyHours().Count - 1];
            IDutyHours succNT = (IDutyHours)client.getDutyHours()[client.getDutyHours().Count - 1];
            if(predNT.getTimeWindow().getHoursEndInMillis() <= succOT.getTimeWindow().getHoursBeginInMillis()) {
                return false;
            }
            if(succNT.getTimeWindow().getHoursEndInMillis() <= predOT.getTimeWindow().getHoursBeginInMillis()) {
                return false;
            }
            // With a radius of 5, pairs more than 10 apart, in the units of
            // distancePlacePlaceFlatEarth, are rejected.
            if(NodeEdgeConnector.distancePlacePlaceFlatEarth(node1, client) > (cluster.GetSecondaryCandidate().GetRadius() * 2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the reversal operator's CanRemove on the given route of the entity with 100 as the
        /// last argument.
        /// </summary>
        private static bool cond_evaluateRoute(ReversalOperator twoOpt, IEntity entity2, int entityRouteIndex) {
            return twoOpt.CanRemove(entity2, entityRouteIndex, 100);
        }

        /// <summary>
        /// Builds the working entity from the resources, one empty route per working-hours slot,
        /// appended resource by resource. Route ids equal positions, and only the first route index
        /// of each resource is recorded. Example: R1 with 2 slots and R2 with 3 gives routes 0–1
        /// and 2–4, with R1→0 and R2→2, so R2 slot 1 is route 3. Each element of bag is cast to
        /// IResource.
        /// </summary>
        private void createEntity(List<IOptimizationElement> bag) {
            Entity entity2 = new Entity();
            bag.Select(_elem => mirrorResourceToEmptyShuttles(_elem))
               .SelectMany(shuttles => shuttles)
               .ToList()
               .ForEach(shuttle => createEntity(entity2, shuttle));
            for(int i = 0; i < entity2.getRouteCount(); i++) {
                ILogicEntityRoute inspectedRoute;
                (inspectedRoute = entity2.getRoute(i)).setRouteId(i);
                if(!_resourceToEntityMapping.ContainsKey(inspectedRoute.getCurrentVisitingResource())) {
                    _resourceToEntityMapping.Add(inspectedRoute.getCurrentVisitingResource(), i);
                }
            }
            _entityBestCurrent = entity2;
        }

        private static void createEntity(IEntity entity1, ILogicEntityRoute interest) {
            entity1.addRoute(interest);
        }

        /// <summary>
        /// Elements still in a cluster's route map were never merged into the entity; a set is used
        /// so an element reported by several clusters counts once.
        /// </summary>
        private static void reportLeftoverNodesOverall(HashSet<IOptimizationElement> leftover, IAssignmentResult interest) {
            logger.debug($"Initial number of nodes in cluster: {interest.GetElements().Count}");
            logger.debug($"Number of left nodes in cluster: {interest.GetElementRouteMap().Keys.Count}");
            leftover.UnionWith(interest.GetElementRouteMap().Keys.Cast<IOptimizationElement>());
        }

        /// <summary>
        /// The counter named savings is the start index: element i is paired with elements i to
        /// n-1, itself included, and the self pair is rejected later. Each unordered pair is
        /// visited once while calculateCosts covers both directions. Example n=3:
        /// (0,0),(0,1),(0,2),(1,1),(1,2),(2,2). Sorting descending makes seedRoute and
        /// performSingleStep0 try the largest savings first.
        /// </summary>
        void calculateClusterSavings(IAssignmentResult cluster) {
            int savings = 0;
            List<IOptimizationElement> elements;
            int n = (elements = cluster.GetElements().Cast<IOptimizationElement>().ToList()).Count;
            logger.debug($"Calculate individual cluster savings. Cluster size: {n}");
            foreach(IOptimizationElement node1 in elements) {
                elements.GetRange(savings, n - savings).ForEach(_elem => calculateCosts(node1, cluster, _elem));
                savings++;
            }
            cluster.GetRevisions().Sort(SavingsComparator.BySavingsDescending);
            logger.debug("Done calculate individual cluster savings...");
        }

        /// <summary>
        /// The route start, end and resource come from s2 when prepend is true, otherwise from s1.
        /// Whatever the flag, s1's elements are always placed before s2's.
        /// </summary>
        private static ILogicEntityRoute createMergedShuttle(ILogicEntityRoute s1, ILogicEntityRoute s2, bool prepend) {
            // A new route object is built, so the inputs are only read and a failed feasibility
            // check leaves both of them as they were.
            LogicEntityRoute mergedShuttle = new LogicEntityRoute();
            if(prepend) {
                mergedShuttle.setCurrentVisitingResource(s2.getCurrentVisitingResource(), s2.getCurrentVisitingResourceWorkingHoursIndex());
                mergedShuttle.setRouteStart(s2.getRouteStart());
                mergedShuttle.setRouteTermination(s2.getRouteTermination());
            }
            else {
                mergedShuttle.setCurrentVisitingResource(s1.getCurrentVisitingResource(), s1.getCurrentVisitingResourceWorkingHoursIndex());
                mergedShuttle.setRouteStart(s1.getRouteStart());
                mergedShuttle.setRouteTermination(s1.getRouteTermination());
            }
            mergedShuttle.addAllToNoneOptimizableElements(s1.getRouteNoneOptimizableElements());
            mergedShuttle.addAllToNoneOptimizableElements(s2.getRouteNoneOptimizableElements());
            mergedShuttle.addAllToOptimizableElements(s1.getRouteOptimizableElements());
            mergedShuttle.addAllToOptimizableElements(s2.getRouteOptimizableElements());
            return mergedShuttle;
        }

        void addToResource(IOptimizationElement dElem) {
            if(dElem is IResource) {
                _resources.Add((IResource)dElem);
            }
        }

        /// <summary>
        /// Plain negation; combined with All in performSingleStep it is true only when every
        /// cluster returned false.
        /// </summary>
        private static bool branch_ifLogicalFalse(bool bV) {
            if(bV == false)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false without doing anything when the cluster's constraint is not empty.
        /// Otherwise it seeds the entity route for the constraint's alternate resource and slot,
        /// then walks the savings. A small route is prepended when its element is src and dest is
        /// the route's first element, or appended when src is the route's last element and dest
        /// still owns a route. Each accepted merge is copied into the entity route at once, so
        /// later savings see the grown route.
        /// </summary>
        bool performSingleStep0(IAssignmentResult cluster) {
            if(!cluster.GetConstraint().IsEmpty())
                return false;
            ReversalOperator twoOpt = new ReversalOperator(getAssessor());
            List<Saving> loops = new List<Saving>();
            IResource resource2 = cluster.GetConstraint().GetAlternateResource();
            int resWorkInd = cluster.GetConstraint().GetIndex();
            // The alternate resource must have been passed to createEntity, otherwise the
            // dictionary lookup throws.
            int resourceRouteIndex = _resourceToEntityMapping[resource2] + resWorkInd;
            ILogicEntityRoute newRoute = null;
            try {
                newRoute = seedRoute(cluster, resource2, resWorkInd, resourceRouteIndex);
            }
            catch(Exception e) when(e is IndexOutOfRangeException || e is ArgumentOutOfRangeException) {
                System.Console.Out.Write("WHY");
            }
            if(newRoute.getRouteOptimizableElementCount() > 0) {
                foreach(Saving cost in cluster.GetRevisions()) {
                    Saving g = cost;
                    IOptimizationElement src = g.GetFirst();
                    IOptimizationElement dest = g.GetSecond();
                    if(src != dest) {
                        ILogicEntityRoute pred = routeOf(cluster, src);
                        ILogicEntityRoute destRoute = routeOf(cluster, dest);
                        // pred is null once src has been merged, so each element joins the route
                        // at most once; the continue keeps a failed prepend from also being tried
                        // as an append.
                        if(pred != null && newRoute.isFirstOptimizableElementInRoute(dest)) {
                            pred.setCurrentVisitingResource(resource2, resWorkInd);
                            // Passing false takes the resource, start and termination from pred,
                            // which was just pointed at the target resource and slot.
                            pred = createMergedShuttle(pred, newRoute, false);
                            getAssessor().assessRouteIgnoreEntity(pred);
                            if(checkNewEntityRouteTimes.IsFeasible(pred)) {
                                loops.Add(g);
                                putFreestandingShuttle(pred, newRoute, true);
                                cluster.GetElementRouteMap().Remove(src);
                            }
                            continue;
                        }
                        // An append needs dest to still own its small route and src to be the
                        // current last element of the entity route.
                        if(destRoute == null || !newRoute.isLastOptimizableElementInRoute(src)) {
                            continue;
                        }
                        destRoute.setCurrentVisitingResource(resource2, resWorkInd);
                        pred = createMergedShuttle(newRoute, destRoute, true);
                        getAssessor().assessRouteIgnoreEntity(pred);
                        int feasible = checkNewEntityRouteTimes.IsFeasible(pred) ? 1 : 0;
                        pred.setIsUnassessed(true);
                        if(feasible != 0) {
                            loops.Add(g);
                            putFreestandingShuttle(pred, newRoute, true);
                            cluster.GetElementRouteMap().Remove(dest);
                            cond_evaluateRoute(twoOpt, _entityBestCurrent, resourceRouteIndex);
                        }
                    }
                }
            }
            // Used savings are removed only after the loop because removing them from the list
            // being enumerated would fail the foreach; removeCost also drops each linked reverse
            // saving.
            loops.ForEach(cost => removeCost(cluster, cost));
            return true;
        }

        /// <summary>
        /// One empty route per duty-hours entry of the resource, each starting and ending at the
        /// resource and bound to that working-hours index.
        /// </summary>
        private static List<ILogicEntityRoute> mirrorResourceToEmptyShuttles(IOptimizationElement r) {
            List<ILogicEntityRoute> shuttles = new List<ILogicEntityRoute>();
            for(int i = 0; i < r.getDutyHours().Count; i++) {
                LogicEntityRoute shuttle;
                (shuttle = new LogicEntityRoute()).setCurrentVisitingResource((IResource)r, i);
                shuttle.setRouteStart(r);
                shuttle.setRouteTermination(r);
                shuttles.Add(shuttle);
            }
            return shuttles;
        }

        /// <summary>
        /// Uses the current round number, so each round allows a larger preferred-day delta.
        /// </summary>
        void assignPreferredDayHours(IAssignmentResult cluster) {
            ensurePrefDayActValue(cluster, agent, ceiling_repetitions);
        }

        private static void finalizeCluster(IAssignmentResult cluster) {
            cluster.GetConstraint().Commit();
        }

        private static void logSemiSituation(IAssignmentResult cluster) {
            logger.debug($"Current Cluster count: {cluster.GetElements().Count}");
        }

        public override IEntity getCurrentBestEntity() {
            return _entityBestCurrent;
        }

        /// <summary>
        /// Returns the built entity once prepareRun has created it, and otherwise the input entity,
        /// so callers always receive one entity.
        /// </summary>
        public override java.util.List getDistinctEntityWorkingList() {
            java.util.List entities = new java.util.ArrayList();
            if(_entityBestCurrent != null) {
                entities.add(_entityBestCurrent);
            }
            else {
                entities.add(_entityTotal);
            }
            return entities;
        }

        public override string getTitle() {
            return "MultiClusteringHybridSavingsAlgo";
        }

        /// <summary>
        /// Requires exactly one source entity with a non-null entity arranger and throws
        /// ArgumentException otherwise. It then clusters, builds the resource entity, drops
        /// pillars, computes savings, creates the small routes and applies the round-0
        /// preferred-day limits. The small routes must exist before performSingleStep runs, because
        /// routeOf reads them.
        /// </summary>
        public override void prepareRun(java.util.List jl) {
            List<IEntity> l = jl == null ? null : jl.toArray().Cast<IEntity>().ToList();
            ClusteredSequentialReassignmentAlgorithm prep = this;
            logger.debug("Preparing run of " + this.GetType().Name);
            if(l == null || l.Count == 0) {
                String _exc = "Entities can not be empty or null.";
                throw new ArgumentException(_exc);
            }
            if(l.Count > 1) {
                String _exc = "Only one entity can be used as soure at a time.";
                throw new ArgumentException(_exc);
            }
            if(l[0].getEntityArranger() == null) {
                String _exc = "Underlying EntityArranger can not be null.";
                throw new ArgumentException(_exc);
            }
            PlacementAssessor picker;
            // Without an optimization the picker falls back to an
            // InputPlausibilityPropertyProvider.
            if(getOptimization() != null) {
                picker = new PlacementAssessor(getOptimization().getPropertyProvider());
            }
            else {
                picker = new PlacementAssessor((IPropertyProvider)new InputPlausibilityPropertyProvider());
            }
            IEntity entity = l[0];
            _entityTotal = entity;

            logger.debug("Analyizing problem set...");
            List<IAssignmentResult> _clusters = picker.BuildAssignments(getAssessor(), _entityTotal).Cast<IAssignmentResult>().ToList();
            prep._clusters = _clusters;
            logger.debug($"Picker found {_clusters.Count} clusters");
            _clusters.ForEach(cluster => logSemiSituation(cluster));
            // Elements the picker could not assign are kept for settleRun instead of being
            // dropped.
            if(picker.GetAssessmentEngine().GetElements().Count > 0) {
                logger
                    .debug($"Picker found {picker.GetAssessmentEngine().GetElements().Count} elements that were not assigned. This elemets will be added to unassigner.");
                unscheduableNodes = picker.GetAssessmentEngine().GetElements().Cast<IOptimizationElement>().ToList();
            }

            logger.debug("Creating entity...");
            new List<IOptimizationElement>(_entityTotal.getEntityArranger().getNodesSet().Cast<IOptimizationElement>())
                .ForEach(_elem => prep.addToNodes(_elem));
            new List<IOptimizationElement>(picker.GetResourceList().Cast<IOptimizationElement>()).ForEach(_elem => prep.addToResource(_elem));
            prep._pillars = new List<IPillarNode>(_entityTotal.getEntityArranger().getPillars().Cast<IPillarNode>());
            // The mapping is filled by createEntity, so it must exist before that call.
            _resourceToEntityMapping = new Dictionary<IResource, int>(_resources.Count);
            prep.createEntity(_resources);
            if(_pillars.Count != 0) {
                logger.debug("Dropping pillars...");
                // If not every pillar could be dropped into the new entity, the remaining ones are
                // kept so settleRun can hand them to the unassign manager.
                if(!((IPillarDropper)new PillarDroper()).dropPillars(_entityBestCurrent, new java.util.ArrayList(java.util.Arrays.asList(_pillars.ToArray())), getAssessor())) {
                    logger.debug("Not all pillars were dropped...");
                    unscheduablePillars = PillarDroper.getNonDroppedPillars(_entityBestCurrent, new java.util.ArrayList(java.util.Arrays.asList(_pillars.ToArray()))).Cast<IPillarNode>().ToList();
                    logger.debug("Non-dropped pillars: [" + string.Join(", ", unscheduablePillars) + "]");
                }
            }

            logger.debug("Trigger calculate cluster savings...");
            prep._clusters.ForEach(cluster => prep.calculateClusterSavings(cluster));
            logger.debug("Creating shuttle routes...");
            prep._clusters.ForEach(cluster => prep.takeUnvisitedNodesInfo(cluster));
            System.Console.Out.Write("done");
            logger.debug("Assining preferred day hours...");
            prep._clusters.ForEach(cluster => prep.assignPreferredDayHours(cluster));
            System.Console.Out.Write("done");

            iterations = 0;
            logger.debug("Define number of iterations..");
            // Finds the largest constraint count over all clusters, but the next statement
            // replaces it, so getNumTotalIterations reports 100000.
            foreach(IAssignmentResult cluster in prep._clusters) {
                int numIterations;
                if((numIterations = cluster.GetConstraint().GetCount()) > iterations) {
                    iterations = numIterations;
                }
            }
            iterations = 100000;
        }

        /// <summary>
        /// Does nothing once agent reaches the ceiling. Select is materialized with ToList so every
        /// cluster takes its step before All is evaluated, since All alone would stop at the first
        /// true. A round ends only when every cluster returned false; constraints are then
        /// committed and preferred-day hours recomputed with the new round number.
        /// </summary>
        public override void performSingleStep() {
            if(agent < ceiling_repetitions) {
                if(_clusters.Select(cluster => performSingleStep0(cluster))
                   .ToList()
                   .All(_bool => branch_ifLogicalFalse(_bool))) {
                    agent++;
                    logger.debug($"Done with current round: {agent} of {ceiling_repetitions}");
                    _clusters.ForEach(interest => finalizeCluster(interest));
                    _clusters.ForEach(interest => assignPreferredDayHours(interest));
                }
            }
        }

        public override int getNumTotalIterations() {
            return iterations;
        }

        public override java.util.List getEntityWorkingList() {
            return getDistinctEntityWorkingList();
        }

        public override int getNumRepetions() {
            return 1;
        }

        public override string getDebugData() {
            return "";
        }

        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour() {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
        }

        public override void reset() { }

        /// <summary>
        /// Collects leftovers from all clusters plus the elements the picker could not assign,
        /// improves and reassigns them, then lets the condition arranger finish the input entity
        /// with the unassign manager and property provider when an optimization exists.
        /// </summary>
        public override void settleRun() {
            HashSet<IOptimizationElement> leftOverNodes = new HashSet<IOptimizationElement>();
            _clusters.ForEach(interest => reportLeftoverNodesOverall(leftOverNodes, interest));
            logger.debug($"Total number of left over nodes by SavingsAlgo: {leftOverNodes.Count}");
            logger.debug($"Total number of left over nodes by ClusteAlgo: {unscheduableNodes.Count}");
            logger.debug("Joining unscheduable nodes lists");
            leftOverNodes.UnionWith(unscheduableNodes);
            finalImposedResolution(leftOverNodes, unscheduablePillars);
            entityConditionArranger.arrangeConditions(_entityTotal, getAssessor(),
                    (getOptimization() != null ? getOptimization().getUnassignNodeManager()
                            : null),
                    (getOptimization() != null ? getOptimization().getPropertyProvider()
                            : null));
        }

        /// <summary>
        /// Calls RouteImprover.ily three times with the assessor, the current best entity and 100,
        /// then tries to reassign the leftover elements, then makes three more such calls. Rejected
        /// pillars are unassigned next, and a final ily call supplies the new best entity. The
        /// reassignment and the final call need an optimization.
        /// </summary>
        private void finalImposedResolution(HashSet<IOptimizationElement> nodesParam, List<IPillarNode> pillarsParam) {
            HashSet<IOptimizationElement> loTape = nodesParam;
            List<IPillarNode> rejectedPillars = pillarsParam;
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            // The flag is true only with 200 or more leftover elements: 150 leftovers pass false,
            // 250 pass true.
            int repetitionsLimit = 1;
            if(loTape.Count < 200) {
                repetitionsLimit = 0;
            }
            if(getOptimization() != null) {
                RouteImprover.ily(getCurrentBestEntity(), getAssessor(), getOptimization().getUnassignNodeManager(), reassignPointFinder, new java.util.HashSet(java.util.Arrays.asList(loTape.ToArray())), repetitionsLimit != 0);
            }
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
            // Pillars are unassigned only when an unassign manager exists and at least one pillar
            // was not dropped.
            if(getOptimization() != null && getOptimization().getUnassignNodeManager() != null && rejectedPillars.Count != 0) {
                logger.debug("Unassining pillars");
                getOptimization().getUnassignNodeManager().unassignNodes(java.util.Arrays.asList(getCurrentBestEntity()), new java.util.ArrayList(java.util.Arrays.asList(rejectedPillars.ToArray())));
            }
            if(getOptimization() != null) {
                _entityBestCurrent = RouteImprover.ily(getCurrentBestEntity(), getAssessor(), getOptimization().getUnassignNodeManager(), reassignPointFinder);
            }
        }

        public override void forceResortEntityWorkingList() { }

        public override IOperatorChain getOperatorSelector() {
            return null;
        }
    }
}
