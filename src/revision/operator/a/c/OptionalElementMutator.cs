/*
 * Mutates a batch of entities by moving one optional element between a route and that route's pool
 * of optional elements. invoke maps each entity through OptionalElementMapper to
 * mutateOptionalElements, which uses nextInt(2) to choose between insertion and removal. Insertion
 * takes an element from the pool of a random non-finalized route and places it at a random
 * position in a partial copy of that route. Removal takes an optional node out of the copied route
 * and puts it back into the pool. Either path returns the input entity untouched when a random
 * gate or a check fails.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.c
{
    public class OptionalElementMutator : RevisionOperatorCore
    {
        /// <summary>
        /// Stream mapper that casts each element to IEntity and hands it to mutateOptionalElements
        /// on the owning mutator.
        /// </summary>
        private sealed class OptionalElementMapper : Function
        {
            private readonly OptionalElementMutator owner;

            internal OptionalElementMapper(OptionalElementMutator e)
            {
                owner = e;
            }

            public object apply(object e)
            {
                return owner.mutateOptionalElements((IEntity)e);
            }

            public Function compose(Function e)
            {
                return Function.__DefaultMethods.compose(this, e);
            }

            public Function andThen(Function e)
            {
                return Function.__DefaultMethods.andThen(this, e);
            }
        }

        private bool active;
        /// <summary>
        /// Starts at 10000 and changes only through setMaxAssignableProbabilityScore.
        /// </summary>
        private int maxAssignableProbabilityScore;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptionalElementMutator(IEntityCostAssessor ieca)
            : base(ieca)
        {
            active = false;
            maxAssignableProbabilityScore = 10000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private IEntity mutateOptionalElements(IEntity entity)
        {
            // A result of 0 inserts and 1 removes; any other value leaves the entity as it is.
            int choice = nextInt(2).intValue();
            if (choice == 0)
            {
                return insertOptionalElement(entity);
            }
            if (choice == 1)
            {
                return removeOptionalNode(entity);
            }
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity insertOptionalElement(IEntity entity)
        {
            // Math.random() is uniform on [0,1), so insertion goes ahead about 60 percent of the
            // times it is called.
            if (Math.random() > 0.6)
            {
                return entity;
            }
            int routeIndex;
            if ((routeIndex = entity.getRouteCount()) == 0)
            {
                return entity;
            }
            routeIndex = nextInt(routeIndex).intValue();
            ILogicEntityRoute route;
            if ((route = entity.getRoute(routeIndex)).isFinalized())
            {
                return entity;
            }
            int optionalCount;
            // An empty pool leaves nothing to insert, and returning here also keeps nextInt from
            // being called with 0 below.
            if ((optionalCount = route.getRouteOptionalOptimizableElements().size()) == 0)
            {
                return entity;
            }
            int optionalIndex = 0;
            if (optionalCount > 0)
            {
                optionalIndex = nextInt(optionalCount).intValue();
            }
            ArrayList routes = new ArrayList(1);
            routes.add(route);
            IEntity copy = entity.partialCopy(routes);
            ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
            // The index was drawn from the original route's pool size but is applied to the copy's
            // pool, so the inserted element is taken from the copy.
            IOptimizationElement element = (IOptimizationElement)copiedRoute.getRouteOptionalOptimizableElements().get(optionalIndex);
            int elementCount = copiedRoute.getRouteOptimizableElementCount();
            int position = 0;
            // For an empty route the position stays 0; with 4 elements, for example, the position
            // comes from nextInt(4).
            if (elementCount > 0)
            {
                position = nextInt(elementCount).intValue();
            }
            copiedRoute.addOptimizableElement(element, position);
            // The element is removed from the pool after the insert, so it does not end up both
            // placed in the route and still pooled.
            copiedRoute.getRouteOptionalOptimizableElements().remove((object)element);
            copiedRoute.setIsUnassessed(true);
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity removeOptionalNode(IEntity entity)
        {
            // Removal goes ahead about 80 percent of the time, because any Math.random() value
            // above 0.8 skips it.
            if (Math.random() > 0.8)
            {
                return entity;
            }
            int routeIndex;
            if ((routeIndex = entity.getRouteCount()) == 0)
            {
                return entity;
            }
            routeIndex = nextInt(routeIndex).intValue();
            ILogicEntityRoute route;
            if ((route = entity.getRoute(routeIndex)).isFinalized())
            {
                return entity;
            }
            int elementCount;
            if ((elementCount = route.getRouteOptimizableElementCount()) == 0)
            {
                return entity;
            }
            int elementIndex = 0;
            if (elementCount > 0)
            {
                elementIndex = nextInt(elementCount).intValue();
            }
            // The element is read from the original route, and that same reference is then pooled
            // and removed in the copied route.
            IOptimizationElement element = route.getRouteOptimizableElement(elementIndex);
            // Only an INode flagged optional can be removed; picking a required node or a non-node
            // element returns the entity unchanged with no retry.
            if (!(element is INode))
            {
                return entity;
            }
            if (!((INode)element).isOptional())
            {
                return entity;
            }
            ArrayList routes = new ArrayList(1);
            routes.add(route);
            IEntity copy = entity.partialCopy(routes);
            ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
            // The element is added to the pool before it is removed from the route, and the copied
            // route is then marked unassessed.
            copiedRoute.getRouteOptionalOptimizableElements().add(element);
            copiedRoute.removeOptimizableElement(element);
            copiedRoute.setIsUnassessed(true);
            return copy;
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i)
        {
            maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites()
        {
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List invoke(List l)
        {
            // A null or empty batch is rejected with IllegalArgumentException.
            if ((object)l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new IllegalArgumentException(message);
            }
            // The result has one entry per input in the same order; entries that were not mutated
            // are the same input instances.
            return (List)((Collection)l).stream().map(new OptionalElementMapper(this)).collect(Collectors.toList());
        }
    }
}
