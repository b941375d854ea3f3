/*
 * Repairs entities whose routes run over their allowed route time by moving single nodes out of
 * over-time routes and into routes that have no route-time violation. invoke maps each entity
 * through OptimizeEntity. OptimizeEntity assesses the entity, ranks unfinalized violating routes
 * by descending maximum route-time cost and open, violation-free routes by ascending route cost,
 * then passes the violating routes to TryRelocateNodes through a stream filter. TryRelocateNodes
 * picks nodes whose removal lowers the donor route's cost and places each into the first receiving
 * route that accepts it at zero cost. It then swaps the changed routes into an entity copy. The
 * nested classes adapt the private methods to the Java functional interfaces that the stream calls
 * need.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.a
{
    /// <summary>
    /// Every cost figure read here comes from the assessor handed to the base class and reached
    /// through GetAssessor.
    /// </summary>
    public sealed class ReassignmentOperator : RevisionOperatorCore
    {
        /// <summary>
        /// Consulted before any trial insertion; a node is only tried on a route when
        /// auditNode2Route returns null.
        /// </summary>
        private IConditionWatchdog conditionWatchdog;

        /// <summary>
        /// One correlator serves every HasDutyOverlap call, and each call overwrites its input, so
        /// the set-input and read-overlap steps must stay paired.
        /// </summary>
        private IDutyHourCorrelator dutyHourCorrelator;

        /// <summary>
        /// Starts at 10000 in the constructor and is stored and returned as given, with no range
        /// check.
        /// </summary>
        private int maxAssignableProbabilityScore;

        public ReassignmentOperator(IEntityCostAssessor ieca) : base(ieca)
        {
            conditionWatchdog = new ConditionWatchdog();
            dutyHourCorrelator = new DutyHoursCorrelator();
            maxAssignableProbabilityScore = 10000;
        }

        /// <summary>
        /// Each entity is optimized on its own, and the result list keeps the input order. An
        /// element is either the entity itself, its modified copy, or null where the input element
        /// was null.
        /// </summary>
        public override sealed List invoke(List l)
        {
            // A null or empty list is rejected with IllegalArgumentException before any entity is
            // touched.
            if (l != null && !l.isEmpty());
            else
            {
                string message = "Entities can't be empty or null!";

                throw new java.lang.IllegalArgumentException(message);
            }

            return
                (List) l.stream().map((Function) new OptimizeEntityFunction(this)).collect(Collectors.toList());
        }

        /// <summary>
        /// Orders routes ascending by route-time cost, so the cheapest receiving route is offered
        /// each node first.
        /// </summary>
        private static int CompareByRouteCost(ILogicEntityRoute f, ILogicEntityRoute g)
        {
            return java.lang.Double.compare(f.getRouteCostAndViolationController().getCostRouteTime(),
                g.getRouteCostAndViolationController().getCostRouteTime());
        }

        /// <summary>
        /// Used through RouteNodeRemovalConsumer to strip relocated nodes from the shortened donor
        /// copy.
        /// </summary>
        private static void RemoveNode(ILogicEntityRoute f, INode g)
        {
            f.removeOptimizableElement((IOptimizationElement) g);
        }

        /// <summary>
        /// Reports true only for a strictly positive overlap, so duty hours that merely touch do
        /// not count.
        /// </summary>
        private bool HasDutyOverlap(IDutyHours routeDutyHours, IDutyHours nodeDutyHours)
        {
            // The correlator takes the node's duty hours first and the route's second, the reverse
            // of this method's parameter order.
            dutyHourCorrelator.setCorrelationInput(nodeDutyHours, routeDutyHours);
            return dutyHourCorrelator.getOverlap() > 0L;
        }

        /// <summary>
        /// Returns true only when at least one node was moved. A false result means no route was
        /// exchanged in entity and candidateRoutes is unchanged, which lets OptimizeEntity count
        /// only real relocations.
        /// </summary>
        private bool TryRelocateNodes(List candidateRoutes, IEntity entity, ILogicEntityRoute route)
        {
            ArrayList removableNodes = new ArrayList();

            // A route with no elements yields no removable nodes and so returns false.
            if (!route.getRouteOptimizableElements().isEmpty())
            {
                // Baseline maximum route-time cost; only single removals that beat the best cost
                // seen so far are kept.
                GetAssessor().assessRouteIgnoreEntity(route);
                double lowestCost = route.getRouteCostAndViolationController().getCostMaxRouteTime();

                ArrayList reversedElements = new ArrayList((Collection) route.getRouteOptimizableElements());

                // Reversing the list means the elements at the end of the route are tried for
                // removal first.
                Collections.reverse(reversedElements);

                Iterator elementIterator = reversedElements.iterator();

                while (elementIterator.hasNext())
                {
                    IOptimizationElement element = (IOptimizationElement) elementIterator.next();

                    // Every trial copies the untouched route and removes just one element, so
                    // savings from earlier picks do not add up across trials.
                    ILogicEntityRoute reducedRoute = route.copy();

                    reducedRoute.removeOptimizableElement(element);
                    // Flagging the copy unassessed makes the assessor recompute it instead of
                    // reusing the original's figures.
                    reducedRoute.setIsUnassessed(true);

                    GetAssessor().assessRouteIgnoreEntity(reducedRoute);
                    double reducedCost = reducedRoute.getRouteCostAndViolationController().getCostMaxRouteTime();

                    // Converts milliseconds to hours. For example, 34,200,000 ms gives 9.5 hours.
                    double reducedHours = reducedRoute.getRouteTimeMillis() / 1000d / 3600d;

                    // With 9.5 hours and a maximum of 8, overtime is 1.5, so this trial alone does
                    // not end the search.
                    double overtime = reducedHours - reducedRoute.getMaxWorkingHours();
                    // A removal that clears the cost entirely, or leaves less than one hour of
                    // overtime, is taken and ends the scan. For example, 8.5 hours against 8 gives
                    // 0.5, so that element is added and the loop breaks.
                    if (reducedCost == 0f || overtime < 1f)
                    {
                        removableNodes.add((INode) element);

                        break;
                    }

                    // Elements whose removal does not strictly lower the cost below the best so
                    // far are skipped and not collected.
                    if (reducedCost >= lowestCost)
                        continue;

                    lowestCost = reducedCost;

                    removableNodes.add((INode) element);
                }
            }

            // Nothing worth moving, so entity and candidateRoutes are left as they are.
            if (removableNodes.isEmpty())
                return false;

            ArrayList relocatedNodes = new ArrayList();
            Iterator nodeIterator = removableNodes.iterator();

            while (nodeIterator.hasNext())
            {
                INode node = (INode) nodeIterator.next();

                ILogicEntityRoute replacedRoute = null;
                ILogicEntityRoute extendedRoute = null;
                // Candidates are walked in the current list order, initially cheapest first, so
                // the first acceptable route wins.
                Iterator routeIterator = candidateRoutes.iterator();

                while (routeIterator.hasNext())
                {
                    ILogicEntityRoute candidateRoute = (ILogicEntityRoute) routeIterator.next();

                    List nodeDutyHours = ((IOptimizationElement) node).getDutyHours();
                    IDutyHours routeDutyHours = candidateRoute.getRouteDutyHours();

                    ILogicEntityRoute insertedRoute = null;

                    // A node whose duty-hours list is empty never matches and so is never placed.
                    if (nodeDutyHours.stream().anyMatch(new NodeDutyOverlapPredicate(this, routeDutyHours)))
                    {
                        if (conditionWatchdog.auditNode2Route(GetAssessor(), candidateRoute, node, true) == null)
                        {
                            // The insertion is tried on a copy, so a rejected trial leaves the
                            // candidate route unchanged.
                            ILogicEntityRoute trialRoute = candidateRoute.copy();

                            trialRoute.addOptimizableElement((IOptimizationElement) node);
                            trialRoute.setIsUnassessed(true);

                            GetAssessor().assessRouteIgnoreEntity(trialRoute);

                            // Only an insertion that leaves the receiving route with zero maximum
                            // route-time cost is accepted.
                            if (trialRoute.getRouteCostAndViolationController().getCostMaxRouteTime() == 0f)
                                insertedRoute = trialRoute;
                        }
                    }

                    if (insertedRoute != null)
                    {
                        relocatedNodes.add(node);
                        replacedRoute = candidateRoute;
                        extendedRoute = insertedRoute;
                        // The entity gets the extended route in place of the candidate as soon as
                        // one fits, and the break stops the search for this node.
                        entity.exchangeExistingRouteWithExistingRoute(candidateRoute, extendedRoute);
                        entity.setIsUnassessed(true);

                        break;
                    }
                }

                // Only set when the node was placed; otherwise the node stays on the donor route.
                if (replacedRoute != null && extendedRoute != null)
                {
                    // Inserting at the old index and then removing the old route keeps the sort
                    // position. For example, [A,B,C] becomes [A,B',B,C] and then [A,B',C], so
                    // later nodes are checked against the extended route.
                    int index = candidateRoutes.indexOf(replacedRoute);

                    candidateRoutes.add(index, extendedRoute);
                    candidateRoutes.remove(replacedRoute);
                }
            }

            // Nodes were chosen, but none found a receiving route, so nothing in entity changed.
            if (relocatedNodes.isEmpty())
                return false;

            // Only the nodes that found a new route are removed from the donor copy; any other
            // chosen nodes stay where they were.
            ILogicEntityRoute shortenedRoute = route.copy();

            relocatedNodes.forEach(new RouteNodeRemovalConsumer(shortenedRoute));

            // The donor route is replaced last, after all receiving routes have been updated.
            entity.exchangeExistingRouteWithExistingRoute(route, shortenedRoute);
            shortenedRoute.setIsUnassessed(true);

            return true;
        }

        /// <summary>
        /// Returns the entity itself when nothing can or does move, or the modified copy when at
        /// least one violating route gave up nodes.
        /// </summary>
        private IEntity OptimizeEntity(IEntity entity)
        {
            // A null entity is passed through unchanged.
            if (entity == null)
                return entity;

            // With fewer than two routes there is no other route to receive a node.
            if (entity.getRoutes().size() < 2)
                return entity;

            // Caps successful donor routes at a tenth of the route count, at least one. For
            // example, 25 routes allow 2, and 7 routes give 0, which is raised to 1.
            int maxRelocations;
            if ((maxRelocations = entity.getRoutes().size() / 10) == 0)
                maxRelocations = 1;

            // Forces a fresh assessment so the violation counts and costs read below reflect the
            // current routes.
            entity.setIsUnassessed(true);
            GetAssessor().assess(entity, false);

            // Donor routes are the unfinalized ones with a route-time violation, worst maximum
            // cost first.
            List violatedRoutes = (List) entity.getRoutes().stream()
                .filter(new UnfinalizedRoutePredicate())
                .filter(new ViolatedRouteFilter())
                .sorted(new MaxCostOrderComparator())
                .collect(Collectors.toList());

            // No violating route means no repair is needed.
            if (violatedRoutes.isEmpty())
                return entity;

            // Receiving routes are the open ones with no route-time violation, so no route can be
            // both donor and receiver.
            List candidateRoutes = (List) entity.getRoutes().stream()
                .filter(new OpenRouteFilter())
                .filter(new ViolationFreeFilter())
                .sorted(new RouteCostOrderComparator())
                .collect(Collectors.toList());

            // Route exchanges made by TryRelocateNodes go to this copy, not to entity.
            IEntity entityCopy = entity.partialCopy(new ArrayList());

            // The filter does the relocation as a side effect. Because limit short-circuits a
            // sequential stream, the remaining violating routes are not tried once maxRelocations
            // donors succeed. Failed donors do not count toward that cap.
            List relocatedRoutes = (List) violatedRoutes.stream()
                .filter(new OptimizeRelocationPredicate(this, candidateRoutes, entityCopy))
                .limit(maxRelocations)
                .collect(Collectors.toList());

            // Returns the copy only when some donor actually gave up nodes.
            return !relocatedRoutes.isEmpty() ? entityCopy : entity;
        }

        /// <summary>
        /// Selects routes for the receiving list.
        /// </summary>
        private static bool HasNoRouteTimeViolation(ILogicEntityRoute f)
        {
            return f.getRouteCostAndViolationController().getNumViolationsRouteTime() == 0;
        }

        /// <summary>
        /// Arguments are swapped in the comparison, which sorts by maximum route-time cost from
        /// highest to lowest.
        /// </summary>
        private static int CompareByMaxCostDescending(ILogicEntityRoute f, ILogicEntityRoute g)
        {
            return java.lang.Double.compare(g.getRouteCostAndViolationController().getCostMaxRouteTime(),
                f.getRouteCostAndViolationController().getCostMaxRouteTime());
        }

        /// <summary>
        /// Filters the receiving routes; a finalized route is never extended.
        /// </summary>
        private static bool IsOpenRoute(ILogicEntityRoute f)
        {
            return !f.isFinalized();
        }

        /// <summary>
        /// Selects routes for the donor list.
        /// </summary>
        private static bool HasRouteTimeViolation(ILogicEntityRoute f)
        {
            return f.getRouteCostAndViolationController().getNumViolationsRouteTime() > 0;
        }

        /// <summary>
        /// Filters the donor routes; a finalized route never gives up nodes.
        /// </summary>
        private static bool IsUnfinalizedRoute(ILogicEntityRoute f)
        {
            return !f.isFinalized();
        }

        /// <summary>
        /// Each entity is repaired independently within itself, so one entity is enough.
        /// </summary>
        public override sealed int getNumRequiredEntites()
        {
            return 1;
        }

        /// <summary>
        /// Stored as given, with no bounds check.
        /// </summary>
        public override sealed void setMaxAssignableProbabilityScore(int i)
        {
            this.maxAssignableProbabilityScore = i;
        }

        public override sealed int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }

        /// <summary>
        /// Adapts OptimizeEntity to java.util.function.Function for the map step in invoke; the
        /// composition methods delegate to the interface defaults.
        /// </summary>
        private sealed class OptimizeEntityFunction : Function
        {
            private readonly ReassignmentOperator owner;

            internal OptimizeEntityFunction(ReassignmentOperator f)
            {
                this.owner = f;
            }

            public object apply(object f)
            {
                return this.owner.OptimizeEntity((IEntity) f);
            }

            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose((Function) this, f);
            }

            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen((Function) this, f);
            }
        }

        /// <summary>
        /// Predicate wrapper over IsUnfinalizedRoute, the first filter on donor routes.
        /// </summary>
        private sealed class UnfinalizedRoutePredicate : Predicate
        {
            internal UnfinalizedRoutePredicate()
            {
            }

            public bool test(object f)
            {
                return IsUnfinalizedRoute((ILogicEntityRoute) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Predicate wrapper over HasRouteTimeViolation, the second filter on donor routes.
        /// </summary>
        private sealed class ViolatedRouteFilter : Predicate
        {
            internal ViolatedRouteFilter()
            {
            }

            public bool test(object f)
            {
                return HasRouteTimeViolation((ILogicEntityRoute) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Comparator wrapper that sorts donor routes worst-first; the chaining methods delegate to
        /// the interface defaults.
        /// </summary>
        private sealed class MaxCostOrderComparator : Comparator
        {
            internal MaxCostOrderComparator()
            {
            }

            public int compare(object f, object g)
            {
                return CompareByMaxCostDescending((ILogicEntityRoute) f, (ILogicEntityRoute) g);
            }

            public Comparator thenComparing(Comparator f)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f);
            }

            /// <summary>
            /// Falls back to java.lang.Object equality for this comparator instance.
            /// </summary>
            public bool equals(object f)
            {
                return java.lang.Object.instancehelper_equals((object) this, f);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed((Comparator) this);
            }

            public Comparator thenComparing(Function f, Comparator g)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f, g);
            }

            public Comparator thenComparing(Function f)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f);
            }

            public Comparator thenComparingInt(ToIntFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator) this, f);
            }

            public Comparator thenComparingLong(ToLongFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator) this, f);
            }

            public Comparator thenComparingDouble(ToDoubleFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator) this, f);
            }
        }

        /// <summary>
        /// Predicate wrapper over IsOpenRoute, the first filter on receiving routes.
        /// </summary>
        private sealed class OpenRouteFilter : Predicate
        {
            internal OpenRouteFilter()
            {
            }

            public bool test(object f)
            {
                return IsOpenRoute((ILogicEntityRoute) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Predicate wrapper over HasNoRouteTimeViolation, the second filter on receiving routes.
        /// </summary>
        private sealed class ViolationFreeFilter : Predicate
        {
            internal ViolationFreeFilter()
            {
            }

            public bool test(object f)
            {
                return HasNoRouteTimeViolation((ILogicEntityRoute) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Comparator wrapper that sorts receiving routes cheapest-first by route-time cost.
        /// </summary>
        private sealed class RouteCostOrderComparator : Comparator
        {
            internal RouteCostOrderComparator()
            {
            }

            public int compare(object f, object g)
            {
                return CompareByRouteCost((ILogicEntityRoute) f, (ILogicEntityRoute) g);
            }

            public Comparator thenComparing(Comparator f)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f);
            }

            /// <summary>
            /// Falls back to java.lang.Object equality for this comparator instance.
            /// </summary>
            public bool equals(object f)
            {
                return java.lang.Object.instancehelper_equals((object) this, f);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed((Comparator) this);
            }

            public Comparator thenComparing(Function f, Comparator g)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f, g);
            }

            public Comparator thenComparing(Function f)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, f);
            }

            public Comparator thenComparingInt(ToIntFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator) this, f);
            }

            public Comparator thenComparingLong(ToLongFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator) this, f);
            }

            public Comparator thenComparingDouble(ToDoubleFunction f)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator) this, f);
            }
        }

        /// <summary>
        /// Binds the shared receiving list and the entity copy so that each donor route tested also
        /// carries out its relocation.
        /// </summary>
        private sealed class OptimizeRelocationPredicate : Predicate
        {
            private readonly ReassignmentOperator owner;

            /// <summary>
            /// The same list object that OptimizeEntity built; TryRelocateNodes rewrites its
            /// entries in place, and later donors see those changes.
            /// </summary>
            private readonly List candidateRoutes;

            private readonly IEntity entity;

            internal OptimizeRelocationPredicate(ReassignmentOperator f, List g, IEntity h)
            {
                this.owner = f;
                this.candidateRoutes = g;
                this.entity = h;
            }

            /// <summary>
            /// A true result counts toward the limit in OptimizeEntity.
            /// </summary>
            public bool test(object f)
            {
                return this.owner.TryRelocateNodes(this.candidateRoutes, this.entity, (ILogicEntityRoute) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Tests one of a node's duty-hour entries against a single route's duty hours, for the
        /// anyMatch in TryRelocateNodes.
        /// </summary>
        private sealed class NodeDutyOverlapPredicate : Predicate
        {
            private readonly ReassignmentOperator owner;

            private readonly IDutyHours routeDutyHours;

            internal NodeDutyOverlapPredicate(ReassignmentOperator f, IDutyHours g)
            {
                this.owner = f;
                this.routeDutyHours = g;
            }

            public bool test(object f)
            {
                // Passes route hours first and node hours second, matching HasDutyOverlap's
                // parameter order.
                return this.owner.HasDutyOverlap(this.routeDutyHours, (IDutyHours) f);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Removes each relocated node from the bound shortened route copy as forEach walks the
        /// relocated list.
        /// </summary>
        private sealed class RouteNodeRemovalConsumer : Consumer
        {
            private readonly ILogicEntityRoute route;

            internal RouteNodeRemovalConsumer(ILogicEntityRoute f)
            {
                this.route = f;
            }

            public void accept(object f)
            {
                RemoveNode(this.route, (INode) f);
            }

            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen((Consumer) this, f);
            }
        }
    }
}
