/*
 * Runs one balancing round over the current best entity. It computes every objective entry's cost
 * contribution, passes them to subclass hooks, and has each working entity re-costed. It then runs
 * the subclass's main step. At construction, entries whose weight is exactly zero get a default
 * score of 0.0, once. Apply fixes the order: ProcessEntries (first successful call only), debug
 * logging, ApplyEntries, reassessment, then Execute. Subclasses fill in those hooks but cannot
 * reorder them. Static helpers keep contributions with a positive fraction and group scaled
 * weights per weight item, and small nested classes adapt the private helpers to Java stream
 * functions.
 */
namespace com.draravan.jopt.revision.algorithm.Objectives
{
	public abstract class RevisionAlgorithmBase : global::com.draravan.jopt.revision.algorithm.Hooks.ObservableAlgorithm, global::com.draravan.jopt.revision.algorithm.Objectives.IBalancedAlgorithm, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmSettings
	{
		/// <summary>
		/// Set by the constructor and returned unchanged by GetContext; nothing else in this class
		/// reads it.
		/// </summary>
		private global::com.draravan.jopt.revision.algorithm.Adaptive.Scaling.IScalingFactory scalingFactory;

		/// <summary>
		/// Apply casts this to ObjectiveCostModel to compute shares, so at runtime it must also be
		/// that type or Apply throws an InvalidCastException.
		/// </summary>
		private global::com.draravan.jopt.revision.algorithm.Objectives.Objective objective;

		/// <summary>
		/// Fetched once from the optimization's property provider in the constructor.
		/// ApplyDefaultScore receives it, and the logging consumer passes it on to StreamResults.
		/// </summary>
		private global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper propertyHelper;

		/// <summary>
		/// Shared by all instances and assigned once in the static constructor; Apply hands it to
		/// the per-contribution logger.
		/// </summary>
		private static global::org.apache.logging.log4j.Logger logger;

		/// <summary>
		/// Starts true and is cleared only after ProcessEntries has run inside Apply, so an Apply
		/// call that returns early at its guard leaves it set.
		/// </summary>
		private bool firstRun;

		/// <summary>
		/// Last step of Apply, reached only after every entity in the working list has been
		/// reassessed.
		/// </summary>
		public abstract void Execute(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm);

		/// <summary>
		/// Receives the same contributions list as ApplyEntries, but only on the first Apply call
		/// that passes the guard, and before ApplyEntries on that call.
		/// </summary>
		public abstract void ProcessEntries(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm, global::com.google.common.collect.ImmutableList contributions);

		/// <summary>
		/// Called on every Apply call that passes the guard, after the contributions were logged
		/// and before the working list is reassessed.
		/// </summary>
		public abstract void ApplyEntries(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm, global::com.google.common.collect.ImmutableList contributions);

		public abstract void SetLimit(int limit);

		public abstract void SetEnabled(bool enabled);

		protected internal static void ResetShared()
		{
		}

		/// <summary>
		/// The item goes first and the boxed scale second; PairKeySelector and PairValueSelector
		/// read those two positions back when GroupCostsByRoute groups the pairs.
		/// </summary>
		private static global::org.apache.commons.math3.util.Pair ToWeightPair(double scale, global::com.draravan.jopt.revision.algorithm.Objectives.WeightItem item)
		{
		    return global::org.apache.commons.math3.util.Pair.create
		    (
		    	item, global::java.lang.Double.valueOf(scale)
		    );
		}

		private static void LogContribution
		(
			global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper, global::org.apache.logging.log4j.Logger log, 
			global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution contribution
		)
		{
		    // The contribution's key is cast to AlgorithmScore and its results are turned into
		    // "key: weight" strings. The resulting list appears at the end of the log line through
		    // its toString.
		    global::com.google.common.collect.ImmutableList weights = (global::com.google.common.collect.ImmutableList)((global::com.draravan.jopt.revision.algorithm.Objectives.AlgorithmScore)contribution.Key()).StreamResults(helper)
		    	.map(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.RouteSummaryFormatter())
		    	.collect(global::com.google.common.collect.ImmutableList.toImmutableList());
		    // With a positive Lower this is 1 - Step/Lower; for example, Lower 0.25 and Step 0.2
		    // give 1 - 0.8 = 0.2. A zero, negative or NaN Lower reports Step itself instead, since
		    // the negated comparison is true for all of them and no division by Lower happens.
		    double relativeError = !(contribution.Lower() > 0f) ? contribution.Step() : (1f - contribution.Step() / contribution.Lower());
		    // The columns print Upper as cost, Step as fraction and Lower as the should-be value,
		    // each with four significant digits in a nine-character field.
		    log.debug
		    (
		    	global::java.lang.@String.format
		    	(
		    		"%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", 
		    		new object[]
		    		{
		    			contribution.Key().Name(), global::java.lang.Double.valueOf(contribution.Upper()), global::java.lang.Double.valueOf(contribution.Step()), global::java.lang.Double.valueOf(contribution.Lower()), 
		    			global::java.lang.Double.valueOf(relativeError), weights
		    		}
		    	)
		    );
		}

