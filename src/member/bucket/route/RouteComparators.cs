/*
 * Provides two shared comparators over ILogicEntityRoute objects, both created once in the static
 * constructor. DutyHoursOrder passes each route's duty hours to DutyHoursComparers.beginComparer
 * through the static compareDutyHours helper. The efficiency comparator scores a route as its cost
 * per optimizable element divided by the share of productive time in its transit, idle and
 * productive time, sorts lower scores first, and puts routes with no optimizable elements before
 * all others. Both implement java.util.Comparator and pass the chaining methods, such as
 * thenComparing and reversed, to Comparator.__DefaultMethods.
 */
namespace com.draravan.jopt.member.bucket.route
{
    using com.draravan.jopt.member.bucket.shared;
    using com.draravan.jopt.member.unit.hours;
    using IKVM.Attributes;
    using java.util;
    using java.util.function;
    using System;
    using System.Runtime.CompilerServices;

    [SourceFile(null)]
    public sealed class RouteComparators : java.lang.Object
    {
        /// <summary>
        /// The DutyHoursOrder property returns this same instance, so every caller shares one
        /// comparator, which holds no state.
        /// </summary>
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        internal static Comparator DutyHoursOrderInstance;
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        private static Comparator efficiencyOrder;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Returns the sign from DutyHoursComparers.beginComparer unchanged, so the route order is
        /// whatever that comparator defines for the two duty-hours objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int compareDutyHours(ILogicEntityRoute c, ILogicEntityRoute d)
        {
            return DutyHoursComparers.beginComparer.compare(c.getRouteDutyHours(), d.getRouteDutyHours());
        }

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteComparators()
        {
        }

