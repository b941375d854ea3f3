/*
 * Retunes the probability scores of a roulette operator chain from how much each operator improved
 * the best entity. On each report, ReportProgress first notices a new optimization algorithm or a
 * new chain, carrying statistics and scores over to the new chain's operators by title. It then
 * credits the operator behind the current best entity's last beneficial change. When the reported
 * percentage rises past the last handled value, AdjustProbabilities normalizes two per-operator
 * measures, rescales them into the configured score range, blends them and mixes the result into
 * each operator's current score, after which every statistics object is Reset. The many small
 * nested classes are Java functional-interface adapters that let the stream pipelines call the
 * static helpers.
 */
namespace com.draravan.jopt.revision.algorithm.OperatorTuning {
    /// <summary>
    /// Holds mutable per-instance state (statistics map, last seen chain and algorithm, counters)
    /// that each ReportProgress call reads and updates.
    /// </summary>
    public class PerformanceAveragingAlgorithm : global::com.draravan.jopt.revision.algorithm.Hooks.ProgressReportingAlgorithm {
        /// <summary>
        /// Shared log4j logger set in the static constructor; the shown code writes to it only
        /// through Debug, so nothing is logged while debugEnabled is false.
        /// </summary>
        private static org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// Maps each operator to its OperatorStats for the current interval; RecordBenefit fills
        /// it, a chain change replaces it, and every entry is Reset after each adjustment.
        /// </summary>
        private java.util.Map operatorStatistics;

        /// <summary>
        /// Chain seen on the previous report; it is compared by reference, and a different chain
        /// triggers remapping of the statistics onto it.
        /// </summary>
        private global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain operatorChain;

        /// <summary>
        /// Last algorithm passed in; a different reference restarts lastProgress at 0 so that
        /// percentages count again from the start for it.
        /// </summary>
        private global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm;

        /// <summary>
        /// Makes the first report adopt the incoming chain as current instead of treating it as a
        /// change that needs remapping.
        /// </summary>
        private bool firstRun = true;

        /// <summary>
        /// Adjustments happen only at percentages that are multiples of this step; at 1 any whole
        /// percentage qualifies.
        /// </summary>
        private int progressStep = 1;

        /// <summary>
        /// Highest percentage already handled; a report must exceed it to trigger another
        /// adjustment.
        /// </summary>
        private double lastProgress = 0;

        /// <summary>
        /// Number of adjustments done so far; it is not reset when the algorithm or chain changes.
        /// </summary>
        private int updateCount = 0;

        /// <summary>
        /// When decreaseEnabled is set and updateCount equals this value, the adjustment runs with
        /// the decrease flag; the test is equality, so with the default 5 it fires once, on the
        /// sixth adjustment.
        /// </summary>
        private int decreaseAfterUpdates = 5;

        /// <summary>
        /// Lower bound of the range Rescale maps both measures into; the smallest measure lands
        /// here.
        /// </summary>
        private double minScore = 1;

        /// <summary>
        /// Upper bound of that range; the largest measure lands here.
        /// </summary>
        private double maxScore = 200d;

        /// <summary>
        /// Weight BlendIndex gives to the measure built by totalBenefitScorer (average
        /// performance); the invokes-per-score measure gets 1 minus it, so 0.7 means 70 to 30.
        /// </summary>
        private double totalWeight = 0.7d;

        /// <summary>
        /// Share of an operator's existing probability score kept by BlendScore and ScaleScore; 0.5
        /// averages the old score with the new target.
        /// </summary>
        private double retentionFactor = 0.5d;

        /// <summary>
        /// Enables the one adjustment in which chain operators with no statistics are set to 0;
        /// otherwise their positive scores are only cut to 1.
        /// </summary>
        private bool decreaseEnabled = true;

        /// <summary>
        /// Gates Debug output.
        /// </summary>
        private bool debugEnabled = false;

        /// <summary>
        /// Scorer for the first measure: beneficial invokes per current probability score.
        /// </summary>
        private static java.util.function.ToDoubleFunction averageBenefitScorer;

        /// <summary>
        /// Scorer for the second measure: average performance as OperatorStats reports it.
        /// </summary>
        private static java.util.function.ToDoubleFunction totalBenefitScorer;

        /// <summary>
        /// Calling this static method runs the explicit static constructor first, so the logger and
        /// scorers can be set up ahead of other use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInitialized() {
        }

        /// <summary>
        /// Chains to the private constructor for base setup and an empty statistics map, then
        /// replaces the defaults from the tuner: GetMin and GetMax set the score range,
        /// GetWorstCase the total weight, GetWeightedProgress the retention factor, IsKilled
        /// enables the decrease step and IsComplete enables debug logging. The tuner's getters are
        /// called directly, so it must not be null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PerformanceAveragingAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, java.time.Duration d, OperatorProbabilityTuner tuner)
        : this(ieca, io, d)
        {
            this.minScore = (double) tuner.GetMin();
            this.maxScore = (double) tuner.GetMax();
            this.totalWeight = (double) tuner.GetWorstCase();
            this.retentionFactor = (double) tuner.GetWeightedProgress();
            this.decreaseEnabled = tuner.IsKilled();
            this.debugEnabled = tuner.IsComplete();
        }

        /// <summary>
        /// Passes the assessor, optimization and inactivity threshold to the base and starts with
        /// an empty HashMap of statistics.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private PerformanceAveragingAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor entityCostAssessor, global::com.draravan.jopt.framework.body.IOptimization optimization, java.time.Duration inactivityThreshold)
        : base(entityCostAssessor, optimization, inactivityThreshold)
        {
            this.operatorStatistics = new java.util.HashMap();
        }

