/*
 * Automatically unassigns nodes from the routes of the best entity while an optimization runs,
 * either at progress percentages listed in a schedule or when RunAsync asks for a run. Bind is the
 * hook entry point: it takes a pending request or asks ShouldExecute about the schedule, and then
 * Execute runs ExecuteFiltering, the optional strict last pass and the protection decrements.
 * ExecuteFiltering picks per-route nodes whose constraint quotient reaches a threshold or whose
 * constraint's average below-threshold quotient is high. It drops protected nodes, regroups
 * working-hours and distance candidates, unassigns the rest and streams the reasons. Settings are
 * read lazily on the first scheduled run, and the requested-execution state is shared between
 * RunAsync and Bind under a lock on the instance.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Hooks;
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.member.unit.filter.auto
{
    /// <summary>
    /// Many small nested classes below only adapt private helpers to the stream interfaces used by
    /// the filter passes.
    /// </summary>
    public sealed class AutoFilterOptimizer : com.draravan.jopt.revision.algorithm.Hooks.OptimizationAlgorithmBase, IAutoFilterRunner, IAlgorithmHooks
    {
    	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
    	public static void InitializeStatics() { }

        /// <summary>
        /// Stays true until the first scheduled run in ShouldExecute, which is where ReadSettings
        /// is called; the constructor does not read settings.
        /// </summary>
        private bool isFirstExecution;
        /// <summary>
        /// Only ReadSettings sets this, so before the first read it is false and ShouldExecute goes
        /// on to the schedule check.
        /// </summary>
        private bool isAutoFilterDisabled;
        /// <summary>
        /// Progress percentages, held as Double, at which filtering runs; the last element marks
        /// the strict last execution and is compared with Double equality.
        /// </summary>
        private List executionSchedule;
        /// <summary>
        /// Percentage of the most recent scheduled run; -1.0 means none yet, so IsLastExecution is
        /// false and any scheduled percentage counts as new.
        /// </summary>
        private double currentPercentage;
        private bool useStrictModeInLastExecution;
        private bool canDisableNodeProtection;
        /// <summary>
        /// True while a RunAsync request is pending or being served, and read by Execute to force
        /// the strict pass; written under the instance lock.
        /// </summary>
        private bool isExecutionRequested;
        private bool usePostOptimizationAfterStrictFiltering;
        /// <summary>
        /// Future handed out by RunAsync and taken and cleared by Bind; null when no request is
        /// pending. Guarded by lock(this).
        /// </summary>
        private CompletableFuture requestedExecution;
        /// <summary>
        /// When true, FindAverageViolatingNode lowers its factor on long routes and
        /// ExecuteFiltering lets AutoFilter.FilterUnassessedElements adjust the candidate set.
        /// </summary>
        private bool tryAvoidSplittingJoinedClusters;
        /// <summary>
        /// Share of a constraint's threshold that the average below-threshold quotient on a route
        /// must exceed before its worst node is filtered.
        /// </summary>
        private const double DefaultAverageFactor = 0.8;
        /// <summary>
        /// Orders filter reasons by descending quotient; assigned in the static constructor.
        /// </summary>
        private static Comparator reasonComparator;
        /// <summary>
        /// Created lazily by GetCallerId and passed to Class.newInstance.
        /// </summary>
        private static CallerID callerId;

        /// <summary>
        /// Default schedule is 40, 60, 80, 90 and 98 percent, with strict mode and protection
        /// removal on and cluster avoidance off until ReadSettings overrides them.
        /// </summary>
        public AutoFilterOptimizer(IEntityCostAssessor ieca, IOptimization io)
            : base(ieca, io)
        {
            isFirstExecution = true;
            isAutoFilterDisabled = false;
            currentPercentage = -1.0;
            useStrictModeInLastExecution = true;
            canDisableNodeProtection = true;
            isExecutionRequested = false;
            usePostOptimizationAfterStrictFiltering = false;
            tryAvoidSplittingJoinedClusters = false;
            executionSchedule = new ArrayList();
            executionSchedule.add(Double.valueOf(40.0));
            executionSchedule.add(Double.valueOf(60.0));
            executionSchedule.add(Double.valueOf(80.0));
            executionSchedule.add(Double.valueOf(90.0));
            executionSchedule.add(Double.valueOf(98.0));
        }

        /// <summary>
        /// Decides for one constraint class whether a route violates it on average. o maps the
        /// class to the sum of its below-threshold quotients, m is the route's optimizable element
        /// count and n maps the class to its highest-quotient node. Returns that node or null.
        /// </summary>
        private INode FindAverageViolatingNode(int m, Map n, Map.Entry o)
        {
            // Routes with zero or one element never qualify, which also keeps the division by m
            // away from zero.
            if (m > 1)
            {
                // Example: a quotient sum of 2.4 on a route of 4 elements gives an average of 0.6.
                double average = ((Double)o.getValue()).doubleValue() / m;
                double factor = DefaultAverageFactor;
                if (m > 10 && tryAvoidSplittingJoinedClusters)
                {
                    // With m above 10 this is at most 0.8 - 0.77 = 0.03, so the clamp below always
                    // brings it to 0.1 in this branch.
                    factor = DefaultAverageFactor - 0.07 * m;
                }

                if (factor <= 0.1)
                {
                    factor = 0.1;
                }

                try
                {
                    // A fresh instance of the constraint class is created only to read its
                    // thresholds and its average-filtering flag; failure to instantiate falls
                    // through to the null result.
                    IAutoFilterNodeConstraint constraint = (IAutoFilterNodeConstraint)((Class)o.getKey()).newInstance(GetCallerId());
                    // With the 0.6 average and the default factor 0.8, the node is returned when
                    // the threshold is below 0.75 and the constraint allows average filtering.
                    if (average > GetThreshold(constraint) * factor && constraint.isAverageFilteringAllowed())
                    {
                        return (INode)n.get(o.getKey());
                    }
                }
                catch (InstantiationException)
                {
                }
                catch (IllegalAccessException)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Strict pass over one entity. Three constraint kinds are filtered in a fixed order, and
        /// the entity is reassessed between them so each later filter sees the costs left by the
        /// earlier unassignments.
        /// </summary>
        private void RunStrictFiltering(IEntity m, IOptimizationAlgorithm n)
        {
            FilterByConstraint(m, n, ClassLiteral<WorkingHoursExceededAutoFilterConstraint>.Value);
            m.setIsUnassessed(true);
            GetCostAssessor().assess(m, false);
            FilterByConstraint(m, n, ClassLiteral<MaximalDistanceExceededAutoFilterConstraint>.Value);
            m.setIsUnassessed(true);
            GetCostAssessor().assess(m, false);
            FilterByConstraint(m, n, ClassLiteral<AfterEndPillarAutoFilterConstraint>.Value);
        }

        /// <summary>
        /// For each route, TryFilterRoute may yield a pair of node list and reason list, and these
        /// are flattened and de-duplicated across routes. Nothing is unassigned unless at least one
        /// reason was found.
        /// </summary>
        private void FilterByConstraint(IEntity m, IOptimizationAlgorithm n, Class o)
        {
            List routeResults = (List)((Collection)m.getRoutes()).stream().map(new RouteConstraintViolationFunction(this, m, o)).filter(new PresentOptionalPredicate()).map(new OptionalValueFunction()).collect(Collectors.toList());
            List nodesToUnassign = (List)((Collection)routeResults).stream().map(new PairFirstFunction()).flatMap(new ListStreamFunction()).distinct().collect(Collectors.toList());
            List reasons = (List)((Collection)routeResults).stream().map(new PairSecondFunction()).flatMap(new ListStreamFunction()).distinct().collect(Collectors.toList());
            if (!reasons.isEmpty())
            {
                // The unassign manager works on n's whole working list, and the reasons it returns
                // are streamed together with the filter's own reasons.
                List unassignedReasons = GetOptimization().getUnassignNodeManager().unassignNodes(n.getDistinctEntityWorkingList(), nodesToUnassign);
                reasons.addAll((Collection)unassignedReasons);
                GetOptimization().getPropertyProvider().getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, reasons);
            }
        }

        /// <summary>
        /// Gives the stream adapter access to AutoFilterHelper with this optimizer's property
        /// provider, cost assessor and node connector.
        /// </summary>
        private Optional TryFilterRoute(IEntity m, Class n, ILogicEntityRoute o)
        {
            return AutoFilterHelper.TryFilterByConstraint(m, o, GetOptimization().getPropertyProvider(), GetCostAssessor(), GetOptimization().getNodeConnector(), n);
        }

        /// <summary>
        /// Locked-down and finalized routes keep their protections; on other routes, each
        /// optimizable node has its protected-execution count decremented.
        /// </summary>
        private static void DecrementRouteProtections(ILogicEntityRoute m)
        {
            if (m.isLockedDown())
            {
                return;
            }

            if (m.isFinalized())
            {
                return;
            }

            ((Collection)m.getAllElements()).stream().filter(new NodeElementFilterPredicate()).filter(new OptimizableNodePredicate()).forEach(new NodeDecrementConsumer());
        }

        private static INode CastElementToNode(IOptimizationElement m)
        {
            return (INode)m;
        }

        /// <summary>
        /// The final scheduled run uses each constraint's separate last-run threshold instead of
        /// the regular one.
        /// </summary>
        private double GetThreshold(IAutoFilterNodeConstraint m)
        {
            if (IsLastExecution())
            {
                return m.getThresholdLastRun();
            }

            return m.getThreshold();
        }

        /// <summary>
        /// Reasons are classified by their exact description text, so these strings must match the
        /// descriptions the constraints produce.
        /// </summary>
        private static bool IsMaxDistanceReason(INodeFilterReason m)
        {
            return String.instancehelper_equals(m.getDescription(), "MAX DISTANCE EXCEEDED");
        }

        /// <summary>
        /// The arguments are swapped in the compare, which gives descending order: a reason with
        /// quotient 1.5 sorts before one with 1.2.
        /// </summary>
        private static int CompareByQuotientDescending(INodeFilterReason m, INodeFilterReason n)
        {
            return Double.compare(n.getQuotient(), m.getQuotient());
        }

        /// <summary>
        /// Used as a computeIfAbsent function; the route argument is ignored and a new mutable list
        /// holding only m is returned.
        /// </summary>
        private static List CreateSingleNodeList(INode m, ILogicEntityRoute n)
        {
            ArrayList ret = new ArrayList();
            ret.add(m);
            return ret;
        }

        private static List AppendSingleNode(INode m, ILogicEntityRoute n, List o)
        {
            o.add(m);
            return o;
        }

        /// <summary>
        /// n is used only in the status message. The entity at index 0 of the distinct working list
        /// is reassessed and then strictly filtered.
        /// </summary>
        private void RunLastExecution(IOptimizationAlgorithm m, double n)
        {
            List distinctEntityWorkingList = m.getDistinctEntityWorkingList();
            GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.AutoFilterExecuteCode, "Last execution - strict mode -  Current percentage: " + Double.toString(n));
            IEntity currentBestEntity = (IEntity)distinctEntityWorkingList.get(0);
            currentBestEntity.setIsUnassessed(true);
            GetCostAssessor().assess(currentBestEntity, false);
            RunStrictFiltering(currentBestEntity, m);
        }

        /// <summary>
        /// Math.round gives the nearest whole number and rounds halves up, so 59.5 becomes 60.0 and
        /// 59.4 becomes 59.0.
        /// </summary>
        private static Double RoundScheduleValue(Double m)
        {
            return Double.valueOf((double)Math.round(m.doubleValue()));
        }

        /// <summary>
        /// Used by cluster handling to find nodes that the assessed list added compared with the
        /// candidates.
        /// </summary>
        private static bool IsAbsentFromArrayList(ArrayList m, IOptimizationElement n)
        {
            bool ret;
            if (m.contains(n))
                ret = false;
            else
                ret = true;
            return ret;
        }

        /// <summary>
        /// Used by cluster handling to find candidates that the assessed list no longer contains.
        /// </summary>
        private static bool IsAbsentFromList(List m, IOptimizationElement n)
        {
            bool ret;
            if (m.contains(n))
                ret = false;
            else
                ret = true;
            return ret;
        }

        private static bool ContainsReasonNode(List m, INodeFilterReason n)
        {
            return m.contains(n.getNode());
        }

        /// <summary>
        /// Selects nodes whose reasons are neither working-hours nor max-distance, so they bypass
        /// grouping.
        /// </summary>
        private static bool IsAbsentFromBoth(List m, List n, IOptimizationElement o)
        {
            if (!m.contains(o) && !n.contains(o))
                return true;
            return false;
        }

        private static bool IsNodeElement(IOptimizationElement m)
        {
            return m is INode;
        }

        private static bool IsWorkingHoursReason(INodeFilterReason m)
        {
            return String.instancehelper_equals(m.getDescription(), "WORKINGHOURS EXCEEDED");
        }

        private static List CreateNodeList(INode m, ILogicEntityRoute n)
        {
            ArrayList ret = new ArrayList();
            ret.add(m);
            return ret;
        }

        private static List AppendNode(INode m, ILogicEntityRoute n, List o)
        {
            o.add(m);
            return o;
        }

        /// <summary>
        /// Both bounds are inclusive: 0.0 and 98.0 are accepted, while 98.5 and -1.0 are rejected.
        /// </summary>
        private static bool IsOutOfScheduleRange(Double m)
        {
            bool ret;
            if (m.doubleValue() > 98.0 || m.doubleValue() < 0)
                ret = true;
            else
                ret = false;
            return ret;
        }

        /// <summary>
        /// Keeps only elements that are nodes and currently carry auto-filter protection.
        /// </summary>
        private static List GetProtectedNodes(List m)
        {
            return (List)((Collection)m).
                stream().
                filter(new NodeTypeCheckPredicate()).
                map(new ElementCastFunction()).
                filter(new ProtectedNodePredicate()).
                collect(Collectors.toList());
        }

        /// <summary>
        /// True for reasons whose node is not in the kept list and that are not protected. Such
        /// reasons are removed after grouping, while protected reasons stay for reporting.
        /// </summary>
        private static bool IsUnprotectedAndAbsent(List m, INodeFilterReason n)
        {
            if (!m.contains(n.getNode()) && !n.isProtected())
                return true;
            return false;
        }

        private void ReassessEntity(IEntity m)
        {
            m.setIsUnassessed(true);
            GetCostAssessor().assess(m, false);
        }

        private static INode CastToNode(IOptimizationElement m)
        {
            return (INode)m;
        }

        private static bool IsReasonNodeListed(List m, INodeFilterReason n)
        {
            return m.contains(n.getNode());
        }

        private static bool IsNode(IOptimizationElement m)
        {
            return m is INode;
        }

        /// <summary>
        /// Builds a mutable one-element list, so each node enters AssessGroupsIteratively as its
        /// own group.
        /// </summary>
        private static ArrayList WrapInList(IOptimizationElement m)
        {
            return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[1] { m }));
        }

        /// <summary>
        /// Only the routes of the first entity in the working list are touched, and only when the
        /// setting allows disabling node protection; the status message is sent whenever that
        /// setting is on.
        /// </summary>
        private void DecrementProtections(IOptimizationAlgorithm m)
        {
            List distinctEntityWorkingList = m.getDistinctEntityWorkingList();
            if (canDisableNodeProtection)
            {
                ((Collection)((IEntity)distinctEntityWorkingList.get(0)).getRoutes()).stream().forEach(new RouteProtectionResetter());
                GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.ProtectionRemovedCode, "Decremented autoFilter protections of elements.");
            }
        }

        private static ArrayList WrapInSingletonList(IOptimizationElement m)
        {
            return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[1] { m }));
        }

        /// <summary>
        /// Main filter pass over each route of the current best entity. For each route it gathers
        /// direct candidates and below-threshold statistics, adds average-based candidates and
        /// drops protected nodes. It regroups when more than one candidate remains, optionally
        /// applies cluster handling, and then accumulates nodes and reasons. All nodes are
        /// unassigned in one call at the end.
        /// </summary>
        private void ExecuteFiltering(IOptimizationAlgorithm m)
        {
            GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.AutoFilterExecuteCode, " Current percentage: " + Double.toString(currentPercentage));
            ArrayList nodesToUnassign = new ArrayList();
            ArrayList filterReasons = new ArrayList();
            IEntity currentBestEntity = m.getCurrentBestEntity();
            Iterator routeIterator = currentBestEntity.getRoutes().iterator();
            while (routeIterator.hasNext())
            {
                ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
                // Per-route state: candidates are nodes to unassign and routeReasons are their
                // reasons. The maps keyed by constraint class hold quotient sums, maximum
                // quotients and the node that holds each maximum.
                List candidates = new ArrayList();
                ArrayList routeReasons = new ArrayList();
                HashMap routeNodes = new HashMap();
                HashMap quotientSums = new HashMap();
                HashMap maxQuotients = new HashMap();
                HashMap maxQuotientNodes = new HashMap();
                HashMap nodeReasons = new HashMap();
                // Counts every optimizable element, including geo resource instances, and serves
                // as the divisor for the average.
                int routeSize = route.getRouteOptimizableElements().size();
                // A finalized route adds no element candidates, but it still goes through the
                // steps below with empty state.
                if (!route.isFinalized())
                {
                    Iterator elementIterator = route.getRouteOptimizableElements().iterator();
                    while (elementIterator.hasNext())
                    {
                        IOptimizationElement element = (IOptimizationElement)elementIterator.next();
                        // Geo resource instances are skipped; every other element is treated as a
                        // node.
                        if (element.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
                        {
                            INode node = (INode)element;
                            List constraints = node.getAutoFilterViolationCollector().getAutoFilterNodeConstraints();
                            if (constraints != null && !constraints.isEmpty())
                            {
                                Iterator constraintIterator = constraints.iterator();
                                while (constraintIterator.hasNext())
                                {
                                    IAutoFilterNodeConstraint constraint = (IAutoFilterNodeConstraint)constraintIterator.next();
                                    INodeFilterReason filterReason = constraint.getFilterReason(node);
                                    bool inConstraintState = constraint.isInConstraintState(node, route, currentBestEntity);
                                    double quotient = filterReason.getQuotient();
                                    // A quotient under the threshold while the constraint state
                                    // holds does not filter the node; it only adds to the
                                    // per-constraint sum used for average filtering. A quotient at
                                    // or above the threshold makes the node a direct candidate
                                    // below.
                                    if (quotient < GetThreshold(constraint) && inConstraintState)
                                    {
                                        double quotientSum = ((Double)quotientSums.getOrDefault(Object.instancehelper_getClass(constraint), Double.valueOf(0.0))).doubleValue();
                                        quotientSums.put(Object.instancehelper_getClass(constraint), Double.valueOf(quotientSum + quotient));
                                        double maxQuotient = ((Double)maxQuotients.getOrDefault(Object.instancehelper_getClass(constraint), Double.valueOf(0.0))).doubleValue();
                                        // After putIfAbsent, computeIfAbsent finds a list already
                                        // present and does nothing, so computeIfPresent appends
                                        // the node.
                                        routeNodes.putIfAbsent(route, new ArrayList());
                                        routeNodes.computeIfAbsent(route, new NodeRouteListCreator(node));
                                        routeNodes.computeIfPresent(route, new NodeRouteListAppender(node));
                                        // Maxima start from 0.0, so a node is recorded as the
                                        // worst for a class only when its quotient is positive.
                                        if (maxQuotient < quotient)
                                        {
                                            maxQuotients.put(Object.instancehelper_getClass(constraint), Double.valueOf(quotient));
                                            maxQuotientNodes.put(Object.instancehelper_getClass(constraint), node);
                                            // Each node keeps only the reason with the highest
                                            // quotient across all its constraints.
                                            if (!nodeReasons.containsKey(node))
                                            {
                                                nodeReasons.put(node, filterReason);
                                            }
                                            else if (((INodeFilterReason)nodeReasons.get(node)).getQuotient() < filterReason.getQuotient())
                                            {
                                                nodeReasons.put(node, filterReason);
                                            }
                                        }

                                        continue;
                                    }

                                    if (inConstraintState)
                                    {
                                        candidates.add(element);
                                        routeReasons.add(filterReason);
                                        routeNodes.computeIfAbsent(route, new NodeSingleRouteListCreator(node));
                                        routeNodes.computeIfPresent(route, new NodeSingleRouteListAppender(node));
                                        // The first constraint that makes a node a direct
                                        // candidate decides; the node's remaining constraints are
                                        // not checked.
                                        break;
                                    }
                                }

                                // Nodes that did not become direct candidates get their violation
                                // collector reset, and this includes nodes that only fed the
                                // averages.
                                if (!candidates.contains(element))
                                {
                                    node.getAutoFilterViolationCollector().reset();
                                }
                            }
                        }
                    }
                }

                // Each constraint class with a quotient sum is checked by
                // FindAverageViolatingNode; classes without a qualifying node yield null and are
                // filtered out.
                List averageNodes = (List)((Collection)quotientSums.entrySet()).stream().map(new ConstraintMapEntryMapper(this, routeSize, maxQuotientNodes)).filter(new NonNullNodePredicate()).collect(Collectors.toList());
                Iterator averageIterator = averageNodes.iterator();
                while (averageIterator.hasNext())
                {
                    INode averageNode = (INode)averageIterator.next();
                    INodeFilterReason averageReason = (INodeFilterReason)nodeReasons.get(averageNode);
                    if (averageReason != null)
                    {
                        // Average-filtered reasons are marked, so the streamed reasons show them
                        // apart from direct threshold violations.
                        averageReason.setExtraInfo("AVERAGE_FILTERED");
                        routeReasons.add(averageReason);
                    }
                    else
                    {
                        averageNodes.remove(averageNode);
                    }
                }

                candidates.addAll((Collection)averageNodes);
                // Reasons of protected candidates are flagged as protected before those nodes are
                // removed, so they are still reported.
                List protectedNodes = GetProtectedNodes(candidates);
                if (!protectedNodes.isEmpty())
                {
                    ((Iterable)(List)((Collection)routeReasons).
                            stream().
                            filter(new ReasonNodeInListPredicate(protectedNodes)).
                            collect(Collectors.toList())).forEach(new ReasonProtectingConsumer());
                }

                // Protected nodes are taken out, which leaves only nodes that may be unassigned.
                candidates.removeAll((Collection)GetProtectedNodes(candidates));
                // Grouping runs only when there are several candidates; a single candidate is
                // unassigned as it is.
                if (candidates.size() > 1)
                {
                    // Working-hours nodes and max-distance nodes are each ordered from the highest
                    // quotient down before grouping.
                    List workingHoursNodes = (List)((Collection)routeReasons).
                        stream().
                        filter(new WorkingHoursExceededPredicate()).
                        sorted(reasonComparator).
                        map(new ReasonNodeMapper()).
                        collect(Collectors.toList());
                    List maxDistanceNodes = (List)((Collection)routeReasons).
                        stream().
                        filter(new MaxDistanceReasonPredicate()).
                        sorted(reasonComparator).
                        map(new ReasonNodeMapper()).
                        collect(Collectors.toList());
                    List otherNodes = (List)((Collection)routeReasons).
                        stream().
                        map(new ReasonNodeMapper()).
                        filter(new ElementAbsentFromListsPredicate(workingHoursNodes, maxDistanceNodes)).
                        collect(Collectors.toList());
                    List workingHoursGroups = new ArrayList();
                    if (!workingHoursNodes.isEmpty())
                    {
                        // Each working-hours node starts as its own group. AutoFilterHelper
                        // assesses the groups on this route for that constraint class and returns
                        // the resulting nodes.
                        workingHoursGroups = AutoFilterHelper.AssessGroupsIteratively((List)((Collection)workingHoursNodes).
                                stream().
                                map(new ElementSingletonWrapper()).
                                collect(Collectors.toList()),
                            m.getAssessor(), m.getOptimization().getPropertyProvider(), currentBestEntity, route, GetOptimization().getNodeConnector(),
                            ClassLiteral<WorkingHoursExceededAutoFilterConstraint>.Value, false);
                    }

                    List maxDistanceGroups = new ArrayList();
                    if (!maxDistanceNodes.isEmpty())
                    {
                        maxDistanceGroups = AutoFilterHelper.AssessGroupsIteratively((List)((Collection)maxDistanceNodes).
                                stream().
                                map(new ElementSingletonListMapper()).
                                collect(Collectors.toList()),
                            m.getAssessor(), m.getOptimization().getPropertyProvider(), currentBestEntity, route, GetOptimization().getNodeConnector(),
                            ClassLiteral<MaximalDistanceExceededAutoFilterConstraint>.Value, false);
                    }

                    // The two grouped results are merged and de-duplicated, then the other nodes
                    // are appended and the whole list is de-duplicated again.
                    workingHoursGroups.addAll((Collection)maxDistanceGroups);
                    List groupedNodes = (List)((Collection)workingHoursGroups).stream().distinct().collect(Collectors.toList());
                    groupedNodes.addAll((Collection)otherNodes);
                    candidates = (List)((Collection)groupedNodes).stream().distinct().collect(Collectors.toList());
                    // This copy gives the removal predicate a fixed list of kept nodes.
                    ArrayList keptNodes = new ArrayList((Collection)candidates);
                    ((Collection)routeReasons).removeIf(new ReasonUnprotectedAbsentPredicate(keptNodes));
                }

                // AutoFilter.FilterUnassessedElements may return a different node set. Nodes it
                // dropped lose their reasons, and nodes it added get substituted reasons from
                // AutoFilter.CreateSubstitutedReason.
                if (tryAvoidSplittingJoinedClusters)
                {
                    ArrayList clusterCandidates = new ArrayList((Collection)candidates);
                    List assessedNodes = AutoFilter.FilterUnassessedElements(m.getAssessor(), m.getOptimization().getPropertyProvider(), currentBestEntity, route, clusterCandidates);
                    List addedNodes = (List)((Collection)assessedNodes).stream().
                            filter(new ElementAbsentFromArrayListPredicate(clusterCandidates)).
                            collect(Collectors.toList());
                    List removedNodes = (List)((Collection)clusterCandidates).stream().filter(new ElementAbsentFromListPredicate(assessedNodes)).collect(Collectors.toList());
                    if (!removedNodes.isEmpty())
                    {
                        routeReasons.removeAll((Collection)((Collection)routeReasons).stream().filter(new ReasonNodeMembershipPredicate(removedNodes)).collect(Collectors.toList()));
                    }

                    if (!addedNodes.isEmpty())
                    {
                        routeReasons.addAll((Collection)((Collection)addedNodes).stream().filter(new NodeElementCheckPredicate()).map(new NodeCastFunction()).map(new NodeAutoFilterMapper()).collect(Collectors.toList()));
                    }

                    candidates = assessedNodes;
                }

                nodesToUnassign.addAll((Collection)candidates);
                filterReasons.addAll((Collection)routeReasons);
            }

            // Nodes from all routes are unassigned in one call across every entity in the working
            // list, and the reasons the manager returns are reported along with the filter
            // reasons.
            List unassignedReasons = GetOptimization().getUnassignNodeManager().unassignNodes(m.getDistinctEntityWorkingList(), nodesToUnassign);
            filterReasons.addAll((Collection)unassignedReasons);
            if (!filterReasons.isEmpty())
            {
                GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.AutoFilterUnassignedCode, "");
                GetOptimization().getPropertyProvider().getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, filterReasons);
            }

            if (filterReasons.isEmpty())
                GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.AutoFilterExecuteCode, "No nodes have been unassigned. Either no nodes were found or all nodes are protected.");
            ((Collection)m.getDistinctEntityWorkingList()).stream().forEach(new EntityAssessmentConsumer(this));
        }

        /// <summary>
        /// Compares with the last schedule element, which is the highest because the default
        /// schedule and validated schedules are ascending. With the default schedule this is true
        /// only after a run at 98.
        /// </summary>
        private bool IsLastExecution()
        {
            if (((Double)executionSchedule.get(executionSchedule.size() - 1)).doubleValue() == currentPercentage)
                return true;
            return false;
        }

        private static void DecrementProtection(IOptimizationElement m)
        {
            ((INode)m).decrementCurrentAutoFilterProtectedExecutions();
        }

        private static bool IsOptimizableNode(IOptimizationElement m)
        {
            return ((INode)m).isOptimizable();
        }

        private static bool IsRouteNode(IOptimizationElement m)
        {
            return m is INode;
        }

        /// <summary>
        /// A valid schedule replaces the current one with a copy of the validated list; an invalid
        /// one leaves the current schedule in place and reports it.
        /// </summary>
        public void RunForValues(List l)
        {
            IWarningStreamer warningStreamer = GetOptimization().getPropertyProvider().getWarningStreamer();
            Optional validSchedule = ValidateSchedule(warningStreamer, l);
            if (validSchedule.isPresent())
            {
                l = (List)validSchedule.get();
                GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.UserScheduleCode, " User schedule: " + l);
                executionSchedule = new ArrayList((Collection)l);
                return;
            }

            GetOptimization().getPropertyProvider().getStatusStreamer().stream(StatusCode.UserScheduleCode, " User schedule not valid using default: " + executionSchedule);
        }

        /// <summary>
        /// Returns the rounded, sorted and de-duplicated schedule. It returns empty, after a
        /// warning, when the list is null, empty or holds a value outside 0 to 98; a null streamer
        /// only suppresses the warnings.
        /// </summary>
        private static Optional ValidateSchedule(IWarningStreamer m, List n)
        {
            if (n == null || n.isEmpty())
            {
                if (m != null)
                {
                    m.stream(WarningCode.UserExecutionScheduleInvalidWarning, "AutoFilter execution schedule cannot be empty or null. Default schedule will be used.");
                }

                return Optional.empty();
            }

            if (((Collection)n).stream().anyMatch(new OutOfRangeScheduleCheck()))
            {
                if (m != null)
                {
                    m.stream(WarningCode.UserExecutionScheduleInvalidWarning, "AutoFilter execution schedule cannot have values bigger than 98.0 or smaller than zero. Default schedule will be used.");
                }

                return Optional.empty();
            }

            // Sorting comes before distinct, so duplicates made by rounding are dropped and the
            // order is ascending. Example: 60.4, 40.0 and 59.6 round to 60, 40 and 60, which gives
            // 40, 60.
            List roundedSchedule = (List)((Collection)n).stream().map(new RoundScheduleValueMapper()).sorted(Comparator.naturalOrder()).distinct().collect(Collectors.toList());
            if (!roundedSchedule.isEmpty())
                return Optional.of(roundedSchedule);
            if (m != null)
            {
                m.stream(WarningCode.UserExecutionScheduleInvalidWarning, "Only non-decimal values are allowed. For example, 6.7 is invalid but 6.0 is valid. Default schedule will be used.");
            }

            return Optional.empty();
        }

        /// <summary>
        /// Filtering is disabled only when both plain and selective auto filter are off.
        /// ShouldExecute calls this once, on the first scheduled percentage.
        /// </summary>
        private void ReadSettings()
        {
            bool useAutoFilter = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isUseAutoFilter();
            bool useSelectiveAutoFilter = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilter();
            useStrictModeInLastExecution = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isUseStrictModeInLastAutoFilterExecution();
            usePostOptimizationAfterStrictFiltering = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isUsePostOptimizationAfterStrictFiltering();
            canDisableNodeProtection = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterCanDisableNodeProtection();
            tryAvoidSplittingJoinedClusters = GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters();
            if (!useAutoFilter && !useSelectiveAutoFilter)
                isAutoFilterDisabled = true;
            else
                isAutoFilterDisabled = false;
        }

        /// <summary>
        /// Calls made before Bind picks up the request all get the same future, so several callers
        /// share one run. The future is completed with null after that run.
        /// </summary>
        public CompletableFuture RunAsync()
        {
            lock (this)
            {
                if (requestedExecution == null)
                {
                    requestedExecution = new CompletableFuture();
                    isExecutionRequested = true;
                }

                return requestedExecution;
            }
        }

        /// <summary>
        /// Runs only the filtering pass, without the strict pass, protection decrement or jump to
        /// the end; a null argument throws IllegalStateException.
        /// </summary>
        [System.Obsolete]
        public void RunForAlgorithm(IOptimizationAlgorithm ioa)
        {
            if (ioa == null)
            {
                throw new IllegalStateException("The optAlgo can not be null.");
            }

            ExecuteFiltering(ioa);
        }

        /// <summary>
        /// Each scheduled percentage runs once: the progress must be in the schedule and differ
        /// from the last run. currentPercentage is updated before settings are read, so a run that
        /// the settings disable still uses up that percentage.
        /// </summary>
        private bool ShouldExecute(IOptimizationAlgorithm m)
        {
            if (isAutoFilterDisabled)
                return false;
            if (!executionSchedule.contains(Double.valueOf(m.getProgressInPercentage())))
                return false;
            if (currentPercentage == (double)m.getProgressInPercentage())
                return false;
            currentPercentage = (double)m.getProgressInPercentage();
            if (isFirstExecution)
            {
                ReadSettings();
                isFirstExecution = false;
                if (isAutoFilterDisabled)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Hook entry point. The pending request is taken and cleared under the lock, so a request
        /// made during execution waits for the next Bind. A pending request runs whatever the
        /// schedule says, and because ShouldExecute is then skipped, currentPercentage stays
        /// unchanged.
        /// </summary>
        public sealed override void Bind(IOptimizationAlgorithm ioa)
        {
            CompletableFuture pendingExecution;
            lock (this)
            {
                pendingExecution = requestedExecution;
                requestedExecution = null;
            }

            if (pendingExecution != null || ShouldExecute(ioa))
            {
                Execute(ioa);
            }

            if (pendingExecution != null)
            {
                lock (this)
                {
                    // Before the future is completed, the flag records whether a new request
                    // arrived while this one ran.
                    isExecutionRequested = requestedExecution != null;
                }

                pendingExecution.complete(null);
            }
        }

        /// <summary>
        /// The order matters: filtering first, then the optional strict pass on the reassessed
        /// entities, then the protection decrements. The strict pass runs on the last scheduled
        /// percentage or for a requested run, and only when strict mode is on.
        /// </summary>
        private void Execute(IOptimizationAlgorithm m)
        {
            ExecuteFiltering(m);
            if (IsLastExecution() || isExecutionRequested)
            {
                if (useStrictModeInLastExecution)
                {
                    RunLastExecution(m, currentPercentage);
                }
            }

            DecrementProtections(m);
            // A batch run skips to the end after the strict last execution, unless
            // post-optimization after strict filtering is enabled.
            if (IsLastExecution() && useStrictModeInLastExecution && !usePostOptimizationAfterStrictFiltering && m.isBatchRun())
            {
                m.jumpToEnd();
            }
        }

        /// <summary>
        /// Renews the violation collector of each non-geo element of the entity.
        /// </summary>
        public void RunForEntity(IEntity ie)
        {
            Iterator iterator = ie.getAllEntityElements().iterator();
            while (iterator.hasNext())
            {
                IOptimizationElement iOptimizationElement = (IOptimizationElement)iterator.next();
                if (iOptimizationElement.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
                    ((INode)iOptimizationElement).getAutoFilterViolationCollector().renew();
            }
        }

        /// <summary>
        /// Reapplies the auto-filter constraints from the cost assessor's property provider to the
        /// collector of each non-geo element.
        /// </summary>
        public void ReleaseEntity(IEntity ie)
        {
            Iterator iterator = ie.getAllEntityElements().iterator();
            while (iterator.hasNext())
            {
                IOptimizationElement iOptimizationElement = (IOptimizationElement)iterator.next();
                if (iOptimizationElement.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
                    ((INode)iOptimizationElement).getAutoFilterViolationCollector().invokeAutoFilterConstraintsFromPropProvider(GetCostAssessor().getPropertyProvider());
            }
        }

        static AutoFilterOptimizer()
        {
            reasonComparator = new ReasonQuotientComparator();
        }

        /// <summary>
        /// Created on first use without locking; later calls return the same instance.
        /// </summary>
        internal static CallerID GetCallerId()
        {
            if (callerId == null)
                callerId = new CallerIdHolder();
            return callerId;
        }

        /// <summary>
        /// Adapter for the anyMatch range check in ValidateSchedule.
        /// </summary>
        private sealed class OutOfRangeScheduleCheck : Predicate
        {
            internal OutOfRangeScheduleCheck()
            {
            }

            public bool test(object m)
            {
                return IsOutOfScheduleRange((Double)m);
            }
        }

        private sealed class RoundScheduleValueMapper : Function
        {
            internal RoundScheduleValueMapper()
            {
            }

            public object apply(object m)
            {
                return RoundScheduleValue((Double)m);
            }
        }

        private sealed class RouteProtectionResetter : Consumer
        {
            internal RouteProtectionResetter()
            {
            }

            public void accept(object m)
            {
                DecrementRouteProtections((ILogicEntityRoute)m);
            }
        }

        /// <summary>
        /// computeIfAbsent function that places the captured node in a new per-route list; it is
        /// paired with NodeRouteListAppender.
        /// </summary>
        private sealed class NodeRouteListCreator : Function
        {
            private readonly INode node;
            internal NodeRouteListCreator(INode m)
            {
                node = m;
            }

            public object apply(object m)
            {
                return CreateNodeList(node, (ILogicEntityRoute)m);
            }
        }

        private sealed class NodeRouteListAppender : BiFunction
        {
            private readonly INode node;
            internal NodeRouteListAppender(INode m)
            {
                node = m;
            }

            public object apply(object m, object n)
            {
                return AppendNode(node, (ILogicEntityRoute)m, (List)n);
            }
        }

        private sealed class NodeSingleRouteListCreator : Function
        {
            private readonly INode node;
            internal NodeSingleRouteListCreator(INode m)
            {
                node = m;
            }

            public object apply(object m)
            {
                return CreateSingleNodeList(node, (ILogicEntityRoute)m);
            }
        }

        private sealed class NodeSingleRouteListAppender : BiFunction
        {
            private readonly INode node;
            internal NodeSingleRouteListAppender(INode m)
            {
                node = m;
            }

            public object apply(object m, object n)
            {
                return AppendSingleNode(node, (ILogicEntityRoute)m, (List)n);
            }
        }

        /// <summary>
        /// Holds the route size and the max-quotient map, so that each entry of the quotient sums
        /// can be checked by FindAverageViolatingNode.
        /// </summary>
        private sealed class ConstraintMapEntryMapper : Function
        {
            private readonly AutoFilterOptimizer owner;
            private readonly int routeSize;
            private readonly Map maxQuotientNodes;
            internal ConstraintMapEntryMapper(AutoFilterOptimizer m, int n, Map o)
            {
                owner = m;
                routeSize = n;
                maxQuotientNodes = o;
            }

            public object apply(object m)
            {
                return owner.FindAverageViolatingNode(routeSize, maxQuotientNodes, (Map.Entry)m);
            }
        }

        private sealed class NonNullNodePredicate : Predicate
        {
            internal NonNullNodePredicate()
            {
            }

            public bool test(object m)
            {
                return Objects.nonNull((INode)m);
            }
        }

        private sealed class ReasonNodeInListPredicate : Predicate
        {
            private readonly List nodes;
            internal ReasonNodeInListPredicate(List m)
            {
                nodes = m;
            }

            public bool test(object m)
            {
                return IsReasonNodeListed(nodes, (INodeFilterReason)m);
            }
        }

        private sealed class ReasonProtectingConsumer : Consumer
        {
            internal ReasonProtectingConsumer()
            {
            }

            public void accept(object m)
            {
                ((INodeFilterReason)m).setProtected();
            }
        }

        private sealed class WorkingHoursExceededPredicate : Predicate
        {
            internal WorkingHoursExceededPredicate()
            {
            }

            public bool test(object m)
            {
                return IsWorkingHoursReason((INodeFilterReason)m);
            }
        }

        private sealed class ReasonNodeMapper : Function
        {
            internal ReasonNodeMapper()
            {
            }

            public object apply(object m)
            {
                return ((INodeFilterReason)m).getNode();
            }
        }

        private sealed class MaxDistanceReasonPredicate : Predicate
        {
            internal MaxDistanceReasonPredicate()
            {
            }

            public bool test(object m)
            {
                return IsMaxDistanceReason((INodeFilterReason)m);
            }
        }

        private sealed class ElementAbsentFromListsPredicate : Predicate
        {
            private readonly List firstNodes;
            private readonly List secondNodes;
            internal ElementAbsentFromListsPredicate(List m, List n)
            {
                firstNodes = m;
                secondNodes = n;
            }

            public bool test(object m)
            {
                return IsAbsentFromBoth(firstNodes, secondNodes, (IOptimizationElement)m);
            }
        }

        private sealed class ElementSingletonWrapper : Function
        {
            internal ElementSingletonWrapper()
            {
            }

            public object apply(object m)
            {
                return WrapInSingletonList((IOptimizationElement)m);
            }
        }

        private sealed class ElementSingletonListMapper : Function
        {
            internal ElementSingletonListMapper()
            {
            }

            public object apply(object m)
            {
                return WrapInList((IOptimizationElement)m);
            }
        }

        /// <summary>
        /// Used with removeIf to drop reasons of unprotected nodes that grouping left out.
        /// </summary>
        private sealed class ReasonUnprotectedAbsentPredicate : Predicate
        {
            private readonly List keptNodes;
            internal ReasonUnprotectedAbsentPredicate(List m)
            {
                keptNodes = m;
            }

            public bool test(object m)
            {
                return IsUnprotectedAndAbsent(keptNodes, (INodeFilterReason)m);
            }
        }

        private sealed class ElementAbsentFromArrayListPredicate : Predicate
        {
            private readonly ArrayList nodes;
            internal ElementAbsentFromArrayListPredicate(ArrayList m)
            {
                nodes = m;
            }

            public bool test(object m)
            {
                return IsAbsentFromArrayList(nodes, (IOptimizationElement)m);
            }
        }

        private sealed class ElementAbsentFromListPredicate : Predicate
        {
            private readonly List nodes;
            internal ElementAbsentFromListPredicate(List m)
            {
                nodes = m;
            }

            public bool test(object m)
            {
                return IsAbsentFromList(nodes, (IOptimizationElement)m);
            }
        }

        private sealed class ReasonNodeMembershipPredicate : Predicate
        {
            private readonly List nodes;
            internal ReasonNodeMembershipPredicate(List m)
            {
                nodes = m;
            }

            public bool test(object m)
            {
                return ContainsReasonNode(nodes, (INodeFilterReason)m);
            }
        }

        private sealed class NodeElementCheckPredicate : Predicate
        {
            internal NodeElementCheckPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }
        }

        private sealed class NodeCastFunction : Function
        {
            internal NodeCastFunction()
            {
            }

            public object apply(object m)
            {
                return CastToNode((IOptimizationElement)m);
            }
        }

        /// <summary>
        /// Builds a replacement reason for a node that cluster handling added.
        /// </summary>
        private sealed class NodeAutoFilterMapper : Function
        {
            internal NodeAutoFilterMapper()
            {
            }

            public object apply(object m)
            {
                return AutoFilter.CreateSubstitutedReason((INode)m);
            }
        }

        /// <summary>
        /// Reassesses each entity of the working list after a filter pass.
        /// </summary>
        private sealed class EntityAssessmentConsumer : Consumer
        {
            private readonly AutoFilterOptimizer owner;
            internal EntityAssessmentConsumer(AutoFilterOptimizer m)
            {
                owner = m;
            }

            public void accept(object m)
            {
                owner.ReassessEntity((IEntity)m);
            }
        }

        private sealed class NodeTypeCheckPredicate : Predicate
        {
            internal NodeTypeCheckPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNodeElement((IOptimizationElement)m);
            }
        }

        private sealed class ElementCastFunction : Function
        {
            internal ElementCastFunction()
            {
            }

            public object apply(object m)
            {
                return CastElementToNode((IOptimizationElement)m);
            }
        }

        private sealed class ProtectedNodePredicate : Predicate
        {
            internal ProtectedNodePredicate()
            {
            }

            public bool test(object m)
            {
                return ((INode)m).isAutoFilterProtected();
            }
        }

        /// <summary>
        /// Maps a route to the Optional result of TryFilterRoute for the stored entity and
        /// constraint class.
        /// </summary>
        private sealed class RouteConstraintViolationFunction : Function
        {
            private readonly AutoFilterOptimizer owner;
            private readonly IEntity entity;
            private readonly Class constraintClass;
            internal RouteConstraintViolationFunction(AutoFilterOptimizer m, IEntity n, Class o)
            {
                owner = m;
                entity = n;
                constraintClass = o;
            }

            public object apply(object m)
            {
                return owner.TryFilterRoute(entity, constraintClass, (ILogicEntityRoute)m);
            }
        }

        private sealed class PresentOptionalPredicate : Predicate
        {
            internal PresentOptionalPredicate()
            {
            }

            public bool test(object m)
            {
                return ((Optional)m).isPresent();
            }
        }

        /// <summary>
        /// Unwraps a present Optional into its pair of node list and reason list; it runs only
        /// after PresentOptionalPredicate.
        /// </summary>
        private sealed class OptionalValueFunction : Function
        {
            internal OptionalValueFunction()
            {
            }

            public object apply(object m)
            {
                return (Pair)((Optional)m).get();
            }
        }

        private sealed class PairFirstFunction : Function
        {
            internal PairFirstFunction()
            {
            }

            public object apply(object m)
            {
                return (List)((Pair)m).getFirst();
            }
        }

        /// <summary>
        /// Turns each list into a stream for flatMap.
        /// </summary>
        private sealed class ListStreamFunction : Function
        {
            internal ListStreamFunction()
            {
            }

            public object apply(object m)
            {
                return ((Collection)(List)m).stream();
            }
        }

        private sealed class PairSecondFunction : Function
        {
            internal PairSecondFunction()
            {
            }

            public object apply(object m)
            {
                return (List)((Pair)m).getSecond();
            }
        }

        /// <summary>
        /// Empty CallerID subclass whose instance GetCallerId hands to Class.newInstance.
        /// </summary>
        private sealed class CallerIdHolder : CallerID
        {
            internal CallerIdHolder()
            {
            }
        }

        private sealed class NodeElementFilterPredicate : Predicate
        {
            internal NodeElementFilterPredicate()
            {
            }

            public bool test(object m)
            {
                return IsRouteNode((IOptimizationElement)m);
            }
        }

        private sealed class OptimizableNodePredicate : Predicate
        {
            internal OptimizableNodePredicate()
            {
            }

            public bool test(object m)
            {
                return IsOptimizableNode((IOptimizationElement)m);
            }
        }

        private sealed class NodeDecrementConsumer : Consumer
        {
            internal NodeDecrementConsumer()
            {
            }

            public void accept(object m)
            {
                DecrementProtection((IOptimizationElement)m);
            }
        }

        /// <summary>
        /// Comparator wrapper around CompareByQuotientDescending used for sorting reasons.
        /// </summary>
        private sealed class ReasonQuotientComparator : Comparator
        {
            internal ReasonQuotientComparator()
            {
            }

            public int compare(object m, object n)
            {
                return CompareByQuotientDescending((INodeFilterReason)m, (INodeFilterReason)n);
            }
        }
    }
}
