/*
 * Takes a full copy of the entity and, from each unfinalized route, removes the elements that the
 * watchdog's filterHardNode returns. It shuffles these elements together and deals them back one
 * at a time onto random routes among those that gave some up. invoke applies ShuffleElements to
 * each entity through ShuffleCopyApplier, so every change lands on the copy.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.helper.condition;
using IKVM.Attributes;
using java.util;
using java.util.function;
using java.util.stream;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator.c.b
{
    [SourceFile(null)]
    public sealed class ShuffleMutation : RevisionOperatorCore
    {
        private int maxAssignableProbabilityScore = 10000;
        /// <summary>
        /// Its filterHardNode result decides which elements each route gives up.
        /// </summary>
        private IConditionWatchdog conditionWatchdog;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShuffleMutation(IEntityCostAssessor ieca)
            : base(ieca)
        {
            maxAssignableProbabilityScore = 10000;
            conditionWatchdog = (IConditionWatchdog)new ConditionWatchdog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Private)]
        private IEntity ShuffleElements(IEntity entity)
        {
            IEntity copy = entity.copy();
            ArrayList removedElements = new ArrayList();
            ArrayList changedRoutes = new ArrayList();
            Iterator routeIterator = copy.getRoutes().iterator();
            while (true)
            {
                if (!routeIterator.hasNext())
                    break;
                ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
                if (!route.isFinalized())
                {
                    ArrayList elements = new ArrayList((Collection)route.getRouteOptimizableElements());
                    // The elements this call returns are removed from the route, not the copied
                    // list passed in.
                    List filtered = conditionWatchdog.filterHardNode(GetAssessor(), route, elements, true, false);
                    if (!filtered.isEmpty())
                    {
                        ((List)removedElements).addAll((Collection)filtered);
                        route.removeAllFromOptimizableElements(filtered);
                        route.setIsUnassessed(true);
                        ((List)changedRoutes).add((object)route);
                    }
                }
            }
            long timeNanos = java.lang.System.nanoTime();
            // The order comes from a separate Random seeded from the clock, apart from the nextInt
            // draws that pick routes.
            Collections.shuffle((List)removedElements, new Random(timeNanos));
            Iterator elementIterator = ((List)removedElements).iterator();
            while (true)
            {
                if (!elementIterator.hasNext())
                    break;
                IOptimizationElement element = (IOptimizationElement)elementIterator.next();
                int routeIndex = 0;
                // changedRoutes is never empty inside this loop, because each route that
                // contributes elements is listed.
                if (((List)changedRoutes).size() > 0)
                    routeIndex = nextInt(((List)changedRoutes).size()).intValue();
                ILogicEntityRoute targetRoute = (ILogicEntityRoute)((List)changedRoutes).get(routeIndex);
                // Each pick is independent, so one route may get several elements and another
                // none. Three elements from two routes could all land on one of them.
                targetRoute.addOptimizableElement(element);
                targetRoute.setIsUnassessed(true);
            }
            return copy;
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override List invoke(List entities)
        {
            if (entities == null || entities.isEmpty())
            {
                string msg = "Entities can't be empty or null!";
                throw new java.lang.IllegalArgumentException(msg);
            }
            return (List)((Collection)entities).stream().map((Function)new ShuffleCopyApplier(this)).collect(Collectors.toList());
        }

        public sealed override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public sealed override void setMaxAssignableProbabilityScore(int score)
        {
            maxAssignableProbabilityScore = score;
        }

        public sealed override int getNumRequiredEntites()
        {
            return 1;
        }

        private sealed class ShuffleCopyApplier : Function
        {
            private readonly ShuffleMutation owner;

            internal ShuffleCopyApplier(ShuffleMutation owner)
            {
                this.owner = owner;
            }

            public object apply(object k)
            {
                return owner.ShuffleElements((IEntity)k);
            }

            public Function compose(Function k)
            {
                return Function.__DefaultMethods.compose((Function)this, k);
            }

            public Function andThen(Function k)
            {
                return Function.__DefaultMethods.andThen((Function)this, k);
            }
        }
    }
}
