/*
 * Improves a single entity's routes by local search. invoke passes each given entity through
 * Optimize. Optimize picks one route, collects the routes that still hold optimizable elements and
 * share a duty-hours overlap with it, and records the entity's assessed joined cost as a baseline.
 * A RouteReorderer over those routes then supplies spans of at least two elements, and
 * TryImproveSpan keeps a reassessed candidate for a span only when its cost does not exceed the
 * current one, so the tracked cost can only fall or stay level. The remaining static helpers build
 * a sample entity with four routes and run the operator on it.
 */
using IKVM.Attributes;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.util.RouteFiltering;
using tec.units.ri.quantity;
using tec.units.ri.unit;

namespace com.draravan.jopt.revision.@operator.a.d
{
    public class EntityRouteOptimizer : RevisionOperatorCore
    {
        /// <summary>
        /// Starts at 10000 in both constructors; this class only reads and writes it through the
        /// getter and setter overrides.
        /// </summary>
        private int maxAssignableProbabilityScore;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// One shared instance for the whole class; it holds no state, so Optimize calls can use it
        /// concurrently from the stream in invoke.
        /// </summary>
        [Signature("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
        private static java.util.function.BiFunction matchingRoutesFunction;

        /// <summary>
        /// Runs once before first use of the class and fills both static fields that Optimize and
        /// the debug logging depend on.
        /// </summary>
        static EntityRouteOptimizer()
        {
            logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityRouteOptimizer>.Value);
            matchingRoutesFunction = new MatchingRoutesFunction();
        }

        /// <summary>
        /// The body is empty, but calling it forces the static constructor to run if it has not run
        /// already.
        /// </summary>
        public static void Initialize()
        {
        }

        private EntityRouteOptimizer(IEntityCostAssessor assessor) : base(assessor)
        {
            this.maxAssignableProbabilityScore = 10000;
        }

        private EntityRouteOptimizer(IEntityCostAssessor assessor, byte marker) : base(assessor)
        {
            this.maxAssignableProbabilityScore = 10000;
        }

        /// <summary>
        /// Returns the entity unchanged when it has no routes or no route qualifies; otherwise
        /// returns the last candidate accepted by TryImproveSpan, or the input entity if none was
        /// accepted.
        /// </summary>
        private IEntity Optimize(IEntity entity)
        {
            java.util.function.BiFunction routeMatcher = matchingRoutesFunction;
            int routeCount;
            int routeIndex;
            if ((routeCount = entity.getRouteCount()) > 0)
            {
                // The chosen route is the seed. Only routes overlapping its duty hours take part
                // in this pass.
                routeIndex = nextInt(routeCount).intValue();
            }
            else
            {
                return entity;
            }

            ILogicEntityRoute route = entity.getRoute(routeIndex);
            java.util.List matchingRoutes = new java.util.ArrayList();
            // With several routes the overlap search runs over all of them. With a single route
            // that route is used alone, but only if it has optimizable elements; an empty single
            // route yields an empty list and an early return.
            if (routeCount > 1)
            {
                matchingRoutes = (java.util.List)routeMatcher.apply(entity, route);
            }
            else if (!route.getRouteOptimizableElements().isEmpty())
            {
                matchingRoutes.add(route);
            }

            if (matchingRoutes.isEmpty())
            {
                return entity;
            }

            logger.debug(new java.lang.StringBuilder("Found ").append(matchingRoutes.size()).append(" matching routes").toString());
            // The unassessed flag is set before each assess call, here and in TryImproveSpan, so
            // the joined cost read next comes from this assessment; keep that pairing when
            // changing either place.
            entity.setIsUnassessed(true);
            GetAssessor().assess(entity, false);
            double cost = entity.getJoinedCost();
            logger.debug(new java.lang.StringBuilder("START cost: ").append(cost).toString());

            RouteReorderer reorderer = new RouteReorderer(entity, matchingRoutes);
            int totalElements = reorderer.GetTotalElementCount();
            // Every pair start < end up to the total is visited, but TryImproveSpan ignores spans
            // shorter than two. With three elements, for example, only (0,2), (0,3) and (1,3) are
            // tried.
            for (int start = 0; start < totalElements; start++)
            {
                logger.debug(new java.lang.StringBuilder("ii= ").append(start).append(" of total=").append(totalElements).toString());
                for (int end = start + 1; end <= totalElements; end++)
                {
                    // The entity and cost are carried forward, so each later span is tried against
                    // the best result accepted so far rather than the starting state.
                    entity = TryImproveSpan(entity, reorderer, cost, start, end);
                    cost = entity.getJoinedCost();
                }
            }

            logger.debug(new java.lang.StringBuilder("DONE cost: ").append(cost).toString());
            return entity;
        }

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        private static java.util.List FindMatchingRoutes(IEntity entity, ILogicEntityRoute route)
        {
            TimeWindow dutyWindow = route.getRouteDutyHours().getTimeWindow();
            return (java.util.List)((java.util.Collection)entity.getRoutes()).stream().filter(new OverlappingRoutePredicate(route, dutyWindow)).collect(java.util.stream.Collectors.toList());
        }

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsOverlappingRoute(ILogicEntityRoute route, TimeWindow dutyWindow, ILogicEntityRoute candidate)
        {
            if (candidate.getRouteOptimizableElements().isEmpty())
            {
                return false;
            }

            if ((object)candidate == (object)route)
            {
                return true;
            }

            TimeWindow candidateWindow = candidate.getRouteDutyHours().getTimeWindow();
            // In the demo entity, routes 1 and 3 have no optimizable elements, so for any seed
            // only routes 0 and 2 can be returned.
            return TimeWindow.hasOverlap(dutyWindow, candidateWindow);
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        private static java.util.List CreateResources()
        {
            java.util.ArrayList workingHours = new java.util.ArrayList();
            WorkingHours.__clinit();
            workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            WorkingHours.__clinit();
            workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            java.time.Duration maxWorkingTime = java.time.Duration.ofHours(13L);
            // The capacity is a measured quantity: 1200 with the KILO prefix on metres.
            javax.measure.Quantity maxCapacity = Quantities.getQuantity(java.lang.Double.valueOf(1200d), MetricPrefix.KILO(Units.METRE));
            CapacityResource jack = new CapacityResource("Jack", 50.775346, 6.083887, maxWorkingTime, maxCapacity, workingHours);
            jack.setCost(0f, 1f, 1f);
            CapacityResource john = new CapacityResource("John", 50.775346, 6.083887, maxWorkingTime, maxCapacity, workingHours);
            jack.setCost(0f, 1f, 1f);
            java.util.ArrayList resources = new java.util.ArrayList();
            resources.add(jack);
            resources.add(john);
            return resources;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static java.util.List CreateFirstRouteElements()
        {
            java.util.ArrayList elements = new java.util.ArrayList();
            java.util.ArrayList openingHours = new java.util.ArrayList();
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            java.time.Duration visitDuration = java.time.Duration.ofMinutes(20L);
            TimeWindowGeoNode koeln = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, openingHours, visitDuration, 1);
            TimeWindowGeoNode essen = new TimeWindowGeoNode("Essen", 51.45, 7.01667, openingHours, visitDuration, 1);
            TimeWindowGeoNode dueren = new TimeWindowGeoNode("Dueren", 50.8, 6.48333, openingHours, visitDuration, 1);
            elements.add(koeln);
            elements.add(dueren);
            elements.add(essen);
            return elements;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static java.util.List CreateSecondRouteElements()
        {
            java.util.ArrayList elements = new java.util.ArrayList();
            java.util.ArrayList openingHours = new java.util.ArrayList();
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            java.time.Duration visitDuration = java.time.Duration.ofMinutes(20L);
            TimeWindowGeoNode stuttgart = new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, openingHours, visitDuration, 1);
            TimeWindowGeoNode nuernberg = new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Essen", 51.45, 7.01667, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Dueren", 50.8, 6.48333, openingHours, visitDuration, 1);
            TimeWindowGeoNode heilbronn = new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, openingHours, visitDuration, 1);
            elements.add(stuttgart);
            elements.add(nuernberg);
            elements.add(heilbronn);
            return elements;
        }

