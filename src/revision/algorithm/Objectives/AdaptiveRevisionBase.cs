/*
 * An abstract optimization algorithm that, on each progress report, asks its objective for the
 * current cost share of every weighted entry and hands those shares to subclass hooks.
 * ReportProgress gathers the shares once into an immutable list. It runs Bootstrap on the first
 * usable report only, logs each share, calls Advance, marks every entity in the working list
 * unassessed and reassesses it, then calls Complete. Both constructors reset the score of
 * zero-weight objective entries and call the parameterless Advance before any report arrives.
 * Static helpers drop contributions without a positive share and group per-item scale ratios, and
 * the nested classes are function objects that forward to the private helpers.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm.Adaptive.Scaling;
using com.draravan.jopt.revision.algorithm.Hooks;
using com.google.common.collect;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
  [SourceFile(null)]
  [Implements(new string[] {"com.draravan.jopt.revision.algorithm.c.d.o", "com.draravan.jopt.revision.algorithm.c.f"})]
  public abstract class AdaptiveRevisionBase : ProgressReportingAlgorithm, IBalancedAlgorithm, IAlgorithmHooks, IAlgorithmSettings
  {
    // Source of the cost shares computed on every report; ReportProgress casts it to
    // ObjectiveCostModel, so the cast throws if it is any other type.
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private Objective objective;
    // Obtained from the optimization's property provider in both constructors before any score
    // reset, because the reset helpers and the log formatting read it.
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private PropertyProviderHelper propertyHelper;
    // Set in both constructors and cleared only after Bootstrap returns, so Bootstrap runs once
    // per instance; if it throws, the flag stays set and the next report tries again.
    private bool bootstrapPending;
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static Logger logger;

    // Called once, on the first report whose best entity has routes, with the same contribution
    // list that is then logged and passed to Advance.
    [Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;)V")]
    public abstract void Bootstrap(IOptimizationAlgorithm optimizationAlgorithm, ImmutableList contributions);

    // Called on every report that passes the early checks, after the contributions are logged and
    // before the working list is reassessed.
    [Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;)V")]
    public abstract void Advance(IOptimizationAlgorithm optimizationAlgorithm, ImmutableList contributions);

    // Called last in each report, after every entity in the working list has been reassessed.
    public abstract void Complete(IOptimizationAlgorithm optimizationAlgorithm);

    // Called at the end of both constructors, after zero-weight entries have had their scores
    // reset.
    [HideFromJava]
    public abstract void Advance();

    public abstract IScalingFactory CreateModel();

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal static void InitializeStatics()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static Pair ToWeightedPair(double scale, WeightItem item)
    {
      // Pairs an item with the scale ratio of the contribution it came from; CostKeySelector and
      // CostValueSelector later read the two halves.
      return Pair.create((object) item, (object) java.lang.Double.valueOf(scale));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static void LogContribution(
      PropertyProviderHelper helper,
      Logger log,
      CurrentCostContribution contribution)
    {
      // Each result of the key is turned into "key: weight" text for the trailing %s of the log
      // line.
      ImmutableList immutableList = (ImmutableList) ((AlgorithmScore) contribution.Key()).StreamResults(helper).map((Function) new AdaptiveRevisionBase.DescribeKeyFunction()).collect(ImmutableList.toImmutableList());
      // Relative error of the achieved share against the desired one, computed in float. Example:
      // share 0.3 against desired 0.4 gives 1 - 0.75 = 0.25, and a share of 0.5 gives -0.25; when
      // the desired value is zero or negative, the share itself is printed.
      double num = (double) (!(contribution.Lower() > 0.0f) ? contribution.Step() : 1f - contribution.Step() / contribution.Lower());
      // Upper is printed as the cost, Step as the achieved fraction and Lower as the desired one;
      // %9.4g keeps each number to four significant digits in a nine-character column.
      log.debug(java.lang.String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[6]
      {
        (object) contribution.Key().Name(),
        (object) java.lang.Double.valueOf((double) contribution.Upper()),
        (object) java.lang.Double.valueOf((double) contribution.Step()),
        (object) java.lang.Double.valueOf((double) contribution.Lower()),
        (object) java.lang.Double.valueOf(num),
        (object) immutableList
      }));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal sealed override void ReportProgress(IOptimizationAlgorithm optimizationAlgorithm)
    {
      // When there is no optimization, no current best entity, or a best entity without routes,
      // nothing is computed, logged or reassessed, and bootstrapPending stays set.
      if (this.GetOptimization() == null || optimizationAlgorithm.getCurrentBestEntity() == null || optimizationAlgorithm.getCurrentBestEntity().getRoutes().isEmpty())
        return;
      // The shares are collected once so that Bootstrap, the logging and Advance all see the same
      // contributions; a stream could be consumed only once.
      ImmutableList contributions = (ImmutableList) ((ObjectiveCostModel) this.objective).CalculateShares(optimizationAlgorithm).collect(ImmutableList.toImmutableList());
      if (this.bootstrapPending)
      {
        this.Bootstrap(optimizationAlgorithm, contributions);
        this.bootstrapPending = false;
      }
      contributions.forEach((java.util.function.Consumer) new AdaptiveRevisionBase.LogEntryConsumer(this.propertyHelper, AdaptiveRevisionBase.logger));
      // Advance runs before the reassessment loop, so any state it changes is already in place
      // when the entities are assessed again.
      this.Advance(optimizationAlgorithm, contributions);
      // Every entity in the working list is reassessed, not only the best one.
      optimizationAlgorithm.getEntityWorkingList().forEach((java.util.function.Consumer) new AdaptiveRevisionBase.AssessEntityConsumer(this));
      this.Complete(optimizationAlgorithm);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
    private void ReassessEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
      // The routes and then the entity are flagged unassessed before the assessor is called, so it
      // receives them in that state.
      entity.getRoutes().forEach((java.util.function.Consumer) new AdaptiveRevisionBase.MarkUnassessedConsumer());
      entity.setIsUnassessed(true);
      this.GetCostAssessor().assess(entity, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static void MarkRouteUnassessed(ILogicEntityRoute route)
    {
      route.setIsUnassessed(true);
    }

    // Sets the entry's score to the default with value 0.0; RefreshItemConsumer applies it to
    // zero-weight entries in the limit constructor.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
    private void ResetScore(BucketWithDesiredContribution bucket)
    {
      ((AlgorithmScore) bucket.Key()).ApplyDefaultScore(this.propertyHelper, 0.0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static Stream ExpandRoutes(CurrentCostContribution contribution)
    {
      // Ratio of the desired share to the achieved share, computed in float. Example: desired 0.4
      // and achieved 0.2 give 2.0. An achieved share of zero gives infinity, or NaN when both are
      // zero; FilterPositive can drop such entries beforehand.
      double scaleCriterium = (double) (contribution.Lower() / contribution.Step());
      // Every item of the key gets the same ratio, so a contribution with n items yields n pairs.
      return contribution.Key().Items().stream().map((Function) new AdaptiveRevisionBase.ScaleRoutesFunction(scaleCriterium));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static string Describe(WeightAssignment assignment)
    {
      // Four significant digits: a weight of 0.123456 prints as 0.1235.
      return java.lang.String.format("%s: %.4g", new object[2]
      {
        (object) assignment.Property().Key(),
        (object) (java.lang.Double) java.lang.Double.valueOf(assignment.Weight())
      });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static bool HasZeroWeight(BucketWithDesiredContribution bucket)
    {
      // Exact comparison: -0.0 also counts as zero, while NaN and tiny nonzero weights do not.
      if (bucket.Weight() == 0.0f)
        return true;
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static bool HasPositiveShare(CurrentCostContribution contribution)
    {
      // Strictly positive only: zero, negative and NaN shares are rejected.
      if (contribution.Step() > 0.0f)
        return true;
      return false;
    }

    // Same reset as ResetScore; ResetItemConsumer applies it in the duration constructor.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
    private void ClearScore(BucketWithDesiredContribution bucket)
    {
      ((AlgorithmScore) bucket.Key()).ApplyDefaultScore(this.propertyHelper, 0.0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static bool IsWeightless(BucketWithDesiredContribution bucket)
    {
      // Same test as HasZeroWeight, used by the duration constructor's filter.
      if (bucket.Weight() == 0.0f)
        return true;
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AdaptiveRevisionBase(
      Objective objective,
      IEntityCostAssessor costAssessor,
      IOptimization optimization,
      Duration duration)
      : base(costAssessor, optimization, duration)
    {
      // Bootstrap is deferred to the first progress report that has a best entity with routes.
      this.bootstrapPending = true;
      this.objective = objective;
      // Must be assigned before the reset below, because ClearScore reads it.
      this.propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();
      // Only entries whose weight is exactly zero have their score reset to 0.0; weighted entries
      // keep theirs.
      objective.GetEntries().stream().filter((java.util.function.Predicate) new AdaptiveRevisionBase.ZeroCostItemFilter()).forEach((java.util.function.Consumer) new AdaptiveRevisionBase.ResetItemConsumer(this));
      // Runs last, so the subclass sees the zero-weight scores already reset.
      this.Advance();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AdaptiveRevisionBase(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, int limit)
      : base(costAssessor, optimization, Duration.ofMillis(0L))
    {
      this.bootstrapPending = true;
      // Non-positive limits are raised to 1: 0 and -5 both become 1, while 7 stays 7.
      int num = limit <= 0 ? 1 : limit;
      this.SetLimit(num);
      this.objective = objective;
      this.propertyHelper = optimization.getPropertyProvider().getPropertyProviderHelper();
      // Same order as the other constructor: propertyHelper is set above because ResetScore reads
      // it.
      objective.GetEntries().stream().filter((java.util.function.Predicate) new AdaptiveRevisionBase.CostFreeItemFilter()).forEach((java.util.function.Consumer) new AdaptiveRevisionBase.RefreshItemConsumer(this));
      this.Advance();
    }

    public PropertyProviderHelper GetPropertyHelper()
    {
      return this.propertyHelper;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReassessWorkingList(IOptimizationAlgorithm optimizationAlgorithm)
    {
      // Reassesses every working-list entity with the same per-entity steps as the loop in
      // ReportProgress.
      optimizationAlgorithm.getEntityWorkingList().forEach((java.util.function.Consumer) new AdaptiveRevisionBase.AssessWorkingListConsumer(this));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;")]
    public static ImmutableList FilterPositive(ImmutableList contributions)
    {
      // Keeps only contributions with a share above zero, in their original order, so ExpandRoutes
      // never divides by a zero share for them.
      return (ImmutableList) contributions.stream().filter((java.util.function.Predicate) new AdaptiveRevisionBase.PositiveRouteFilter()).collect(ImmutableList.toImmutableList());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;)Ljava/util/Optional<Ljava/util/Map<Lcom/draravan/jopt/revision/algorithm/c/d/y;Ljava/util/List<Ljava/lang/Double;>;>;>;")]
    public static Optional GroupCostsByKey(ImmutableList contributions)
    {
      // A single contribution, or none, yields an empty Optional rather than a map.
      if (contributions.size() < 2)
        return Optional.empty();
      // Each contribution is expanded into (item, ratio) pairs, and the ratios are grouped per
      // item into lists in encounter order. Example: A with desired 0.4, share 0.2 and items x and
      // y, plus B with desired 0.3, share 0.6 and item x, give x -> [2.0, 0.5] and y -> [2.0].
      // groupingBy does not define the key order of the map.
      return Optional.of((object) contributions.stream().flatMap((Function) new AdaptiveRevisionBase.ExpandRoutesFunction()).collect(Collectors.groupingBy((Function) new AdaptiveRevisionBase.CostKeySelector(), Collectors.mapping((Function) new AdaptiveRevisionBase.CostValueSelector(), Collectors.toList()))));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static)]
    [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/m;>;Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Lorg/apache/logging/log4j/Logger;)V")]
    private static void LogContributions(
      ImmutableList contributions,
      PropertyProviderHelper helper,
      Logger log)
    {
      // Logs each contribution in the same format that ReportProgress uses.
      contributions.forEach((java.util.function.Consumer) new AdaptiveRevisionBase.LogEntryAllConsumer(helper, log));
    }

    static AdaptiveRevisionBase()
    {
      // Base initialization runs before this class's logger is created.
      ProgressReportingAlgorithm.Initialize();
      AdaptiveRevisionBase.logger = (Logger) LogManager.getLogger(ikvm.@internal.ClassLiteral<AdaptiveRevisionBase>.Value);
    }

    // Filter for the duration constructor; an entry with nonzero weight keeps its score as it is.
    internal sealed class ZeroCostItemFilter : java.util.function.Predicate
    {
      internal ZeroCostItemFilter()
      {
      }

      public bool test(object item)
      {
        return AdaptiveRevisionBase.IsWeightless((BucketWithDesiredContribution) item);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @and(Predicate other)
      {
        return Predicate.__DefaultMethods.and((Predicate) this, other);
      }

      [Signature("()Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate negate()
      {
        return Predicate.__DefaultMethods.negate((Predicate) this);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @or(Predicate other)
      {
        return Predicate.__DefaultMethods.or((Predicate) this, other);
      }
    }

    // Holds the instance because ClearScore reads its propertyHelper.
    internal sealed class ResetItemConsumer : java.util.function.Consumer
    {
      private readonly AdaptiveRevisionBase owner;

      internal ResetItemConsumer(AdaptiveRevisionBase owner)
      {
        this.owner = owner;
      }

      public void accept(object item)
      {
        this.owner.ClearScore((BucketWithDesiredContribution) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Filter for the limit constructor, built on HasZeroWeight.
    internal sealed class CostFreeItemFilter : java.util.function.Predicate
    {
      internal CostFreeItemFilter()
      {
      }

      public bool test(object item)
      {
        return AdaptiveRevisionBase.HasZeroWeight((BucketWithDesiredContribution) item);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @and(Predicate other)
      {
        return Predicate.__DefaultMethods.and((Predicate) this, other);
      }

      [Signature("()Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate negate()
      {
        return Predicate.__DefaultMethods.negate((Predicate) this);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @or(Predicate other)
      {
        return Predicate.__DefaultMethods.or((Predicate) this, other);
      }
    }

    // Resets each filtered entry through ResetScore of its owning instance.
    internal sealed class RefreshItemConsumer : java.util.function.Consumer
    {
      private readonly AdaptiveRevisionBase owner;

      internal RefreshItemConsumer(AdaptiveRevisionBase owner)
      {
        this.owner = owner;
      }

      public void accept(object item)
      {
        this.owner.ResetScore((BucketWithDesiredContribution) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Carries the helper and logger into the per-contribution logging during ReportProgress.
    internal sealed class LogEntryConsumer : java.util.function.Consumer
    {
      private readonly PropertyProviderHelper helper;
      private readonly Logger log;

      internal LogEntryConsumer(PropertyProviderHelper helper, Logger log)
      {
        this.helper = helper;
        this.log = log;
      }

      public void accept(object item)
      {
        AdaptiveRevisionBase.LogContribution(this.helper, this.log, (CurrentCostContribution) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Reassesses each working-list entity during ReportProgress.
    internal sealed class AssessEntityConsumer : java.util.function.Consumer
    {
      private readonly AdaptiveRevisionBase owner;

      internal AssessEntityConsumer(AdaptiveRevisionBase owner)
      {
        this.owner = owner;
      }

      public void accept(object item)
      {
        this.owner.ReassessEntity((com.draravan.jopt.member.bucket.entity.IEntity) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Same per-entity reassessment, used by ReassessWorkingList.
    internal sealed class AssessWorkingListConsumer : java.util.function.Consumer
    {
      private readonly AdaptiveRevisionBase owner;

      internal AssessWorkingListConsumer(AdaptiveRevisionBase owner)
      {
        this.owner = owner;
      }

      public void accept(object item)
      {
        this.owner.ReassessEntity((com.draravan.jopt.member.bucket.entity.IEntity) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Predicate form of HasPositiveShare, used by FilterPositive.
    internal sealed class PositiveRouteFilter : java.util.function.Predicate
    {
      internal PositiveRouteFilter()
      {
      }

      public bool test(object item)
      {
        return AdaptiveRevisionBase.HasPositiveShare((CurrentCostContribution) item);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @and(Predicate other)
      {
        return Predicate.__DefaultMethods.and((Predicate) this, other);
      }

      [Signature("()Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate negate()
      {
        return Predicate.__DefaultMethods.negate((Predicate) this);
      }

      [Signature("(Ljava/util/function/Predicate<-Ljava/lang/Object;>;)Ljava/util/function/Predicate<Ljava/lang/Object;>;")]
      public Predicate @or(Predicate other)
      {
        return Predicate.__DefaultMethods.or((Predicate) this, other);
      }
    }

    // Flat-map step of GroupCostsByKey: each contribution becomes a stream of (item, ratio) pairs.
    internal sealed class ExpandRoutesFunction : java.util.function.Function
    {
      internal ExpandRoutesFunction()
      {
      }

      public object apply(object item)
      {
        return (object) AdaptiveRevisionBase.ExpandRoutes((CurrentCostContribution) item);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Object;>;)Ljava/util/function/Function<TV;Ljava/lang/Object;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Object;+TV;>;)Ljava/util/function/Function<Ljava/lang/Object;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    // Groups pairs by the item in their first position.
    internal sealed class CostKeySelector : java.util.function.Function
    {
      internal CostKeySelector()
      {
      }

      public object apply(object item)
      {
        return (object) (WeightItem) ((Pair) item).getFirst();
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Object;>;)Ljava/util/function/Function<TV;Ljava/lang/Object;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Object;+TV;>;)Ljava/util/function/Function<Ljava/lang/Object;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    // Keeps only the ratio from each pair for the grouped lists.
    internal sealed class CostValueSelector : java.util.function.Function
    {
      internal CostValueSelector()
      {
      }

      public object apply(object item)
      {
        return (object) (java.lang.Double) ((Pair) item).getSecond();
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Object;>;)Ljava/util/function/Function<TV;Ljava/lang/Object;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Object;+TV;>;)Ljava/util/function/Function<Ljava/lang/Object;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    // Used by LogContributions and behaves the same as LogEntryConsumer.
    internal sealed class LogEntryAllConsumer : java.util.function.Consumer
    {
      private readonly PropertyProviderHelper helper;
      private readonly Logger log;

      internal LogEntryAllConsumer(PropertyProviderHelper helper, Logger log)
      {
        this.helper = helper;
        this.log = log;
      }

      public void accept(object item)
      {
        AdaptiveRevisionBase.LogContribution(this.helper, this.log, (CurrentCostContribution) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }

    // Maps each result of a key to its log text.
    internal sealed class DescribeKeyFunction : java.util.function.Function
    {
      internal DescribeKeyFunction()
      {
      }

      public object apply(object item)
      {
        return (object) AdaptiveRevisionBase.Describe((WeightAssignment) item);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Object;>;)Ljava/util/function/Function<TV;Ljava/lang/Object;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Object;+TV;>;)Ljava/util/function/Function<Ljava/lang/Object;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    // Carries one contribution's ratio, so every item of that contribution is paired with it.
    internal sealed class ScaleRoutesFunction : java.util.function.Function
    {
      private readonly double scale;

      internal ScaleRoutesFunction(double scale)
      {
        this.scale = scale;
      }

      public object apply(object item)
      {
        return (object) AdaptiveRevisionBase.ToWeightedPair(this.scale, (WeightItem) item);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Object;>;)Ljava/util/function/Function<TV;Ljava/lang/Object;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Object;+TV;>;)Ljava/util/function/Function<Ljava/lang/Object;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    // Flags each route of an entity unassessed before the entity itself is reassessed.
    internal sealed class MarkUnassessedConsumer : java.util.function.Consumer
    {
      internal MarkUnassessedConsumer()
      {
      }

      public void accept(object item)
      {
        AdaptiveRevisionBase.MarkRouteUnassessed((ILogicEntityRoute) item);
      }

      [Signature("(Ljava/util/function/Consumer<-Ljava/lang/Object;>;)Ljava/util/function/Consumer<Ljava/lang/Object;>;")]
      public Consumer andThen(Consumer after)
      {
        return Consumer.__DefaultMethods.andThen((Consumer) this, after);
      }
    }
  }
}
