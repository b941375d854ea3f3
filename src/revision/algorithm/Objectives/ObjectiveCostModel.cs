/*
 * Keeps a list of cost buckets, each with a desired weight, and turns them into per-bucket cost
 * shares for an optimization algorithm, plus a check that the bucket list is usable.
 * CalculateShares runs each bucket's score function once, then pairs buckets with their costs by
 * position to build contributions, so GetEntries must yield the same entries in the same order on
 * every call. ValidateCostBuckets compares the items the buckets cover with every known weight
 * descriptor and throws with suggestions when too little is covered. The nested classes wrap the
 * static helpers as java.util.function objects so the stream pipelines can call them.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.google.common.collect;

using java.util.function;

using Comparator = java.util.Comparator;
using Double = java.lang.Double;
using Object = java.lang.Object;
using Preconditions = com.google.common.@base.Preconditions;
using Stream = java.util.stream.Stream;
using StringBuilder = java.lang.StringBuilder;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    public abstract partial class ObjectiveCostModel : Object
    {
        public ObjectiveCostModel()
        {
        }

        /// <summary>
        /// Subclasses supply the entries: each pairs a cost bucket (Key) with its desired weight
        /// (Weight).
        /// </summary>
        public abstract ImmutableList GetEntries();

        /// <summary>
        /// Flattens the items of every bucket into one list with duplicates removed by equality,
        /// keeping first-seen order; an item shared by two buckets appears once.
        /// </summary>
        internal virtual ImmutableList GetProperties()
        {
            return (ImmutableList) GetEntries().stream().flatMap(new PropertyListSelector()).distinct()
                .collect(ImmutableList.toImmutableList());
        }

        /// <summary>
        /// Captures each distinct item's current value as a WeightAssignment; the stream is lazy,
        /// so values are read only when it is consumed.
        /// </summary>
        private Stream ResolveAll(PropertyProviderHelper propertyProviderHelper)
        {
            return GetProperties().stream().map(new PropertyResolver(propertyProviderHelper));
        }

        /// <summary>
        /// Writes each assignment's weight back through its own property, in list order.
        /// </summary>
        private static void ApplyAll(ImmutableList assignments, PropertyProviderHelper propertyProviderHelper)
        {
            assignments.forEach(new PropertyApplier(propertyProviderHelper));
        }

        /// <summary>
        /// Costs are collected into a list first so each score function runs once and the values
        /// can be summed and then streamed twice. Example: weights 2, 1, 1 with costs 3, 0, 1 give
        /// total cost 4 and total weight 3 (the zero-cost bucket's weight is left out), so the
        /// weight shares are 2/3, 0, 1/3 and the cost shares 0.75, 0, 0.25.
        /// </summary>
        internal Stream CalculateShares(IOptimizationAlgorithm algorithm)
        {
            ImmutableList costs = (ImmutableList) EvaluateCosts(algorithm).collect(ImmutableList.toImmutableList());
            double totalCost = costs.stream().mapToDouble(new DoubleUnboxer()).sum();
            // With no cost at all every cost share would be 0/0, so no contributions are produced
            // and callers get an empty stream rather than zero-valued entries.
            if (totalCost == 0.0)
            {
                return Stream.empty();
            }

            // Sums only the weights of buckets whose cost is nonzero, so the weight shares of the
            // costed buckets add up to 1.
            double totalWeight = Streams.zip(GetEntries().stream(), costs.stream(), new WeightSelector())
                .mapToDouble(new ValueExtractor()).sum();

            // Guava's Streams.zip pairs the i-th entry with the i-th cost and stops at the shorter
            // stream; the result is lazy, so contributions are built only when the caller consumes
            // it.
            return Streams.zip(GetEntries().stream(), costs.stream(), new ShareCalculator(totalWeight, totalCost));
        }

        private static CurrentCostContribution CreateContribution(double totalWeight, double totalCost,
            BucketWithDesiredContribution entry, Double cost)
        {
            // A zero-cost bucket gets weight share 0, matching its exclusion from totalWeight, and
            // its cost share is 0 / totalCost = 0.
            return CurrentCostContribution.Create(entry.Key(),
                cost.doubleValue() != 0.0 ? entry.Weight() / totalWeight : 0.0,
                cost.doubleValue(), cost.doubleValue() / totalCost);
        }

        /// <summary>
        /// Lazy: each score function is invoked only when the stream is consumed, once per
        /// consumption.
        /// </summary>
        private Stream EvaluateCosts(IOptimizationAlgorithm algorithm)
        {
            return GetEntries().stream().map(new CostEvaluator(algorithm));
        }

        /// <summary>
        /// Gathers the distinct items of buckets whose cost on the algorithm is nonzero; each call
        /// re-runs every score function through EvaluateCosts.
        /// </summary>
        private Stream GetCostedProperties(IOptimizationAlgorithm algorithm)
        {
            return Streams.zip(GetEntries().stream(), EvaluateCosts(algorithm), new SubCostSelector())
                .flatMap(new StreamIdentity()).distinct();
        }

        /// <summary>
        /// Streams the items of the entry's bucket for GetProperties.
        /// </summary>
        private static Stream AllItemsOf(BucketWithDesiredContribution entry)
        {
            return entry.Key().Items().stream();
        }

        /// <summary>
        /// Streams the same bucket items for ValidateCostBuckets to collect the covered items.
        /// </summary>
        private static Stream CostItemsOf(BucketWithDesiredContribution entry)
        {
            return entry.Key().Items().stream();
        }

        /// <summary>
        /// A zero cost contributes no items, so buckets that currently cost nothing drop out of
        /// GetCostedProperties.
        /// </summary>
        private static Stream ItemsIfCosted(BucketWithDesiredContribution entry, Double cost)
        {
            if (cost.doubleValue() == 0.0)
            {
                return Stream.empty();
            }
            else
            {
                return entry.Key().Items().stream();
            }
        }

        /// <summary>
        /// Mirrors ItemsIfCosted for weights: a zero-cost bucket adds 0 to the total weight in
        /// CalculateShares.
        /// </summary>
        private static Double WeightIfCosted(BucketWithDesiredContribution entry, Double cost)
        {
            if (cost.doubleValue() == 0.0)
            {
                return Double.valueOf(0.0);
            }
            else
            {
                return Double.valueOf(entry.Weight());
            }
        }

        /// <summary>
        /// Uses the list's equality lookup, so each check is linear in the covered list.
        /// </summary>
        private static bool IsMissing(ImmutableList covered, WeightItem property)
        {
            return !covered.contains(property);
        }

        private static void ApplyAssignment(PropertyProviderHelper propertyProviderHelper, WeightAssignment assignment)
        {
            assignment.Property().ApplyValue(propertyProviderHelper, assignment.Weight());
        }

        /// <summary>
        /// The score function is applied to the algorithm and its result must be a Double; the
        /// value is unboxed and boxed again.
        /// </summary>
        private static Double EvaluateCost(IOptimizationAlgorithm algorithm, BucketWithDesiredContribution entry)
        {
            return Double.valueOf(((Double) entry.Key().ScoreFunction().apply(algorithm)).doubleValue());
        }

        /// <summary>
        /// The cast requires every item held by the buckets to also be a PropertyObjective, which
        /// then reads the value.
        /// </summary>
        private static WeightAssignment ResolveAssignment(PropertyProviderHelper propertyProviderHelper, WeightItem property)
        {
            return ((PropertyObjective) property).Resolve(propertyProviderHelper);
        }

        /// <summary>
        /// Two checks, in order: no bucket may appear twice, then, with fewer than two distinct
        /// buckets, all weight descriptors must be covered. Example: a single bucket covering x
        /// while the known descriptors are x, y and z leaves y and z missing, and the call throws
        /// with their keys and suggested buckets.
        /// </summary>
        internal void ValidateCostBuckets()
        {
            long distinctBuckets;
            // checkState throws IllegalStateException with the message when buckets repeat; on
            // success distinctBuckets equals the entry count and is reused below.
            Preconditions.checkState(
                (distinctBuckets = GetEntries().stream().map(new CostBucketSelector()).distinct().count())
                    == GetEntries().size(),
                (object) "'desiredCostContributions' should have distinct costBuckets");

            ImmutableList coveredProperties = (ImmutableList) GetEntries().stream().flatMap(new CostItemFlattener())
                .distinct().collect(ImmutableList.toImmutableList());
            // Every descriptor in WeightProperties.AllDescriptors not held by any bucket, in
            // descriptor order.
            ImmutableList missingProperties = (ImmutableList) WeightProperties.AllDescriptors.stream()
                .filter(new MissingPropertyFilter(coveredProperties)).collect(ImmutableList.toImmutableList());

            // With two or more distinct buckets the model passes even if some descriptors stay
            // uncovered; with zero or one bucket any gap fails.
            if (!missingProperties.isEmpty() && distinctBuckets < 2L)
            {
                ImmutableList missingKeys = (ImmutableList) missingProperties.stream().map(new PropertyKeyMapper())
                    .collect(ImmutableList.toImmutableList());
                // Candidate buckets are those holding at least one missing item, ordered by how
                // many missing items each leaves uncovered (fewest first); skip(1) drops the first
                // of that ordering before the names are listed.
                ImmutableList suggestedBuckets = (ImmutableList) ObjectiveSet.AllObjectives.stream()
                    .filter(new UncoveredBucketFilter(missingProperties))
                    .sorted(Comparator.comparingLong(new BucketSortKey(missingProperties)))
                    .skip(1L).map(new BucketNameMapper()).collect(ImmutableList.toImmutableList());
                // Inside this branch missingProperties is non-empty, so this check always fails
                // and throws IllegalStateException carrying the message built here.
                Preconditions.checkState(missingProperties.isEmpty(),
                    (object) new StringBuilder().append(
                            "An objective needs to cover at least two different cost weights.\nNot covered weights that can be added: ")
                        .append((object) missingKeys).append(
                            "\nConsider adding one of the following buckets: ")
                        .append((object) suggestedBuckets).append(" or [all].").toString());
            }
        }

        // True when the bucket holds at least one of the missing weight items.
        private static bool CoversMissing(ImmutableList missing, CostBucket bucket)
        {
            return missing.stream().anyMatch(new ItemInBucketFilter(bucket));
        }

        // The number of missing weight items the bucket leaves uncovered; 0 for a bucket that
        // covers them all.
        private static long MissingCoverage(ImmutableList missing, CostBucket bucket)
        {
            return missing.stream().filter(((Predicate)new ItemInBucketFilter(bucket)).negate()).count();
        }

        /// <summary>
        /// Membership test on the bucket's items, shared by CoversMissing and MissingCoverage;
        /// negating it turns a count of covered items into a count of uncovered ones.
        /// </summary>
        private sealed class ItemInBucketFilter : Predicate
        {
            private readonly CostBucket bucket;

            internal ItemInBucketFilter(CostBucket bucket)
            {
                this.bucket = bucket;
            }

            public bool test(object value)
            {
                return bucket.Items().contains(value);
            }
        }

        /// <summary>
        /// Unboxes the weights produced by WeightSelector for the total-weight sum.
        /// </summary>
        private static double ToValue(Double value)
        {
            return value.doubleValue();
        }

        /// <summary>
        /// Unboxes the collected costs for the total-cost sum.
        /// </summary>
        private static double Unbox(Double value)
        {
            return value.doubleValue();
        }

        /// <summary>
        /// Returns the stream unchanged so flatMap can flatten the per-bucket item streams in
        /// GetCostedProperties.
        /// </summary>
        private static Stream Identity(Stream stream)
        {
            return stream;
        }

        /// <summary>
        /// Each nested class wraps one static helper as a java.util.function object so a stream
        /// stage can call it; compose and andThen only forward to the interface's default
        /// implementations. This one maps an entry to its bucket's item stream for flatMap.
        /// </summary>
        private sealed class PropertyListSelector : Function
        {
            internal PropertyListSelector()
            {
            }

            public object apply(object value)
            {
                return AllItemsOf((BucketWithDesiredContribution) value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Zip combiner for GetCostedProperties: yields an entry's items, or none when its cost is
        /// zero.
        /// </summary>
        private sealed class SubCostSelector : BiFunction
        {
            internal SubCostSelector()
            {
            }

            public object apply(object entry, object cost)
            {
                return ItemsIfCosted((BucketWithDesiredContribution) entry, (Double) cost);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Lets flatMap consume item streams that are already built.
        /// </summary>
        private sealed class StreamIdentity : Function
        {
            internal StreamIdentity()
            {
            }

            public object apply(object value)
            {
                return Identity((Stream) value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Turns the collected Double costs into primitives for the total-cost sum.
        /// </summary>
        private sealed class DoubleUnboxer : ToDoubleFunction
        {
            internal DoubleUnboxer()
            {
            }

            public double applyAsDouble(object value)
            {
                return Unbox((Double) value);
            }
        }

        /// <summary>
        /// Zip combiner for the total-weight sum: an entry's weight, or 0 when its cost is zero.
        /// </summary>
        private sealed class WeightSelector : BiFunction
        {
            internal WeightSelector()
            {
            }

            public object apply(object entry, object cost)
            {
                return WeightIfCosted((BucketWithDesiredContribution) entry, (Double) cost);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Unboxes the weights coming from WeightSelector.
        /// </summary>
        private sealed class ValueExtractor : ToDoubleFunction
        {
            internal ValueExtractor()
            {
            }

            public double applyAsDouble(object value)
            {
                return ToValue((Double) value);
            }
        }

        /// <summary>
        /// Holds both totals from CalculateShares so every pair is scaled by the same denominators.
        /// </summary>
        private sealed class ShareCalculator : BiFunction
        {
            private readonly double totalWeight;
            private readonly double totalCost;

            internal ShareCalculator(double totalWeight, double totalCost)
            {
                this.totalWeight = totalWeight;
                this.totalCost = totalCost;
            }

            public object apply(object entry, object cost)
            {
                return CreateContribution(totalWeight, totalCost, (BucketWithDesiredContribution) entry, (Double) cost);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Binds one algorithm so each entry's score function is evaluated against it.
        /// </summary>
        private sealed class CostEvaluator : Function
        {
            private readonly IOptimizationAlgorithm algorithm;

            internal CostEvaluator(IOptimizationAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public object apply(object value)
            {
                return EvaluateCost(algorithm, (BucketWithDesiredContribution) value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Binds the helper that every item reads its current value from.
        /// </summary>
        private sealed class PropertyResolver : Function
        {
            private readonly PropertyProviderHelper propertyProviderHelper;

            internal PropertyResolver(PropertyProviderHelper propertyProviderHelper)
            {
                this.propertyProviderHelper = propertyProviderHelper;
            }

            public object apply(object value)
            {
                return ResolveAssignment(propertyProviderHelper, (WeightItem) value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Binds the helper that every assignment is written to.
        /// </summary>
        private sealed class PropertyApplier : Consumer
        {
            private readonly PropertyProviderHelper propertyProviderHelper;

            internal PropertyApplier(PropertyProviderHelper propertyProviderHelper)
            {
                this.propertyProviderHelper = propertyProviderHelper;
            }

            public void accept(object value)
            {
                ApplyAssignment(propertyProviderHelper, (WeightAssignment) value);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps an entry to its bucket so distinct() can count unique buckets by equality.
        /// </summary>
        private sealed class CostBucketSelector : Function
        {
            internal CostBucketSelector()
            {
            }

            public object apply(object value)
            {
                return ((BucketWithDesiredContribution) value).Key();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// flatMap stage collecting every item the buckets cover.
        /// </summary>
        private sealed class CostItemFlattener : Function
        {
            internal CostItemFlattener()
            {
            }

            public object apply(object value)
            {
                return CostItemsOf((BucketWithDesiredContribution) value);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps descriptors absent from the covered list.
        /// </summary>
        private sealed class MissingPropertyFilter : Predicate
        {
            private readonly ImmutableList covered;

            internal MissingPropertyFilter(ImmutableList covered)
            {
                this.covered = covered;
            }

            public bool test(object value)
            {
                return IsMissing(covered, (WeightItem) value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps a missing item to its key for the error message.
        /// </summary>
        private sealed class PropertyKeyMapper : Function
        {
            internal PropertyKeyMapper()
            {
            }

            public object apply(object value)
            {
                return ((WeightItem) value).Key();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps buckets that hold at least one missing item.
        /// </summary>
        private sealed class UncoveredBucketFilter : Predicate
        {
            private readonly ImmutableList missing;

            internal UncoveredBucketFilter(ImmutableList missing)
            {
                this.missing = missing;
            }

            public bool test(object value)
            {
                return CoversMissing(missing, (CostBucket) value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Sort key for suggestions: the number of missing items the bucket leaves uncovered, so
        /// buckets covering more of them sort first.
        /// </summary>
        private sealed class BucketSortKey : ToLongFunction
        {
            private readonly ImmutableList missing;

            internal BucketSortKey(ImmutableList missing)
            {
                this.missing = missing;
            }

            public long applyAsLong(object value)
            {
                return MissingCoverage(missing, (CostBucket) value);
            }
        }

        /// <summary>
        /// Maps a suggested bucket to the name shown in the message.
        /// </summary>
        private sealed class BucketNameMapper : Function
        {
            internal BucketNameMapper()
            {
            }

            public object apply(object value)
            {
                return ((CostBucket) value).Name();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps items contained in the given list, comparing by equality.
        /// </summary>
        private sealed class ContainedPropertyFilter : Predicate
        {
            private readonly ImmutableList properties;

            internal ContainedPropertyFilter(ImmutableList properties)
            {
                this.properties = properties;
            }

            public bool test(object value)
            {
                return properties.contains((WeightItem) value);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }
    }
}
