/*
 * Supplies static BiFunction and BiPredicate instances for clustering: a flat-earth distance
 * between the elements behind two accumulators, a cost for how much their duty hours overlap, and
 * not-after comparisons for distances and longs. The functions unwrap IOptimizationElement keys
 * from IClusterAccumulator arguments and delegate to private static helpers. Two adapters wrap the
 * base functions and cast their results to Quantity or Long. The predicates take the kinds of
 * values those functions return, so a distance result fits QuantityPredicate and a cost fits
 * LongPredicate.
 */
using java.util.function;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.util.cluster.Aggregation;

namespace com.draravan.jopt.util.cluster.Linkage;

/// <summary>
/// Delivers predicates and functions
/// </summary>
public sealed class LinkageFunctions : java.lang.Object
{

    /// <summary>
    /// Base function returning a METRE Quantity; ElementDistance wraps it so the result is cast to
    /// Quantity before it is returned.
    /// </summary>
    private static BiFunction elementDistanceBase = new FlatEarthDistanceFunction();
    internal static BiFunction ElementDistance = new QuantityFunctionAdapter(elementDistanceBase);
    private static BiFunction nodeDistance = new FlatEarthDistanceFunction();
    private static BiFunction resourceDistance = new FlatEarthDistanceFunction();
    internal static BiPredicate QuantityNotAfter = new QuantityNotAfterPredicate();
    internal static BiPredicate LongNotAfter = new LongNotAfterPredicate();
    private static BiFunction dutyOverlapBase = new DutyOverlapCostFunction();
    /// <summary>
    /// DutyOverlap wraps the cost function the same way, casting its result to java.lang.Long.
    /// </summary>
    internal static BiFunction DutyOverlap = new LongFunctionAdapter(dutyOverlapBase);

    /// <summary>
    /// Each property hands out the same static instance on every read, so callers share one object
    /// per function or predicate.
    /// </summary>
    public static BiFunction ElementDistanceFunction => ElementDistance;

    public static BiPredicate QuantityPredicate => QuantityNotAfter;

    public static BiPredicate LongPredicate => LongNotAfter;

    public static BiFunction DutyOverlapFunction => DutyOverlap;

    private sealed class FlatEarthDistanceFunction : BiFunction
    {

        internal FlatEarthDistanceFunction()
        {
        }

        public object apply(object first, object second)
        {
            // Both arguments must be IClusterAccumulator instances; any other type fails the cast
            // here.
            return LinkageFunctions.ComputeFlatEarthDistance((IClusterAccumulator)first, (IClusterAccumulator)second);
        }

        public BiFunction andThen(Function after)
        {
            return BiFunction.__DefaultMethods.andThen(this, after);
        }

    }

    private sealed class QuantityFunctionAdapter : BiFunction
    {

        private readonly BiFunction inner;

        internal QuantityFunctionAdapter(BiFunction function)
        {
            inner = function;
        }

        public object apply(object first, object second)
        {
            // The cast adds no conversion; it only makes a non-Quantity result fail here instead
            // of later.
            return (javax.measure.Quantity)inner.apply((IClusterAccumulator)first, (IClusterAccumulator)second);
        }

        public BiFunction andThen(Function after)
        {
            return BiFunction.__DefaultMethods.andThen(this, after);
        }

    }

    private sealed class QuantityNotAfterPredicate : BiPredicate
    {

        internal QuantityNotAfterPredicate()
        {
        }

        public bool test(object first, object second)
        {
            // Both arguments must be Quantity values in a unit that converts to kilometres, as
            // IsNotAfter converts them.
            return LinkageFunctions.IsNotAfter((javax.measure.Quantity)first, (javax.measure.Quantity)second);
        }

        public BiPredicate and(BiPredicate other)
        {
            return BiPredicate.__DefaultMethods.@and(this, other);
        }

        public BiPredicate negate()
        {
            return BiPredicate.__DefaultMethods.negate(this);
        }