        /// <summary>
        /// Returns value * scale + offset; Rescale picks scale and offset so its minimum maps to
        /// the lower bound and its maximum to the upper bound.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.lang.Double LinearScale(double scale, double offset, java.lang.Double value) {
            return java.lang.Double.valueOf(value.doubleValue() * scale + offset);
        }

        /// <summary>
        /// Shrinks an operator's score by factor by blending it with a target of 0; the result is
        /// truncated and raised to 1 if it hits 0, so 7 with factor 0.5 becomes 3 and 1 stays 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ScaleScore(double factor, OperatorStats statistics) {
            int score = BlendScore(statistics.GetOperator(), 0, factor);

            statistics.GetOperator().setProbabilityScore(score);
        }

        /// <summary>
        /// Divides by divisor only when it is positive; a zero or negative divisor falls back to 1,
        /// which keeps Measure from dividing by zero when its smallest score is 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.lang.Double DivideByPositive(double divisor, java.lang.Double value) {
            double denominator = (double) 1;

            if(divisor > (double) 0) 
                denominator = divisor;

            return java.lang.Double.valueOf(value.doubleValue() / denominator);
        }

        /// <summary>
        /// Credits the operator that last improved the entity, but only when that operator is
        /// present, the cost advantage is positive and the benefit counter is 0. It then adds one
        /// beneficial invoke and the advantage to the total performance in that operator's
        /// statistics.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecordBenefit(global::com.draravan.jopt.member.bucket.entity.IEntity entity) {
            java.util.Map statistics = this.operatorStatistics;

            global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController controller;
            double advantage = (double) (controller = entity.getEntityInvokedOperatorController()).getLastBeneficialCostAdvantage();

            if(controller.getLastBeneficialInvokedOperator().isPresent() && advantage > (double) 0 && controller.getBenefitCounter() == 0) {
                global::com.draravan.jopt.revision.@operator.IOperator beneficialOperator = (global::com.draravan.jopt.revision.@operator.IOperator) controller.getLastBeneficialInvokedOperator().get();
                // computeIfAbsent creates and stores statistics for the operator only when the map
                // has no entry yet, so repeated credits accumulate on one object.
                OperatorStats created = (OperatorStats) statistics.computeIfAbsent((object) beneficialOperator, (java.util.function.Function) new StatisticsFactoryFunction(beneficialOperator));
                OperatorStats stats = created;

                created.SetBeneficialInvokes(stats.GetBeneficialInvokes() + 1);
                stats.SetTotalPerformance(stats.GetTotalPerformance() + advantage);
            }
        }

        /// <summary>
        /// Passes chain operators with no statistics entry to ResetScore: with reset they drop to
        /// 0, otherwise positive scores become 1. Because of the size test, nothing happens unless
        /// the chain holds more operators than the map has entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void UpdateUnmappedOperators(global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain, java.util.Map statistics, bool reset) {
            int flag = reset ? 1 : 0;

            if(chain.GetOperators().size() > statistics.size()) 
                chain.GetOperators().stream().filter((java.util.function.Predicate) new UnmappedOperatorFilter(statistics)).forEach((java.util.function.Consumer) new FlagScoreConsumer(flag != 0));
        }

        /// <summary>
        /// Value mapper for Collectors.toMap, keeping the statistics object itself as the map
        /// value.
        /// </summary>
        private static OperatorStats Identity(OperatorStats statistics) {
            return statistics;
        }

        /// <summary>
        /// Selects previous-chain operators whose score is 0 so that zero can be copied by title
        /// onto the new chain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasZeroScore(com.draravan.jopt.revision.@operator.IOperator op) {
            if (op.getProbabilityScore() == 0) 
                return true;

            return false;
        }

        /// <summary>
        /// Mixes old score times factor with measurement times (1 - factor), truncated toward zero
        /// by intValue; an exact 0 becomes 1. Example: score 100, measurement 201, factor 0.5 gives
        /// 150.5, which becomes 150.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int BlendScore(com.draravan.jopt.revision.@operator.IOperator op, int measurement, double factor) {
            int score;

            if((score = java.lang.Double.valueOf(op.getProbabilityScore() * factor + (double) measurement * ((double) 1 - factor)).intValue()) == 0) 
                score = 1;

            return score;
        }

        /// <summary>
        /// Ignores the key argument and builds statistics for the captured operator; in
        /// RecordBenefit the key and the captured operator are the same object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static OperatorStats CreateStatistics(com.draravan.jopt.revision.@operator.IOperator op, com.draravan.jopt.revision.@operator.IOperator key) {
            return new OperatorStats(op);
        }

        /// <summary>
        /// Replacement used by Rescale when all inputs are equal: every entry becomes 1, whatever
        /// the lower bound is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.lang.Double UnitValue(java.lang.Double value) {
            return java.lang.Double.valueOf((double) 1);
        }

        /// <summary>
        /// Logs at debug level only when debugEnabled is set; callers still build the message
        /// string either way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Debug(string message) {
            if (this.debugEnabled)
            {
                logger.debug(message);
            }
        }

        /// <summary>
        /// Maps values linearly so the smallest becomes lower and the largest becomes upper.
        /// Example with lower 1, upper 200 and values 2, 4, 6: scale 199/4 = 49.75, offset 200 -
        /// 6*49.75 = -98.5, giving 1, 100.5 and 200. If all values are equal, each becomes 1. The
        /// list must not be empty, since Optional.get throws NoSuchElementException on an empty
        /// stream.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.util.List Rescale(java.util.List values, double lower, double upper) {
            double max = (double) ((java.lang.Double) values.stream().max(java.util.Comparator.comparing((java.util.function.Function) new DoubleValueFunction())).get()).doubleValue();
            double min = (double) ((java.lang.Double) values.stream().min(java.util.Comparator.comparing((java.util.function.Function) new DoubleValueFunction())).get()).doubleValue();

            if(max > min) {
                double scale = (double) (upper - lower) / (max - min);
                double offset = (double) (upper - max * scale);

                return (java.util.List) values.stream().map((java.util.function.Function) new LinearScaleFunction(scale, offset)).collect(java.util.stream.Collectors.toList());
            } else 
                return (java.util.List) values.stream().map((java.util.function.Function) new UnitValueFunction()).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Writes the final score of the operator at index by mixing its current score with the
        /// blended Integer target at the same index, so statistics and scores must be in the same
        /// order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyBlendedScore(java.util.List statistics, java.util.List scores, double factor, int index) {
            com.draravan.jopt.revision.@operator.IOperator op;
            int score = BlendScore(op = ((OperatorStats) statistics.get(index)).GetOperator(), ((java.lang.Integer) scores.get(index)).intValue(), factor);

            op.setProbabilityScore(score);
        }

        /// <summary>
        /// Looks up the operator's title in titles and, on a match, zeroes the operator at the same
        /// index in operators, so the two lists must be aligned. indexOf returns the first match,
        /// so only the first of several equal titles is affected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearScoreByTitle(java.util.List titles, java.util.List operators, com.draravan.jopt.revision.@operator.IOperator op) {
            int index;

            if((index = titles.indexOf((object) op.getTitle())) >= 0) 
                ((com.draravan.jopt.revision.@operator.IOperator) operators.get(index)).setProbabilityScore(0);
        }

        /// <summary>
        /// Matches a new-chain operator to an old statistics key by title. On a match it copies the
        /// old operator's probability score, rebinds the existing OperatorStats to the new operator
        /// and returns it. Otherwise it returns null, and the caller filters that operator out.
        /// titles and operators must be aligned index by index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static OperatorStats TransferStatistics(java.util.List titles, java.util.List operators, java.util.Map statistics, com.draravan.jopt.revision.@operator.IOperator op) {
            int index;

            if((index = titles.indexOf((object) op.getTitle())) >= 0) {
                com.draravan.jopt.revision.@operator.IOperator previous = (com.draravan.jopt.revision.@operator.IOperator) operators.get(index);
                
                op.setProbabilityScore(previous.getProbabilityScore());

                // The same statistics object is reused, so its counters survive the move, and
                // after SetOperator its GetOperator yields the new operator used as the rebuilt
                // map's key.
                OperatorStats stats;

                (stats = (OperatorStats) statistics.get((object) previous)).SetOperator(op);
                return stats;
            } else 
                return null;
        }

        /// <summary>
        /// Turns each statistics object into a number with scorer, then divides every number by the
        /// smallest one when that is positive. Example: 0.5, 1.0, 2.0 become 1, 2, 4; if the
        /// smallest is 0 or below, the numbers stay as computed. The list must not be empty, and
        /// the output keeps the input order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.util.List Measure(java.util.List statistics, java.util.function.ToDoubleFunction scorer) {
            double min = (double) ((java.lang.Double) (statistics = (java.util.List) statistics.stream().map((java.util.function.Function) new ScoreFunctionApplier(scorer)).collect(java.util.stream.Collectors.toList())).stream().min(java.util.Comparator.comparing((java.util.function.Function) new DoubleValueFunction())).get()).doubleValue();

            return (java.util.List) statistics.stream().map((java.util.function.Function) new ScaleByMaximumFunction(min)).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Builds the statistics map for a new chain. Each new operator whose title matches an old
        /// key takes over that key's statistics and score, and old keys with no match drop out.
        /// Then each new operator sharing a title with a zero-scored operator of the previous chain
        /// gets score 0. An empty map yields a fresh empty map and skips the zero-score step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.util.Map RemapStatistics(java.util.Map statistics, global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain, global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain previousChain) {
            if (statistics.isEmpty()) 
                return new java.util.HashMap();
            else {
                java.util.ArrayList keys;
                // keys is a fixed copy of the key set, so titles.get(i) and keys.get(i) name the
                // same old operator during the transfer.
                java.util.List titles = (java.util.List) ((java.util.Collection) (keys = new java.util.ArrayList((java.util.Collection) statistics.keySet()))).stream().map((java.util.function.Function) new OperatorKeyFunction()).collect(java.util.stream.Collectors.toList());
                java.util.List operators;

                // Collectors.toMap throws IllegalStateException on a repeated key, so each new
                // operator must appear only once in the chain's list.
                statistics = (java.util.Map) (operators = chain.GetOperators()).stream().map((java.util.function.Function) new StatisticsTransferFunction(titles, keys, statistics)).filter((java.util.function.Predicate) new NonNullResultPredicate()).collect(java.util.stream.Collectors.toMap((java.util.function.Function) new StatisticsKeyFunction(), (java.util.function.Function) new StatisticsValueFunction()));
                // Runs after the transfer, so a zero from the previous chain overrides a score
                // copied there.
                if(previousChain != null) {
                    java.util.List zeroScored = (java.util.List) previousChain.GetOperators().stream().filter((java.util.function.Predicate) new ZeroScoreFilter()).collect(java.util.stream.Collectors.toList());
                    java.util.List operatorTitles = (java.util.List) operators.stream().map((java.util.function.Function) new OperatorKeyFunction()).collect(java.util.stream.Collectors.toList());

                    zeroScored.stream().forEach((java.util.function.Consumer) new ZeroScoreByTitleAction(operatorTitles, operators));
                }

                return statistics;
            }
        }

        /// <summary>
        /// True when the operator has no statistics entry, which marks it for ResetScore in
        /// UpdateUnmappedOperators.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsUnmapped(java.util.Map statistics, com.draravan.jopt.revision.@operator.IOperator op) {
            if((OperatorStats) statistics.get((object) op) == null) 
                return true;

            return false;
        }

        /// <summary>
        /// Boxes the scorer's result so Measure can stream, compare and divide it as
        /// java.lang.Double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.lang.Double ApplyScorer(java.util.function.ToDoubleFunction scorer, OperatorStats statistics) {
            return java.lang.Double.valueOf(scorer.applyAsDouble((global::System.Object) statistics));
        }

        /// <summary>
        /// With reset the operator drops to 0; otherwise a positive score becomes 1 and a score of
        /// 0 stays 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ResetScore(bool reset, com.draravan.jopt.revision.@operator.IOperator op) {
            if(reset) {
                op.setProbabilityScore(0);
            } else if(op.getProbabilityScore() > 0) {
                op.setProbabilityScore(1);
            }
        }

        /// <summary>
        /// Picks statistics whose average performance is exactly 0, which AdjustProbabilities damps
        /// with ScaleScore; negative averages fall into neither this group nor the positive one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasZeroAverage(OperatorStats statistics) {
            if (statistics.GetAveragePerformance() == (double) 0) 
                return true;

            return false;
        }

        /// <summary>
        /// Combines the two rescaled measures at one index as first*(1 - weight) + second*weight +
        /// 1, truncated to an Integer. Example with weight 0.7: 100 and 200 give 30 + 140 + 1 =
        /// 171.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.lang.Integer BlendIndex(java.util.List averageScores, java.util.List totalScores, double weight, int index) {
            double averageScore = (double) ((java.lang.Double) averageScores.get(index)).doubleValue();
            double totalScore = (double) ((java.lang.Double) totalScores.get(index)).doubleValue();

            return java.lang.Integer.valueOf(java.lang.Double.valueOf(averageScore * ((double) 1 - weight) + totalScore * weight + (double) 1).intValue());
        }

        /// <summary>
        /// Keeps statistics with a positive average performance; only these go through the full
        /// blended update.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasPositiveAverage(OperatorStats statistics) {
            if (statistics.GetAveragePerformance() > (double) 0) 
                return true;

            return false;
        }

        /// <summary>
        /// Average performance as OperatorStats reports it; totalBenefitScorer uses it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double GetAverage(OperatorStats statistics) {
            return statistics.GetAveragePerformance();
        }

        /// <summary>
        /// Divides beneficial invokes by the operator's current probability score, giving 0 when
        /// the score is not positive. Example: 6 invokes with score 3 give 2.0, so an operator that
        /// succeeds often at a low score ranks high.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double BenefitPerScore(OperatorStats statistics) {
            double score = statistics.GetOperator().getProbabilityScore();
            double result = 0;

            if(score > (double) 0) 
                result = statistics.GetBeneficialInvokes() / score;

            return result;
        }

        /// <summary>
        /// Runs in a fixed order: sync the stored algorithm and chain, remapping statistics on a
        /// chain change, credit the current best entity, then at a new qualifying percentage adjust
        /// scores and Reset every statistics object. Because of the final Reset, each adjustment
        /// works from what was recorded since the previous one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal sealed override void ReportProgress(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa) {
            // A different algorithm reference restarts progress tracking; the statistics and
            // updateCount are kept.
            if (this.algorithm != ioa) {
                this.Debug("Updating/Initializing IOptimizationAlgorithm.");
                this.algorithm = ioa;
                this.lastProgress = 0;
            }

            global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain = ioa.getOperatorSelector();

            // On the first report the incoming chain becomes current, so the change test below
            // does not fire for it.
            if (this.firstRun) 
            {
                this.operatorChain = chain;
                this.firstRun = false;
            }

            // Repeats RemapStatistics inline: statistics move to the new chain's operators by
            // title, unmatched ones drop out, and zero scores of the previous chain are copied by
            // title.
            if (chain != this.operatorChain)
            {
                this.Debug("UPDATING/Initializing IOperatorSelector.");
                {
                    global::java.util.Map statistics = this.operatorStatistics;
                    global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain previousChain = this.operatorChain;
                    global::java.util.Map remapped;

                    if(statistics.isEmpty()) 
                        remapped = new java.util.HashMap();
                    else {
                        java.util.ArrayList keys;
                        java.util.List titles = (java.util.List) ((java.util.Collection) (keys = new java.util.ArrayList((java.util.Collection) statistics.keySet()))).stream().map((java.util.function.Function) new OperatorTitleFunction()).collect(java.util.stream.Collectors.toList());
                        java.util.List operators;
                        java.util.Map transferred = (java.util.Map) (operators = chain.GetOperators()).stream().map((java.util.function.Function) new OperatorStatisticsTransfer(titles, keys, statistics)).filter((java.util.function.Predicate) new NonNullStatisticsPredicate()).collect(java.util.stream.Collectors.toMap((java.util.function.Function) new StatisticsOperatorFunction(), (java.util.function.Function) new StatisticsIdentityFunction()));

                        if(previousChain != null) {
                            java.util.List zeroScored = (java.util.List) previousChain.GetOperators().stream().filter((java.util.function.Predicate) new ZeroScoreOperatorPredicate()).collect(java.util.stream.Collectors.toList());
                            java.util.List operatorTitles = (java.util.List) operators.stream().map((java.util.function.Function) new TitleLookupFunction()).collect(java.util.stream.Collectors.toList());

                            zeroScored.stream().forEach((java.util.function.Consumer) new ZeroScoreByTitleConsumer(operatorTitles, operators));
                        }

                        remapped = transferred;
                    }

                    this.operatorStatistics = remapped;
                    this.operatorChain = chain;
                    // Reset is called only after the new scores and map are in place.
                    chain.Reset();
                }
            }
            // The best entity is wrapped in a one-element list and streamed through
            // BeneficialOperatorRecorder, so RecordBenefit runs once per report.
            java.util.ArrayList bestEntities;
            ((java.util.List) (bestEntities = new java.util.ArrayList())).add((global::System.Object) ioa.getCurrentBestEntity());
            ((java.util.Collection) bestEntities).stream().forEach((java.util.function.Consumer) new BeneficialOperatorRecorder(this));

            // Both tests must pass: progress above the last handled value and a multiple of
            // progressStep; a repeated or lower percentage does nothing.
            if (ioa.getProgressInPercentage() > this.lastProgress && ioa.getProgressInPercentage() % this.progressStep == 0) {
                this.lastProgress = (double) ioa.getProgressInPercentage();
                int flag = 0;
                // Set only when decreaseEnabled is true and the counter equals
                // decreaseAfterUpdates exactly.
                if (this.decreaseEnabled && this.decreaseAfterUpdates == this.updateCount) 
                    flag = 1;

                // The returned list, the operators with positive average in sorted order, is used
                // here only for the debug message.
                global::System.Object sortedItems = AdjustProbabilities(ioa, this.operatorStatistics, this.minScore, this.maxScore, this.totalWeight, this.retentionFactor, flag != 0);
                // Incremented after the call, so the flagged call sees updateCount equal to
                // decreaseAfterUpdates.
                this.updateCount++;

                this.Debug(new java.lang.StringBuilder("AveragePerformanceSortedItems: ").append(sortedItems).toString());
                this.Debug(new java.lang.StringBuilder().append((global::System.Object) this.operatorChain.GetOperators()).toString());
                // Calls Reset on every statistics object after the adjustment while keeping the
                // map's entries.
                this.operatorStatistics.values().stream().forEach((java.util.function.Consumer) new StatisticsResetConsumer());
            }
        }

        /// <summary>
        /// Rewrites operator scores from the statistics map and returns the operators with positive
        /// average performance in comparator order. An empty map returns an empty list and changes
        /// nothing. Zero-average operators are damped by factor, and chain operators missing from
        /// the map go through ResetScore. If no operator has a positive average, the chain is only
        /// reset.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static java.util.List AdjustProbabilities(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, java.util.Map statistics, double lower, double upper, double weight, double factor, bool decrease) {
            int flag = decrease ? 1 : 0;

            if(statistics.isEmpty()) 
                return new java.util.ArrayList();
            else {
                java.util.Collection values;
                // The sort fixes the order; every list derived below keeps it, so index i names
                // the same operator throughout.
                java.util.List sorted = (java.util.List) (values = statistics.values()).stream().filter((java.util.function.Predicate) new PositiveBenefitFilter()).sorted(OperatorStats.AveragePerformanceComparer).collect(java.util.stream.Collectors.toList());
                // Operators whose average is exactly 0 get their score multiplied by factor,
                // truncated, with a floor of 1.
                java.util.List withoutBenefit;

                (withoutBenefit = (java.util.List) values.stream().filter((java.util.function.Predicate) new ZeroBenefitFilter()).collect(java.util.stream.Collectors.toList())).stream().forEach((java.util.function.Consumer) new ProbabilityScalingConsumer(factor));
                global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain;
                // With decrease set, chain operators lacking statistics drop to 0; otherwise their
                // positive scores fall to 1.
                UpdateUnmappedOperators(chain = ioa.getOperatorSelector(), statistics, flag != 0);
                if (sorted.isEmpty()) {
                    chain.Reset();
                    return new java.util.ArrayList();
                } else {
                    java.util.List averageScores;

                    // First measure: beneficial invokes per current score, divided by the smallest
                    // of them.
                    averageScores = Measure(sorted, averageBenefitScorer);
                    java.util.List totalScores;

                    // Second measure: average performance, divided by the smallest of them.
                    totalScores = Measure(sorted, totalBenefitScorer);
                    // Both measures are rescaled into [lower, upper] on their own, so each spans
                    // the full range before blending.
                    averageScores = Rescale(averageScores, lower, upper);
                    java.util.List scaledTotals;

                    scaledTotals = Rescale(totalScores, lower, upper);
                    // The weight goes to the second measure, and each blended value gets 1 added.
                    averageScores = (java.util.List) java.util.stream.IntStream.range(0, averageScores.size()).mapToObj((java.util.function.IntFunction) new BlendedIndexMapper(averageScores, scaledTotals, weight)).collect(java.util.stream.Collectors.toList());
                    // Example with lower 1, upper 200, weight 0.7 and factor 0.5: an operator top
                    // in both measures gets about 200 in each, blends to about 201, and with an
                    // old score of 100 ends near 150.
                    java.util.stream.IntStream.range(0, averageScores.size()).forEach((java.util.function.IntConsumer) new IndexedBlendConsumer(sorted, averageScores, factor));
                    chain.Reset();
                    return sorted;
                }
            }
        }

        /// <summary>
        /// Does the same syncing as the start of ReportProgress, using RemapStatistics when the
        /// chain has changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateState(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa) {
            if (this.algorithm != ioa) {
                this.Debug("Updating/Initializing IOptimizationAlgorithm.");
                this.algorithm = ioa;
                this.lastProgress = 0;
            }

            global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain = ioa.getOperatorSelector();

            if (this.firstRun) 
            {
                this.operatorChain = chain;
                this.firstRun = false;
            }

            if (chain != this.operatorChain) {
                this.Debug("UPDATING/Initializing IOperatorSelector.");
                this.operatorStatistics = RemapStatistics(this.operatorStatistics, chain, this.operatorChain);
                this.operatorChain = chain;
                chain.Reset();
            }
        }

        /// <summary>
        /// Same crediting rule as the instance RecordBenefit, applied to a map passed in by the
        /// caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RecordBenefit(global::com.draravan.jopt.member.bucket.entity.IEntity entity, java.util.Map statistics) {
            global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController controller;
            double advantage = (double) (controller = entity.getEntityInvokedOperatorController()).getLastBeneficialCostAdvantage();

            if(controller.getLastBeneficialInvokedOperator().isPresent() && advantage > (double) 0 && controller.getBenefitCounter() == 0) {
                global::com.draravan.jopt.revision.@operator.IOperator beneficialOperator = (global::com.draravan.jopt.revision.@operator.IOperator) controller.getLastBeneficialInvokedOperator().get();
                OperatorStats created = (OperatorStats) statistics.computeIfAbsent((object) beneficialOperator, (java.util.function.Function) new OperatorStatisticsFactory(beneficialOperator));
                OperatorStats stats = created;

                created.SetBeneficialInvokes(stats.GetBeneficialInvokes() + 1);
                stats.SetTotalPerformance(stats.GetTotalPerformance() + advantage);
            }
        }

        /// <summary>
        /// Runs ProgressReportingAlgorithm.Initialize first, then creates the logger and the two
        /// shared scorers used by AdjustProbabilities.
        /// </summary>
        static PerformanceAveragingAlgorithm() {
            global::com.draravan.jopt.revision.algorithm.Hooks.ProgressReportingAlgorithm.Initialize();
            logger = ((global::org.apache.logging.log4j.Logger) global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<PerformanceAveragingAlgorithm>.Value));
            averageBenefitScorer = (java.util.function.ToDoubleFunction) new AverageBenefitScorer();
            totalBenefitScorer = (java.util.function.ToDoubleFunction) new TotalBenefitScorer();
        }

    /// <summary>
    /// Maps an operator to its title; ReportProgress uses it to list the titles of the old
    /// statistics keys.
    /// </summary>
    private sealed class OperatorTitleFunction : java.util.function.Function {
        internal OperatorTitleFunction() {
        }

        public object apply(object value) {
            return ((com.draravan.jopt.revision.@operator.IOperator) value).getTitle();
        }

        /// <summary>
        /// compose and andThen delegate to the Function interface's default implementations.
        /// </summary>
        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Stream adapter around TransferStatistics for the inline remap in ReportProgress, holding the
    /// aligned titles and keys plus the old map.
    /// </summary>
    private sealed class OperatorStatisticsTransfer : java.util.function.Function {
        private readonly java.util.List titles;
        private readonly java.util.List operators;
        private readonly java.util.Map statistics;

        internal OperatorStatisticsTransfer(java.util.List titles, java.util.List operators, java.util.Map statistics) {
            this.titles = titles;
            this.operators = operators;
            this.statistics = statistics;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.TransferStatistics(this.titles, this.operators, this.statistics, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Drops the null results TransferStatistics returns for operators with no title match.
    /// </summary>
    private sealed class NonNullStatisticsPredicate : java.util.function.Predicate {
        internal NonNullStatisticsPredicate() {
        }

        public bool test(object value) {
            return java.util.Objects.nonNull((OperatorStats) value);
        }

        /// <summary>
        /// and, negate and or delegate to the Predicate interface's default implementations.
        /// </summary>
        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Key mapper for toMap: the operator the statistics were just rebound to.
    /// </summary>
    private sealed class StatisticsOperatorFunction : java.util.function.Function {
        internal StatisticsOperatorFunction() {
        }

        public object apply(object value) {
            return ((OperatorStats) value).GetOperator();
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Value mapper for toMap in ReportProgress, passing the statistics object through Identity.
    /// </summary>
    private sealed class StatisticsIdentityFunction : java.util.function.Function {
        internal StatisticsIdentityFunction() {
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.Identity((OperatorStats) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Selects zero-scored operators of the previous chain in ReportProgress.
    /// </summary>
    private sealed class ZeroScoreOperatorPredicate : java.util.function.Predicate {
        internal ZeroScoreOperatorPredicate() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasZeroScore((com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Maps the new chain's operators to titles in list order, aligned with that list for
    /// ClearScoreByTitle.
    /// </summary>
    private sealed class TitleLookupFunction : java.util.function.Function {
        internal TitleLookupFunction() {
        }

        public object apply(object value) {
            return ((com.draravan.jopt.revision.@operator.IOperator) value).getTitle();
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Stream adapter around ClearScoreByTitle for the inline remap, holding the new chain's titles
    /// and operators.
    /// </summary>
    private sealed class ZeroScoreByTitleConsumer : java.util.function.Consumer {
        private readonly java.util.List titles;
        private readonly java.util.List operators;

        internal ZeroScoreByTitleConsumer(java.util.List titles, java.util.List operators) {
            this.titles = titles;
            this.operators = operators;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ClearScoreByTitle(this.titles, this.operators, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Holds the owning instance so the stream can call its instance RecordBenefit, which writes to
    /// the current operatorStatistics.
    /// </summary>
    private sealed class BeneficialOperatorRecorder : java.util.function.Consumer {
        private readonly PerformanceAveragingAlgorithm owner;

        internal BeneficialOperatorRecorder(PerformanceAveragingAlgorithm owner) {
            this.owner = owner;
        }

        public void accept(object value) {
            this.owner.RecordBenefit((com.draravan.jopt.member.bucket.entity.IEntity) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Keeps statistics with a positive average through HasPositiveAverage.
    /// </summary>
    private sealed class PositiveBenefitPredicate : java.util.function.Predicate {
        internal PositiveBenefitPredicate() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasPositiveAverage((OperatorStats) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Keeps statistics with an average of exactly 0 through HasZeroAverage.
    /// </summary>
    private sealed class ZeroBenefitPredicate : java.util.function.Predicate {
        internal ZeroBenefitPredicate() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasZeroAverage((OperatorStats) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Applies ScaleScore with the captured factor to each statistics object it receives.
    /// </summary>
    private sealed class ScoreScalingConsumer : java.util.function.Consumer {
        private readonly double factor;

        internal ScoreScalingConsumer(double factor) {
            this.factor = factor;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ScaleScore(this.factor, (OperatorStats) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Keeps operators that have no entry in the captured statistics map.
    /// </summary>
    private sealed class UnmappedOperatorPredicate : java.util.function.Predicate {
        private readonly java.util.Map statistics;

        internal UnmappedOperatorPredicate(java.util.Map statistics) {
            this.statistics = statistics;
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.IsUnmapped(this.statistics, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Applies ResetScore with the captured flag to each operator it receives.
    /// </summary>
    private sealed class ResetScoreConsumer : java.util.function.Consumer {
        private readonly bool reset;

        internal ResetScoreConsumer(bool reset) {
            this.reset = reset;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ResetScore(this.reset, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Maps an index to the blended Integer from BlendIndex; the captured lists must cover the
    /// whole index range.
    /// </summary>
    private sealed class BlendedIndexFunction : java.util.function.IntFunction {
        private readonly java.util.List averageScores;
        private readonly java.util.List totalScores;
        private readonly double weight;

        internal BlendedIndexFunction(java.util.List averageScores, java.util.List totalScores, double weight) {
            this.averageScores = averageScores;
            this.totalScores = totalScores;
            this.weight = weight;
        }

        public object apply(int index) {
            return PerformanceAveragingAlgorithm.BlendIndex(this.averageScores, this.totalScores, this.weight, index);
        }
    }

    /// <summary>
    /// Applies ApplyBlendedScore at each index using the captured statistics, scores and factor.
    /// </summary>
    private sealed class IndexedScoreConsumer : java.util.function.IntConsumer {
        private readonly java.util.List statistics;
        private readonly java.util.List scores;
        private readonly double factor;

        internal IndexedScoreConsumer(java.util.List statistics, java.util.List scores, double factor) {
            this.statistics = statistics;
            this.scores = scores;
            this.factor = factor;
        }

        public void accept(int index) {
            PerformanceAveragingAlgorithm.ApplyBlendedScore(this.statistics, this.scores, this.factor, index);
        }

        public java.util.function.IntConsumer andThen(java.util.function.IntConsumer other) {
            return java.util.function.IntConsumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Calls Reset on each statistics object it receives.
    /// </summary>
    private sealed class StatisticsResetConsumer : java.util.function.Consumer {
        internal StatisticsResetConsumer() {
        }

        public void accept(object value) {
            ((OperatorStats) value).Reset();
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Keeps statistics with a positive average for the blended update in AdjustProbabilities.
    /// </summary>
    private sealed class PositiveBenefitFilter : java.util.function.Predicate {
        internal PositiveBenefitFilter() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasPositiveAverage((OperatorStats) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Keeps zero-average statistics, which AdjustProbabilities damps.
    /// </summary>
    private sealed class ZeroBenefitFilter : java.util.function.Predicate {
        internal ZeroBenefitFilter() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasZeroAverage((OperatorStats) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Applies ScaleScore with the retention factor to zero-average statistics in
    /// AdjustProbabilities.
    /// </summary>
    private sealed class ProbabilityScalingConsumer : java.util.function.Consumer {
        private readonly double factor;

        internal ProbabilityScalingConsumer(double factor) {
            this.factor = factor;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ScaleScore(this.factor, (OperatorStats) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Produces the blended Integer targets in AdjustProbabilities, one per index of the sorted
    /// list.
    /// </summary>
    private sealed class BlendedIndexMapper : java.util.function.IntFunction {
        private readonly java.util.List averageScores;
        private readonly java.util.List totalScores;
        private readonly double weight;

        internal BlendedIndexMapper(java.util.List averageScores, java.util.List totalScores, double weight) {
            this.averageScores = averageScores;
            this.totalScores = totalScores;
            this.weight = weight;
        }

        public object apply(int index) {
            return PerformanceAveragingAlgorithm.BlendIndex(this.averageScores, this.totalScores, this.weight, index);
        }
    }

    /// <summary>
    /// Writes the final score for each index in AdjustProbabilities; statistics and scores share
    /// the sorted order.
    /// </summary>
    private sealed class IndexedBlendConsumer : java.util.function.IntConsumer {
        private readonly java.util.List statistics;
        private readonly java.util.List scores;
        private readonly double factor;

        internal IndexedBlendConsumer(java.util.List statistics, java.util.List scores, double factor) {
            this.statistics = statistics;
            this.scores = scores;
            this.factor = factor;
        }

        public void accept(int index) {
            PerformanceAveragingAlgorithm.ApplyBlendedScore(this.statistics, this.scores, this.factor, index);
        }

        public java.util.function.IntConsumer andThen(java.util.function.IntConsumer other) {
            return java.util.function.IntConsumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Maps an operator to its title; RemapStatistics uses it for both the old keys and the new
    /// chain's operators.
    /// </summary>
    private sealed class OperatorKeyFunction : java.util.function.Function {
        internal OperatorKeyFunction() {
        }

        public object apply(object value) {
            return ((com.draravan.jopt.revision.@operator.IOperator) value).getTitle();
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Stream adapter around TransferStatistics for RemapStatistics.
    /// </summary>
    private sealed class StatisticsTransferFunction : java.util.function.Function {
        private readonly java.util.List titles;
        private readonly java.util.List operators;
        private readonly java.util.Map statistics;

        internal StatisticsTransferFunction(java.util.List titles, java.util.List operators, java.util.Map statistics) {
            this.titles = titles;
            this.operators = operators;
            this.statistics = statistics;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.TransferStatistics(this.titles, this.operators, this.statistics, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Drops operators that TransferStatistics could not match by title.
    /// </summary>
    private sealed class NonNullResultPredicate : java.util.function.Predicate {
        internal NonNullResultPredicate() {
        }

        public bool test(object value) {
            return java.util.Objects.nonNull((OperatorStats) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Key mapper for toMap in RemapStatistics: the operator the statistics now belong to.
    /// </summary>
    private sealed class StatisticsKeyFunction : java.util.function.Function {
        internal StatisticsKeyFunction() {
        }

        public object apply(object value) {
            return ((OperatorStats) value).GetOperator();
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Value mapper for toMap in RemapStatistics, passing the statistics object through Identity.
    /// </summary>
    private sealed class StatisticsValueFunction : java.util.function.Function {
        internal StatisticsValueFunction() {
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.Identity((OperatorStats) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Selects zero-scored operators of the previous chain in RemapStatistics.
    /// </summary>
    private sealed class ZeroScoreFilter : java.util.function.Predicate {
        internal ZeroScoreFilter() {
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.HasZeroScore((com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Stream adapter around ClearScoreByTitle for RemapStatistics.
    /// </summary>
    private sealed class ZeroScoreByTitleAction : java.util.function.Consumer {
        private readonly java.util.List titles;
        private readonly java.util.List operators;

        internal ZeroScoreByTitleAction(java.util.List titles, java.util.List operators) {
            this.titles = titles;
            this.operators = operators;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ClearScoreByTitle(this.titles, this.operators, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// computeIfAbsent mapping function for the static RecordBenefit; it builds statistics for the
    /// captured operator.
    /// </summary>
    private sealed class OperatorStatisticsFactory : java.util.function.Function {
        private readonly com.draravan.jopt.revision.@operator.IOperator op;

        internal OperatorStatisticsFactory(com.draravan.jopt.revision.@operator.IOperator op) {
            this.op = op;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.CreateStatistics(this.op, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Keeps chain operators missing from the statistics map in UpdateUnmappedOperators.
    /// </summary>
    private sealed class UnmappedOperatorFilter : java.util.function.Predicate {
        private readonly java.util.Map statistics;

        internal UnmappedOperatorFilter(java.util.Map statistics) {
            this.statistics = statistics;
        }

        public bool test(object value) {
            return PerformanceAveragingAlgorithm.IsUnmapped(this.statistics, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Predicate and(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }

        public java.util.function.Predicate negate() {
            return java.util.function.Predicate.__DefaultMethods.negate(this);
        }

        public java.util.function.Predicate or(java.util.function.Predicate other) {
            return java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }

    /// <summary>
    /// Applies ResetScore with the decrease flag to each unmapped operator.
    /// </summary>
    private sealed class FlagScoreConsumer : java.util.function.Consumer {
        private readonly bool reset;

        internal FlagScoreConsumer(bool reset) {
            this.reset = reset;
        }

        public void accept(object value) {
            PerformanceAveragingAlgorithm.ResetScore(this.reset, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Consumer andThen(java.util.function.Consumer other) {
            return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Comparator key for min and max in Rescale and Measure; it unboxes and reboxes so the values
    /// compare numerically.
    /// </summary>
    private sealed class DoubleValueFunction : java.util.function.Function {
        internal DoubleValueFunction() {
        }

        public object apply(object value) {
            return java.lang.Double.valueOf(((java.lang.Double) value).doubleValue());
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Applies LinearScale with the scale and offset Rescale computed from the list's extremes.
    /// </summary>
    private sealed class LinearScaleFunction : java.util.function.Function {
        private readonly double scale;

        private readonly double offset;

        internal LinearScaleFunction(double scale, double offset) {
            this.scale = scale;
            this.offset = offset;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.LinearScale(this.scale, this.offset, (java.lang.Double) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Maps every value to 1 when Rescale finds no spread.
    /// </summary>
    private sealed class UnitValueFunction : java.util.function.Function {
        internal UnitValueFunction() {
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.UnitValue((java.lang.Double) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Applies a captured scorer to each statistics object, producing the raw measure list in
    /// Measure.
    /// </summary>
    private sealed class ScoreFunctionApplier : java.util.function.Function {
        private readonly java.util.function.ToDoubleFunction scorer;

        internal ScoreFunctionApplier(java.util.function.ToDoubleFunction scorer) {
            this.scorer = scorer;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.ApplyScorer(this.scorer, (OperatorStats) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// Divides each value by the captured divisor through DivideByPositive; Measure passes its
    /// smallest score as that divisor.
    /// </summary>
    private sealed class ScaleByMaximumFunction : java.util.function.Function {
        private readonly double divisor;

        internal ScaleByMaximumFunction(double divisor) {
            this.divisor = divisor;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.DivideByPositive(this.divisor, (java.lang.Double) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

    /// <summary>
    /// computeIfAbsent mapping function for the instance RecordBenefit; it builds statistics for
    /// the captured operator.
    /// </summary>
    private sealed class StatisticsFactoryFunction : java.util.function.Function {
        private readonly global::com.draravan.jopt.revision.@operator.IOperator op;

        internal StatisticsFactoryFunction(global::com.draravan.jopt.revision.@operator.IOperator op) {
            this.op = op;
        }

        public object apply(object value) {
            return PerformanceAveragingAlgorithm.CreateStatistics(this.op, (com.draravan.jopt.revision.@operator.IOperator) value);
        }

        public java.util.function.Function compose(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.compose(this, other);
        }

        public java.util.function.Function andThen(java.util.function.Function other) {
            return java.util.function.Function.__DefaultMethods.andThen(this, other);
        }
    }

        /// <summary>
        /// Scores an operator by BenefitPerScore, beneficial invokes per unit of current
        /// probability score.
        /// </summary>
        private sealed class AverageBenefitScorer : java.util.function.ToDoubleFunction {
            internal AverageBenefitScorer() {
            }

            public double applyAsDouble(object value) {
                return PerformanceAveragingAlgorithm.BenefitPerScore((OperatorStats) value);
            }
        }

        /// <summary>
        /// Scores an operator by its average performance through GetAverage.
        /// </summary>
        private sealed class TotalBenefitScorer : java.util.function.ToDoubleFunction {
            internal TotalBenefitScorer() {
            }

            public double applyAsDouble(object value) {
                return PerformanceAveragingAlgorithm.GetAverage((OperatorStats) value);
            }
        }
    }
}
