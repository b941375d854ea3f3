/*
 * Chooses where to insert a node into an entity's routes and then inserts it. ReassignNode first
 * builds insertion candidates, one for each route whose running time and duty hours fit one of the
 * node's duty-hour entries. For each candidate's route it tries the node at every position on a
 * copy, assesses each copy with the cost assessor, and keeps the valid point with the lowest
 * joined cost. Pillar nodes skip this search and go to the pillar dropper. The chosen point is
 * applied to the real entity, which is then reassessed, and the unassigner's list is updated
 * either way. The shared duty-hour correlator has its input set right before each overlap read, so
 * those calls must not interleave.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
    public sealed class ReassignPointFinder : Object
    {
        /// <summary>
        /// Result of matching the node's duty hours against one route. Position holds the route
        /// index: FindOverlappingHours and CreateCandidate pass routeIndex into it, and
        /// FindBestPoint reads it back as the route to search. RouteEmpty decides which pass of
        /// ReassignNode the candidate belongs to.
        /// </summary>
        internal sealed class InsertionCandidate : Object
        {
            public IResource Resource;
            private int workingHoursIndex;
            private int dutyHoursIndex;
            public int Position;
            public bool RouteEmpty;
            private bool hasPreferredDay;
            /// <summary>
            /// Equals the matched duty-hours index, unless the node has a preferred day. In that
            /// case it holds what getDeltaPreferreIndex returns for that index.
            /// </summary>
            public int PreferredIndex;
            private ReassignPointFinder owner;

            public InsertionCandidate(ReassignPointFinder owner, IResource resource, int workingHoursIndex, int dutyHoursIndex, int position, bool routeEmpty, bool hasPreferredDay, int preferredIndex)
            {
                this.owner = owner;
                this.Resource = resource;
                this.workingHoursIndex = workingHoursIndex;
                this.dutyHoursIndex = dutyHoursIndex;
                this.Position = position;
                this.RouteEmpty = routeEmpty;
                this.hasPreferredDay = hasPreferredDay;
                this.PreferredIndex = preferredIndex;
            }
        }

        /// <summary>
        /// A non-null result from auditNode2Route rules a route out before any position is tried on
        /// it.
        /// </summary>
        private ConditionWatchdog conditionWatchdog = new ConditionWatchdog();

        /// <summary>
        /// Handles IPillarNode instances; its boolean result is used directly as the placement
        /// outcome.
        /// </summary>
        private IPillarDropper pillarDropper = new PillarDroper();

        /// <summary>
        /// Shared, stateful correlator: it keeps the last pair given to setCorrelationInput, and
        /// getOverlap reports on that pair. Every overlap test here sets the pair immediately
        /// before reading, so calls on the same instance must not interleave.
        /// </summary>
        private IDutyHourCorrelator dutyHourCorrelator = new DutyHoursCorrelator();

        /// <summary>
        /// Orders reassign points by ascending joined cost. It sorts each route's list of points
        /// and also picks the minimum across routes in FindBestPoint.
        /// </summary>
        private static Comparator joinedCostComparator;

        static ReassignPointFinder()
        {
            joinedCostComparator = Comparator.comparingDouble(new JoinedCostSelector());
        }

        public static void WarmUpStatics()
        {
        }

        private static Integer AddOffset(int offset, Integer value)
        {
            return Integer.valueOf(value.intValue() + offset);
        }

        /// <summary>
        /// Entry point used by InsertionPointsAt, with the last argument fixed at 0.
        /// </summary>
        private List FindReassignPointsForRoute(IEntityCostAssessor costAssessor, INode node, IEntity entity, int routeIndex)
        {
            return FindReassignPoints(costAssessor, node, entity, routeIndex, 0L);
        }

        /// <summary>
        /// Returns one point for every insertion position on the route, cheapest joined cost first.
        /// A finalized route, or one the watchdog objects to, yields an empty list. The result is
        /// never null.
        /// </summary>
        private List FindReassignPoints(IEntityCostAssessor costAssessor, INode node, IEntity entity, int routeIndex, long value)
        {
            ILogicEntityRoute route = entity.getRoute(routeIndex);
            ArrayList points = new ArrayList();
            if (route.isFinalized())
            {
                return new ArrayList();
            }

            if (conditionWatchdog.auditNode2Route(costAssessor, route, node, true) != null)
            {
                return new ArrayList();
            }

            // Positions run from the element count down to 0; the count itself means appending
            // after the last element. For a route [A,B,C] the positions 3, 2, 1 and 0 are tried,
            // four points in all.
            for (int position = route.getRouteOptimizableElementCount(); position >= 0; position--)
            {
                // The route and the copy are fetched again on every pass, so each position is
                // tried on a copy that does not carry the insertion from the previous pass.
                // Without this, nodes would pile up in routeCopy.
                ILogicEntityRoute originalRoute = entity.getRoute(routeIndex);
                IEntity entityCopy = entity.partialCopy(new ArrayList(Collections.singletonList(originalRoute)));
                ILogicEntityRoute routeCopy = entityCopy.getRoute(routeIndex);
                bool wouldBeFirst = position == 0;
                // Compared with the count of the uninserted route. With [A,B,C], only position 3
                // is last and only position 0 is first.
                bool wouldBeLast = position == route.getRouteOptimizableElementCount();

                routeCopy.addOptimizableElement((IOptimizationElement)node, position);
                routeCopy.setIsUnassessed(true);
                IOptimizationElement subsequentElement = null;

                if (!wouldBeLast)
                {
                    // After insertion the element at position + 1 is the one that used to sit at
                    // position. Inserting at 1 into [A,B,C] gives [A,N,B,C], so the subsequent
                    // element is B. When the node is last there is no follower, and the subsequent
                    // element stays null.
                    subsequentElement = routeCopy.getRouteOptimizableElement(position + 1);
                }

                // Set before assess, because CreateReassignPoint then reads per-element details
                // and violations from routeCopy.
                routeCopy.setRequestElementDetails(true);
                entityCopy.setIsUnassessed(true);
                costAssessor.assess(entityCopy, false);

                IReassignPoint point = CreateReassignPoint(node, entity, entityCopy, routeCopy, subsequentElement, routeIndex, position, wouldBeFirst, wouldBeLast);
                points.add(point);
                // A point whose injected arrival time is below -1000 is kept but disqualified. For
                // example, -1001 + 1000 = -1 is below 0. Its joined cost of double.MaxValue sorts
                // it after every real cost, and ValidReassignPointFilter drops it later.
                if (point.getInjectedNodeDetailItem().getArrivalTime() + 1000L < 0L)
                {
                    point.setIsValid(false);
                    point.setDisqualifier(IReassignPoint.Disqualifier.LockdownValue);
                    point.setJoinedCost(double.MaxValue);
                }
            }

            // Sorting happens after the disqualification step, so the changed joined costs are
            // taken into account.
            Collections.sort(points, joinedCostComparator);
            return points;
        }

        /// <summary>
        /// Places the node at the cheapest valid insertion point among the routes whose duty hours
        /// fit it. Without force, routes already holding elements are tried first and empty routes
        /// only when those give no valid point; with force (large batches) all compete at once.
        /// Pillars go through the pillar dropper. A node left without a place goes to the
        /// unassigner.
        /// </summary>
        public void ReassignNode(IEntity entity, INode node, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, bool force)
        {
            bool placed;
            if (node is IPillarNode)
            {
                // A singleton list is passed because the dropper takes a collection of nodes.
                placed = pillarDropper.dropPillars(entity, new ArrayList(Collections.singletonList(node)), costAssessor);
            }
            else
            {
                List candidates = FindInsertionCandidates(entity, node);
                Optional best = Optional.empty();
                if (!force)
                {
                    // The first pass covers only candidates whose route already holds optimizable
                    // elements or pillars.
                    best = FindBestPoint(((Collection)candidates).stream().filter(new RouteHasElementsFilter()), costAssessor, node, entity);
                }
                if (!best.isPresent())
                {
                    Stream remaining = ((Collection)candidates).stream();
                    // Without force, this second pass tries only empty-route candidates, since the
                    // non-empty ones have already failed. With force, this is the only pass, and
                    // every candidate competes in it.
                    best = FindBestPoint(force ? remaining : remaining.filter(new RouteHasElementsFilter().negate()), costAssessor, node, entity);
                }
                placed = best.isPresent();
                if (placed)
                {
                    InsertNode(costAssessor, entity, node, (IReassignPoint)best.get());
                }
            }
            // When the node is placed, it is removed from the unassigned set. When it is not, it
            // is added, but only if it is not listed already, so repeated failures do not create
            // duplicates.
            if (placed)
            {
                unassigner.removeUnassignedNode((IOptimizationElement)node);
            }
            else if (!unassigner.getUnassignedNodes().contains(node))
            {
                unassigner.addUnassignedNodes(new ArrayList(Collections.singletonList(node)));
            }
        }

        /// <summary>
        /// Each candidate is reduced to its route index, expanded into that route's full list of
        /// assessed points, and flattened. Invalid points are dropped, and the lowest joined cost
        /// wins. The result is empty when no candidate exists or every point is invalid. All
        /// positions on all candidate routes are assessed before the minimum is taken.
        /// </summary>
        private Optional FindBestPoint(Stream candidates, IEntityCostAssessor costAssessor, INode node, IEntity entity)
        {
            return candidates.mapToInt(new CandidateIndexSelector()).mapToObj(new InsertionPointsAt(this, costAssessor, node, entity)).filter(new NonNullListFilter()).flatMap(new ListToStreamMapper()).filter(new ValidReassignPointFilter()).min(new ReassignPointComparer(joinedCostComparator));
        }

        private static bool IsValidPoint(IReassignPoint point)
        {
            return point.isValid();
        }

        private static int GetPosition(InsertionCandidate candidate)
        {
            return candidate.Position;
        }

        /// <summary>
        /// Fetches the route through getRoutes() by index, then applies the overtime and duty-hour
        /// checks.
        /// </summary>
        private Optional FittingHoursAt(IEntity entity, INode node, int routeIndex)
        {
            ILogicEntityRoute route = (ILogicEntityRoute)entity.getRoutes().get(routeIndex);
            return FindFittingHours(route, routeIndex, node);
        }

        /// <summary>
        /// Only a strictly positive overlap counts, so windows that merely touch, with an overlap
        /// of 0, do not match.
        /// </summary>
        private bool HasOverlap(IDutyHours routeHours, IDutyHours nodeHours)
        {
            dutyHourCorrelator.setCorrelationInput(nodeHours, routeHours);
            if (dutyHourCorrelator.getOverlap() > 0L)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a point from the assessed copy. The joined cost and the violation summary after
        /// injection come from route; the before-injection data comes from originalRoute, when one
        /// is supplied.
        /// </summary>
        private static IReassignPoint CreateReassignPoint(INode node, ILogicEntityRoute route, double joinedCost, double originalJoinedCost, IOptimizationElement subsequentElement, ILogicEntityRoute originalRoute)
        {
            IReassignPoint point = new ReassignPoint();
            ILogicRouteElementDetailItem injectedDetails = route.getRouteElementsDetailController().getElementDetails(node);

            point.setCurrentVisitingResource(route.getCurrentVisitingResource());
            point.setCurrentVisitingResourceWorkingHourIndex(route.getCurrentVisitingResourceWorkingHoursIndex());
            point.setJoinedCost(joinedCost);
            point.setOriginalJoinedCost(originalJoinedCost);
            point.setViolationSummaryAfterInjection(route.getRouteCostAndViolationController().getViolationSummary());
            if (originalRoute != null)
            {
                point.setViolationSummaryBeforeInjection(originalRoute.getRouteCostAndViolationController().getViolationSummary());
            }

            // The follower's details are taken from both routes so the point can compare them
            // before and after the node was inserted ahead of it. Neither is set when the node is
            // last or there is no original route.
            if ((subsequentElement != null) && (originalRoute != null))
            {
                ILogicRouteElementDetailItem subsequentDetailsNew = route.getRouteElementsDetailController().getElementDetails(subsequentElement);
                ILogicRouteElementDetailItem subsequentDetailsOld = originalRoute.getRouteElementsDetailController().getElementDetails(subsequentElement);

                point.invokeSubseqeuntNodeDetailsOld(subsequentDetailsOld);
                point.invokeSubsequentNodeDetailsNew(subsequentDetailsNew);
            }

            point.invokeInjectedNodeDetails(injectedDetails);

            // The violations are looked up by the injected element's id. A null or empty result is
            // replaced by a new empty list, so the point never holds null violations.
            List violations = route.getRouteCostAndViolationController().getNodeViolations(injectedDetails.getElement().getId());
            if ((violations == null) || (violations.isEmpty()))
            {
                point.setInjectedNodeViolations(new ArrayList());
            }
            else
            {
                point.setInjectedNodeViolations(violations);
            }

            return point;
        }

        /// <summary>
        /// The original joined cost is read from the entity itself, which has not been touched by
        /// the trial insertion. The original route is the entity's own route at routeIndex. Every
        /// point starts out valid; FindReassignPoints may disqualify it afterwards.
        /// </summary>
        private static IReassignPoint CreateReassignPoint(INode node, IEntity entity, IEntity entityCopy, ILogicEntityRoute routeCopy, IOptimizationElement subsequentElement, int routeIndex, int position, bool wouldBeFirst, bool wouldBeLast)
        {
            IReassignPoint point = CreateReassignPoint(node, routeCopy, entityCopy.getJoinedCost(), entity.getJoinedCost(), subsequentElement, entity.getRoute(routeIndex));
            point.setWouldBeFirstItem(wouldBeFirst);
            point.setWouldBeLastItem(wouldBeLast);
            point.setRouteIndex(routeIndex);
            point.setElemetInterRouteIndex(position);
            point.setIsValid(true);
            return point;
        }

        /// <summary>
        /// Applies a chosen point to the real entity. Nothing happens, not even a reassessment,
        /// when the route already contains the node.
        /// </summary>
        private static void InsertNode(IEntityCostAssessor costAssessor, IEntity entity, INode node, IReassignPoint point)
        {
            ILogicEntityRoute route;
            if (!(route = entity.getRoute(point.getRouteIndex())).getRouteOptimizableElements().contains(node))
            {
                // The stored position is the one the point was assessed at (0 up to the element count,
                // the count appending); only a position beyond the route goes to 0.
                if (route.getRouteOptimizableElementCount() >= point.getElemetInterRouteIndex())
                {
                    route.addOptimizableElement((IOptimizationElement)node, point.getElemetInterRouteIndex());
                    route.setIsUnassessed(true);
                }
                else
                {
                    route.addOptimizableElement((IOptimizationElement)node, 0);
                    route.setIsUnassessed(true);
                }
                // Both the route and the entity are marked unassessed before assess, so the
                // entity's costs reflect the insertion once this method returns.
                entity.setIsUnassessed(true);
                costAssessor.assess(entity, false);
            }
        }

        /// <summary>
        /// Walks route indices 0 to routeCount - 1, keeps the routes that yield a candidate, and
        /// unwraps them. The resulting list is in route-index order.
        /// </summary>
        private List FindInsertionCandidates(IEntity entity, INode node)
        {
            return (List)IntStream.range(0, entity.getRouteCount()).mapToObj(new FittingHoursByRouteMapper(this, entity, node)).filter(new FittingHoursPresentFilter()).map(new OptionalCandidateMapper()).collect(Collectors.toList());
        }

        /// <summary>
        /// Rejects routes that already run more than 7200 seconds past their maximum working hours.
        /// For example, 36,000,000 ms is 10 h; against a maximum of 8 that is 7200 s, so the route
        /// passes. A route of 10.5 h gives 9000 s and is rejected.
        /// </summary>
        private Optional FindFittingHours(ILogicEntityRoute route, int routeIndex, INode node)
        {
            double routeHours = route.getRouteTimeMillis() / 1000.0D / 3600.0D;
            double overtimeSeconds = (routeHours - route.getMaxWorkingHours()) * 3600.0D;
            if (overtimeSeconds > 7200.0D)
            {
                return Optional.empty();
            }

            return FindOverlappingHours(route, routeIndex, node);
        }

        /// <summary>
        /// Finds a duty-hours entry of the node that overlaps the route's duty hours and wraps it
        /// in a candidate. It returns empty for a finalized route, a node with no entries, spans
        /// that do not meet, or no overlapping entry.
        /// </summary>
        private Optional FindOverlappingHours(ILogicEntityRoute route, int routeIndex, INode node)
        {
            if (route.isFinalized())
            {
                return Optional.empty();
            }

            IDutyHours routeDutyHours = route.getRouteDutyHours();
            List nodeHours = ((IOptimizationElement)node).getDutyHours();
            int count = nodeHours.size();
            if (count == 0)
            {
                return Optional.empty();
            }

            // The node's overall span is taken from the first entry's begin and the last entry's
            // end, both converted to seconds, like the route's span.
            long nodeBegin = ((IDutyHours)nodeHours.get(0)).getTimeWindow().getHoursBeginInMillis() / 1000L;
            long nodeEnd = ((IDutyHours)nodeHours.get(count - 1)).getTimeWindow().getHoursEndInMillis() / 1000L;
            long routeBegin = routeDutyHours.getTimeWindow().getHoursBeginInMillis() / 1000L;
            long routeEnd = routeDutyHours.getTimeWindow().getHoursEndInMillis() / 1000L;
            // This quick rejection covers two cases: the node's span starts after the route ends,
            // or ends before the route begins.
            if (nodeBegin > routeEnd)
            {
                return Optional.empty();
            }
            if (nodeEnd < routeBegin)
            {
                return Optional.empty();
            }

            // A route counts as empty only when it has neither optimizable elements nor pillars.
            bool routeEmpty = route.getRouteOptimizableElements().isEmpty() && route.getRoutePillars().isEmpty();

            int workingHoursIndex = route.getCurrentVisitingResourceWorkingHoursIndex();
            IResource resource = route.getCurrentVisitingResource();
            // With fewer than 10 entries, the list is scanned in order, and the first overlapping
            // entry wins.
            if (nodeHours.size() < 10)
            {
                return ((Collection)nodeHours).stream().filter(new OverlapFilter(this, routeDutyHours)).map(new HoursToCandidateWithRouteMapper(this, nodeHours, node, resource, workingHoursIndex, routeIndex, routeEmpty)).findFirst();
            }

            // With many entries, the index of the entry near the route's start is estimated from
            // the average span. For example, 20 entries covering 1,728,000 s give 86,400 s each. A
            // route beginning 475,200 s after the node's start gives index 475200 / 86400 = 5.
            long averageSpan = (nodeEnd - nodeBegin) / count;
            int index = (int)((routeBegin - nodeBegin) / averageSpan);
            if (index < 0)
            {
                index = 0;
            }
            // The clamp keeps the estimate inside the list when the route begins before the node's
            // first entry or after its last one.
            if (index >= count)
            {
                index = count - 1;
            }

            // The estimated entry is tried first; if it overlaps, it is used directly.
            dutyHourCorrelator.setCorrelationInput((IDutyHours)nodeHours.get(index), routeDutyHours);
            if (dutyHourCorrelator.getOverlap() > 0L)
            {
                bool hasPreferredDay = ((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay();
                int preferredIndex = index;
                if (hasPreferredDay)
                {
                    preferredIndex = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index);
                }
                return Optional.of(new InsertionCandidate(this, resource, workingHoursIndex, index, routeIndex, routeEmpty, hasPreferredDay, preferredIndex));
            }

            int foundIndex = -1;
            // Otherwise the search spreads outward one step at a time, checking the lower
            // neighbour before the upper one at each distance. Of two overlapping entries equally
            // far from the estimate, the earlier one wins. Offsets up to count - 1 reach every
            // entry from any starting index.
            for (int offset = 1; offset < count; offset++)
            {
                if (index - offset >= 0)
                {
                    dutyHourCorrelator.setCorrelationInput((IDutyHours)nodeHours.get(index - offset), routeDutyHours);
                    if (dutyHourCorrelator.getOverlap() > 0L)
                    {
                        foundIndex = index - offset;
                        break;
                    }
                }
                if (index + offset < count)
                {
                    dutyHourCorrelator.setCorrelationInput((IDutyHours)nodeHours.get(index + offset), routeDutyHours);
                    if (dutyHourCorrelator.getOverlap() > 0L)
                    {
                        foundIndex = index + offset;
                        break;
                    }
                }
            }

            // A match found by the outward search gets the same preferred-index treatment as a
            // direct hit.
            if (foundIndex >= 0)
            {
                bool hasPreferredDay = ((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay();
                int preferredIndex = foundIndex;
                if (hasPreferredDay)
                {
                    preferredIndex = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(foundIndex);
                }
                return Optional.of(new InsertionCandidate(this, resource, workingHoursIndex, foundIndex, routeIndex, routeEmpty, hasPreferredDay, preferredIndex));
            }

            return Optional.empty();
        }

        /// <summary>
        /// Turns a matched duty-hours entry into a candidate. Its index comes from indexOf, which
        /// gives the first entry in the list equal to the matched one.
        /// </summary>
        private InsertionCandidate CreateCandidate(List nodeHours, INode node, IResource resource, int workingHoursIndex, int routeIndex, bool routeEmpty, IDutyHours hours)
        {
            int dutyHoursIndex = nodeHours.indexOf(hours);

            bool hasPreferredDay = ((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay();

            int preferredIndex = dutyHoursIndex;
            if (hasPreferredDay)
            {
                preferredIndex = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(dutyHoursIndex);
            }
            return new InsertionCandidate(this, resource, workingHoursIndex, dutyHoursIndex, routeIndex, routeEmpty, hasPreferredDay, preferredIndex);
        }

        private static InsertionCandidate GetCandidate(Optional candidate)
        {
            return (InsertionCandidate)candidate.get();
        }

        private static int GetIndex(InsertionCandidate candidate)
        {
            return candidate.Position;
        }

        private static bool IsPresent(Optional candidate)
        {
            return candidate.isPresent();
        }

        private static bool HasRouteElements(InsertionCandidate candidate)
        {
            return !candidate.RouteEmpty;
        }

        private IDutyHourCorrelator GetCorrelator()
        {
            return dutyHourCorrelator;
        }

        /// <summary>
        /// Maps a route index to that route's sorted list of reassign points, for FindBestPoint.
        /// </summary>
        private sealed class InsertionPointsAt : IntFunction
        {
            private readonly ReassignPointFinder finder;
            private readonly IEntityCostAssessor costAssessor;
            private readonly INode node;
            private readonly IEntity entity;

            internal InsertionPointsAt(ReassignPointFinder finder, IEntityCostAssessor costAssessor, INode node, IEntity entity)
            {
                this.finder = finder;
                this.costAssessor = costAssessor;
                this.node = node;
                this.entity = entity;
            }

            public object apply(int routeIndex)
            {
                return finder.FindReassignPointsForRoute(costAssessor, node, entity, routeIndex);
            }
        }

        /// <summary>
        /// Keeps only non-null point lists before they are flattened.
        /// </summary>
        private sealed class NonNullListFilter : Predicate
        {
            internal NonNullListFilter()
            {
            }

            public bool test(object value)
            {
                return Objects.nonNull((List)value);
            }

            /// <summary>
            /// The combinators forward to the interface's default implementations, here and in the
            /// other helper classes.
            /// </summary>
            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Flattens each route's list of points into a stream, so points from all routes compete in
        /// one min.
        /// </summary>
        private sealed class ListToStreamMapper : Function
        {
            internal ListToStreamMapper()
            {
            }

            public object apply(object value)
            {
                return ((Collection)(List)value).stream();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Wraps joinedCostComparator and casts both arguments to IReassignPoint, so the min in
        /// FindBestPoint is decided by joined cost alone.
        /// </summary>
        private sealed class ReassignPointComparer : Comparator
        {
            private readonly Comparator comparator;

            internal ReassignPointComparer(Comparator comparator)
            {
                this.comparator = comparator;
            }

            public int compare(object first, object second)
            {
                return comparator.compare((IReassignPoint)first, (IReassignPoint)second);
            }

            public Comparator thenComparing(Comparator other)
            {
                return Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public bool equals(object other)
            {
                return Object.instancehelper_equals(this, other);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public Comparator thenComparing(Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public Comparator thenComparingInt(ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public Comparator thenComparingLong(ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        /// <summary>
        /// Drops points marked invalid, such as those disqualified for their arrival time.
        /// </summary>
        private sealed class ValidReassignPointFilter : Predicate
        {
            internal ValidReassignPointFilter()
            {
            }

            public bool test(object value)
            {
                return ReassignPointFinder.IsValidPoint((IReassignPoint)value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        private sealed class FittingHoursAtMapper : IntFunction
        {
            private readonly ReassignPointFinder finder;
            private readonly IEntity entity;
            private readonly INode node;

            internal FittingHoursAtMapper(ReassignPointFinder finder, IEntity entity, INode node)
            {
                this.finder = finder;
                this.entity = entity;
                this.node = node;
            }

            public object apply(int routeIndex)
            {
                return finder.FittingHoursAt(entity, node, routeIndex);
            }
        }

        private sealed class PresentOptionalFilter : Predicate
        {
            internal PresentOptionalFilter()
            {
            }

            public bool test(object value)
            {
                return ReassignPointFinder.IsPresent((Optional)value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        private sealed class OptionalToCandidateMapper : Function
        {
            internal OptionalToCandidateMapper()
            {
            }

            public object apply(object value)
            {
                return ReassignPointFinder.GetCandidate((Optional)value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Passes candidates whose route already holds elements or pillars. Its negate() selects
        /// the empty-route candidates in ReassignNode.
        /// </summary>
        private sealed class RouteHasElementsFilter : Predicate
        {
            internal RouteHasElementsFilter()
            {
            }

            public bool test(object value)
            {
                return ReassignPointFinder.HasRouteElements((InsertionCandidate)value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        private sealed class AddOffsetOperator : UnaryOperator
        {
            private readonly int offset;

            internal AddOffsetOperator(int offset)
            {
                this.offset = offset;
            }

            public object apply(object value)
            {
                return ReassignPointFinder.AddOffset(offset, (Integer)value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        private sealed class CandidateByIndexMapper : Function
        {
            private readonly List candidates;

            internal CandidateByIndexMapper(List candidates)
            {
                this.candidates = candidates;
            }

            public object apply(object value)
            {
                return (InsertionCandidate)candidates.get(((Integer)value).intValue());
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Returns Position, which holds the route index, so FindBestPoint searches the candidate's
        /// route.
        /// </summary>
        private sealed class CandidateIndexSelector : ToIntFunction
        {
            internal CandidateIndexSelector()
            {
            }

            public int applyAsInt(object value)
            {
                return ReassignPointFinder.GetIndex((InsertionCandidate)value);
            }
        }

        private sealed class CandidatePositionSelector : ToIntFunction
        {
            internal CandidatePositionSelector()
            {
            }

            public int applyAsInt(object value)
            {
                return ReassignPointFinder.GetPosition((InsertionCandidate)value);
            }
        }

        /// <summary>
        /// Maps each route index to an Optional candidate for FindInsertionCandidates.
        /// </summary>
        private sealed class FittingHoursByRouteMapper : IntFunction
        {
            private readonly ReassignPointFinder finder;
            private readonly IEntity entity;
            private readonly INode node;

            internal FittingHoursByRouteMapper(ReassignPointFinder finder, IEntity entity, INode node)
            {
                this.finder = finder;
                this.entity = entity;
                this.node = node;
            }

            public object apply(int routeIndex)
            {
                return finder.FittingHoursAt(entity, node, routeIndex);
            }
        }

        /// <summary>
        /// Keeps the route indices whose check produced a candidate.
        /// </summary>
        private sealed class FittingHoursPresentFilter : Predicate
        {
            internal FittingHoursPresentFilter()
            {
            }

            public bool test(object value)
            {
                return ReassignPointFinder.IsPresent((Optional)value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Unwraps a present Optional; it runs only after FittingHoursPresentFilter, so get()
        /// always has a value.
        /// </summary>
        private sealed class OptionalCandidateMapper : Function
        {
            internal OptionalCandidateMapper()
            {
            }

            public object apply(object value)
            {
                return ReassignPointFinder.GetCandidate((Optional)value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Tests a node duty-hours entry against the fixed route duty hours through the shared
        /// correlator.
        /// </summary>
        private sealed class OverlapFilter : Predicate
        {
            private readonly ReassignPointFinder finder;
            private readonly IDutyHours routeDutyHours;

            internal OverlapFilter(ReassignPointFinder finder, IDutyHours routeDutyHours)
            {
                this.finder = finder;
                this.routeDutyHours = routeDutyHours;
            }

            public bool test(object value)
            {
                return finder.HasOverlap(routeDutyHours, (IDutyHours)value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Carries the route-level values into CreateCandidate for the entry that passed
        /// OverlapFilter.
        /// </summary>
        private sealed class HoursToCandidateWithRouteMapper : Function
        {
            private readonly ReassignPointFinder finder;
            private readonly List nodeHours;
            private readonly INode node;
            private readonly IResource resource;
            private readonly int workingHoursIndex;
            private readonly int routeIndex;
            private readonly bool routeEmpty;

            internal HoursToCandidateWithRouteMapper(ReassignPointFinder finder, List nodeHours, INode node, IResource resource, int workingHoursIndex, int routeIndex, bool routeEmpty)
            {
                this.finder = finder;
                this.nodeHours = nodeHours;
                this.node = node;
                this.resource = resource;
                this.workingHoursIndex = workingHoursIndex;
                this.routeIndex = routeIndex;
                this.routeEmpty = routeEmpty;
            }

            public object apply(object value)
            {
                return finder.CreateCandidate(nodeHours, node, resource, workingHoursIndex, routeIndex, routeEmpty, (IDutyHours)value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Supplies the joined cost as the sort key for joinedCostComparator.
        /// </summary>
        private sealed class JoinedCostSelector : ToDoubleFunction
        {
            internal JoinedCostSelector()
            {
            }

            public double applyAsDouble(object value)
            {
                return ((IReassignPoint)value).getJoinedCost();
            }
        }
    }
}