        static RouteComparators()
        {
            // The static constructor runs before any static member is read, so DutyHoursOrder
            // never returns null.
            DutyHoursOrderInstance = new DutyHoursComparator();
            // The efficiency comparator is created here and kept in efficiencyOrder during
            // class initialization.
            efficiencyOrder = new RouteEfficiencyComparator();
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Comparator DutyHoursOrder
        {
            [HideFromJava]
            get
            {
                return DutyHoursOrderInstance;
            }
        }

        /// <summary>
        /// Sorts ascending by cost-efficiency score. Routes with zero optimizable elements come
        /// before every non-empty route and tie with each other.
        /// </summary>
        [SpecialName, EnclosingMethod(null, null, null), SourceFile(null), Signature("Ljava/lang/Object;Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        internal sealed class RouteEfficiencyComparator : java.lang.Object, Comparator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double costEfficiency(ILogicEntityRoute c)
            {
                // Cost per optimizable element. compare filters out zero counts before calling
                // this; example: cost 120 over 4 elements gives 30.
                double num = (double) (c.getRouteCostAndViolationController().getCost() / c.getRouteOptimizableElementCount());
                // Total of transit, idle and productive time read from the route's joined detail
                // controller.
                long num2 = ((IJoinedDetailController)c.getJoinedDetailController()).getCurTransitTime() + ((IJoinedDetailController)c.getJoinedDetailController()).getCurIdleTime() + ((IJoinedDetailController)c.getJoinedDetailController()).getCurProductiveTime();
                double num4 = 0f;
                // A zero total leaves the productive share at 0 and avoids dividing by zero.
                if (num2 > 0L)
                {
                    num4 = (double) (((double) ((IJoinedDetailController)c.getJoinedDetailController()).getCurProductiveTime()) / ((double) num2));
                }
                // Score used when there is no productive share: these routes sort after every
                // non-empty route that has a finite score. Example: per-element cost 30 with
                // transit 600, idle 200 and productive 200 gives share 0.2 and score 150.
                double num3 = 1.7976931348623157E+308;
                if (num4 > 0f)
                {
                    num3 = num / num4;
                }
                return num3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal RouteEfficiencyComparator()
            {
            }

            /// <summary>
            /// Same three-way logic as compare, but on typed arguments: two empty routes are equal,
            /// an empty route comes first, otherwise the efficiency scores decide.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private int compareRoutes(ILogicEntityRoute c, ILogicEntityRoute d)
            {
                if ((c.getRouteOptimizableElementCount() == 0) && (d.getRouteOptimizableElementCount() == 0))
                {
                    return 0;
                }
                if (c.getRouteOptimizableElementCount() == 0)
                {
                    return -1;
                }
                if (d.getRouteOptimizableElementCount() == 0)
                {
                    return 1;
                }
                return java.lang.Double.compare(costEfficiency(c), costEfficiency(d));
            }

            /// <summary>
            /// Casts both arguments to ILogicEntityRoute, so an argument of another type throws
            /// InvalidCastException.
            /// </summary>
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
            public int compare(object c, object d)
            {
                ILogicEntityRoute route = (ILogicEntityRoute) c;
                ILogicEntityRoute route2 = (ILogicEntityRoute) d;
                ILogicEntityRoute route3 = route;
                // Two empty routes are equal, which keeps the empty group consistent for sorting.
                if ((route3.getRouteOptimizableElementCount() == 0) && (route2.getRouteOptimizableElementCount() == 0))
                {
                    return 0;
                }
                if (route3.getRouteOptimizableElementCount() == 0)
                {
                    return -1;
                }
                if (route2.getRouteOptimizableElementCount() == 0)
                {
                    return 1;
                }
                // Lower score sorts first; comparing 150 with 30 gives a positive result, so the
                // route scoring 30 goes first.
                return java.lang.Double.compare(costEfficiency(route3), costEfficiency(route2));
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparing(Comparator c)
            {
                // The returned comparator uses this one first and consults c only on ties.
                return Comparator.__DefaultMethods.thenComparing(this, c);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator reversed()
            {
                // Reversing flips every result, including the empty-first rule, so empty routes
                // then come last.
                return Comparator.__DefaultMethods.reversed(this);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparing(Function c, Comparator d)
            {
                return Comparator.__DefaultMethods.thenComparing(this, c, d);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparing(Function c)
            {
                return Comparator.__DefaultMethods.thenComparing(this, c);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparingInt(ToIntFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, c);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparingLong(ToLongFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, c);
            }

            [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
            public Comparator thenComparingDouble(ToDoubleFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, c);
            }

            /// <summary>
            /// Equality is reference identity as in java.lang.Object.
            /// </summary>
            bool Comparator.equals(object c)
            {
                return java.lang.Object.instancehelper_equals(this, c);
            }
        }

        /// <summary>
        /// Has no state; compare casts both arguments and delegates to
        /// RouteComparators.compareDutyHours.
        /// </summary>
        [SpecialName]
        private sealed class DutyHoursComparator : Comparator
        {
            internal DutyHoursComparator()
            {
            }

            public int compare(object c, object d)
            {
                return RouteComparators.compareDutyHours((ILogicEntityRoute) c, (ILogicEntityRoute) d);
            }

            [SpecialName]
            public Comparator thenComparing(Comparator c)
            {
                return Comparator.__DefaultMethods.thenComparing(this, c);
            }

            [SpecialName]
            public bool equals(object c)
            {
                // Reference identity, so two separately created instances are not equal.
                return java.lang.Object.instancehelper_equals(this, c);
            }

            [SpecialName]
            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            [SpecialName]
            public Comparator thenComparing(Function c, Comparator d)
            {
                return Comparator.__DefaultMethods.thenComparing(this, c, d);
            }

            [SpecialName]
            public Comparator thenComparing(Function c)
            {
                return Comparator.__DefaultMethods.thenComparing(this, c);
            }

            [SpecialName]
            public Comparator thenComparingInt(ToIntFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, c);
            }

            [SpecialName]
            public Comparator thenComparingLong(ToLongFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, c);
            }

            [SpecialName]
            public Comparator thenComparingDouble(ToDoubleFunction c)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, c);
            }
        }
    }
}