		/// <summary>
		/// Each route is flagged first, then the entity itself, and only then is the cost assessor
		/// asked to assess the entity with false as its second argument. This means assess runs on
		/// an entity whose parts all carry the flag.
		/// </summary>
		private void ReassessEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
		    entity.getRoutes().forEach
		    (
		    	new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.RouteUnassessor()
		    );
		    entity.setIsUnassessed(true);
		    this.GetCostAssessor().assess(entity, false);
		}

		private static void MarkRouteUnassessed(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
		    route.setIsUnassessed(true);
		}

		/// <summary>
		/// The key is cast to AlgorithmScore, so every zero-weight entry's key must be one. It
		/// receives a default score of 0.0 through the shared property helper.
		/// </summary>
		private void ResetBucket(global::com.draravan.jopt.revision.algorithm.Objectives.BucketWithDesiredContribution bucket)
		{
		    ((global::com.draravan.jopt.revision.algorithm.Objectives.AlgorithmScore)bucket.Key()).ApplyDefaultScore(this.propertyHelper, 0.0);
		}

		private static global::java.util.stream.Stream ScaleWeights(global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution contribution)
		{
		    // For example, Lower 0.3 and Step 0.6 give a scale of 0.5. A Step of zero makes the
		    // double division yield infinity or NaN rather than throw; FilterValid keeps only
		    // contributions with a strictly positive Step.
		    double scale = contribution.Lower() / contribution.Step();
		    // Every item of the contribution's key is paired with this same scale, so a key with
		    // three items yields three pairs.
		    return contribution.Key().Items().stream().map(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.CostPairMapper(scale));
		}

		/// <summary>
		/// %.4g keeps four significant digits, so a property key k with weight 0.123456 prints as
		/// "k: 0.1235".
		/// </summary>
		private static string FormatWeight(global::com.draravan.jopt.revision.algorithm.Objectives.WeightAssignment assignment)
		{
		    return global::java.lang.@String.format
		    (
		    	"%s: %.4g", 
		    	new object[2]
		    	{
		    		assignment.Property().Key(), global::java.lang.Double.valueOf(assignment.Weight())
		    	}
		    );
		}

		/// <summary>
		/// The comparison is exact, so a tiny nonzero weight such as 1e-12 is not counted as zero
		/// and its entry is not reset by the constructor.
		/// </summary>
		private static bool HasZeroWeight(global::com.draravan.jopt.revision.algorithm.Objectives.BucketWithDesiredContribution bucket)
		{
		    if (bucket.Weight() == 0f)
		    {
		        return true;
		    }
		    return false;
		}

		/// <summary>
		/// The test is strict: a Step that is exactly 0, negative or NaN fails.
		/// </summary>
		private static bool HasPositiveFraction(global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution contribution)
		{
		    if (contribution.Step() > 0f)
		    {
		        return true;
		    }
		    return false;
		}

		public RevisionAlgorithmBase(global::com.draravan.jopt.revision.algorithm.Objectives.Objective objective, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.body.IOptimization optimization, 
			global::com.draravan.jopt.revision.algorithm.Adaptive.Scaling.IScalingFactory scalingFactory, global::io.reactivex.Observable observable) : base(costAssessor, optimization, observable)
		{
		    this.firstRun = true;
		    this.objective = objective;
		    global::com.draravan.jopt.revision.algorithm.Objectives.Objective currentObjective = this.objective;
		    // This must run before the forEach below, because ResetBucket reads
		    // this.propertyHelper; with the order swapped, ApplyDefaultScore would receive null.
		    this.propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();
		    this.scalingFactory = scalingFactory;
		    // Each entry is cast to BucketWithDesiredContribution, and only entries whose weight
		    // is exactly zero get the default score. Entries with a nonzero weight are left
		    // untouched here.
		    currentObjective.GetEntries().stream().filter(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.ZeroCostFilter()).forEach(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.CostItemAssessor(this));
		}

		public global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper GetPropertyHelper()
		{
		    return propertyHelper;
		}

