/*
 * Moves one randomly chosen optimizable element to a random position, either within its own route
 * or into another unfinalized route. The move is made on a partial copy holding only the routes
 * involved. invoke applies MoveElement to each entity through SwapApplier. Early exits return the
 * input entity itself; otherwise the copy is returned, changed only if the move went through.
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
    public sealed class SwapMutation : RevisionOperatorCore
    {
        private int maxAssignableProbabilityScore = 10000;
        /// <summary>
        /// Must approve any move between two different routes.
        /// </summary>
        private IConditionWatchdog conditionWatchdog;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwapMutation(IEntityCostAssessor ieca)
            : base(ieca)
        {
            maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = (IConditionWatchdog)new ConditionWatchdog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity MoveElement(IEntity entity)
        {
            int routeCount;
            if ((routeCount = entity.getRouteCount()) == 0)
            {
                return entity;
            }
            int sourceIndex = -1;
            // Up to 10 random draws look for a route with elements. Draws can repeat, so the
            // search may come back empty even when such a route exists.
            for (int attempt = 0; attempt < 10; attempt++)
            {
                int candidate = nextInt(entity.getRouteCount()).intValue();
                if (entity.getRoute(candidate).getRouteOptimizableElementCount() > 0)
                {
                    sourceIndex = candidate;
                    break;
                }
            }
            if (sourceIndex < 0)
            {
                return entity;
            }
            // Drawn separately, so the target can be the same route as the source.
            int targetIndex = nextInt(routeCount).intValue();
            ILogicEntityRoute route = entity.getRoute(sourceIndex);
            ILogicEntityRoute route2 = entity.getRoute(targetIndex);
            if (route.isFinalized() || route2.isFinalized())
            {
                return entity;
            }
            int sourceCount = route.getRouteOptimizableElementCount();
            int targetCount = route2.getRouteOptimizableElementCount();
            if (sourceCount == 0 && targetCount == 0)
            {
                return entity;
            }
            int sourcePosition = 0;
            int targetPosition = 0;
            if (sourceCount > 0)
            {
                sourcePosition = nextInt(sourceCount).intValue();
            }
            // An empty target keeps targetPosition at 0, so the element goes to its front.
            if (targetCount > 0)
            {
                targetPosition = nextInt(targetCount).intValue();
            }
            if (route == route2)
            {
                if (sourceCount == 1)
                {
                    return entity;
                }
                // Equal positions in one route would change nothing, so the target steps back one,
                // or goes to 1 when that would drop below 0. Positions 3 and 3 give a target of 2,
                // and 0 and 0 give a target of 1.
                if (sourcePosition == targetPosition)
                {
                    targetPosition += -1;
                    if (targetPosition < 0)
                    {
                        targetPosition += 2;
                    }
                }
            }
            // The copy holds only these routes, listed twice when they coincide, and they are
            // found again by their original indices.
            ArrayList arrayList = new ArrayList(2);
            ((List)arrayList).add((object)route);
            ((List)arrayList).add((object)route2);
            IEntity iEntity =
                entity.partialCopy((List)arrayList);
            ILogicEntityRoute route3 = iEntity.getRoute(sourceIndex);
            ILogicEntityRoute route4 = iEntity.getRoute(targetIndex);
            if (route3 == route4)
            {
                // Removal comes first, so targetPosition applies to the shortened list. In [a b c
                // d e], source 1 and target 3 give [a c d b e].
                IOptimizationElement iOptimizationElement =
                    route3.removeOptimizableElement(sourcePosition);
                if (iOptimizationElement != null)
                {
                    route3.addOptimizableElement(iOptimizationElement, targetPosition);
                    route3.setIsUnassessed(true);
                }
            }
            else
            {
                IOptimizationElement iOptimizationElement =
                    null;
                bool transferAllowed = false;
                if (route3.getRouteOptimizableElementCount() > 0)
                {
                    iOptimizationElement = route3.getRouteOptimizableElement(sourcePosition);
                    // The element is read but not yet removed. If the watchdog refuses, the copy
                    // is returned with both routes unchanged.
                    transferAllowed = conditionWatchdog.auditRoute2Route(GetAssessor(), route3, route4, iOptimizationElement);
                }
                // The removal here is by reference rather than by position, and the element is
                // placed only if removal returns it.
                if (transferAllowed && (iOptimizationElement = route3.removeOptimizableElement(iOptimizationElement)) !=
                        null)
                {
                    route4.addOptimizableElement(iOptimizationElement, targetPosition);
                    route3.setIsUnassessed(true);
                    route4.setIsUnassessed(true);
                }
            }
            return iEntity;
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
            return (List)((Collection)entities).stream().map((Function)new SwapApplier(this)).collect(Collectors.toList());
        }

        public sealed override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public sealed override void setMaxAssignableProbabilityScore(int score)
        {
            maxAssignableProbabilityScore = score;
        }

        /// <summary>
        /// Each call works on a single entity.
        /// </summary>
        public sealed override int getNumRequiredEntites()
        {
            return 1;
        }

        private sealed class SwapApplier : Function
        {
            private readonly SwapMutation owner;

            internal SwapApplier(SwapMutation owner)
            {
                this.owner = owner;
            }

            public object apply(object k)
            {
                return owner.MoveElement((IEntity)k);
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
