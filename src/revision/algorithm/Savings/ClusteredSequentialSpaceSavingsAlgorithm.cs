/*
 * Builds a first routing solution by merging routes along pairwise savings, working cluster by
 * cluster. prepareRun splits the single source entity into clusters with PlacementAssessor and
 * computes each cluster's positive, sorted savings. It gives every cluster element its own
 * one-element route and narrows nodes' active duty hours to their preferred day. Each
 * performSingleStep call lets every cluster seed and grow one route slot of the working entity,
 * merging along savings while the merged route passes RouteChecker. When no cluster reports
 * progress, the round advances and preferred hours widen. settleRun collects the elements no route
 * absorbed, runs RouteImprover passes and unassignment, then arranges conditions, all through
 * shared fields such as clusters, workingEntity, resourceRouteOffsets and currentRound.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.Assessment;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm.Roulette;
using com.draravan.jopt.revision.algorithm.LikelyConnections;
using com.draravan.jopt.revision.algorithm.Feasibility;
using com.draravan.jopt.revision.algorithm.Connections;
using com.draravan.jopt.revision.algorithm.TwoOpt;
using com.draravan.jopt.revision.@operator.a;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.Savings {
public partial class ClusteredSequentialSpaceSavingsAlgorithm : OptimizationAlgorithmBase {
	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
	public static void __clinit() { }
	public static void InitializeStatics() { }

    
    /// <summary>
    /// Set by the static constructor to the same literal that getTitle returns.
    /// </summary>
    private static string algorithmTitle;
    
    /// <summary>
    /// The single entity passed to prepareRun; the working lists expose it only while workingEntity
    /// is still null.
    /// </summary>
    private IEntity sourceEntity;
    
    /// <summary>
    /// Built by BuildWorkingEntity with one route per resource duty-hours entry; seed routes grow
    /// inside it, and it is the entity reported as the current best.
    /// </summary>
    private IEntity workingEntity;
    
    /// <summary>
    /// Step limit handed to ReversalOperator.CanRemove after appending to a route and in
    /// TryReverseRoute.
    /// </summary>
    private const int MaxReversalSteps = 30;
    
    /// <summary>
    /// Resources taken from the planner's resource list, in that order; the route layout of the
    /// working entity follows this order.
    /// </summary>
    private List resources;
    
    /// <summary>
    /// Nodes of the source entity's node set; prepareRun uses them only to decide hasJointVisits.
    /// </summary>
    private List nodes;
    
    /// <summary>
    /// Assignment results from PlacementAssessor; each carries its elements, its savings list
    /// (GetRevisions), an element-to-route map and a constraint naming resource and working-hours
    /// index.
    /// </summary>
    private List clusters;
    
    /// <summary>
    /// Pillars of the source entity; those without removed resource ids are handed to the pillar
    /// dropper in prepareRun.
    /// </summary>
    private List pillars;
    
    private ISavingsCalculator savingsCalculator;
    
    private IEntityConditionArranger conditionArranger;
    
    private IRouteChecker routeChecker;
    
    /// <summary>
    /// Value reported by getNumTotalIterations; set at the end of prepareRun.
    /// </summary>
    private int totalIterations;
    
    /// <summary>
    /// Maps each resource to the index of its first route in workingEntity; adding a duty-hours
    /// index gives that slot's route index.
    /// </summary>
    private Map resourceRouteOffsets;
    
    /// <summary>
    /// Elements the planner could not place in any cluster; settleRun joins them with the leftover
    /// cluster elements.
    /// </summary>
    private List unassignedElements;
    
    /// <summary>
    /// Pillars the dropper could not place; ImproveAndUnassign hands them to the unassign manager.
    /// </summary>
    private List nonDroppedPillars;
    
    /// <summary>
    /// Passed to the reassignment pass of RouteImprover in ImproveAndUnassign.
    /// </summary>
    private ReassignPointFinder reassignPointFinder;
    
    /// <summary>
    /// Round counter driving preferred-hour widening; performSingleStep advances it and stops
    /// working once it reaches maxRounds.
    /// </summary>
    private int currentRound;
    
    /// <summary>
    /// With 10 rounds, rounds 0 to 8 restrict preferred-day nodes to nearby duty hours and round 9
    /// lifts the restriction.
    /// </summary>
    private int maxRounds;
    
    /// <summary>
    /// True when any node uses joint visit duration; while set, savings are boosted per joint-visit
    /// group and ExtendClusterRoute merges only joint-visit pairs. It is cleared when the first
    /// round ends.
    /// </summary>
    private bool hasJointVisits;
    
    private static Logger logger;
    
    /// <summary>
    /// Upper bound on a saving's adjusted value for it to join a joint-visit group; read once from
    /// the property provider.
    /// </summary>
    private readonly double jointVisitMaxRadius;
    
    /// <summary>
    /// Orders nodes by descending importance.
    /// </summary>
    private static Comparator importanceComparator;
    
    /// <summary>
    /// Uses a ConnectedPairEvaluator built from the assessor and its node connector as the savings
    /// calculator.
    /// </summary>
    public ClusteredSequentialSpaceSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io)
        : this(ieca, io, (ISavingsCalculator)new ConnectedPairEvaluator(ieca, ieca.getNodeConnector())) {
    }
    
    static ClusteredSequentialSpaceSavingsAlgorithm() {
        algorithmTitle = "MultiAttemptParallelMultiDimensionalHybridSavingsAlgo";
        // The base class static setup runs before the logger and comparator are created here.
        OptimizationAlgorithmBase.RunStaticInitializer();
        logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<ClusteredSequentialSpaceSavingsAlgorithm>.Value);
        importanceComparator = new ImportanceComparator();
    }
    
    /// <summary>
    /// Sets up empty working collections and the defaults for rounds and joint visits; the assessor
    /// must supply a property provider with its helper, because the joint-visit radius is read
    /// here.
    /// </summary>
    private ClusteredSequentialSpaceSavingsAlgorithm(IEntityCostAssessor assessor, IOptimization optimization, ISavingsCalculator calculator)
    : base(assessor, optimization) {
        resources = new ArrayList();
        nodes = new ArrayList();
        clusters = new ArrayList();
        pillars = new ArrayList();
        conditionArranger = new EntityConditionArranger();
        routeChecker = new RouteChecker();
        totalIterations = 0;
        unassignedElements = new ArrayList();
        nonDroppedPillars = new ArrayList();
        reassignPointFinder = new ReassignPointFinder();
        currentRound = 0;
        maxRounds = 10;
        hasJointVisits = false;
        savingsCalculator = calculator;
        // The radius is stored as a double so IsBelowJointVisitRadius can compare it with the
        // saving's adjusted value directly.
        jointVisitMaxRadius = (double)assessor.getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
    }
    
    /// <summary>
    /// Adds size times factor to the saving. Example: a joint-visit group of 3 savings with factor
    /// 1000 raises each saving by 3000, so larger groups rise higher in the descending sort.
    /// </summary>
    private static void BoostSaving(int size, int factor, Saving saving) {
        saving.SetValue(saving.GetValue() + size * factor);
    }
    
    /// <summary>
    /// The group size is read once, so every saving in the list gets the same boost.
    /// </summary>
    private static void BoostSavings(int factor, List savings) {
        int size = savings.size();
        ((Iterable)savings).forEach(new SavingsRouteApplier(size, factor));
    }
    
    /// <summary>
    /// Gives each cluster element its own route that starts and ends at the cluster's constraint
    /// resource. The element-to-route map is what later merges look up; an entry is removed once
    /// its element has been absorbed into a slot route.
    /// </summary>
    private void CreateShuttleRoutes(IAssignmentResult cluster) {
        Iterator iterator = cluster.GetElements().iterator();
        while (iterator.hasNext()) {
            IOptimizationElement element = (IOptimizationElement)iterator.next();
            ILogicEntityRoute route = new LogicEntityRoute();
            route.setRouteStart(cluster.GetConstraint().GetResource());
            route.setRouteTermination(cluster.GetConstraint().GetResource());
            route.addOptimizableElement(element);
            cluster.GetElementRouteMap().put(element, route);
        }
    }
    
    /// <summary>
    /// Applies the round-dependent duty-hour restriction to every element of the cluster; non-nodes
    /// are skipped by the element overload.
    /// </summary>
    private static void ApplyPreferredHours(IAssignmentResult cluster, int round, int rounds) {
        Iterator iterator = cluster.GetElements().iterator();
        while (iterator.hasNext()) {
            ApplyPreferredHours((IOptimizationElement)iterator.next(), round, rounds);
        }
    }
    
    /// <summary>
    /// Returns the slot route at routeIndex unchanged if it already holds optimizable,
    /// non-optimizable or pillar elements, so seeding happens only while the slot is empty.
    /// Otherwise it walks the savings in sorted order and takes the first pair where from ends one
    /// shuttle route and to starts another, and the merged route is feasible. That merge is copied
    /// into the slot. If no pair qualifies, the empty slot route is returned and ExtendClusterRoute
    /// skips it because it holds no optimizable element.
    /// </summary>
    private ILogicEntityRoute CreateSeedRoute(IAssignmentResult cluster, IResource resource, int workingHoursIndex, int routeIndex) {
        bool merged = false;
        ILogicEntityRoute route = workingEntity.getRoute(routeIndex);
        if (!route.getRouteOptimizableElements().isEmpty() || !route.getRouteNoneOptimizableElements().isEmpty() || !route.getRoutePillars().isEmpty()) {
            return route;
        }
        Saving saving = null;
        Iterator iterator = cluster.GetRevisions().iterator();
        while (iterator.hasNext()) {
            saving = (Saving)iterator.next();
            IOptimizationElement from = saving.GetFirst();
            IOptimizationElement to = saving.GetSecond();
            // A self-pair saving, which CalculateClusterSavings can produce, is never used.
            if ((object)from != (object)to) {
                ILogicEntityRoute fromRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(from);
                ILogicEntityRoute toRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(to);
                // A missing route means that element was already absorbed into a slot route.
                if (fromRoute != null && toRoute != null) {
                    // Both routes get the slot's resource and hours index before merging;
                    // MergeRoutes takes its settings from the second route here, so the merged
                    // route is checked against the slot's resource.
                    fromRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                    toRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                    if ((object)fromRoute != (object)toRoute) {
                        bool fromIsLast = fromRoute.isLastOptimizableElementInRoute(from);
                        bool toIsFirst = toRoute.isFirstOptimizableElementInRoute(to);
                        if (fromIsLast && toIsFirst) {
                            fromRoute = MergeRoutes(fromRoute, toRoute, true);
                            // The route is assessed alone, ignoring the entity, before the
                            // feasibility check reads its result; it is then flagged as unassessed
                            // again.
                            getAssessor().assessRouteIgnoreEntity(fromRoute);
                            bool feasible = routeChecker.IsFeasible(fromRoute);
                            fromRoute.setIsUnassessed(true);
                            if (feasible) {
                                // Both elements now live in the slot route, so dropping them from
                                // the map keeps later savings from merging them a second time.
                                cluster.GetElementRouteMap().remove(from);
                                cluster.GetElementRouteMap().remove(to);
                                CopyRouteElements(fromRoute, route, true);
                                merged = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        // Only the saving that was used is removed here; a linked reverse saving stays in the
        // list.
        if (merged) {
            cluster.GetRevisions().remove(saving);
        }
        return route;
    }
    
    /// <summary>
    /// Removes a used saving together with its linked reverse saving, since after the pair is
    /// joined the opposite direction cannot be applied as well.
    /// </summary>
    private static void RemoveSaving(IAssignmentResult cluster, Saving saving) {
        cluster.GetRevisions().remove(saving);
        Saving partner;
        if ((partner = saving.GetLinked()) != null) {
            cluster.GetRevisions().remove(partner);
        }
    }
    
    /// <summary>
    /// Replaces the target's non-optimizable and optimizable lists with the source's, and empties
    /// its optional list. The target keeps its own start, end, visiting resource and pillars, which
    /// lets the slot route in the entity stay the same object while its contents grow.
    /// </summary>
    private static void CopyRouteElements(ILogicEntityRoute source, ILogicEntityRoute target, bool replace) {
        target.clearNoneOptimizableElements();
        target.clearOptimizableElements();
        target.clearOptionalOptimizableElements();
        target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
        target.addAllToOptimizableElements(source.getRouteOptimizableElements());
    }
    
    /// <summary>
    /// Keeps only INode elements in the nodes list.
    /// </summary>
    private void CollectNode(IOptimizationElement element) {
        if (element is INode) {
            nodes.add((INode)element);
        }
    }
    
    /// <summary>
    /// Checks each direction separately with LikelyConnectionAnalyzer, computes it against the
    /// cluster's resource, and keeps it only if its value is above zero. When both directions are
    /// kept they are linked, so RemoveSaving drops both together. Example: A to B worth 12 and B to
    /// A worth -3 adds only the forward saving, unlinked.
    /// </summary>
    private void AddPairSavings(IOptimizationElement first, IAssignmentResult cluster, IOptimizationElement second) {
        bool forwardAdded = false;
        bool backwardAdded = false;
        Saving forwardSaving = null;
        Saving backwardSaving = null;
        if (LikelyConnectionAnalyzer.IsLikelyConnected(first, second, cluster)) {
            if ((forwardSaving = savingsCalculator.CalculateSaving(first, second, cluster.GetConstraint().GetResource())).GetValue() > 0f) {
                cluster.AddRevision(forwardSaving);
                forwardAdded = true;
            }
        }
        if (LikelyConnectionAnalyzer.IsLikelyConnected(second, first, cluster)) {
            if ((backwardSaving = savingsCalculator.CalculateSaving(second, first, cluster.GetConstraint().GetResource())).GetValue() > 0f) {
                backwardAdded = true;
                cluster.AddRevision(backwardSaving);
            }
        }
        if (forwardAdded && backwardAdded) {
            forwardSaving.SetLinked(backwardSaving);
            backwardSaving.SetLinked(forwardSaving);
        }
    }
    
    private static void ResetDutyHours(INode node) {
        node.resetDutyHoursTempActivation();
    }
    
    /// <summary>
    /// While the node has a preferred day and this is not the last round, the limit equals the
    /// round number; otherwise it equals the count of duty hours. Example: with 10 rounds, round 2
    /// gives limit 2, and round 9 gives the full count.
    /// </summary>
    private static int GetPreferredHourLimit(INode node, int round, int rounds) {
        if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && round < rounds - 1) {
            return round;
        }
        return ((IOptimizationElement)node).getDutyHours().size();
    }

    /// <summary>
    /// An hour index passes when its preferred-day delta is at most the limit.
    /// </summary>
    private static bool IsWithinPreferredIndex(INode node, int limit, Integer index) {
        if (((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= limit) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Arguments are swapped in the comparison, so the more important node sorts first.
    /// </summary>
    private static int CompareImportance(INode first, INode second) {
        double firstImportance = first.getImportance();
        return Double.compare(second.getImportance(), firstImportance);
    }
    
    private static bool ContainsNode(INode node, Saving saving) {
        if ((object)saving.GetFirst() == (object)node || (object)saving.GetSecond() == (object)node) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Grows collected transitively. It takes candidates not yet collected, below the joint-visit
    /// radius, touching node, with both ends being nodes that use joint visit duration. It adds
    /// them, then recurses on both endpoints of each new saving. Recursion ends because savings
    /// already collected are filtered out, and the same list passed in is returned.
    /// </summary>
    private List CollectJointVisitSavings(INode node, List collected, List candidates) {
        List matches;
        // Matches are gathered into a separate list before collected changes, so the filter over
        // candidates sees a stable collected list.
        if ((matches = (List)((Collection)candidates).stream().filter(new NotInListFilter(collected)).filter(new BelowRadiusFilter(this)).filter(new NodeSavingFilter(node)).filter(new BothNodesFilter()).filter(new JointVisitPairFilter()).collect(Collectors.toList())).isEmpty()) {
            return collected;
        }
        collected.addAll((Collection)matches);
        ((Collection)matches).stream().forEach(new SavingsCollector(this, collected, candidates));
        return collected;
    }
    
    /// <summary>
    /// A pillar qualifies for dropping only when it has no last-known attached-and-removed resource
    /// ids.
    /// </summary>
    private static bool HasNoRemovedResources(IPillarNode pillar) {
        return ((INode)pillar).getLastKnownAttachedAndRemovedResIds().isEmpty();
    }
    
    private static bool IsJointVisitPair(Saving saving) {
        if (((INode)saving.GetFirst()).isUseJointVisitDuration() && ((INode)saving.GetSecond()).isUseJointVisitDuration()) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Runs the reversal on a partial copy holding just this route. Only if it succeeds is the
    /// copy's route swapped into the entity, so a failed attempt leaves the entity untouched. The
    /// result is boxed for the stream in CountReversedRoutes.
    /// </summary>
    private static Boolean TryReverseRoute(ReversalOperator reversal, IEntity entity, int routeIndex) {
        ArrayList routes = new ArrayList(1);
        routes.add(entity.getRoute(routeIndex));
        IEntity copy = entity.partialCopy(routes);
        bool reversed = reversal.CanRemove(copy, routeIndex, MaxReversalSteps);
        if (reversed) {
            entity.exchangeExistingRouteWithExistingRoute(entity.getRoute(routeIndex), copy.getRoute(routeIndex));
        }
        return Boolean.valueOf(reversed);
    }
    
    private static bool IsTrue(Boolean value) {
        return value.booleanValue();
    }
    
    private static bool IsNotContained(List list, Saving saving) {
        if (!list.contains(saving)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Extends the group from both endpoints of a newly collected saving.
    /// </summary>
    private void ExpandJointVisitSavings(List collected, List candidates, Saving saving) {
        CollectJointVisitSavings((INode)saving.GetFirst(), collected, candidates);
        CollectJointVisitSavings((INode)saving.GetSecond(), collected, candidates);
    }
    
    /// <summary>
    /// Elements still keyed in the element-to-route map were never absorbed into a slot route and
    /// count as leftovers; adding to a set merges duplicates across clusters.
    /// </summary>
    private static void CollectLeftoverNodes(Set leftovers, IAssignmentResult cluster) {
        logger.debug(new StringBuilder("Initial number of nodes in cluster: ").append(cluster.GetElements().size()).toString());
        logger.debug(new StringBuilder("Number of left nodes in cluster: ").append(cluster.GetElementRouteMap().keySet().size()).toString());
        leftovers.addAll((Collection)cluster.GetElementRouteMap().keySet());
    }
    
    /// <summary>
    /// Builds savings only between node elements of the cluster. Each node is paired with itself
    /// and every later node, so n nodes give n(n+1)/2 calls. Example: 3 nodes give 6 calls, each
    /// adding up to two savings.
    /// </summary>
    private void CalculateClusterSavings(IAssignmentResult cluster) {
        int startIndex = 0;
        List clusterNodes;
        int clusterSize = (clusterNodes = (List)((Collection)cluster.GetElements()).stream().filter(new ResourceElementFilter()).map(new ElementNodeMapper()).collect(Collectors.toList())).size();
        logger.debug(new StringBuilder("Calculate individual cluster savings. Cluster size: ").append(clusterSize).toString());
        Iterator iterator = clusterNodes.iterator();
        while (iterator.hasNext()) {
            IOptimizationElement element = (IOptimizationElement)iterator.next();
            ((Iterable)clusterNodes.subList(startIndex, clusterSize)).forEach(new SavingsAccumulator(this, element, cluster));
            startIndex++;
        }
        if (hasJointVisits) {
            // Joint-visit groups are boosted before sorting so the boost decides their order.
            BoostJointVisitSavings(cluster.GetRevisions());
        }
        // Order matters because CreateSeedRoute and ExtendClusterRoute take savings in list order,
        // highest first.
        Collections.sort(cluster.GetRevisions(), SavingsComparator.BySavingsDescending);
        logger.debug("Done calculate individual cluster savings...");
    }
    
    /// <summary>
    /// Produces a new route holding first's elements followed by second's, for both element lists;
    /// start, end and visiting resource come from second when useSecondSettings is true, else from
    /// first. Pillars are not carried over.
    /// </summary>
    private static ILogicEntityRoute MergeRoutes(ILogicEntityRoute first, ILogicEntityRoute second, bool useSecondSettings) {
        ILogicEntityRoute merged = new LogicEntityRoute();
        if (useSecondSettings) {
            merged.setCurrentVisitingResource(second.getCurrentVisitingResource(), second.getCurrentVisitingResourceWorkingHoursIndex());
            merged.setRouteStart(second.getRouteStart());
            merged.setRouteTermination(second.getRouteTermination());
        }
        else {
            merged.setCurrentVisitingResource(first.getCurrentVisitingResource(), first.getCurrentVisitingResourceWorkingHoursIndex());
            merged.setRouteStart(first.getRouteStart());
            merged.setRouteTermination(first.getRouteTermination());
        }
        merged.addAllToNoneOptimizableElements(first.getRouteNoneOptimizableElements());
        merged.addAllToNoneOptimizableElements(second.getRouteNoneOptimizableElements());
        merged.addAllToOptimizableElements(first.getRouteOptimizableElements());
        merged.addAllToOptimizableElements(second.getRouteOptimizableElements());
        return merged;
    }
    
    /// <summary>
    /// Keeps only IResource elements in the resources list.
    /// </summary>
    private void CollectResource(IOptimizationElement element) {
        if (element is IResource) {
            resources.add((IResource)element);
        }
    }
    
    private static bool IsNodePair(Saving saving) {
        if (saving.GetFirst() is INode && saving.GetSecond() is INode) {
            return true;
        }
        return false;
    }
    
    private static bool IsFalse(Boolean value) {
        if (!value.booleanValue()) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Splits the savings into joint-visit groups. Each saving still in remaining whose first
    /// element uses joint visit duration starts a group built by CollectJointVisitSavings, and the
    /// group's savings leave remaining so no saving lands in two groups. Each non-empty group is
    /// then boosted by its size times 1000; example: a group of 4 savings adds 4000 to each.
    /// </summary>
    private void BoostJointVisitSavings(List savings) {
        // A separate copy is consumed so removing grouped savings does not disturb the iteration
        // over the original list.
        ArrayList remaining = new ArrayList((Collection)savings);
        ArrayList groups = new ArrayList();
        Iterator iterator = savings.iterator();
        while (iterator.hasNext()) {
            Saving saving = (Saving)iterator.next();
            if (remaining.contains(saving)) {
                ArrayList collected = new ArrayList();
                INode node;
                if ((node = (INode)saving.GetFirst()).isUseJointVisitDuration()) {
                    List group = CollectJointVisitSavings(node, collected, remaining);
                    remaining.removeAll((Collection)group);
                    if (!group.isEmpty()) {
                        groups.add(group);
                    }
                }
            }
        }
        ((Iterable)groups).forEach(new TruncatingListApplier(1000));
    }
    
    /// <summary>
    /// Returns false without work when the constraint's IsEmpty reports false; otherwise it works
    /// and returns true, even if nothing merged. It seeds the slot route for the constraint's
    /// alternate resource and index, then walks the savings. A shuttle route is prepended when to
    /// starts the slot route, or appended when from ends it, each only if the merged route is
    /// feasible.
    /// </summary>
    private bool ExtendClusterRoute(IAssignmentResult cluster) {
        if (!cluster.GetConstraint().IsEmpty()) {
            return false;
        }
        ReversalOperator reversal = new ReversalOperator(getAssessor());
        ArrayList usedSavings = new ArrayList();
        IResource resource = cluster.GetConstraint().GetAlternateResource();
        int workingHoursIndex = cluster.GetConstraint().GetIndex();
        // Example: the resource's first route at 4 and hours index 1 address route 5 of the
        // working entity.
        int routeIndex = ((Integer)resourceRouteOffsets.get(resource)).intValue() + workingHoursIndex;
        ILogicEntityRoute route = null;
        try {
            route = CreateSeedRoute(cluster, resource, workingHoursIndex, routeIndex);
        }
        catch (IndexOutOfBoundsException) {
            logger.warn("TODO FIX ME");
        }
        if (route != null && route.getRouteOptimizableElementCount() > 0) {
            Iterator iterator = cluster.GetRevisions().iterator();
            while (iterator.hasNext()) {
                Saving saving = (Saving)iterator.next();
                IOptimizationElement from = saving.GetFirst();
                IOptimizationElement to = saving.GetSecond();
                bool applicable = true;
                // While joint visits are active, only savings between two joint-visit nodes may
                // extend a route.
                if (hasJointVisits) {
                    applicable = false;
                    if (from is INode && to is INode && ((INode)from).isUseJointVisitDuration() && ((INode)to).isUseJointVisitDuration()) {
                        applicable = true;
                    }
                }
                if (applicable) {
                    if ((object)from != (object)to) {
                        ILogicEntityRoute fromRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(from);
                        ILogicEntityRoute toRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(to);
                        // Prepend case: the slot route's first element must be to, and from's
                        // shuttle route is placed in front.
                        if (fromRoute != null && route.isFirstOptimizableElementInRoute(to)) {
                            fromRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                            // Settings come from fromRoute, whose visiting resource was just set
                            // to the slot's resource.
                            ILogicEntityRoute merged = MergeRoutes(fromRoute, route, false);
                            getAssessor().assessRouteIgnoreEntity(merged);
                            if (routeChecker.IsFeasible(merged)) {
                                usedSavings.add(saving);
                                // The slot route object is updated in place, so later savings in
                                // this loop see its new first and last elements.
                                CopyRouteElements(merged, route, true);
                                cluster.GetElementRouteMap().remove(from);
                            }
                        }
                        else if (toRoute != null && route.isLastOptimizableElementInRoute(from)) {
                            toRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                            ILogicEntityRoute merged = MergeRoutes(route, toRoute, true);
                            getAssessor().assessRouteIgnoreEntity(merged);
                            bool feasible = routeChecker.IsFeasible(merged);
                            merged.setIsUnassessed(true);
                            if (feasible) {
                                usedSavings.add(saving);
                                CopyRouteElements(merged, route, true);
                                cluster.GetElementRouteMap().remove(to);
                                // After a successful append, the reversal operator runs on the
                                // slot route in the working entity with the step limit.
                                reversal.CanRemove(workingEntity, routeIndex, MaxReversalSteps);
                            }
                        }
                    }
                }
            }
        }
        ((Iterable)usedSavings).forEach(new RouteSavingRemover(cluster));
        return true;
    }
    
    private static INode ToNode(IOptimizationElement element) {
        return (INode)element;
    }
    
    private bool IsBelowJointVisitRadius(Saving saving) {
        if (saving.GetAdjustedValue() < jointVisitMaxRadius) {
            return true;
        }
        return false;
    }
    
    private void ApplyRoundPreferredHours(IAssignmentResult cluster) {
        ApplyPreferredHours(cluster, currentRound, maxRounds);
    }
    
    private static bool IsNode(IOptimizationElement element) {
        return element is INode;
    }
    
    /// <summary>
    /// Commits the cluster's constraint; performSingleStep does this for every cluster when a round
    /// ends.
    /// </summary>
    private static void ReleaseCluster(IAssignmentResult cluster) {
        cluster.GetConstraint().Commit();
    }
    
    private static INode AsNode(IOptimizationElement element) {
        return (INode)element;
    }
    
    private void AssignPreferredHours(IAssignmentResult cluster) {
        ApplyPreferredHours(cluster, currentRound, maxRounds);
    }
    
    private static bool IsNodeElement(IOptimizationElement element) {
        return element is INode;
    }
    
    private static void LogClusterCount(IAssignmentResult cluster) {
        logger.debug(new StringBuilder("Current Cluster count: ").append(cluster.GetElements().size()).toString());
    }
    
    /// <summary>
    /// Creates one route per duty-hours entry of a resource, starting and ending at it, with that
    /// entry's index as the working-hours index. Example: 3 entries give routes with indices 0, 1
    /// and 2.
    /// </summary>
    private static List CreateDutyRoutes(IOptimizationElement element) {
        ArrayList routes = new ArrayList();
        int index = 0;
        while (index < element.getDutyHours().size()) {
            ILogicEntityRoute route = new LogicEntityRoute();
            route.setCurrentVisitingResource((IResource)element, index);
            route.setRouteStart(element);
            route.setRouteTermination(element);
            routes.add(route);
            index++;
        }
        return routes;
    }

    public override IEntity getCurrentBestEntity() {
        return workingEntity;
    }
    
    /// <summary>
    /// Reports the working entity once prepareRun has built it, and the source entity before that.
    /// </summary>
    public override List getDistinctEntityWorkingList() {
        ArrayList entities = new ArrayList();
        if (workingEntity != null) {
            entities.add(workingEntity);
        }
        else {
            entities.add(sourceEntity);
        }
        return entities;
    }
    
    private static INode CastToNode(IOptimizationElement element) {
        return (INode)element;
    }
    
    private static bool IsNodeInstance(IOptimizationElement element) {
        return element is INode;
    }
    
    public override string getTitle() {
        return "MultiAttemptParallelMultiDimensionalHybridSavingsAlgo";
    }
    
    /// <summary>
    /// Requires exactly one entity with an entity arranger. The order of steps matters: clusters
    /// and the resource list come from the planner first, and the offset map is created before
    /// BuildWorkingEntity fills it. Pillars are dropped into the working entity, and likely
    /// connections are analysed before savings, since AddPairSavings queries them. Savings, shuttle
    /// routes and preferred hours then follow per cluster.
    /// </summary>
    public override void prepareRun(List entities) {
        logger.debug(new StringBuilder("Preparing run of ").append(java.lang.Object.instancehelper_getClass(this).getSimpleName()).toString());
        if (entities == null || entities.isEmpty()) {
            throw new IllegalArgumentException("Entities can not be empty or null.");
        }
        if (entities.size() > 1) {
            throw new IllegalArgumentException("Only one entity can be used as soure at a time.");
        }
        if (((IEntity)entities.get(0)).getEntityArranger() == null) {
            throw new IllegalArgumentException("Underlying EntityArranger can not be null.");
        }
        PlacementAssessor planner;
        // Without an optimization, the planner uses a fresh InputPlausibilityPropertyProvider.
        if (getOptimization() != null) {
            planner = new PlacementAssessor(getOptimization().getPropertyProvider());
        }
        else {
            planner = new PlacementAssessor((IPropertyProvider)new InputPlausibilityPropertyProvider());
        }
        sourceEntity = (IEntity)entities.get(0);
        logger.debug("Analyizing problem set...");
        clusters = planner.BuildAssignments(getAssessor(), sourceEntity);
        logger.debug(new StringBuilder("Picker found ").append(clusters.size()).append(" clusters").toString());
        ((Iterable)clusters).forEach(new ClusterCountLogger());
        // Only a non-empty list of unplaced elements replaces the empty default.
        if (!planner.GetAssessmentEngine().GetElements().isEmpty()) {
            logger.debug(new StringBuilder("Picker found ").append(planner.GetAssessmentEngine().GetElements().size()).append(" elements that were not assigned. This elemets will be added to unassigner.").toString());
            unassignedElements = planner.GetAssessmentEngine().GetElements();
        }
        logger.debug("Creating entity...");
        ArrayList elements = new ArrayList((Collection)sourceEntity.getEntityArranger().getNodesSet());
        ((Iterable)elements).forEach(new NodeCollector(this));
        // A single node that uses joint visit duration switches joint-visit handling on for the
        // whole run.
        hasJointVisits = ((Collection)nodes).stream().filter(new NodeElementFilter()).map(new ElementAsNodeMapper()).anyMatch(new JointVisitNodeFilter());
        elements = new ArrayList((Collection)planner.GetResourceList());
        ((Iterable)elements).forEach(new ResourceCollector(this));
        pillars = new ArrayList((Collection)sourceEntity.getEntityArranger().getPillars());
        resourceRouteOffsets = new HashMap(resources.size());
        BuildWorkingEntity(resources);
        List droppablePillars;
        // Only pillars without removed resource ids are dropped; when the dropper reports failure,
        // the pillars it left out are remembered for unassignment.
        if (!(droppablePillars = (List)((Collection)pillars).stream().filter(new NoRemovedResourceFilter()).collect(Collectors.toList())).isEmpty()) {
            logger.debug("Dropping pillars...");
            if (!((IPillarDropper)new PillarDroper()).dropPillars(workingEntity, droppablePillars, getAssessor())) {
                logger.debug("Not all pillars were dropped...");
                nonDroppedPillars = PillarDroper.getNonDroppedPillars(workingEntity, droppablePillars);
                logger.debug(new StringBuilder("Non-dropped pillars: ").append((object)nonDroppedPillars).toString());
            }
        }
        LikelyConnectionAnalyzer.Analyze(getAssessor(), clusters);
        logger.debug("Trigger calculate cluster savings...");
        ((Iterable)clusters).forEach(new SavingsCalculationStep(this));
        logger.debug("Creating shuttle routes...");
        ((Iterable)clusters).forEach(new RouteCreationStep(this));
        logger.debug("done");
        logger.debug("Assining preferred day hours...");
        ((Iterable)clusters).forEach(new PreferredHoursStep(this));
        logger.debug("done");
        logger.debug("Define number of iterations..");
        // Finds the largest constraint count over all clusters.
        Iterator iterator = clusters.iterator();
        while (iterator.hasNext()) {
            int iterations;
            if ((iterations = ((IAssignmentResult)iterator.next()).GetConstraint().GetCount()) > totalIterations) {
                totalIterations = iterations;
            }
        }
        totalIterations = 100000;
    }
    
    /// <summary>
    /// Only nodes with a preferred day are touched. Before the last round, the temporary activation
    /// is reset and only duty-hour indices whose preferred delta is at most the round stay active.
    /// In the last round, the reset alone restores every duty hour. Example: round 0 keeps hours
    /// with delta 0, and round 1 adds those with delta 1.
    /// </summary>
    private static void ApplyPreferredHours(IOptimizationElement element, int round, int rounds) {
        if (element is INode) {
            INode node;
            if (((IOptimizationElement)(node = (INode)element)).getPreferredHoursInteractionController().hasPreferredDay() && round < rounds - 1) {
                node.resetDutyHoursTempActivation();
                List originalDutyHours = node.getOriginalDutyHours();
                // The same condition holds here, so the limit equals the round.
                int limit = GetPreferredHourLimit(node, round, rounds);
                List activeIndices = (List)IntStream.range(0, originalDutyHours.size()).boxed().filter(new PreferredHourFilter(node, limit)).collect(Collectors.toList());
                node.tempSetActiveDutyHours(new HashSet((Collection)activeIndices));
            }
            else if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay()) {
                node.resetDutyHoursTempActivation();
            }
        }
    }

    /// <summary>
    /// After maxRounds rounds this does nothing. Otherwise every cluster is extended once.
    /// </summary>
    public override void performSingleStep() {
        if (currentRound < maxRounds) {
            // Results are collected into a list before allMatch, so ExtendClusterRoute runs for
            // every cluster rather than stopping at the first true. An empty cluster list also
            // counts as all false.
            if (((Collection)(List)((Collection)clusters).stream().map(new ClusterSavedMapper(this)).collect(Collectors.toList())).stream().allMatch(new FailedSavingFilter())) {
                currentRound++;
                logger.debug(new StringBuilder("Done with current round: ").append(currentRound).append(" of ").append(maxRounds).toString());
                ((Collection)clusters).stream().forEach(new ClusterReleaser());
                ((Iterable)clusters).forEach(new RoundStepApplier(this));
                hasJointVisits = false;
            }
        }
    }
    
    public override int getNumTotalIterations() {
        return totalIterations;
    }
    
    public override List getEntityWorkingList() {
        return getDistinctEntityWorkingList();
    }
    
    /// <summary>
    /// The construction runs once.
    /// </summary>
    public override int getNumRepetions() {
        return 1;
    }
    
    public override string getDebugData() {
        return "";
    }
    
    public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour() {
        return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
    }
    
    public override void reset() {
    }
    
    /// <summary>
    /// First resets the temporary duty-hour activation of every node in the result entity, so later
    /// passes see full duty hours. Leftover cluster elements and planner-unplaced elements are
    /// merged in one set before improvement and unassignment. Conditions are then arranged with the
    /// unassign manager and property provider, or with nulls when there is no optimization.
    /// </summary>
    public override void settleRun() {
        ((Collection)getCurrentBestEntity().getAllEntityElements()).stream().filter(new NodeElementPredicate()).map(new NodeElementMapperStep()).forEach(new NodeUnscheduleAction());
        HashSet leftovers = new HashSet();
        ((Iterable)clusters).forEach(new LeftoverNodeCollector(leftovers));
        logger.debug(new StringBuilder("Total number of left over nodes by SavingsAlgo: ").append(leftovers.size()).toString());
        logger.debug(new StringBuilder("Total number of left over nodes by ClusteAlgo: ").append(unassignedElements.size()).toString());
        logger.debug("Joining unscheduable nodes lists");
        leftovers.addAll((Collection)unassignedElements);
        ImproveAndUnassign(leftovers, nonDroppedPillars);
        if (getOptimization() != null) {
            conditionArranger.arrangeConditions(getCurrentBestEntity(), getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
            return;
        }
        conditionArranger.arrangeConditions(getCurrentBestEntity(), getAssessor(), null, null);
    }
    
    /// <summary>
    /// Runs three improvement passes with 100, then reassigns leftovers, then three more passes.
    /// The reassign pass needs an optimization, and pillar unassignment also needs its unassign
    /// manager and a non-empty pillar list.
    /// </summary>
    private void ImproveAndUnassign(Set leftovers, List pillarsToUnassign) {
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        bool largeSet = true;
        // Fewer than 200 leftovers count as a small set; example: 150 gives false, 200 gives true.
        if (leftovers.size() < 200) {
            largeSet = false;
        }
        if (getOptimization() != null) {
            RouteImprover.ily(getCurrentBestEntity(), getAssessor(), getOptimization().getUnassignNodeManager(), reassignPointFinder, leftovers, largeSet);
        }
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        RouteImprover.ily(getAssessor(), getCurrentBestEntity(), 100);
        if (getOptimization() != null && getOptimization().getUnassignNodeManager() != null && !pillarsToUnassign.isEmpty()) {
            logger.debug("Unassining pillars");
            INodeUnassigner unassigner = getOptimization().getUnassignNodeManager();
            unassigner.unassignNodes(new ArrayList((Collection)Collections.singletonList(getCurrentBestEntity())), new ArrayList((Collection)pillarsToUnassign));
        }
    }
    
    /// <summary>
    /// Tries a reversal on every route of the entity and counts the routes where it succeeded; an
    /// entity with no routes gives 0.
    /// </summary>
    private static int CountReversedRoutes(IEntity entity, ReversalOperator reversal) {
        int routeCount;
        if ((routeCount = entity.getRouteCount()) > 0) {
            return ((List)IntStream.range(0, routeCount).mapToObj(new RouteCountMapper(reversal, entity)).filter(new TrueBooleanFilter()).collect(Collectors.toList())).size();
        }
        return 0;
    }
    
    private void SetSourceEntity(IEntity entity) {
        sourceEntity = entity;
    }
    
    private IEntity GetSourceEntity() {
        return sourceEntity;
    }
    
    private void CollectResources(List elements) {
        ((Iterable)elements).forEach(new ElementCollector(this));
    }
    
    private List GetResources() {
        return resources;
    }
    
    private void CollectNodes(List elements) {
        ((Iterable)elements).forEach(new ElementRegistrar(this));
    }
    
    private void SetPillars(List value) {
        pillars = value;
    }
    
    private List GetPillars() {
        return pillars;
    }
    
    private ISavingsCalculator GetSavingsCalculator() {
        return savingsCalculator;
    }
    
    // Builds the working entity with one empty route per resource duty hours, in resource order,
    // numbers the routes and maps each resource to the index of its first route.
    private void BuildWorkingEntity(List resourceList) {
        IEntity entity = new Entity();
        // Flattening keeps resource order and then duty-hour order, so each resource's routes are
        // contiguous, which is what makes offset plus index address a slot.
        resourceList.stream().map(new DutyRouteMapper()).flatMap(new ElementToStreamMapper()).forEach(new RouteAdder(entity));
        for (int routeIndex = 0; routeIndex < entity.getRouteCount(); routeIndex++) {
            ILogicEntityRoute route = entity.getRoute(routeIndex);
            route.setRouteId(routeIndex);
            // Example: R1 with 2 duty-hours entries and R2 with 3 give route ids 0 to 4, with R1
            // at 0 and R2 at 2; R2's index 1 is route 3.
            if (!resourceRouteOffsets.containsKey(route.getCurrentVisitingResource())) {
                resourceRouteOffsets.put(route.getCurrentVisitingResource(), Integer.valueOf(routeIndex));
            }
        }
        workingEntity = entity;
    }
    
    private void SetWorkingEntity(IEntity entity) {
        workingEntity = entity;
    }
    
    private IEntity GetWorkingEntity() {
        return workingEntity;
    }
    
    private void SetClusters(List value) {
        clusters = value;
    }
    
    private List GetClusters() {
        return clusters;
    }
    
    public override void forceResortEntityWorkingList() {
    }
    
    /// <summary>
    /// No operator chain is offered.
    /// </summary>
    public override IOperatorChain getOperatorSelector() {
        return null;
    }
    
    private sealed class ClusterCountLogger : Consumer {
        
        internal ClusterCountLogger() {
        }
        
        public void accept(object aa) {
            LogClusterCount((IAssignmentResult)aa);
        }
    }
    
    private sealed class NodeCollector : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal NodeCollector(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CollectNode((IOptimizationElement)aa);
        }
    }
    
    private sealed class NodeElementFilter : Predicate {
        
        internal NodeElementFilter() {
        }
        
        public bool test(object aa) {
            return IsNodeInstance((IOptimizationElement)aa);
        }
    }
    
    private sealed class ElementAsNodeMapper : Function {
        
        internal ElementAsNodeMapper() {
        }
        
        public object apply(object aa) {
            return CastToNode((IOptimizationElement)aa);
        }
    }

    private sealed class JointVisitNodeFilter : Predicate {
        
        internal JointVisitNodeFilter() {
        }
        
        public bool test(object aa) {
            return ((INode)aa).isUseJointVisitDuration();
        }
    }
    
    private sealed class ResourceCollector : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal ResourceCollector(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CollectResource((IOptimizationElement)aa);
        }
    }

    private sealed class NoRemovedResourceFilter : Predicate {
        
        internal NoRemovedResourceFilter() {
        }
        
        public bool test(object aa) {
            return HasNoRemovedResources((IPillarNode)aa);
        }
    }
    
    private sealed class SavingsCalculationStep : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal SavingsCalculationStep(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CalculateClusterSavings((IAssignmentResult)aa);
        }
    }
    
    private sealed class RouteCreationStep : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal RouteCreationStep(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CreateShuttleRoutes((IAssignmentResult)aa);
        }
    }
    
    private sealed class PreferredHoursStep : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal PreferredHoursStep(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.AssignPreferredHours((IAssignmentResult)aa);
        }
    }
    
    private sealed class DutyRouteMapper : Function {
        
        internal DutyRouteMapper() {
        }
        
        public object apply(object aa) {
            return CreateDutyRoutes((IOptimizationElement)aa);
        }
    }

    private sealed class ElementToStreamMapper : Function {
        
        internal ElementToStreamMapper() {
        }
        
        public object apply(object aa) {
            return ((Collection)(List)aa).stream();
        }
    }
    
    private sealed class RouteAdder : Consumer {
        
        private readonly IEntity entity;
        
        internal RouteAdder(IEntity entity) {
            this.entity = entity;
        }
        
        public void accept(object aa) {
            this.entity.addRoute((ILogicEntityRoute)aa);
        }
    }
    
    private sealed class ResourceElementFilter : Predicate {
        
        internal ResourceElementFilter() {
        }
        
        public bool test(object aa) {
            return IsNodeElement((IOptimizationElement)aa);
        }
    }
    
    private sealed class ElementNodeMapper : Function {
        
        internal ElementNodeMapper() {
        }
        
        public object apply(object aa) {
            return AsNode((IOptimizationElement)aa);
        }
    }
    
    private sealed class SavingsAccumulator : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        private readonly IOptimizationElement element;
        
        private readonly IAssignmentResult cluster;
        
        /// <summary>
        /// Captures one node of the pair; accept supplies the other from the sublist.
        /// </summary>
        internal SavingsAccumulator(ClusteredSequentialSpaceSavingsAlgorithm owner, IOptimizationElement element, IAssignmentResult cluster) {
            this.owner = owner;
            this.element = element;
            this.cluster = cluster;
        }
        
        public void accept(object aa) {
            this.owner.AddPairSavings(this.element, this.cluster, (IOptimizationElement)aa);
        }
    }
    
    /// <summary>
    /// Applies BoostSavings to each joint-visit group with the factor given at construction, which
    /// BoostJointVisitSavings sets to 1000.
    /// </summary>
    private sealed class TruncatingListApplier : Consumer {
        
        private readonly int factor;
        
        internal TruncatingListApplier(int factor) {
            this.factor = factor;
        }
        
        public void accept(object aa) {
            BoostSavings(this.factor, (List)aa);
        }
    }
    
    private sealed class NotInListFilter : Predicate {
        
        private readonly List list;
        
        internal NotInListFilter(List list) {
            this.list = list;
        }
        
        public bool test(object aa) {
            return IsNotContained(this.list, (Saving)aa);
        }
    }
    
    private sealed class BelowRadiusFilter : Predicate {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal BelowRadiusFilter(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public bool test(object aa) {
            return this.owner.IsBelowJointVisitRadius((Saving)aa);
        }
    }

    private sealed class NodeSavingFilter : Predicate {
        
        private readonly INode node;
        
        internal NodeSavingFilter(INode node) {
            this.node = node;
        }
        
        public bool test(object aa) {
            return ContainsNode(this.node, (Saving)aa);
        }
    }

    private sealed class BothNodesFilter : Predicate {
        
        internal BothNodesFilter() {
        }

        public bool test(object aa) {
            return IsNodePair((Saving)aa);
        }
    }
    
    private sealed class JointVisitPairFilter : Predicate {
        
        internal JointVisitPairFilter() {
        }

        public bool test(object aa) {
            return IsJointVisitPair((Saving)aa);
        }
    }
    
    /// <summary>
    /// Called for each newly matched saving so the group keeps growing from both of its endpoints.
    /// </summary>
    private sealed class SavingsCollector : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        private readonly List collected;
        
        private readonly List candidates;
        
        internal SavingsCollector(ClusteredSequentialSpaceSavingsAlgorithm owner, List collected, List candidates) {
            this.owner = owner;
            this.collected = collected;
            this.candidates = candidates;
        }
        
        public void accept(object aa) {
            this.owner.ExpandJointVisitSavings(this.collected, this.candidates, (Saving)aa);
        }
    }
    
    private sealed class PreferredIndexFilter : Predicate {
        
        private readonly INode node;
        
        private readonly int limit;
        
        internal PreferredIndexFilter(INode node, int limit) {
            this.node = node;
            this.limit = limit;
        }
        
        public bool test(object aa) {
            return IsWithinPreferredIndex(this.node, this.limit, (Integer)aa);
        }
    }
    
    private sealed class PreferredHourFilter : Predicate {
        
        private readonly INode node;
        
        private readonly int limit;
        
        internal PreferredHourFilter(INode node, int limit) {
            this.node = node;
            this.limit = limit;
        }

        public bool test(object aa) {
            return IsWithinPreferredIndex(this.node, this.limit, (Integer)aa);
        }
    }

    private sealed class RouteSavingRemover : Consumer {
        
        private readonly IAssignmentResult cluster;
        
        internal RouteSavingRemover(IAssignmentResult cluster) {
            this.cluster = cluster;
        }
        
        public void accept(object aa) {
            RemoveSaving(this.cluster, (Saving)aa);
        }
    }
    
    /// <summary>
    /// Runs ExtendClusterRoute for one cluster and boxes its result for the round-end test.
    /// </summary>
    private sealed class ClusterSavedMapper : Function {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal ClusterSavedMapper(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public object apply(object aa) {
            return Boolean.valueOf(this.owner.ExtendClusterRoute((IAssignmentResult)aa));
        }
    }
    
    /// <summary>
    /// True for a cluster that reported no work, so allMatch succeeds only when every cluster
    /// returned false.
    /// </summary>
    private sealed class FailedSavingFilter : Predicate {
        
        internal FailedSavingFilter() {
        }

        public bool test(object aa) {
            return IsFalse((Boolean)aa);
        }
    }

    private sealed class ClusterReleaser : Consumer {
        
        internal ClusterReleaser() {
        }
        
        public void accept(object aa) {
            ReleaseCluster((IAssignmentResult)aa);
        }
    }
    
    /// <summary>
    /// Reapplies preferred hours with the round number that was just advanced.
    /// </summary>
    private sealed class RoundStepApplier : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal RoundStepApplier(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.ApplyRoundPreferredHours((IAssignmentResult)aa);
        }
    }
    
    private sealed class NodeElementPredicate : Predicate {
        
        internal NodeElementPredicate() {
        }
        
        public bool test(object aa) {
            return IsNode((IOptimizationElement)aa);
        }
    }
    
    private sealed class NodeElementMapperStep : Function {
        
        internal NodeElementMapperStep() {
        }

        public object apply(object aa) {
            return ToNode((IOptimizationElement)aa);
        }
    }
    
    private sealed class NodeUnscheduleAction : Consumer {
        
        internal NodeUnscheduleAction() {
        }
        
        public void accept(object aa) {
            ResetDutyHours((INode)aa);
        }
    }
    
    /// <summary>
    /// Adds one cluster's unabsorbed elements to the shared leftover set.
    /// </summary>
    private sealed class LeftoverNodeCollector : Consumer {
        
        private readonly Set leftovers;
        
        internal LeftoverNodeCollector(Set leftovers) {
            this.leftovers = leftovers;
        }
        
        public void accept(object aa) {
            CollectLeftoverNodes(this.leftovers, (IAssignmentResult)aa);
        }
    }

    /// <summary>
    /// Maps a route index to the boxed outcome of a reversal attempt on that route.
    /// </summary>
    private sealed class RouteCountMapper : IntFunction {
        
        private readonly ReversalOperator reversal;
        
        private readonly IEntity entity;
        
        internal RouteCountMapper(ReversalOperator reversal, IEntity entity) {
            this.reversal = reversal;
            this.entity = entity;
        }
        
        public object apply(int aa) {
            return TryReverseRoute(this.reversal, this.entity, aa);
        }
    }

    private sealed class TrueBooleanFilter : Predicate {
        
        internal TrueBooleanFilter() {
        }
        
        public bool test(object aa) {
            return IsTrue((Boolean)aa);
        }
    }
    
    private sealed class ElementCollector : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal ElementCollector(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CollectResource((IOptimizationElement)aa);
        }
    }
    
    private sealed class ElementRegistrar : Consumer {
        
        private readonly ClusteredSequentialSpaceSavingsAlgorithm owner;
        
        internal ElementRegistrar(ClusteredSequentialSpaceSavingsAlgorithm owner) {
            this.owner = owner;
        }
        
        public void accept(object aa) {
            this.owner.CollectNode((IOptimizationElement)aa);
        }
    }
    
    /// <summary>
    /// Size and factor are fixed at construction, so every saving in the group gets the same
    /// increase.
    /// </summary>
    private sealed class SavingsRouteApplier : Consumer {
        
        private readonly int size;
        
        private readonly int factor;
        
        internal SavingsRouteApplier(int size, int factor) {
            this.size = size;
            this.factor = factor;
        }
        
        public void accept(object aa) {
            BoostSaving(this.size, this.factor, (Saving)aa);
        }
    }

    /// <summary>
    /// Adapts CompareImportance to the Comparator interface, putting more important nodes first.
    /// </summary>
    private sealed class ImportanceComparator : Comparator {
        
        internal ImportanceComparator() {
        }

        public int compare(object aa, object ab) {
            return CompareImportance((INode)aa, (INode)ab);
        }
    }
}
}