        private static void RunDemo()
        {
            LogicEntityRoute firstRoute = new LogicEntityRoute();
            LogicEntityRoute secondRoute = new LogicEntityRoute();
            LogicEntityRoute thirdRoute = new LogicEntityRoute();
            LogicEntityRoute fourthRoute = new LogicEntityRoute();
            java.util.ArrayList workingHours = new java.util.ArrayList();
            WorkingHours.__clinit();
            workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            WorkingHours.__clinit();
            workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            java.time.Duration maxWorkingTime = java.time.Duration.ofHours(13L);
            javax.measure.Quantity maxCapacity = Quantities.getQuantity(java.lang.Double.valueOf(1200d), MetricPrefix.KILO(Units.METRE));
            CapacityResource jack = new CapacityResource("Jack", 50.775346, 6.083887, maxWorkingTime, maxCapacity, workingHours);
            jack.setCost(0f, 1f, 1f);
            CapacityResource john = new CapacityResource("John", 50.775346, 6.083887, maxWorkingTime, maxCapacity, workingHours);
            jack.setCost(0f, 1f, 1f);
            java.util.ArrayList resources = new java.util.ArrayList();
            resources.add(jack);
            resources.add(john);
            IResource firstResource = (IResource)resources.get(0);
            IResource secondResource = (IResource)resources.get(0);
            // Routes 0 and 1 are set up with firstResource, passing 0 and 1 as the second
            // argument; routes 2 and 3 do the same with secondResource.
            firstRoute.setCurrentVisitingResource(firstResource, 0);
            firstRoute.setRouteStart(firstResource);
            firstRoute.setRouteTermination(firstResource);

            java.util.ArrayList elements = new java.util.ArrayList();
            java.util.ArrayList openingHours = new java.util.ArrayList();
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            java.time.Duration visitDuration = java.time.Duration.ofMinutes(20L);
            TimeWindowGeoNode firstNode = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, openingHours, visitDuration, 1);
            TimeWindowGeoNode secondNode = new TimeWindowGeoNode("Essen", 51.45, 7.01667, openingHours, visitDuration, 1);
            TimeWindowGeoNode thirdNode = new TimeWindowGeoNode("Dueren", 50.8, 6.48333, openingHours, visitDuration, 1);
            elements.add(firstNode);
            elements.add(thirdNode);
            elements.add(secondNode);
            firstRoute.addAllToOptimizableElements(elements);
            firstRoute.setRouteId(0);