		/// <summary>
		/// Sealed so subclasses cannot change the fixed sequence below; they take part only through
		/// the abstract hooks.
		/// </summary>
		public sealed override void Apply(object item, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm)
		{
		    // Returns without doing anything, and without clearing firstRun, when there is no
		    // optimization, no current best entity, or a best entity without routes.
		    if (this.GetOptimization() == null || algorithm.getCurrentBestEntity() == null || algorithm.getCurrentBestEntity().getRoutes().isEmpty())
		    {
		        return;
		    }
		    // Contributions are recomputed on every call and collected once. The same immutable
		    // snapshot therefore goes to ProcessEntries, the logger and ApplyEntries.
		    global::com.google.common.collect.ImmutableList contributions = (global::com.google.common.collect.ImmutableList)((global::com.draravan.jopt.revision.algorithm.Objectives.ObjectiveCostModel)this.objective).CalculateShares(algorithm).collect(global::com.google.common.collect.ImmutableList.toImmutableList());
		    if (this.firstRun)
		    {
		        // ProcessEntries runs before firstRun is cleared, so if it throws, the next call
		        // will try it again.
		        this.ProcessEntries(algorithm, contributions);
		        this.firstRun = false;
		    }
		    // Each contribution is written at debug level before the subclass acts on the list.
		    contributions.forEach(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.CostLogger(this.propertyHelper, logger));
		    this.ApplyEntries(algorithm, contributions);
		    // Every working entity is reassessed after ApplyEntries has run and before Execute, so
		    // assess sees whatever changes the subclass made.
		    algorithm.getEntityWorkingList().forEach(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.EntityAssessor(this));
		    this.Execute(algorithm);
		}

		public global::com.draravan.jopt.revision.algorithm.Adaptive.Scaling.IScalingFactory GetContext()
		{
		    return scalingFactory;
		}

		public void Advance()
		{
		}

		private void ReassessWorkingList(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm)
		{
		    algorithm.getEntityWorkingList().forEach(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.WorkingEntityAssessor(this));
		}

		/// <summary>
		/// Keeps only contributions with a strictly positive Step, in their original order; an
		/// empty input gives an empty list.
		/// </summary>
		public static global::com.google.common.collect.ImmutableList FilterValid(global::com.google.common.collect.ImmutableList contributions)
		{
		    return (global::com.google.common.collect.ImmutableList)contributions.stream().filter
		    (
		    	new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.PositiveFractionFilter()
		    ).collect(global::com.google.common.collect.ImmutableList.toImmutableList());
		}

		public static global::java.util.Optional GroupCostsByRoute(global::com.google.common.collect.ImmutableList contributions)
		{
		    global::java.util.Optional result;
		    // With zero or one contribution nothing is grouped and an empty Optional comes back.
		    if (contributions.size() < 2)
		    {
		        result = global::java.util.Optional.empty();
		    }
		    else
		    {
		        // Each contribution expands to (item, scale) pairs, and these are grouped by
		        // WeightItem equality into a map from item to its list of scales in stream order.
		        // For example, A with Lower 0.3, Step 0.6 and items x, y plus B with Lower 0.4,
		        // Step 0.2 and item y give {x: [0.5], y: [0.5, 2.0]}.
		        object grouped = contributions.stream().flatMap(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.PairStreamMapper()).collect(global::java.util.stream.Collectors.groupingBy(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.PairKeySelector(), global::java.util.stream.Collectors.mapping(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.PairValueSelector(), global::java.util.stream.Collectors.toList())));
		        result = global::java.util.Optional.of(grouped);
		    }
		    return result;
		}

		private static void LogContributions(global::com.google.common.collect.ImmutableList contributions, global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper, global::org.apache.logging.log4j.Logger log)
		{
		    contributions.forEach(new global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.CostLogWriter(helper, log));
		}

