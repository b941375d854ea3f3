/*
 * Scores a route by its average cost per element and picks out groups of its elements for
 * reassignment. The score is fixed when the object is built. GetTailElements picks the last few
 * optimizable elements, and GetNearbyElements walks the route in arrival order starting from one
 * chosen detail item.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.algorithm.TwoOpt
{
    public sealed class RouteScore : Object
    {
        private global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

        /// <summary>
        /// Route cost divided by the count of all elements, or 0.0 for an empty route; later route
        /// changes do not refresh it unless UpdateScore runs.
        /// </summary>
        private double score;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteScore(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
        {
            this.route = iler;
            double cost = (double)this.route.getRouteCostAndViolationController().getCost();
            int elementCount = this.route.getAllElements().size();
            double averageCost = 0.0;
            // Guards against division by zero; for example, a cost of 120 over 6 elements scores
            // 20.
            if (elementCount > 0)
                averageCost = cost / elementCount;
            this.score = averageCost;
        }

        public global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetRoute() => this.route;

        public double GetScore() => this.score;

        /// <summary>
        /// Takes half of the optimizable elements, rounded down and capped at 4, and returns none
        /// if that count is below 2. Sizes 3, 4, 7 and 10 give 0, 2, 3 and 4 elements from the end.
        /// The result is a subList view of the list the route returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.List GetTailElements()
        {
            global::java.util.List routeOptimizableElements = this.route.getRouteOptimizableElements();
            int count = routeOptimizableElements.size() * 5 / 10;
            if (count > 4)
                count = 4;
            return count < 2 ? (global::java.util.List)new ArrayList() : routeOptimizableElements.subList(routeOptimizableElements.size() - count, routeOptimizableElements.size());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double TransitionDistanceOf(
          ILogicRouteElementDetailItem item)
        {
            return item.getTransitionDistance();
        }

        /// <summary>
        /// Recomputes the score the same way the constructor does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScore()
        {
            double cost = (double)this.route.getRouteCostAndViolationController().getCost();
            int elementCount = this.route.getAllElements().size();
            double averageCost = 0.0;
            if (elementCount > 0)
                averageCost = cost / elementCount;
            this.score = averageCost;
        }

        /// <summary>
        /// Same computation as GetTailElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List GetTailElementsCopy()
        {
            global::java.util.List routeOptimizableElements = this.route.getRouteOptimizableElements();
            int count = routeOptimizableElements.size() * 5 / 10;
            if (count > 4)
                count = 4;
            return count < 2 ? (global::java.util.List)new ArrayList() : routeOptimizableElements.subList(routeOptimizableElements.size() - count, routeOptimizableElements.size());
        }

        /// <summary>
        /// Takes the first item in transition-distance order, then walks arrival order from the
        /// item after it. It adds each element whose transition distance is at most the average
        /// over all items and stops at the first one that exceeds it. For example, an average of 4
        /// with following distances 3 then 9 gives two elements. If the item is not found in
        /// arrival order, indexOf gives -1 and the scan starts at the first item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List GetNearbyElements()
        {
            global::java.util.List sortedList1 = this.route.getRouteElementsDetailController().getAsSortedList(RouteElementComparators.TransitionDistanceOrder);
            if (sortedList1.isEmpty())
                return (global::java.util.List)new ArrayList();
            global::java.util.List sortedList2 = this.route.getRouteElementsDetailController().getAsSortedList(RouteElementComparators.ArrivalOrder);
            ILogicRouteElementDetailItem rs = (ILogicRouteElementDetailItem)sortedList1.get(0);
            OptionalDouble optionalDouble = ((Collection)sortedList1).stream().mapToDouble((ToDoubleFunction)new RouteScore.TransitionDistanceValue()).average();
            double asDouble = !optionalDouble.isPresent() ? 0.0 : optionalDouble.getAsDouble();
            int b = sortedList2.indexOf((object)rs);
            ArrayList arrayList = new ArrayList();
            ((List)arrayList).add((object)rs.getElement());
            for (int sZ = b + 1; sZ < sortedList2.size(); ++sZ)
            {
                ILogicRouteElementDetailItem routeElementDetailItem = (ILogicRouteElementDetailItem)sortedList2.get(sZ);
                if (routeElementDetailItem.getTransitionDistance() <= asDouble)
                    ((List)arrayList).add((object)routeElementDetailItem.getElement());
                else
                    break;
            }
            return (global::java.util.List)arrayList;
        }

        /// <summary>
        /// Reads each item's transition distance for the average.
        /// </summary>
        private sealed class TransitionDistanceValue : ToDoubleFunction
        {
            internal TransitionDistanceValue()
            {
            }

            public double applyAsDouble(object g) => RouteScore.TransitionDistanceOf((ILogicRouteElementDetailItem)g);
        }
    }
}