            // Route 1 receives no optimizable elements, so IsOverlappingRoute never matches it.
            secondRoute.setCurrentVisitingResource(firstResource, 1);
            secondRoute.setRouteStart(firstResource);
            secondRoute.setRouteTermination(firstResource);
            secondRoute.setRouteId(1);

            thirdRoute.setCurrentVisitingResource(secondResource, 0);
            thirdRoute.setRouteStart(secondResource);
            thirdRoute.setRouteTermination(secondResource);
            elements = new java.util.ArrayList();
            openingHours = new java.util.ArrayList();
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            OpeningHours.TouchStatics();
            openingHours.add(new OpeningHours(java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, java.time.Month.MAY.getValue(), 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
            visitDuration = java.time.Duration.ofMinutes(20L);
            firstNode = new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, openingHours, visitDuration, 1);
            TimeWindowGeoNode fourthNode = new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Essen", 51.45, 7.01667, openingHours, visitDuration, 1);
            new TimeWindowGeoNode("Dueren", 50.8, 6.48333, openingHours, visitDuration, 1);
            thirdNode = new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, openingHours, visitDuration, 1);
            elements.add(firstNode);
            elements.add(fourthNode);
            elements.add(thirdNode);
            thirdRoute.addAllToOptimizableElements(elements);
            thirdRoute.setRouteId(2);

            fourthRoute.setCurrentVisitingResource(secondResource, 1);
            fourthRoute.setRouteStart(secondResource);
            fourthRoute.setRouteTermination(secondResource);
            fourthRoute.setRouteId(3);

            IEntity entity = new Entity();
            entity.addRoute(firstRoute);
            entity.addRoute(secondRoute);
            entity.addRoute(thirdRoute);
            entity.addRoute(fourthRoute);
            // The static setup call comes before the CostAssessor constructor, which is given a
            // property provider, a node-edge connector and a node unassigner.
            CostAssessor.InitializeStatics();
            IEntityCostAssessor assessor = new CostAssessor((IPropertyProvider)new InputPlausibilityPropertyProvider(), (INodeEdgeConnector)new NodeEdgeConnector(), (INodeUnassigner)new NodeUnassigner());
            IOperator optimizer = new EntityRouteOptimizer(assessor);
            // request wraps the entity in a one-element list, matching getNumRequiredEntites, and
            // takes back the first entity of the returned list.
            IEntity result = (IEntity)optimizer.request(java.util.Collections.singletonList(entity)).get(0);
            assessor.assess(result, true);
            assessor.assess(entity, true);
            java.lang.System.@out.println(result);
        }