		static RevisionAlgorithmBase()
		{
		    // Created once per type, before any instance exists, so Apply never sees an unassigned
		    // logger.
		    logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase>.Value);
		}

		/// <summary>
		/// Predicate used by the constructor to select zero-weight entries. The and, negate and or
		/// members forward to the interface's default implementations, as they do in each predicate
		/// below.
		/// </summary>
		private sealed class ZeroCostFilter : global::java.util.function.Predicate
		{
			internal ZeroCostFilter()
			{
			}

			public bool test(object input)
			{
			    return global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.HasZeroWeight((global::com.draravan.jopt.revision.algorithm.Objectives.BucketWithDesiredContribution)input);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Holds its owner so that the instance method ResetBucket, which needs the owner's
		/// property helper, can run for each selected entry.
		/// </summary>
		private sealed class CostItemAssessor : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner;

			internal CostItemAssessor(global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner)
			{
				this.owner = owner;
			}

			public void accept(object input)
			{
			    this.owner.ResetBucket((global::com.draravan.jopt.revision.algorithm.Objectives.BucketWithDesiredContribution)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Carries the helper and logger because LogContribution is static and takes both as
		/// arguments.
		/// </summary>
		private sealed class CostLogger : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper;

			private readonly global::org.apache.logging.log4j.Logger log;

			internal CostLogger(global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper, global::org.apache.logging.log4j.Logger log)
			{
				this.helper = helper;
				this.log = log;
			}

			public void accept(object input)
			{
			    global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.LogContribution(this.helper, this.log, (global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Used by Apply to reassess each entity in the working list through its owner's
		/// ReassessEntity.
		/// </summary>
		private sealed class EntityAssessor : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner;

			internal EntityAssessor(global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner)
			{
				this.owner = owner;
			}

			public void accept(object input)
			{
			    this.owner.ReassessEntity((global::com.draravan.jopt.member.bucket.entity.IEntity)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		private sealed class WorkingEntityAssessor : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner;

			internal WorkingEntityAssessor(global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase owner)
			{
				this.owner = owner;
			}

			public void accept(object input)
			{
			    this.owner.ReassessEntity((global::com.draravan.jopt.member.bucket.entity.IEntity)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Predicate behind FilterValid, delegating to HasPositiveFraction.
		/// </summary>
		private sealed class PositiveFractionFilter : global::java.util.function.Predicate
		{
			internal PositiveFractionFilter()
			{
			}

			public bool test(object input)
			{
			    return global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.HasPositiveFraction((global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution)input);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Used with flatMap, so each contribution becomes a stream of (item, scale) pairs and
		/// these streams are concatenated.
		/// </summary>
		private sealed class PairStreamMapper : global::java.util.function.Function
		{
			internal PairStreamMapper()
			{
			}

			public object apply(object input)
			{
			    return global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.ScaleWeights((global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution)input);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Grouping key for GroupCostsByRoute: the pair's first element, the WeightItem.
		/// </summary>
		private sealed class PairKeySelector : global::java.util.function.Function
		{
			internal PairKeySelector()
			{
			}

			public object apply(object input)
			{
			    return (global::com.draravan.jopt.revision.algorithm.Objectives.WeightItem)((global::org.apache.commons.math3.util.Pair)input).getFirst();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Downstream mapping for GroupCostsByRoute: the pair's second element, the boxed scale,
		/// which is collected into the per-item list.
		/// </summary>
		private sealed class PairValueSelector : global::java.util.function.Function
		{
			internal PairValueSelector()
			{
			}

			public object apply(object input)
			{
			    return (global::java.lang.Double)((global::org.apache.commons.math3.util.Pair)input).getSecond();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class CostLogWriter : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper;

			private readonly global::org.apache.logging.log4j.Logger log;

			internal CostLogWriter(global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper, global::org.apache.logging.log4j.Logger log)
			{
				this.helper = helper;
				this.log = log;
			}

			public void accept(object input)
			{
			    global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.LogContribution(this.helper, this.log, (global::com.draravan.jopt.revision.algorithm.Objectives.CurrentCostContribution)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Turns each WeightAssignment into the "key: weight" string that LogContribution prints.
		/// </summary>
		private sealed class RouteSummaryFormatter : global::java.util.function.Function
		{
			internal RouteSummaryFormatter()
			{
			}

			public object apply(object input)
			{
			    return global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.FormatWeight((global::com.draravan.jopt.revision.algorithm.Objectives.WeightAssignment)input);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Captures one contribution's scale, so every item of that contribution is paired with the
		/// same value.
		/// </summary>
		private sealed class CostPairMapper : global::java.util.function.Function
		{
			private readonly double scale;

			internal CostPairMapper(double scale)
			{
				this.scale = scale;
			}

			public object apply(object input)
			{
			    return global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.ToWeightPair(this.scale, (global::com.draravan.jopt.revision.algorithm.Objectives.WeightItem)input);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applied to each route by ReassessEntity before the entity itself is flagged.
		/// </summary>
		private sealed class RouteUnassessor : global::java.util.function.Consumer
		{
			internal RouteUnassessor()
			{
			}

			public void accept(object input)
			{
			    global::com.draravan.jopt.revision.algorithm.Objectives.RevisionAlgorithmBase.MarkRouteUnassessed((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)input);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
			}
		}
	}
}
