/*
 * Picks a random contiguous window of optimizable elements, which can span several consecutive
 * unfinalized routes, and reverses it on a partial copy of the entity. invoke runs each entity
 * through ExchangeSegments via SegmentEntityMapper. ExchangeSegments cuts one reversed slice per
 * touched route and records each route's position. It then copies just those routes and finds them
 * again on the copy with CopyRouteMapper. Finally it strips each slice and inserts the slices in
 * mirrored order, returning the input as-is when nothing was cut.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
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
    public class SegmentMutation : RevisionOperatorCore
    {
        /// <summary>
        /// Consulted for every slice before it is moved; set once in the constructor.
        /// </summary>
        private IConditionWatchdog conditionWatchdog;
        /// <summary>
        /// Starts at 10000, is reset to 10000 by the constructor, and can be changed through the
        /// setter.
        /// </summary>
        private int maxAssignableProbabilityScore = 10000;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SegmentMutation(IEntityCostAssessor ieca)
            : base(ieca)
        {
            conditionWatchdog = (IConditionWatchdog)new ConditionWatchdog();
            maxAssignableProbabilityScore = 10000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static | Modifiers.Private)]
        private static ILogicEntityRoute GetRouteAt(IEntity entity, java.lang.Integer index)
        {
            return entity.getRoute(index.intValue());
        }

        /// <summary>
        /// Two routes [a b c d e] and [f g h i j] with window d e f g give slices [e d] and [g f].
        /// The first route keeps a b c and gets g f appended, and the second gets e d in front of h
        /// i j. Read across both routes this is a b c g f e d h i j.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Private)]
        private IEntity ExchangeSegments(IEntity entity)
        {
            // start and length come from nextInt against this total, and both stay 0 when the
            // entity reports no elements.
            int totalRoutesOptimizableElementsCount =
                entity.getTotalRoutesOptimizableElementsCount();
            int start = 0;
            int length = 0;
            if (totalRoutesOptimizableElementsCount > 0)
            {
                start = nextInt(totalRoutesOptimizableElementsCount).intValue();
                length = nextInt(totalRoutesOptimizableElementsCount - start).intValue();
            }
            // A zero length is raised to one, so the window always asks for at least one element.
            if (length == 0)
            {
                length = 1;
            }
            // counted is the running element total over unfinalized routes and remaining is how
            // many window elements are still owed. routeIndex counts every route, finalized or
            // not, so it can be passed to getRoute later.
            int counted = 0;
            int remaining = length;
            ArrayList segments = new ArrayList();
            ArrayList selectedRoutes = new ArrayList();
            ArrayList routeIndices = new ArrayList();
            int routeIndex = 0;
            Iterator iterator = entity.getRoutes().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                    break;
                ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
                // Finalized routes add nothing to counted and are never cut, but they still
                // advance routeIndex.
                if (iLogicEntityRoute.isFinalized())
                {
                    routeIndex++;
                }
                else
                {
                    int elementCount = iLogicEntityRoute.getRouteOptimizableElementCount();
                    counted = counted + elementCount;
                    if (counted >= start)
                    {
                        int from = 0;
                        // Only the route where the window begins is cut from an offset, and later
                        // routes are cut from element 0. With counts 5 and 5, start 3 and length
                        // 4, the first route gives elements 3 and 4 and the second gives 0 and 1.
                        if (counted - elementCount < start)
                        {
                            from = start - (counted - elementCount);
                        }
                        int to = from + remaining;
                        if (to > elementCount)
                        {
                            to = elementCount;
                        }
                        ArrayList segment = new ArrayList((Collection)iLogicEntityRoute.getOptimizableElementsSubList(from, to));
                        // If start falls exactly on this route's end, from equals elementCount and
                        // the slice is empty. With counts 3 and 4 and start 3, the first route is
                        // skipped. This continue also bypasses the end check below.
                        if (((List)segment).isEmpty())
                        {
                            routeIndex++;
                            continue;
                        }
                        ((List)segments).add((object)segment);
                        // Reversing after the add still changes the stored slice, because the list
                        // holds this same object.
                        Collections.reverse((List)segment);
                        ((List)selectedRoutes).add((object)iLogicEntityRoute);
                        ((List)routeIndices).add((object)java.lang.Integer.valueOf(routeIndex));
                        remaining -= to - from;
                    }
                    // The window's end has been reached. If the routes run out first, the window
                    // is just shorter.
                    if (counted >= start + length)
                    {
                        break;
                    }
                    routeIndex++;
                }
            }
            // Nothing was cut, for example because every route is finalized.
            if (((List)selectedRoutes).isEmpty())
            {
                return entity;
            }
            IEntity iEntity =
                entity.partialCopy((List)selectedRoutes);
            // The routes on the copy come back in the same order as segments.
            List list =
                (List)((Collection)routeIndices).stream().map((Function)new CopyRouteMapper(iEntity)).collect(Collectors.toList());
            int segmentIndex = ((List)segments).size() - 1;
            Iterator auditIterator = list.iterator();
            while (true)
            {
                if (!auditIterator.hasNext())
                    break;
                ILogicEntityRoute iLogicEntityRoute2 = (ILogicEntityRoute)auditIterator.next();
                // Each copied route is checked against the slice it will receive, which is the
                // slice at the mirrored position.
                conditionWatchdog.auditRoute2Route(GetAssessor(), (ILogicEntityRoute)null, iLogicEntityRoute2, (List)((List)segments).get(segmentIndex));
                segmentIndex--;
            }
            int insertIndex = ((List)segments).size() - 1;
            int removeIndex = 0;
            Iterator iterator2 = list.iterator();
            while (true)
            {
                if (!iterator2.hasNext())
                    break;
                ILogicEntityRoute iLogicEntityRoute3 = (ILogicEntityRoute)iterator2.next();
                iLogicEntityRoute3.removeAllFromOptimizableElements((List)((List)segments).get(removeIndex));
                removeIndex++;
                // Every route before the last in the list had its slice cut to its end, so its new
                // slice is appended. The last route's slice came from its start, so it receives
                // the first slice at its front. With a single touched route, [a b c d e] and
                // window b c become [c b a d e].
                if (insertIndex == 0)
                {
                    iLogicEntityRoute3.addAllToOptimizableElements(0,
                        (List)((List)segments).get(insertIndex));
                }
                else
                {
                    iLogicEntityRoute3.addAllToOptimizableElements((List)((List)segments).get(insertIndex));
                }
                insertIndex--;
                iLogicEntityRoute3.setIsUnassessed(true);
            }
            return iEntity;
        }

        /// <summary>
        /// Throws on a null or empty list. Otherwise it returns one result per input, in the same
        /// order.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List invoke(List entities)
        {
            if (entities == null || entities.isEmpty())
            {
                string msg = "Entities can't be empty or null!";
                throw new java.lang.IllegalArgumentException(msg);
            }
            return (List)((Collection)entities).stream().map((Function)new SegmentEntityMapper(this)).collect(Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int score)
        {
            maxAssignableProbabilityScore = score;
        }

        public override int getNumRequiredEntites()
        {
            return 1;
        }

        private sealed class SegmentEntityMapper : Function
        {
            private readonly SegmentMutation owner;

            internal SegmentEntityMapper(SegmentMutation owner)
            {
                this.owner = owner;
            }

            public object apply(object k)
            {
                return owner.ExchangeSegments((IEntity)k);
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

        /// <summary>
        /// Turns a boxed route position into the route at that position on the copied entity.
        /// </summary>
        private sealed class CopyRouteMapper : Function
        {
            private readonly IEntity copiedEntity;

            internal CopyRouteMapper(IEntity copiedEntity)
            {
                this.copiedEntity = copiedEntity;
            }

            public object apply(object k)
            {
                return SegmentMutation.GetRouteAt(copiedEntity, (java.lang.Integer)k);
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