        private static IEntity CreateDemoEntity()
        {
            LogicEntityRoute firstRoute = new LogicEntityRoute();
            LogicEntityRoute secondRoute = new LogicEntityRoute();
            LogicEntityRoute thirdRoute = new LogicEntityRoute();
            LogicEntityRoute fourthRoute = new LogicEntityRoute();
            java.util.List resources = CreateResources();
            IResource firstResource = (IResource)resources.get(0);
            IResource secondResource = (IResource)resources.get(0);
            firstRoute.setCurrentVisitingResource(firstResource, 0);
            firstRoute.setRouteStart(firstResource);
            firstRoute.setRouteTermination(firstResource);
            firstRoute.addAllToOptimizableElements(CreateFirstRouteElements());
            firstRoute.setRouteId(0);
            secondRoute.setCurrentVisitingResource(firstResource, 1);
            secondRoute.setRouteStart(firstResource);
            secondRoute.setRouteTermination(firstResource);
            secondRoute.setRouteId(1);
            thirdRoute.setCurrentVisitingResource(secondResource, 0);
            thirdRoute.setRouteStart(secondResource);
            thirdRoute.setRouteTermination(secondResource);
            thirdRoute.addAllToOptimizableElements(CreateSecondRouteElements());
            thirdRoute.setRouteId(2);
            fourthRoute.setCurrentVisitingResource(secondResource, 1);
            fourthRoute.setRouteStart(secondResource);
            fourthRoute.setRouteTermination(secondResource);
            fourthRoute.setRouteId(3);
            IEntity entity = new Entity();
            entity.addRoute(firstRoute);
            entity.addRoute(secondRoute);
            entity.addRoute(thirdRoute);
            entity.addRoute(fourthRoute);
            return entity;
        }

        private IEntity TryImproveSpan(IEntity entity, RouteReorderer reorderer, double currentCost, int start, int end)
        {
            // Spans of fewer than two positions are skipped, so the inner loop in Optimize can
            // start end at start + 1 without special cases.
            if (end - start < 2)
            {
                return entity;
            }

            java.util.Optional span;
            // An empty Optional from the reorderer means no span exists for these bounds, and the
            // entity stays as it is.
            if (!(span = reorderer.FindSpanBetween(start, end)).isPresent())
            {
                return entity;
            }

            java.util.List spanElements = (java.util.List)span.get();
            // The filter supplies both the candidate entity and the route ids that ReassignRoutes
            // needs if the candidate is kept.
            RouteFilter filter = reorderer.MirrorElementsAcrossRoutes(GetAssessor(), entity, spanElements);
            IEntity candidate = filter.GetEntity();
            candidate.setIsUnassessed(true);
            GetAssessor().assess(candidate, false);
            double candidateCost = candidate.getJoinedCost();
            // Only a strictly higher cost rejects the candidate, so a candidate of equal cost
            // replaces the current entity. For example, with a current cost of 120.0, a candidate
            // at 120.0 is kept and one at 120.5 is dropped.
            if (candidateCost > currentCost)
            {
                return entity;
            }

            // Runs only for an accepted candidate, after the cost comparison, so a rejected
            // candidate's route ids never reach the reorderer.
            reorderer.ReassignRoutes(candidate, filter.GetRouteIds());
            return candidate;
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override java.util.List invoke(java.util.List entities)
        {
            if ((object)entities == null || entities.isEmpty())
            {
                throw new java.lang.IllegalArgumentException("Entities can't be empty or null!");
            }

            return (java.util.List)((java.util.Collection)entities).stream().map(new OptimizeFunction(this)).collect(java.util.stream.Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int score)
        {
            this.maxAssignableProbabilityScore = score;
        }

        public override int getNumRequiredEntites()
        {
            return 1;
        }

        /// <summary>
        /// Adapts the instance method Optimize to a stream Function. It holds the optimizer so that
        /// Optimize runs with that instance's assessor.
        /// </summary>
        private sealed class OptimizeFunction : java.util.function.Function
        {
            private readonly EntityRouteOptimizer optimizer;

            internal OptimizeFunction(EntityRouteOptimizer optimizer)
            {
                this.optimizer = optimizer;
            }

            public object apply(object entity)
            {
                return optimizer.Optimize((IEntity)entity);
            }

            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Predicate used by FindMatchingRoutes that captures the seed route and its duty window
        /// for the whole stream pass; and, negate and or delegate to the interface defaults.
        /// </summary>
        private sealed class OverlappingRoutePredicate : java.util.function.Predicate
        {
            private readonly ILogicEntityRoute route;

            private readonly TimeWindow dutyWindow;

            internal OverlappingRoutePredicate(ILogicEntityRoute route, TimeWindow dutyWindow)
            {
                this.route = route;
                this.dutyWindow = dutyWindow;
            }

            public bool test(object candidate)
            {
                return IsOverlappingRoute(route, dutyWindow, (ILogicEntityRoute)candidate);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// BiFunction wrapper around FindMatchingRoutes, kept in the static matchingRoutesFunction
        /// field. apply casts its arguments to an entity and a seed route.
        /// </summary>
        private sealed class MatchingRoutesFunction : java.util.function.BiFunction
        {
            internal MatchingRoutesFunction()
            {
            }

            public object apply(object entity, object route)
            {
                return FindMatchingRoutes((IEntity)entity, (ILogicEntityRoute)route);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function after)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen((java.util.function.BiFunction)this, after);
            }
        }
    }
}
