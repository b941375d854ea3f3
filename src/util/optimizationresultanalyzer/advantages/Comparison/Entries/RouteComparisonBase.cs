    /*
     * Abstract base for one route-pair comparison entry. Subclasses supply the base and compare
     * routes, both costs, both KPI values, a KPI unit index and a name. This class derives the
     * cost difference and a multi-line text report from those values. A shared comparator, built
     * once in the static constructor, orders RouteSingleAdvantageResult entries by descending cost
     * difference and is exposed through DefaultComparator.
     */
    #pragma warning disable 109

    namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries
    {
        public abstract partial class RouteComparisonBase : java.lang.Object
        {
            public static void InitializeStatics()
            {
            }
            
            /// <summary>
            /// Set by the static constructor, and DefaultComparator returns this same instance, so
            /// every caller shares one stateless comparator.
            /// </summary>
            internal static global::java.util.Comparator DefaultEntryComparator;

            public static global::java.util.Comparator DefaultComparator
            {
                get
                {
                    return DefaultEntryComparator;
                }
            }
            
            /// <summary>
            /// Positive when the base route costs more than the compare route; for example, base
            /// 120 and compare 100 give 20. toString and the default comparator both read this
            /// value.
            /// </summary>
            public double CostDifference()
            {
                return BaseCost() - CompareCost();
            }
            
            public RouteComparisonBase() : base()
            {
            }
            
            private double KpiDifference()
            {
                return BaseKpi() - CompareKpi();
            }
            
            /// <summary>
            /// The arguments reach Double.compare in reverse order, so sorting with this puts the
            /// largest cost difference first: for differences 5 and 20, comparing (5, 20) is
            /// positive, which places 20 before 5. Both arguments must be
            /// RouteSingleAdvantageResult, since the comparer casts them to that type.
            /// </summary>
            private static int CompareByCostDifference(com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult first, 
                    com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult second)
            {
                return java.lang.Double.compare(second.CostDifference(), first.CostDifference());
            }
            
            public override string toString()
            {
                // The visitor id and duty-hours text come from the base route only. The
                // working-hours index picks which entry of the visitor's duty-hours list is
                // printed.
                string routeVisitorId = ((com.draravan.jopt.member.unit.IOptimizationElement)BaseRoute().getCurrentVisitingResource()).getId();
                string routeWorkingHoursText = ((com.draravan.jopt.member.unit.hours.IDutyHours)((com.draravan.jopt.member.unit.IOptimizationElement)BaseRoute().getCurrentVisitingResource()).getDutyHours().get(BaseRoute().getCurrentVisitingResourceWorkingHoursIndex())).ToString();
                global::java.lang.StringBuilder builder;
                (builder = new java.lang.StringBuilder()).append("\n======================================");
                builder.append(new java.lang.StringBuilder().append("\nType         : ").append(Name()).toString());
                builder.append(new java.lang.StringBuilder().append("\nVisitor      : ").append(routeVisitorId).toString());
                builder.append(new java.lang.StringBuilder().append("\nWorkingHours : ").append(routeWorkingHoursText).toString());
                builder.append(new java.lang.StringBuilder().append("\nCost Base    : ").append(BaseCost()).toString());
                builder.append(new java.lang.StringBuilder().append("\nCost Compare : ").append(CompareCost()).toString());
                builder.append(new java.lang.StringBuilder().append("\nCost Diff    : ").append(CostDifference()).toString());
                // Each KPI line appends the unit text that EntityCostAdjuster.getUnit returns for
                // KpiUnitIndex, so all three KPI lines share one unit.
                builder.append(new java.lang.StringBuilder().append("\nKPI Base     : ").append(BaseKpi()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(KpiUnitIndex())).toString());
                builder.append(new java.lang.StringBuilder().append("\nKPI Compare  : ").append(CompareKpi()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(KpiUnitIndex())).toString());
                builder.append(new java.lang.StringBuilder().append("\nKPI Diff     : ").append(BaseKpi() - CompareKpi()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(KpiUnitIndex())).toString());
                builder.append("\nResult       : ");
                // A difference of zero or more, meaning the compare cost is not above the base
                // cost, reports the compare data as cheaper; only a strictly negative difference
                // reports the base data. The float zero literal is promoted to double for the
                // comparison.
                builder.append(!(CostDifference() < 0f) ? "Compare data has lower cost." : "Base data has lower cost.");
                return builder.toString();
            }
            
            public abstract string Name();

            public abstract double BaseKpi();
            
            /// <summary>
            /// Passed to EntityCostAdjuster.getUnit to choose the unit label printed after each KPI
            /// value in toString.
            /// </summary>
            public abstract int KpiUnitIndex();
            
            public abstract double CompareKpi();
            
            public abstract double BaseCost();
            
            public abstract double CompareCost();
            
            /// <summary>
            /// Both routes come from the subclass, but toString reads only the base route for the
            /// visitor and working-hours lines.
            /// </summary>
            public abstract com.draravan.jopt.member.bucket.route.ILogicEntityRoute BaseRoute();

            public abstract com.draravan.jopt.member.bucket.route.ILogicEntityRoute CompareRoute();
            
            static RouteComparisonBase()
            {
                DefaultEntryComparator = new RouteComparisonBase.CostDifferenceComparer();
            }

            /// <summary>
            /// Adapts CompareByCostDifference to java.util.Comparator; every other member delegates
            /// to the interface's default implementations.
            /// </summary>
            private sealed class CostDifferenceComparer : global::java.util.Comparator
            {
                internal CostDifferenceComparer()
                {
                }
                
                public int compare(object first, 
                        object second)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteComparisonBase.CompareByCostDifference((com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult)first, (com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult)second);
                }
                
                public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
                }
                
                /// <summary>
                /// Equality is reference identity, so two separate instances of this comparer never
                /// compare equal.
                /// </summary>
                public bool equals(object other)
                {
                    return ReferenceEquals(this, other);
                }
                
                public global::java.util.Comparator reversed()
                {
                    return global::java.util.Comparator.__DefaultMethods.reversed(this);
                }
                
                public global::java.util.Comparator thenComparing(
                            global::java.util.function.Function other, 
                    global::java.util.Comparator keyComparator)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other, keyComparator);
                }
                
                public global::java.util.Comparator thenComparing(global::java.util.function.Function other)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
                }
                
                public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction other)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, other);
                }
                
                public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction other)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, other);
                }
                
                public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction other)
                {
                    return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, other);
                }
            }
        }
    }