        public BiPredicate or(BiPredicate other)
        {
            return BiPredicate.__DefaultMethods.@or(this, other);
        }

    }

    private sealed class LongNotAfterPredicate : BiPredicate
    {

        internal LongNotAfterPredicate()
        {
        }

        public bool test(object first, object second)
        {
            // Both arguments must be java.lang.Long; unboxing happens in IsNotAfter.
            return LinkageFunctions.IsNotAfter((java.lang.Long)first, (java.lang.Long)second);
        }

        public BiPredicate and(BiPredicate other)
        {
            return BiPredicate.__DefaultMethods.@and(this, other);
        }

        public BiPredicate negate()
        {
            return BiPredicate.__DefaultMethods.negate(this);
        }

        public BiPredicate or(BiPredicate other)
        {
            return BiPredicate.__DefaultMethods.@or(this, other);
        }

    }

    private sealed class DutyOverlapCostFunction : BiFunction
    {

        internal DutyOverlapCostFunction()
        {
        }

        public object apply(object first, object second)
        {
            return LinkageFunctions.ComputeDutyOverlapCost((IClusterAccumulator)first, (IClusterAccumulator)second);
        }

        public BiFunction andThen(Function after)
        {
            return BiFunction.__DefaultMethods.andThen(this, after);
        }

    }

    private sealed class LongFunctionAdapter : BiFunction
    {

        private readonly BiFunction inner;

        internal LongFunctionAdapter(BiFunction function)
        {
            inner = function;
        }

        public object apply(object first, object second)
        {
            return (java.lang.Long)inner.apply((IClusterAccumulator)first, (IClusterAccumulator)second);
        }

        public BiFunction andThen(Function after)
        {
            return BiFunction.__DefaultMethods.andThen(this, after);
        }

    }

