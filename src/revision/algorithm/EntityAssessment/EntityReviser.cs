/*
 * Revises an entity by passing it through up to three optional assessment stages and then through
 * a short optimization run. Each stage is an EntityPairAssessor built by one of the Init methods
 * from a RouteAssessor mapper. ReviseEntity chains the stages in a fixed order, feeding each stage
 * the entity returned by the one before it and collecting every warning. The private helpers and
 * the small Function, Predicate and Consumer classes strip flagged element ids from routes and
 * move the first half of an entity's routes into a new entity, working on Java collections through
 * iterators and the Java functional interfaces. A stage takes part only if its Init method was
 * called before ReviseEntity; a stage never set is skipped.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.util.Scheduling.Warnings;
using com.draravan.jopt.util.e;
using com.google.common.collect;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.revision.algorithm.EntityAssessment
{
    public sealed partial class EntityReviser : java.lang.Object
    {
        /// <summary>
        /// Stage built by InitEntityStage; when set, it runs first in ReviseEntity, and it stays
        /// null until then.
        /// </summary>
        private EntityPairAssessor entityStage;

        /// <summary>
        /// Stage built by InitOptionalEntityStage; when set, it runs second, after entityStage.
        /// </summary>
        private EntityPairAssessor optionalEntityStage;

        /// <summary>
        /// Stage built by InitViolationStage; when set, it runs last of the three.
        /// </summary>
        private EntityPairAssessor violationStage;

        public EntityReviser()
        {
        }

        /// <summary>
        /// Unchecked cast that throws ClassCastException for any warning that is not an
        /// ActionRequired; IsActionRequired accepts exactly the warnings that pass it.
        /// </summary>
        private static ActionRequired ToActionRequired(IWarningEvent warning)
        {
            return (ActionRequired)warning;
        }

        /// <summary>
        /// Returns a pair whose key is the revised entity and whose value is the set of warnings
        /// from all stages. With no stage set, the entity goes straight into the optimization run
        /// and the warning set is empty.
        /// </summary>
        public Pair ReviseEntity(IEntity entity)
        {
            // LinkedHashSet keeps a warning reported by several stages only once, in first-seen
            // order.
            LinkedHashSet warnings = new LinkedHashSet();

            // The order of adding fixes the order of running: entity stage, optional stage,
            // violation stage.
            LinkedList stages = new LinkedList();

            if (entityStage != null)
            {
                stages.add(entityStage);
            }

            if (optionalEntityStage != null)
            {
                stages.add(optionalEntityStage);
            }

            if (violationStage != null)
            {
                stages.add(violationStage);
            }

            Iterator iterator = stages.iterator();

            while (iterator.hasNext())
            {
                // Each stage's Pair must hold the revised entity as its key and a Collection of
                // warnings as its value, or the casts below throw.
                Pair pair = ((EntityPairAssessor)iterator.next()).Map(entity);

                // Reassigning entity chains the stages, so the next stage sees this stage's output
                // rather than the original input.
                entity = (IEntity)pair.getKey();

                warnings.addAll((Collection)pair.getValue());
            }

            // The EmptyScheme is built from the optimization it belongs to, so it is created and
            // set only after the Optimization exists and holds the staged entity.
            Optimization optimization = new Optimization();

            ((IOptimization)optimization).setInitialEntity(entity);

            EmptyScheme scheme = new EmptyScheme(optimization);

            ((IOptimization)optimization).setOptimizationScheme(scheme);

            try
            {
                // Blocks for at most 60 seconds; on a timeout, get throws TimeoutException, which
                // lands in the catch below.
                IOptimizationResult result = (IOptimizationResult)((IOptimization)optimization).startRunAsync().get(60L, TimeUnit.SECONDS);

                // Entity is replaced by the optimized result only when the run completes in time
                // without an exception.
                entity = ((IOptimizationOutcome)result).getResultEntity();

                java.lang.System.@out.println(result);
            }
            catch (System.Exception ex)
            {
                // Maps the caught .NET exception to a java.lang.Exception; a null result means it
                // does not map to one, and it is rethrown unchanged.
                java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);

                if (exception == null)
                {
                    throw;
                }

                // A mapped Java exception, including a timeout or an interrupted wait, is only
                // printed, and the method goes on to return the entity as the stages left it.
                Throwable.instancehelper_printStackTrace(exception);
            }

            // The warnings are only those gathered by the stages; the optimization run adds none.
            return Pair.of(entity, warnings);
        }

        /// <summary>
        /// Reads the id of the node the action points at, giving the same result as
        /// GetWarningNodeId.
        /// </summary>
        private static string GetNodeId(ActionRequired action)
        {
            return ((IOptimizationElement)action.GetNode()).getId();
        }

        /// <summary>
        /// Adds the route only while routes holds fewer than limit items, so repeated calls keep
        /// the first limit routes offered; with limit 0 nothing is added.
        /// </summary>
        private static void AddIfBelowLimit(List routes, int limit, ILogicEntityRoute route)
        {
            if (routes.size() < limit)
            {
                routes.add(route);
            }
        }

        /// <summary>
        /// Removes every element whose id is in ids from the route's four lists and reports whether
        /// anything was removed. The route and the entity are marked unassessed in every case, even
        /// when nothing matched. Example: ids [A] and pillars [A, B], with no A elsewhere, give
        /// removedPillars [A] and a result of true.
        /// </summary>
        private bool StripElements(List ids, IEntity entity, ILogicEntityRoute route)
        {
            // All four removals run before the emptiness check, so no list is skipped after an
            // earlier one has matched.
            List removedPillars = RemoveMatching(ids, route.getRoutePillars());

            List removedElements = RemoveMatching(ids, route.getRouteOptimizableElements());

            List removedNoneOptimizable = RemoveMatching(ids, route.getRouteNoneOptimizableElements());

            List removedOptional = RemoveMatching(ids, route.getRouteOptionalOptimizableElements());

            route.setIsUnassessed(true);

            entity.setIsUnassessed(true);

            if (removedPillars.isEmpty() && removedElements.isEmpty() && removedNoneOptimizable.isEmpty() && removedOptional.isEmpty())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes from elements every element whose id is in ids and returns the removed ones.
        /// </summary>
        private static List RemoveMatching(List ids, List elements)
        {
            // Removal goes through the iterator, so the list can shrink during the walk without a
            // ConcurrentModificationException; empty ids or an empty list give an empty result.
            ArrayList removed = new ArrayList();
            for (Iterator it = elements.iterator(); it.hasNext();)
            {
                object element = it.next();
                if (ContainsElementId(ids, (IOptimizationElement)element))
                {
                    it.remove();
                    removed.add(element);
                }
            }
            return removed;
        }

        /// <summary>
        /// Strips the flagged ids from all four element lists of the route.
        /// </summary>
        private static void RemoveIdsFromRoute(List ids, ILogicEntityRoute route)
        {
            RemoveMatching(ids, route.getRoutePillars());
            RemoveMatching(ids, route.getRouteOptimizableElements());
            RemoveMatching(ids, route.getRouteNoneOptimizableElements());
            RemoveMatching(ids, route.getRouteOptionalOptimizableElements());
            // Unlike StripElements, this leaves the owning entity unmarked and discards the
            // removed elements.
            route.setIsUnassessed(true);
        }

        /// <summary>
        /// Moves the routes from entity into target and assesses both; the pair holds the source
        /// and the target entity.
        /// </summary>
        private static Pair MoveRoutes(IEntityCostAssessor assessor, IEntity entity, IEntity target, List routes)
        {
            ((Iterable)routes).forEach(new RouteRemover(entity));
            for (Iterator it = routes.iterator(); it.hasNext();)
            {
                target.addRoute((ILogicEntityRoute)it.next());
            }
            entity.setIsUnassessed(true);
            target.setIsUnassessed(true);
            // Each entity is assessed only after its unassessed flag is set; the returned pair
            // always holds two present Optionals, unlike the empty pair SplitEntity returns when
            // copying fails.
            assessor.assess(entity, true);
            assessor.assess(target, true);
            return Pair.of(Optional.of(entity), Optional.of(target));
        }

        /// <summary>
        /// Matching uses equals on the id through List.contains, so it is exact and case-sensitive.
        /// </summary>
        private static bool ContainsElementId(List ids, IOptimizationElement element)
        {
            return ids.contains(element.getId());
        }

        /// <summary>
        /// Same test as ContainsElementId, applied to a pillar node through its
        /// IOptimizationElement id.
        /// </summary>
        private static bool ContainsPillarId(List ids, IPillarNode pillar)
        {
            return ids.contains(((IOptimizationElement)pillar).getId());
        }

        /// <summary>
        /// The test runs from ActionRequired toward the warning's runtime class. It is true only
        /// when that class is ActionRequired or a subtype of it.
        /// </summary>
        private static bool IsActionRequired(IWarningEvent warning)
        {
            return ClassLiteral<ActionRequired>.Value.isAssignableFrom(java.lang.Object.instancehelper_getClass(warning));
        }

        private static string GetWarningNodeId(ActionRequired action)
        {
            return ((IOptimizationElement)action.GetNode()).getId();
        }

        /// <summary>
        /// Calling an Init method again replaces that stage; the same cost assessor goes both into
        /// the mapper and into the stage's base.
        /// </summary>
        public void InitEntityStage(IEntityCostAssessor costAssessor, Optional optimization)
        {
            Function mapper = RouteAssessor.CreateEntityMapper(costAssessor);

            EntityPairAssessor stage = new EntityPairAssessor(costAssessor, optimization, mapper);

            entityStage = stage;
        }

        /// <summary>
        /// propertyProvider is handed to the mapper factory as given, still wrapped in its
        /// Optional.
        /// </summary>
        public void InitOptionalEntityStage(IEntityCostAssessor costAssessor, Optional optimization, Optional propertyProvider)
        {
            Function mapper = RouteAssessor.CreateOptionalEntityMapper(propertyProvider, costAssessor);

            EntityPairAssessor stage = new EntityPairAssessor(costAssessor, optimization, mapper);

            optionalEntityStage = stage;
        }

        /// <summary>
        /// violations stays an Optional and is handed to the factory that builds the filtering
        /// mapper.
        /// </summary>
        public void InitViolationStage(IEntityCostAssessor costAssessor, Optional optimization, Optional violations)
        {
            Function mapper = RouteAssessor.CreateViolationFilteredMapper(costAssessor, violations);

            EntityPairAssessor stage = new EntityPairAssessor(costAssessor, optimization, mapper);

            violationStage = stage;
        }

        /// <summary>
        /// Returns a copy of entity with the node of every action removed from each route; this
        /// method edits only the copy, not the entity passed in. actions must hold ActionRequired
        /// items, or the cast in ElementIdSelector throws.
        /// </summary>
        private static IEntity RemoveFlaggedNodes(IEntity entity, List actions)
        {
            entity = entity.copy();

            // ImmutableList.copyOf takes a fixed snapshot of the ids, shared by every route's
            // removal; duplicate ids are kept but change nothing, since removal only tests
            // membership.
            ImmutableList ids = ImmutableList.copyOf((Collection)actions.stream()
                .map(new ElementIdSelector())
                .collect(Collectors.toList()));

            ((Iterable)entity.getRoutes()).forEach(new RouteCollector(ids));

            return entity;
        }

        /// <summary>
        /// Copies entity and moves the first half of its routes, rounded down, into a new Entity;
        /// the pair holds the copy and the new entity, or two empty Optionals when copying fails.
        /// </summary>
        private static Pair SplitEntity(IEntity entity, Optional costAssessor)
        {
            Optional copied = RouteCopier.CopyEntity(entity);

            if (!copied.isPresent())
            {
                return Pair.of(Optional.empty(), Optional.empty());
            }

            entity = (IEntity)copied.get();

            Entity target = new Entity();

            // Runs before the default CostAssessor below is constructed.
            CostAssessor.InitializeStatics();

            // The argument to orElse is evaluated before the call, so the default CostAssessor is
            // constructed even when costAssessor holds a value.
            IEntityCostAssessor assessor = (IEntityCostAssessor)costAssessor.orElse(new CostAssessor(new InputPlausibilityPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner()));

            List routes = entity.getRoutes();

            // Integer division: 5 routes give limit 2, so 2 routes move and 3 stay; 1 route gives
            // limit 0, so the new entity gets none.
            int limit = routes.size() / 2;

            // Collecting into a separate list means MoveRoutes walks this list, not
            // entity.getRoutes(), while it removes routes from entity.
            ArrayList selectedRoutes = new ArrayList();

            ((Iterable)routes).forEach(new LimitedRouteCollector(selectedRoutes, limit));

            return MoveRoutes(assessor, entity, target, selectedRoutes);
        }

        /// <summary>
        /// Maps an ActionRequired to its node id; RemoveFlaggedNodes uses it to build the id list.
        /// </summary>
        private sealed class ElementIdSelector : Function
        {
            internal ElementIdSelector()
            {
            }

            public object apply(object obj)
            {
                return EntityReviser.GetWarningNodeId((ActionRequired)obj);
            }

            /// <summary>
            /// compose and andThen delegate to the interface's default implementations so that the
            /// class implements the whole Java Function interface; the other nested classes do the
            /// same for Function, Predicate and Consumer.
            /// </summary>
            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)(object)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Applied to each route of an entity, strips the captured ids from that route without
        /// marking the entity unassessed.
        /// </summary>
        private sealed class RouteCollector : Consumer
        {
            private readonly List ids;

            internal RouteCollector(List ids)
            {
                this.ids = ids;
            }

            public void accept(object obj)
            {
                EntityReviser.RemoveIdsFromRoute(ids, (ILogicEntityRoute)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts only warnings that are ActionRequired or a subtype, which are exactly those
        /// EntityCaster can cast.
        /// </summary>
        private sealed class OptimizationElementFilter : Predicate
        {
            internal OptimizationElementFilter()
            {
            }

            public bool test(object obj)
            {
                return EntityReviser.IsActionRequired((IWarningEvent)obj);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)(object)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)(object)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Casts a warning to ActionRequired and throws for any other warning, so it pairs with
        /// OptimizationElementFilter applied first.
        /// </summary>
        private sealed class EntityCaster : Function
        {
            internal EntityCaster()
            {
            }

            public object apply(object obj)
            {
                return EntityReviser.ToActionRequired((IWarningEvent)obj);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)(object)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps an ActionRequired to its node id through GetNodeId, with the same result as
        /// ElementIdSelector.
        /// </summary>
        private sealed class ElementIdMapper : Function
        {
            internal ElementIdMapper()
            {
            }

            public object apply(object obj)
            {
                return EntityReviser.GetNodeId((ActionRequired)obj);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)(object)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Removes each accepted route from the captured entity; MoveRoutes runs it over all routes
        /// before adding any of them to the target.
        /// </summary>
        private sealed class RouteRemover : Consumer
        {
            private readonly IEntity entity;

            internal RouteRemover(IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object obj)
            {
                entity.removeRoute((ILogicEntityRoute)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// test has side effects: StripElements edits the route and marks the route and the entity
        /// unassessed, then answers whether anything was removed. Used as a filter, it therefore
        /// marks routes even when it returns false.
        /// </summary>
        private sealed class RouteHasElementsPredicate : Predicate
        {
            private readonly EntityReviser reviser;

            private readonly List ids;

            private readonly IEntity entity;

            internal RouteHasElementsPredicate(EntityReviser reviser, List ids, IEntity entity)
            {
                this.reviser = reviser;

                this.ids = ids;

                this.entity = entity;
            }

            public bool test(object obj)
            {
                return reviser.StripElements(ids, entity, (ILogicEntityRoute)obj);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)(object)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)(object)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Maps an optimization element to its id.
        /// </summary>
        private sealed class IdSelector : Function
        {
            internal IdSelector()
            {
            }

            public object apply(object obj)
            {
                return ((IOptimizationElement)obj).getId();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)(object)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Tests whether a string id is in the captured list; an input that is not a string throws
        /// ClassCastException.
        /// </summary>
        private sealed class IdInListPredicate : Predicate
        {
            private readonly List ids;

            internal IdInListPredicate(List ids)
            {
                this.ids = ids;
            }

            public bool test(object obj)
            {
                return ids.contains((string)obj);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)(object)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)(object)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Feeds each route to AddIfBelowLimit, keeping the first limit routes in encounter order.
        /// </summary>
        private sealed class LimitedRouteCollector : Consumer
        {
            private readonly List routes;

            private readonly int limit;

            internal LimitedRouteCollector(List routes, int limit)
            {
                this.routes = routes;

                this.limit = limit;
            }

            public void accept(object obj)
            {
                EntityReviser.AddIfBelowLimit(routes, limit, (ILogicEntityRoute)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a pillar node to its id through IOptimizationElement.
        /// </summary>
        private sealed class PillarIdSelector : Function
        {
            internal PillarIdSelector()
            {
            }

            public object apply(object obj)
            {
                return ((IOptimizationElement)(IPillarNode)obj).getId();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)(object)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// True when the pillar's id is in the captured list.
        /// </summary>
        private sealed class PillarIdInListPredicate : Predicate
        {
            private readonly List ids;

            internal PillarIdInListPredicate(List ids)
            {
                this.ids = ids;
            }

            public bool test(object obj)
            {
                return EntityReviser.ContainsPillarId(ids, (IPillarNode)obj);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)(object)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)(object)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Removes each accepted pillar from the captured route through removeRoutePillar.
        /// </summary>
        private sealed class PillarRemover : Consumer
        {
            private readonly ILogicEntityRoute route;

            internal PillarRemover(ILogicEntityRoute route)
            {
                this.route = route;
            }

            public void accept(object obj)
            {
                route.removeRoutePillar((IPillarNode)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// True when the element's id is in the captured list.
        /// </summary>
        private sealed class ElementInListPredicate : Predicate
        {
            private readonly List ids;

            internal ElementInListPredicate(List ids)
            {
                this.ids = ids;
            }

            public bool test(object obj)
            {
                return EntityReviser.ContainsElementId(ids, (IOptimizationElement)obj);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)(object)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)(object)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Removes each accepted element from the captured route through removeOptimizableElement.
        /// </summary>
        private sealed class OptimizableElementRemover : Consumer
        {
            private readonly ILogicEntityRoute route;

            internal OptimizableElementRemover(ILogicEntityRoute route)
            {
                this.route = route;
            }

            public void accept(object obj)
            {
                route.removeOptimizableElement((IOptimizationElement)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
