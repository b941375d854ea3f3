/*
 * Reweights objective items so that each cost group's share of the total cost moves toward a
 * target share, driven by progress callbacks from an optimization. ReportProgress takes the shares
 * computed by the objective and keeps the groups whose Step() is positive. When at least two
 * groups remain, it turns each group into a ratio Lower()/Step() and gathers those ratios per
 * weight item. On the first callback each item's values are scaled by its first ratio, and on
 * every callback they are also scaled by a damped geometric mean of its ratios, held within [0.1,
 * 1500]. Afterwards every working entity is reassessed, and reassignment results for the current
 * best entity are added to the working list before it is resorted.
 */
using org.apache.commons.math3.util;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.assessment.costassessor;
using java.time;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm.RouteValidation;
using com.draravan.jopt.revision.algorithm.Hooks;
using com.draravan.jopt.revision.@operator.a;
using java.util;
using java.util.@function;
using com.google.common.collect;
using java.util.stream;
using java.lang;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    /// <summary>
    /// Acts as a progress-reporting algorithm: the base class supplies the cost assessor,
    /// optimization and limit, and calls ReportProgress, where all reweighting happens.
    /// </summary>
    public class RouteCostBalancer : ProgressReportingAlgorithm
    {
        /// <summary>
        /// Has an empty body; the static constructor calls the base class's Initialize instead.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Supplies the entries whose weights are reset at construction and the cost shares read on
        /// each callback; ReportProgress casts it to ObjectiveCostModel.
        /// </summary>
        private Objective objective;

        /// <summary>
        /// Taken from the optimization's property provider; every score reset and item rescale goes
        /// through it.
        /// </summary>
        private PropertyProviderHelper propertyHelper;

        /// <summary>
        /// Matches the 1500 upper clamp written as a literal in ScaleClamped and ScaleByFirst.
        /// </summary>
        private const double MaxScaleFactor = 1500d;

        /// <summary>
        /// Matches the 0.1 lower clamp written as a literal in ScaleClamped and ScaleByFirst.
        /// </summary>
        private const double MinScaleFactor = 0.1;

        private const double ScaleThreshold = 100d;

        private const double HalfFactor = 0.5;

        /// <summary>
        /// True until the first ReportProgress call that gets past its guard, so the one-time
        /// ScaleByFirst pass happens only once per instance.
        /// </summary>
        private bool firstRun;

        /// <summary>
        /// Set once in the static constructor from the class's desired assertion status; while it
        /// is false, an empty scale list raises AssertionError.
        /// </summary>
        private static bool AssertionsDisabled;

        /// <summary>
        /// Each entry whose Weight() is exactly 0 has its score reset to the default with 0.0 at
        /// construction, so zero-weight groups start from a known score.
        /// </summary>
        private RouteCostBalancer(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, Duration duration) : base(costAssessor, optimization, duration)
        {
            firstRun = true;
            this.objective = objective;
            propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();
            objective.GetEntries().stream().filter(new ZeroFractionEntryPredicate()).forEach(new ItemCostResetter(this));
        }

        private static double Multiply(double left, double right)
        {
            return left * right;
        }

        /// <summary>
        /// Tags one weight item with its group's ratio, so the item's ratios can later be grouped
        /// by item.
        /// </summary>
        private static Pair PairWithScale(double scale, WeightItem item)
        {
            return Pair.create(item, Double.valueOf(scale));
        }

        /// <summary>
        /// Multiplies by the damped scale and clamps. For example, a value of 2000 with scale 1.0
        /// gives 1500, a value of 0.05 gives 0.1, and a value of 50 is returned unchanged.
        /// </summary>
        private static Double ScaleClamped(double scale, Double value)
        {
            double scaled = value.doubleValue() * scale;
            double unclamped;
            double result = unclamped = scaled;
            // Results below 0.1 are raised to 0.1, which keeps a value from reaching zero and
            // staying there on later multiplications.
            if (scaled < 0.1)
            {
                result = 0.1;
            }
            // Only products above 1500 are cut; any product between 0.1 and 1500 passes through
            // unchanged.
            if (unclamped > 100.0 && unclamped > 1500.0)
            {
                result = 1500.0;
            }
            return Double.valueOf(result);
        }

        /// <summary>
        /// Forces a full recomputation: every route and the entity itself are flagged as unassessed
        /// before assess is called, so costs already held cannot be reused under the new weights.
        /// </summary>
        private void Reassess(IEntity entity)
        {
            entity.getRoutes().forEach(new RouteUnassessor());
            entity.setIsUnassessed(true);
            GetCostAssessor().assess(entity, false);
        }

        private static void MarkUnassessed(ILogicEntityRoute route)
        {
            route.setIsUnassessed(true);
        }

        /// <summary>
        /// Resets the bucket's score to the default using the value 0.0; it is reached through
        /// ItemAssessmentResetter from the limit constructor.
        /// </summary>
        private void ResetScore(BucketWithDesiredContribution bucket)
        {
            ((AlgorithmScore) bucket.Key()).ApplyDefaultScore(propertyHelper, 0.0);
        }

        /// <summary>
        /// Writes one line per contribution to standard output: name, Upper() as cost, Step() as
        /// fraction, Lower() as the target, a relative error, and the item's formatted weights.
        /// </summary>
        private void PrintContribution(CurrentCostContribution contribution)
        {
            ImmutableList weights = (ImmutableList) ((AlgorithmScore) contribution.Key()).StreamResults(propertyHelper).map(new SummaryFormatter()).collect(ImmutableList.toImmutableList());
            // When Lower() is positive, the error is 1 - Step/Lower; for example, Step 0.3 and
            // Lower 0.25 give -0.2. Otherwise Step itself is reported, which avoids a division by
            // zero.
            double relativeError = (double) ((contribution.Lower() > 0.0f) ? (1f - contribution.Step() / contribution.Lower()) : contribution.Step());
            java.lang.System.@out.println(String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[]
            {
                contribution.Key().Name(),
                Double.valueOf(contribution.Upper()),
                Double.valueOf(contribution.Step()),
                Double.valueOf(contribution.Lower()),
                Double.valueOf(relativeError),
                weights
            }));
        }

        /// <summary>
        /// Formats a single assignment as "key: weight", with the weight rounded to four
        /// significant digits.
        /// </summary>
        private static string FormatWeight(WeightAssignment assignment)
        {
            return String.format("%s: %.4g", new object[]
            {
               assignment.Property().Key(),
               Double.valueOf(assignment.Weight())
            });
        }

        /// <summary>
        /// Runs on every callback. The ratios are multiplied together, and the size-th root of the
        /// product is raised to 0.01, so each call moves the weights only slightly. For example,
        /// ratios [16, 1] give a product of 16, a mean of 4, and a factor of 4^0.01 ≈ 1.014; ratios
        /// [4, 0.25] give a factor of 1.
        /// </summary>
        private void ScaleByGeometricMean(WeightItem item, List scales)
        {
            if (!AssertionsDisabled && scales.isEmpty())
            {
                throw new AssertionError();
            }
            // The orElse(1.0) fallback applies only to an empty list, which the assertion above
            // rules out whenever assertions are enabled.
            double geometricMean = FastMath.pow(scales.stream().mapToDouble(new CostValueUnboxer()).reduce(new CostProductReducer()).orElse(1.0), 1.0 / (double) scales.size());
            double dampedScale = (double) FastMath.pow(geometricMean, 0.01);
            item.ApplyFunction(propertyHelper, new ScaledCostMapper(dampedScale));
        }

        private static double Unbox(Double value)
        {
            return value.doubleValue();
        }

        /// <summary>
        /// Uses only the first ratio in the list; because groupingBy with toList keeps encounter
        /// order, this ratio comes from the earliest contribution that contains the item. The same
        /// clamping to [0.1, 1500] follows.
        /// </summary>
        private static Double ScaleByFirst(List scales, Double value)
        {
            double scaled = value.doubleValue() * ((Double) scales.get(0)).doubleValue();
            double unclamped;
            double result = unclamped = scaled;
            if (scaled < 0.1)
            {
                result = 0.1;
            }
            if (unclamped > 100.0 && unclamped > 1500.0)
            {
                result = 1500.0;
            }
            return Double.valueOf(result);
        }

        /// <summary>
        /// The test is an exact float equality, so a very small nonzero weight does not count as
        /// zero.
        /// </summary>
        private static bool HasZeroWeight(BucketWithDesiredContribution bucket)
        {
            return bucket.Weight() == 0f;
        }

        /// <summary>
        /// Emits one (item, Lower/Step) pair for each item in the contribution's key. For example,
        /// Lower 0.2 and Step 0.4 give a scale of 0.5 for every item in that group.
        /// </summary>
        private static Stream ToScaledPairs(CurrentCostContribution contribution)
        {
            // Division by Step() is only reached after FilterContributing, which keeps only
            // positive Step() values.
            double scale = (double) (contribution.Lower() / contribution.Step());
            return contribution.Key().Items().stream().map(new RouteCostMapper(scale));
        }

        /// <summary>
        /// This is the first-run step: every value of the item is multiplied once by its first
        /// ratio, before any geometric-mean scaling.
        /// </summary>
        private void ApplyFirstScale(WeightItem item, List scales)
        {
            if (!AssertionsDisabled && scales.isEmpty())
            {
                throw new AssertionError();
            }
            item.ApplyFunction(propertyHelper, new ListScaledCostMapper(scales));
        }

        /// <summary>
        /// Identical in effect to ResetScore; it is reached through ItemCostResetter from the
        /// duration constructor.
        /// </summary>
        private void ResetInitialScore(BucketWithDesiredContribution bucket)
        {
            ((AlgorithmScore) bucket.Key()).ApplyDefaultScore(propertyHelper, 0.0);
        }

        /// <summary>
        /// Contributions with zero or negative Step() are dropped here, so they never produce
        /// ratios.
        /// </summary>
        private static bool IsContributing(CurrentCostContribution contribution)
        {
            return contribution.Step() > 0f;
        }

        /// <summary>
        /// Collects the result into an immutable list, so GroupScalesByItem can test its size
        /// before streaming it.
        /// </summary>
        private static ImmutableList FilterContributing(ImmutableList contributions)
        {
            return (ImmutableList) contributions.stream().filter(new PositiveFractionPredicate()).collect(ImmutableList.toImmutableList());
        }

        private static bool IsUnweighted(BucketWithDesiredContribution bucket)
        {
            return bucket.Weight() == 0f;
        }

        /// <summary>
        /// With fewer than two contributing groups, it returns empty and no reweighting happens,
        /// since a single group's share cannot be balanced against another. Otherwise it maps each
        /// item to the list of ratios from all groups that contain it.
        /// </summary>
        private static Optional GroupScalesByItem(ImmutableList contributions)
        {
            if (contributions.size() < 2)
            {
                return Optional.empty();
            }
            return Optional.of((Map) contributions.stream().flatMap(new RouteCostFlattener()).collect(Collectors.groupingBy(new EntityKeyExtractor(), Collectors.mapping(new RouteCostValueExtractor(), Collectors.toList()))));
        }

        /// <summary>
        /// Delegates to the duration constructor with a zero duration.
        /// </summary>
        private RouteCostBalancer(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization) : this(objective, costAssessor, optimization, Duration.ofMillis(0L))
        {
        }

        /// <summary>
        /// A limit of 0 or less becomes 1, so -3 and 0 both give 1 and 5 stays 5. The zero-weight
        /// score reset is the same as in the duration constructor.
        /// </summary>
        private RouteCostBalancer(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, int limit) : base(costAssessor, optimization, Duration.ofMillis(0L))
        {
            firstRun = true;
            int effectiveLimit = (limit <= 0) ? 1 : limit;
            base.SetLimit(effectiveLimit);
            this.objective = objective;
            propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();
            objective.GetEntries().stream().filter(new ZeroFractionItemPredicate()).forEach(new ItemAssessmentResetter(this));
        }

        /// <summary>
        /// Does nothing when there is no optimization, no current best entity, or a best entity
        /// with no routes. Otherwise it reweights items, reassesses the working list, and adds
        /// reassignment results for the best entity.
        /// </summary>
        protected internal sealed override void ReportProgress(IOptimizationAlgorithm algorithm)
        {
            if (GetOptimization() == null || algorithm.getCurrentBestEntity() == null || algorithm.getCurrentBestEntity().getRoutes().isEmpty())
            {
                return;
            }
            // The shares are collected once and used by both scaling passes below, so both use the
            // same Step and Lower values.
            ImmutableList contributions = (ImmutableList) ((ObjectiveCostModel) objective).CalculateShares(algorithm).collect(ImmutableList.toImmutableList());
            // On the first call the first-ratio pass runs before the geometric-mean pass, so both
            // multiplications happen in that call.
            if (firstRun)
            {
                Optional optional;
                if ((optional = GroupScalesByItem(FilterContributing(contributions))).isPresent())
                {
                    ((Map) optional.get()).forEach(new ListCostBalancer(this));
                }
                // Set after the first-ratio pass, so a later call never repeats it, even when the
                // grouping was empty the first time.
                firstRun = false;
            }
            Optional optional2;
            if ((optional2 = GroupScalesByItem(FilterContributing(contributions))).isPresent())
            {
                ((Map) optional2.get()).forEach(new ListCostScaler(this));
            }
            // Runs even when no weights changed, because each entity is always marked unassessed
            // and assessed again.
            algorithm.getEntityWorkingList().forEach(new WorkingEntityAssessor(this));
            IEntity currentBestEntity = algorithm.getCurrentBestEntity();
            // Only the current best entity is passed to the reassignment operator; the entities it
            // returns are appended to the working list.
            List collection = new com.draravan.jopt.revision.@operator.a.a.ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
            algorithm.getEntityWorkingList().addAll(collection);
            // The added entities and the new costs may break the list's order, so it is resorted.
            algorithm.forceResortEntityWorkingList();
        }

        /// <summary>
        /// Performs the same first-ratio pass that ReportProgress runs on its first call.
        /// </summary>
        private void ApplyInitialScales(ImmutableList contributions)
        {
            Optional optional;
            if ((optional = GroupScalesByItem(FilterContributing(contributions))).isPresent())
            {
                ((Map) optional.get()).forEach(new GroupCostBalancer(this));
            }
        }

        /// <summary>
        /// Performs the same geometric-mean pass that ReportProgress runs on every call.
        /// </summary>
        private void ApplyScales(ImmutableList contributions)
        {
            Optional optional;
            if ((optional = GroupScalesByItem(FilterContributing(contributions))).isPresent())
            {
                ((Map) optional.get()).forEach(new GroupCostScaler(this));
            }
        }

        /// <summary>
        /// Reassesses every working entity through Reassess, as ReportProgress does after scaling.
        /// </summary>
        private void ReassessWorkingList(IOptimizationAlgorithm algorithm)
        {
            algorithm.getEntityWorkingList().forEach(new EntityCostAssessor(this));
        }

        /// <summary>
        /// Matches the final steps of ReportProgress: the best entity is reassigned, the results
        /// are appended, and the list is resorted.
        /// </summary>
        private void ReassignBestEntity(IOptimizationAlgorithm algorithm)
        {
            IEntity currentBestEntity = algorithm.getCurrentBestEntity();
            List collection = new com.draravan.jopt.revision.@operator.a.a.ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
            algorithm.getEntityWorkingList().addAll(collection);
            algorithm.forceResortEntityWorkingList();
        }

        /// <summary>
        /// Prints one formatted line per contribution through PrintContribution.
        /// </summary>
        private void PrintContributions(ImmutableList contributions)
        {
            contributions.forEach(new ItemReportPrinter(this));
        }

        /// <summary>
        /// Runs the base class initialization first, then captures the assertion status once for
        /// all instances.
        /// </summary>
        static RouteCostBalancer()
        {
            ProgressReportingAlgorithm.Initialize();
            AssertionsDisabled = !ikvm.@internal.ClassLiteral<RouteCostBalancer>.Value.desiredAssertionStatus();
        }

        /// <summary>
        /// Predicate adapter over IsUnweighted; the and, negate and or methods delegate to the
        /// interface defaults.
        /// </summary>
        private sealed class ZeroFractionEntryPredicate : Predicate
        {
            internal ZeroFractionEntryPredicate()
            {
            }

            public bool test(object value)
            {
                return RouteCostBalancer.IsUnweighted((BucketWithDesiredContribution) value);
            }

            public Predicate and(Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Consumer adapter that forwards each bucket to the owner's ResetInitialScore.
        /// </summary>
        private sealed class ItemCostResetter : Consumer
        {
            private readonly RouteCostBalancer owner;

            internal ItemCostResetter(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                owner.ResetInitialScore((BucketWithDesiredContribution) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        private sealed class ZeroFractionItemPredicate : Predicate
        {
            internal ZeroFractionItemPredicate()
            {
            }

            public bool test(object value)
            {
                return RouteCostBalancer.HasZeroWeight((BucketWithDesiredContribution) value);
            }

            public Predicate and(Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        private sealed class ItemAssessmentResetter : Consumer
        {
            private readonly RouteCostBalancer owner;

            internal ItemAssessmentResetter(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                owner.ResetScore((BucketWithDesiredContribution) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Forwards each (item, ratios) map entry to ApplyFirstScale; used for the first-run pass.
        /// </summary>
        private sealed class ListCostBalancer : BiConsumer
        {
            private readonly RouteCostBalancer owner;

            internal ListCostBalancer(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object key, object value)
            {
                owner.ApplyFirstScale((WeightItem) key, (List) value);
            }

            public BiConsumer andThen(BiConsumer after)
            {
                return BiConsumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Forwards each (item, ratios) map entry to ScaleByGeometricMean; used on every call.
        /// </summary>
        private sealed class ListCostScaler : BiConsumer
        {
            private readonly RouteCostBalancer owner;

            internal ListCostScaler(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object key, object value)
            {
                owner.ScaleByGeometricMean((WeightItem) key, (List) value);
            }

            public BiConsumer andThen(BiConsumer after)
            {
                return BiConsumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Forwards each working entity to Reassess.
        /// </summary>
        private sealed class WorkingEntityAssessor : Consumer
        {
            private readonly RouteCostBalancer owner;

            internal WorkingEntityAssessor(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                owner.Reassess((IEntity) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        private sealed class GroupCostBalancer : BiConsumer
        {
            private readonly RouteCostBalancer owner;

            internal GroupCostBalancer(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object key, object value)
            {
                owner.ApplyFirstScale((WeightItem) key, (List) value);
            }

            public BiConsumer andThen(BiConsumer after)
            {
                return BiConsumer.__DefaultMethods.andThen(this, after);
            }
        }

        private sealed class GroupCostScaler : BiConsumer
        {
            private readonly RouteCostBalancer owner;

            internal GroupCostScaler(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object key, object value)
            {
                owner.ScaleByGeometricMean((WeightItem) key, (List) value);
            }

            public BiConsumer andThen(BiConsumer after)
            {
                return BiConsumer.__DefaultMethods.andThen(this, after);
            }
        }

        private sealed class EntityCostAssessor : Consumer
        {
            private readonly RouteCostBalancer owner;

            internal EntityCostAssessor(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                owner.Reassess((IEntity) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Predicate adapter over IsContributing, used by FilterContributing.
        /// </summary>
        private sealed class PositiveFractionPredicate : Predicate
        {
            internal PositiveFractionPredicate()
            {
            }

            public bool test(object value)
            {
                return RouteCostBalancer.IsContributing((CurrentCostContribution) value);
            }

            public Predicate and(Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Used with flatMap, so it returns a stream of pairs per contribution rather than a single
        /// value.
        /// </summary>
        private sealed class RouteCostFlattener : Function
        {
            internal RouteCostFlattener()
            {
            }

            public object apply(object value)
            {
                return RouteCostBalancer.ToScaledPairs((CurrentCostContribution) value);
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Grouping key: the pair's first element, the weight item, so ratios from different groups
        /// that share an item land in one list.
        /// </summary>
        private sealed class EntityKeyExtractor : Function
        {
            internal EntityKeyExtractor()
            {
            }

            public object apply(object value)
            {
                return (WeightItem) ((Pair) value).getFirst();
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Downstream mapping: keeps only the pair's ratio for the grouped list.
        /// </summary>
        private sealed class RouteCostValueExtractor : Function
        {
            internal RouteCostValueExtractor()
            {
            }

            public object apply(object value)
            {
                return (Double) ((Pair) value).getSecond();
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer adapter that forwards each contribution to PrintContribution.
        /// </summary>
        private sealed class ItemReportPrinter : Consumer
        {
            private readonly RouteCostBalancer owner;

            internal ItemReportPrinter(RouteCostBalancer owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                owner.PrintContribution((CurrentCostContribution) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Function adapter over FormatWeight, used to build the weight summary list.
        /// </summary>
        private sealed class SummaryFormatter : Function
        {
            internal SummaryFormatter()
            {
            }

            public object apply(object value)
            {
                return RouteCostBalancer.FormatWeight((WeightAssignment) value);
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Holds one group's ratio and attaches it to each item in that group.
        /// </summary>
        private sealed class RouteCostMapper : Function
        {
            private readonly double scale;

            internal RouteCostMapper(double scale)
            {
                this.scale = scale;
            }

            public object apply(object value)
            {
                return RouteCostBalancer.PairWithScale(scale, (WeightItem) value);
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer adapter that flags each route as unassessed before its entity is assessed.
        /// </summary>
        private sealed class RouteUnassessor : Consumer
        {
            internal RouteUnassessor()
            {
            }

            public void accept(object value)
            {
                RouteCostBalancer.MarkUnassessed((ILogicEntityRoute) value);
            }

            public Consumer andThen(Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Unboxes each ratio, so the stream can be reduced as primitive doubles.
        /// </summary>
        private sealed class CostValueUnboxer : ToDoubleFunction
        {
            internal CostValueUnboxer()
            {
            }

            public double applyAsDouble(object value)
            {
                return RouteCostBalancer.Unbox((Double) value);
            }
        }

        /// <summary>
        /// The reducer's multiplication gives the product of all ratios, whose root is the
        /// geometric mean.
        /// </summary>
        private sealed class CostProductReducer : DoubleBinaryOperator
        {
            internal CostProductReducer()
            {
            }

            public double applyAsDouble(double left, double right)
            {
                return RouteCostBalancer.Multiply(left, right);
            }
        }

        /// <summary>
        /// Holds the damped geometric-mean factor and applies the clamped scaling to each value.
        /// </summary>
        private sealed class ScaledCostMapper : Function
        {
            private readonly double scale;

            internal ScaledCostMapper(double scale)
            {
                this.scale = scale;
            }

            public object apply(object value)
            {
                return RouteCostBalancer.ScaleClamped(scale, (Double) value);
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Holds the whole ratio list, although ScaleByFirst reads only its first element.
        /// </summary>
        private sealed class ListScaledCostMapper : Function
        {
            private readonly List scales;

            internal ListScaledCostMapper(List scales)
            {
                this.scales = scales;
            }

            public object apply(object value)
            {
                return RouteCostBalancer.ScaleByFirst(scales, (Double) value);
            }

            public Function compose(Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