    private static java.lang.Long ComputeDutyOverlapCost(
        IClusterAccumulator first,
        IClusterAccumulator second)
    {
        // Both keys must be IOptimizationElement instances with at least one duty-hours entry,
        // since get(0) and size() - 1 are read without a check.
        java.util.List firstHours = ((IOptimizationElement)first.GetKey()).getDutyHours();
        java.util.List secondHours = ((IOptimizationElement)second.GetKey()).getDutyHours();
        // The quick test treats the first entry's begin and the last entry's end as the span of
        // each list, which holds only if entries are in time order.
        IDutyHours firstStart = (IDutyHours)firstHours.get(0);
        IDutyHours firstEnd = (IDutyHours)firstHours.get(firstHours.size() - 1);
        IDutyHours secondEnd = (IDutyHours)secondHours.get(secondHours.size() - 1);
        // Both comparisons are strict, so spans that only touch at one instant still count as
        // overlapping and go on to the full scan.
        bool endsBefore = firstEnd.getTimeWindow().getEnd().isBefore(((IDutyHours)secondHours.get(0)).getTimeWindow().getBegin());
        bool beginsAfter = firstStart.getTimeWindow().getBegin().isAfter(secondEnd.getTimeWindow().getEnd());
        // Only the first element's range is tested against the second element's range, so the quick
        // rejection is conservative; a pair that passes here can still end with zero overlap.
        bool overlapping = !(endsBefore || beginsAfter);
        // Durations and overlap are summed in milliseconds.
        java.lang.Long firstDuration = java.lang.Long.valueOf(0L);
        java.lang.Long secondDuration = java.lang.Long.valueOf(0L);
        long overlap = 0L;
        if (overlapping)
        {
            for (int index = 0; index < firstHours.size(); index++)
            {
                IDutyHours current = (IDutyHours)firstHours.get(index);
                firstDuration = java.lang.Long.valueOf(firstDuration.longValue() + current.getTimeWindow().getStart2EndDurationMillis());
                for (int otherIndex = 0; otherIndex < secondHours.size(); otherIndex++)
                {
                    IDutyHours other = (IDutyHours)secondHours.get(otherIndex);
                    // Summing the second element's windows only on the first outer pass counts
                    // each of them exactly once.
                    if (index == 0)
                    {
                        secondDuration = java.lang.Long.valueOf(secondDuration.longValue() + other.getTimeWindow().getStart2EndDurationMillis());
                    }

                    if (current.getTimeWindow().getEnd().isBefore(other.getTimeWindow().getBegin()))
                    {
                        // On the first outer pass the loop continues instead, so every window of
                        // the second element is still added to the second total.
                        if (index == 0)
                        {
                            continue;
                        }

                        // On later passes the scan stops at the first window of the second element
                        // that begins after the current one ends, so later windows are not
                        // compared with it.
                        break;
                    }

                    // Together with the check above, this reaches the correlator only when the two
                    // windows share some time; a fresh correlator is used for every pair, and only
                    // positive overlaps are added.
                    if (!other.getTimeWindow().getEnd().isBefore(current.getTimeWindow().getBegin()))
                    {
                        IDutyHourCorrelator correlator = new DutyHoursCorrelator();
                        correlator.setCorrelationInput(current, other);
                        long currentOverlap = correlator.getOverlap();
                        if (currentOverlap > 0)
                        {
                            overlap += currentOverlap;
                        }
                    }
                }
            }
        }
        else
        {
            // Disjoint spans get Long.MAX_VALUE, the largest long, as the cost.
            return java.lang.Long.valueOf(9223372036854775807L);
        }

        // The total counts each element's windows in full, including the time that overlaps.
        java.lang.Long totalDuration = java.lang.Long.valueOf(firstDuration.longValue() + secondDuration.longValue());
        // Less than two hours of overlap
        if (overlap < 7200000)
        {
            return java.lang.Long.valueOf(9223372036854775807L);
        }

        // Example: windows totalling 6 h and 4 h (36,000,000 ms) with 3 h (10,800,000 ms) of
        // overlap give 72,000,000 / 10,800,000 = 6 after integer division, so more overlap
        // relative to total duration gives a lower cost.
        long doubledDuration = 2 * totalDuration.longValue();
        return java.lang.Long.valueOf(doubledDuration / overlap);
    }

    /// <summary>
    /// Returns true when first is less than or equal to second, so equal values count as not after.
    /// </summary>
    private static bool IsNotAfter(java.lang.Long first, java.lang.Long second)
    {
        if (first.longValue() <= second.longValue())
        {
            return true;
        }

        return false;
    }

    private static bool IsNotAfter(javax.measure.Quantity first, javax.measure.Quantity second)
    {
        // Both lengths are converted to kilometres and compared as doubles; a value in metres, as
        // ComputeFlatEarthDistance returns, is divided by 1000 first, so 2500 m becomes 2.5.
        if (first.to(tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)).getValue().doubleValue() <= second.to(tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)).getValue().doubleValue())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the flat-earth distance between the elements held by two accumulators.
    /// </summary>
    /// <param name="first">first accumulator</param>
    /// <param name="second">second accumulator</param>
    /// <returns>Length</returns>
    private static javax.measure.Quantity ComputeFlatEarthDistance(
        IClusterAccumulator first,
        IClusterAccumulator second)
    {
        // The helper is given longitude before latitude for each place, first element then second.
        double distance = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(((IOptimizationElement)first.GetKey()).getLongitude(), ((IOptimizationElement)first.GetKey()).getLatitude(), ((IOptimizationElement)second.GetKey()).getLongitude(), ((IOptimizationElement)second.GetKey()).getLatitude());
        // The raw double is wrapped in Units.METRE unchanged, and IsNotAfter later converts it to
        // the kilo form of that unit.
        return tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(distance), tec.units.ri.unit.Units.METRE);
    }

    public static void Initialize()
    {
    }

    public LinkageFunctions()
    {
    }
}
