/*
 * Rebalances the weights of an objective's cost terms while an optimization runs, moving each
 * term's measured share (Step, printed as "fraction") toward its target (Lower, printed as "should
 * be"). The constructors reset entries whose weight is exactly zero. On each progress report,
 * ReportProgress takes per-term contributions from the objective and keeps those with a positive
 * Step. When at least two remain, it pairs every weight item of a term with that term's Lower/Step
 * ratio, groups the ratios by item, and lets ScaleGroup rescale each item by a damped, clamped
 * factor. Every working entity is then reassessed, and the entities ReassignmentOperator returns
 * for the best entity are appended before the working list is resorted.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm.Hooks;
using com.draravan.jopt.revision.@operator.a.a;
using com.google.common.collect;
using ikvm.@internal;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
	public class CostCalibrator : ProgressReportingAlgorithm
	{
		/// <summary>
		/// Matches entries whose Weight is exactly zero. The and, negate and or members delegate to
		/// the interface defaults, as in every adapter below.
		/// </summary>
		private sealed class HasNoCostPredicate : Predicate
		{
			internal HasNoCostPredicate()
			{
			}

			public bool test(object obj)
			{
				return CostCalibrator.HasNoCost((BucketWithDesiredContribution)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Adapts ResetCost to a Consumer for the main constructor's stream. It keeps the
		/// calibrator so ResetCost can reach its property helper.
		/// </summary>
		private sealed class ResetCostConsumer : Consumer
		{
			private readonly CostCalibrator self;

			internal ResetCostConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj)
			{
				self.ResetCost((BucketWithDesiredContribution)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Applies the same zero-weight test as HasNoCostPredicate, for the constructor that takes
		/// a limit.
		/// </summary>
		private sealed class IsZeroCostPredicate : Predicate
		{
			internal IsZeroCostPredicate()
			{
			}

			public bool test(object obj)
			{
				return CostCalibrator.IsZeroCost((BucketWithDesiredContribution)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ClearCostModelConsumer : Consumer
		{
			private readonly CostCalibrator self;

			internal ClearCostModelConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj)
			{
				self.ClearCostModel((BucketWithDesiredContribution)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps only contributions with Step above zero, so the Lower/Step division in
		/// ToWeightPairs never has a zero divisor.
		/// </summary>
		private sealed class PositiveTotalFilter : Predicate
		{
			internal PositiveTotalFilter()
			{
			}

			public bool test(object obj)
			{
				return CostCalibrator.HasPositiveTotal((CurrentCostContribution)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Expands one contribution into (weight item, Lower/Step) pairs for flatMap.
		/// </summary>
		private sealed class FlatMapSamples : Function
		{
			internal FlatMapSamples()
			{
			}

			public object apply(object obj)
			{
				return CostCalibrator.ToWeightPairs((CurrentCostContribution)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Serves as the groupingBy key, so ratios from different contributions that share an item
		/// land in one list.
		/// </summary>
		private sealed class PairFirstFunction : Function
		{
			internal PairFirstFunction()
			{
			}

			public object apply(object obj)
			{
				return (WeightItem)((Pair)obj).getFirst();
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Serves as the groupingBy value mapper, yielding the boxed ratio that ScaleGroup later
		/// multiplies.
		/// </summary>
		private sealed class PairSecondFunction : Function
		{
			internal PairSecondFunction()
			{
			}

			public object apply(object obj)
			{
				return (java.lang.Double)((Pair)obj).getSecond();
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Receives each (item, ratio list) entry of the grouped map and rescales that item.
		/// </summary>
		private sealed class ScaleGroupsBiConsumer : BiConsumer
		{
			private readonly CostCalibrator self;

			internal ScaleGroupsBiConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj, object obj2)
			{
				self.ScaleGroup((WeightItem)obj, (List)obj2);
			}

			public BiConsumer andThen(BiConsumer other)
			{
				return BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Reassesses one working entity after weights have changed.
		/// </summary>
		private sealed class AssessWorkingEntityConsumer : Consumer
		{
			private readonly CostCalibrator self;

			internal AssessWorkingEntityConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj)
			{
				self.AssessEntity((IEntity)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class PrintCostReportConsumer : Consumer
		{
			private readonly CostCalibrator self;

			internal PrintCostReportConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj)
			{
				self.PrintCostReport((CurrentCostContribution)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Applies the same positive-Step test as PositiveTotalFilter, for ScaleWeights.
		/// FlatMapMeasures, PairFirstSelector, PairSecondSelector, ScaleGroupsBiConsumerAlt and
		/// AssessEntityConsumer mirror the ReportProgress adapters in the same way.
		/// </summary>
		private sealed class PositiveTotalPredicate : Predicate
		{
			internal PositiveTotalPredicate()
			{
			}

			public bool test(object obj)
			{
				return CostCalibrator.HasPositiveTotal((CurrentCostContribution)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class FlatMapMeasures : Function
		{
			internal FlatMapMeasures()
			{
			}

			public object apply(object obj)
			{
				return CostCalibrator.ToWeightPairs((CurrentCostContribution)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class PairFirstSelector : Function
		{
			internal PairFirstSelector()
			{
			}

			public object apply(object obj)
			{
				return (WeightItem)((Pair)obj).getFirst();
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class PairSecondSelector : Function
		{
			internal PairSecondSelector()
			{
			}

			public object apply(object obj)
			{
				return (java.lang.Double)((Pair)obj).getSecond();
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ScaleGroupsBiConsumerAlt : BiConsumer
		{
			private readonly CostCalibrator self;

			internal ScaleGroupsBiConsumerAlt(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj, object obj2)
			{
				self.ScaleGroup((WeightItem)obj, (List)obj2);
			}

			public BiConsumer andThen(BiConsumer other)
			{
				return BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class AssessEntityConsumer : Consumer
		{
			private readonly CostCalibrator self;

			internal AssessEntityConsumer(CostCalibrator self)
			{
				this.self = self;
			}

			public void accept(object obj)
			{
				self.AssessEntity((IEntity)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class MarkRouteUnassessedConsumer : Consumer
		{
			internal MarkRouteUnassessedConsumer()
			{
			}

			public void accept(object obj)
			{
				CostCalibrator.MarkRouteUnassessed((ILogicEntityRoute)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Unboxes each ratio so a group can be reduced as primitive doubles.
		/// </summary>
		private sealed class UnboxToDoubleFunction : ToDoubleFunction
		{
			internal UnboxToDoubleFunction()
			{
			}

			public double applyAsDouble(object obj)
			{
				return CostCalibrator.UnboxToDouble((java.lang.Double)obj);
			}
		}

		/// <summary>
		/// Serves as the reduction step that forms the product of a group's ratios.
		/// </summary>
		private sealed class MultiplyOperator : DoubleBinaryOperator
		{
			internal MultiplyOperator()
			{
			}

			public double applyAsDouble(double d, double d2)
			{
				return CostCalibrator.Multiply(d, d2);
			}
		}

		/// <summary>
		/// Holds the damped factor from ScaleGroup and applies ScaleClamped to every value the
		/// weight item passes in.
		/// </summary>
		private sealed class ScaleClampedFunction : Function
		{
			private readonly double factor;

			internal ScaleClampedFunction(double factor)
			{
				this.factor = factor;
			}

			public object apply(object obj)
			{
				return CostCalibrator.ScaleClamped(factor, (java.lang.Double)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Holds one contribution's ratio, so every item of that contribution is paired with the
		/// same number.
		/// </summary>
		private sealed class PairWithCostFunction : Function
		{
			private readonly double ratio;

			internal PairWithCostFunction(double ratio)
			{
				this.ratio = ratio;
			}

			public object apply(object obj)
			{
				return CostCalibrator.PairWithCost(ratio, (WeightItem)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class FormatMeasureFunction : Function
		{
			internal FormatMeasureFunction()
			{
			}

			public object apply(object obj)
			{
				return CostCalibrator.FormatMeasure((WeightAssignment)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Supplies the entries reset at construction and the shares used for scaling.
		/// ReportProgress casts it to ObjectiveCostModel, so it must be of that type.
		/// </summary>
		private readonly Objective objective;

		/// <summary>
		/// Taken from the optimization's property provider and passed to every score and weight
		/// update.
		/// </summary>
		private readonly PropertyProviderHelper propertyHelper;

		/// <summary>
		/// Ceiling for a rescaled value; ScaleClamped lowers results above 1500 to this number.
		/// </summary>
		private const double MaxWeight = 1500.0;

		/// <summary>
		/// Floor for a rescaled value; ScaleClamped raises results below 0.1 to this number.
		/// </summary>
		private const double MinWeight = 0.1;

		private const double WeightCapThreshold = 100.0;

		private const double Half = 0.5;

		/// <summary>
		/// True when assertions are off for this class, which skips the empty-group check in
		/// ScaleGroup.
		/// </summary>
		private static bool assertionsDisabled;

		public static void InitializeType()
		{
		}

		private CostCalibrator(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, Duration duration) : base(costAssessor, optimization, duration)
		{
			this.objective = objective;
			propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();

			// Each entry with an exactly zero weight gets ApplyDefaultScore(helper, 0.0) on its
			// key before any report runs. That key must be an AlgorithmScore.
			objective.GetEntries().stream().filter(new HasNoCostPredicate()).forEach(new ResetCostConsumer(this));
		}

		private static double Multiply(double left, double right)
		{
			return left * right;
		}

		private static Pair PairWithCost(double ratio, WeightItem item)
		{
			return Pair.create(item, java.lang.Double.valueOf(ratio));
		}

		/// <summary>
		/// Example with factor 1.014: 10 becomes 10.14, 0.05 gives 0.0507 and is raised to 0.1, and
		/// 1490 gives 1510.86 and is lowered to 1500.
		/// </summary>
		private static java.lang.Double ScaleClamped(double factor, java.lang.Double value)
		{
			double d = value.doubleValue() * factor;
			double num = d;
			if (d < 0.1)
			{
				num = 0.1;
			}
			if (num > 100.0 && num > 1500.0)
			{
				num = 1500.0;
			}
			return java.lang.Double.valueOf(num);
		}

		/// <summary>
		/// The entity and each of its routes are flagged unassessed before assess(entity, false),
		/// so costs are computed again under the rescaled weights.
		/// </summary>
		private void AssessEntity(IEntity entity)
		{
			entity.getRoutes().forEach(new MarkRouteUnassessedConsumer());
			entity.setIsUnassessed(true);
			GetCostAssessor().assess(entity, false);
		}

		private static void MarkRouteUnassessed(ILogicEntityRoute route)
		{
			route.setIsUnassessed(true);
		}

		/// <summary>
		/// Makes the same call as ResetCost: the entry's key, cast to AlgorithmScore, receives the
		/// default score with 0.0.
		/// </summary>
		private void ClearCostModel(BucketWithDesiredContribution entry)
		{
			((AlgorithmScore)entry.Key()).ApplyDefaultScore(propertyHelper, 0.0);
		}

		private static Stream ToWeightPairs(CurrentCostContribution contribution)
		{
			// Example: Lower 0.2 and Step 0.4 give 0.5, which shrinks the items. Lower 0.3 and
			// Step 0.1 give 3, which grows them. Every item of the key gets the same ratio.
			double ratio = contribution.Lower() / contribution.Step();
			return contribution.Key().Items().stream().map(new PairWithCostFunction(ratio));
		}

		private static string FormatMeasure(WeightAssignment assignment)
		{
			// Uses four significant digits, so a weight of 12.3456 prints as "key: 12.35".
			return java.lang.String.format("%s: %.4g", new object[] { assignment.Property().Key(), java.lang.Double.valueOf(assignment.Weight()) });
		}

		private void ScaleGroup(WeightItem item, List values)
		{
			// groupingBy never yields an empty list, so this check guards only direct calls with
			// an empty list.
			if (!assertionsDisabled && values.isEmpty())
			{
				throw new java.lang.AssertionError();
			}
			// Takes the geometric mean of the group's ratios. For ratios 2 and 8 the product is
			// 16, n is 2, and the mean is 4. The orElse(1.0) applies only to an empty stream.
			double @double = FastMath.pow(
				((Collection)values).stream().mapToDouble(new UnboxToDoubleFunction()).reduce(new MultiplyOperator()).orElse(1.0),
				1.0 / (double)values.size());
			// Raising the mean to the 0.01 power damps each step. A mean of 4 gives about 1.01396
			// and 0.5 gives about 0.99309. A mean of 0 gives factor 0, so every value falls to the
			// 0.1 floor.
			double num = FastMath.pow(@double, 0.01);
			item.ApplyFunction(propertyHelper, new ScaleClampedFunction(num));
		}

		private static double UnboxToDouble(java.lang.Double value)
		{
			return value.doubleValue();
		}

		private static bool IsZeroCost(BucketWithDesiredContribution entry)
		{
			// Only an exact zero matches; a tiny positive weight does not.
			return entry.Weight() == 0.0f;
		}

		private static bool HasPositiveTotal(CurrentCostContribution contribution)
		{
			// A Step of zero or less excludes the contribution from scaling.
			return contribution.Step() > 0.0f;
		}

		private void ResetCost(BucketWithDesiredContribution entry)
		{
			((AlgorithmScore)entry.Key()).ApplyDefaultScore(propertyHelper, 0.0);
		}

		private void PrintCostReport(CurrentCostContribution contribution)
		{
			ImmutableList list = (ImmutableList)((AlgorithmScore)contribution.Key()).StreamResults(propertyHelper).map(
				new FormatMeasureFunction()).collect(ImmutableList.toImmutableList());
			// The relative error is 1 - Step/Lower when Lower is positive, otherwise Step itself.
			// Step 0.3 and Lower 0.25 give -0.2.
			double num = (double)((contribution.Lower() > 0.0) ? (1.0 - contribution.Step() / contribution.Lower()) : contribution.Step());
			// Prints the key name, Upper as cost, Step as fraction, Lower as target, the relative
			// error and the formatted weights.
			java.lang.System.@out.println(
				java.lang.String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s",
					new object[] { contribution.Key().Name(), java.lang.Double.valueOf(contribution.Upper()), java.lang.Double.valueOf(contribution.Step()), java.lang.Double.valueOf(contribution.Lower()),
					java.lang.Double.valueOf(num), list }));
		}

		private static bool HasNoCost(BucketWithDesiredContribution entry)
		{
			if (entry.Weight() == 0.0f)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Delegates to the main constructor with a zero-length duration.
		/// </summary>
		private CostCalibrator(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization) : this(objective, costAssessor, optimization, Duration.ofMillis(0L))
		{
		}

		private CostCalibrator(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, int limit) : base(costAssessor, optimization, Duration.ofMillis(0L))
		{
			// A limit of zero or below becomes 1, so -5 and 0 both set a limit of 1.
			int effectiveLimit = ((limit <= 0) ? 1 : limit);
			SetLimit(effectiveLimit);
			this.objective = objective;
			propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();

			objective.GetEntries().stream().filter(new IsZeroCostPredicate()).forEach(new ClearCostModelConsumer(this));
		}

		protected internal sealed override void ReportProgress(IOptimizationAlgorithm ioa)
		{
			// Nothing is scaled or reassessed without an optimization or a best entity that has
			// routes.
			if (GetOptimization() == null || ioa.getCurrentBestEntity() == null ||
			    ioa.getCurrentBestEntity().getRoutes().isEmpty())
			{
				return;
			}
			ImmutableList list = (ImmutableList)((ObjectiveCostModel)objective).CalculateShares(ioa).collect(
				ImmutableList.toImmutableList());

			// Contributions with no positive Step carry no ratio and are dropped before grouping.
			ImmutableList ab = (ImmutableList)list.stream().filter(new PositiveTotalFilter()).collect(
				ImmutableList.toImmutableList());
			// Fewer than two remaining contributions skip scaling, but reassessment below still
			// runs.
			if (ab.size() >= 2)
			{
				((Map)ab.stream().flatMap(new FlatMapSamples()).collect(Collectors.groupingBy(new PairFirstFunction(),
					Collectors.mapping(new PairSecondFunction(), Collectors.toList())))).forEach(new ScaleGroupsBiConsumer(this));
			}
			// Reassessment follows scaling so the working entities' costs reflect the new weights.
			ioa.getEntityWorkingList().forEach(new AssessWorkingEntityConsumer(this));
			IEntity currentBestEntity = ioa.getCurrentBestEntity();
			// The best entity is wrapped in a singleton list for ReassignmentOperator, and
			// whatever it returns is appended to the working list.
			List reassigned = new ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
			ioa.getEntityWorkingList().addAll(reassigned);
			// Resorting is needed because costs changed and new entities were appended after the
			// list was last ordered.
			ioa.forceResortEntityWorkingList();
		}

		/// <summary>
		/// Prints one report line per contribution, in list order.
		/// </summary>
		private void PrintCostReports(ImmutableList contributions)
		{
			contributions.forEach(new PrintCostReportConsumer(this));
		}

		/// <summary>
		/// Repeats the scaling step of ReportProgress for a given list: filter to positive Step,
		/// require at least two, group ratios by item, then rescale each item.
		/// </summary>
		private void ScaleWeights(ImmutableList contributions)
		{
			contributions = (ImmutableList)contributions.stream().filter(new PositiveTotalPredicate()).collect(ImmutableList.toImmutableList());
			if (contributions.size() >= 2)
			{
				((Map)contributions.stream().flatMap(new FlatMapMeasures()).collect(Collectors.groupingBy(new PairFirstSelector(),
					Collectors.mapping(new PairSecondSelector(), Collectors.toList())))).forEach(new ScaleGroupsBiConsumerAlt(this));
			}
		}

		private void AssessWorkingEntities(IOptimizationAlgorithm algorithm)
		{
			algorithm.getEntityWorkingList().forEach(new AssessEntityConsumer(this));
		}

		/// <summary>
		/// Repeats the final step of ReportProgress: append the reassignment result for the best
		/// entity, then resort.
		/// </summary>
		private void AddReassignedBestEntity(IOptimizationAlgorithm algorithm)
		{
			IEntity currentBestEntity = algorithm.getCurrentBestEntity();
			List reassigned = new ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
			algorithm.getEntityWorkingList().addAll(reassigned);
			algorithm.forceResortEntityWorkingList();
		}

		static CostCalibrator()
		{
			ProgressReportingAlgorithm.Initialize();
			// Assertions count as disabled when the class's desired assertion status is false,
			// which turns off the ScaleGroup check.
			assertionsDisabled = !ClassLiteral<CostCalibrator>.Value.desiredAssertionStatus();
		}
	}
}
