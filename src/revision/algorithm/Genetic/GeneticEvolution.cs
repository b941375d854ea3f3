/*
 * Runs a population-based (genetic) search as an OptimizationAlgorithmBase. The constructor reads
 * the generation count, progress percentage and 2-opt threshold from the assessor's property
 * helper. It then builds two operator lists, using supplied lists only when they pass
 * AllOperatorsMatch, and hands both to a PopulationSampler. prepareRun seeds entityWorkingList
 * through GenerateOffspring, and each performSingleStep replaces it with SelectElite applied to
 * the previous list. prepareRun must come first, because entityWorkingList stays null until then
 * and the step, distinct, sort and best-entity methods all read it.
 */
using System.Runtime.CompilerServices;
using javax = global::javax;
using sun = global::sun;
namespace com.draravan.jopt.revision.algorithm.Genetic
{
    public sealed class GeneticEvolution : OptimizationAlgorithmBase
    {
        
        /// <summary>
        /// Assigned only in the static constructor and returned by getTitle.
        /// </summary>
        private static string title;
        
        /*
Signature: Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;*/
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private)]
        private java.util.List entityWorkingList;
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly PopulationSampler populationSampler;
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly int generationCount;
        
        /// <summary>
        /// Returned as-is by GetScalingFactor.
        /// </summary>
        private double progressOutputPercentage;
        
        private int twoOptThreshold;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Initialize()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneticEvolution(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : 
                this(ieca, io, java.util.Optional.empty(), java.util.Optional.empty())
        {
        }
        
        /*
Signature: (Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;>;Ljava/util/Optional<Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;>;)V*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneticEvolution(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, java.util.Optional o1, java.util.Optional o2)
            : base(ieca, io)
        {
            progressOutputPercentage = 1f;
            // All three settings come from the same property helper reached through the base
            // assessor, so they are fixed for the life of this instance.
            this.generationCount = base.getAssessor().getPropertyProvider().getPropertyProviderHelper().getjOptGenerationCount();
            progressOutputPercentage = (double) base.getAssessor().getPropertyProvider().getPropertyProviderHelper().getGeOnProgressOutputPercentage();
            twoOptThreshold = base.getAssessor().getPropertyProvider().getPropertyProviderHelper().getOperator2OptThreshold();
            com.google.common.collect.ImmutableList primaryOperators;
            // A supplied list is used only when present and accepted by AllOperatorsMatch for
            // ieca. For example, the two-argument constructor passes Optional.empty(), so the
            // defaults are built.
            if (!o1.isPresent() || !OptimizationAlgorithmBase.AllOperatorsMatch((java.util.List) (global::com.google.common.collect.ImmutableList) o1.get(), ieca))
            {
                primaryOperators = CreatePrimaryOperators(base.getAssessor());
            }
            else
            {
                primaryOperators = (com.google.common.collect.ImmutableList) o1.get();
            }
            com.google.common.collect.ImmutableList secondaryOperators;
            // Same rule as the primary list, checked on its own, so one supplied list can be kept
            // while the other falls back to defaults.
            if (!o2.isPresent() || !OptimizationAlgorithmBase.AllOperatorsMatch((java.util.List) (global::com.google.common.collect.ImmutableList) o2.get(), ieca))
            {
                secondaryOperators = CreateSecondaryOperators(base.getAssessor());
            }
            else
            {
                secondaryOperators = (com.google.common.collect.ImmutableList) o2.get();
            }
            // Both lists are fixed at this point; nothing later in this class swaps them.
            this.populationSampler = new PopulationSampler(ieca, primaryOperators, secondaryOperators);
        }
        
        /*
Signature: (Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static com.google.common.collect.ImmutableList CreatePrimaryOperators(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
        {
            // Only this operator gets an explicit probability score of 10; the rest keep whatever
            // score they start with. Selectors such as OperatorRouletteSelector read this value
            // through getProbabilityScore as a weight.
            com.draravan.jopt.revision.@operator.c.b.ShuffleMutation shuffleMutation = new com.draravan.jopt.revision.@operator.c.b.ShuffleMutation(assessor);
            ((com.draravan.jopt.revision.@operator.IOperator) shuffleMutation).setProbabilityScore(10);
            // Uses Guava's twelve-argument-plus-varargs overload, which yields 15 operators in the
            // order given. a.ReversalOperator and a.b.ReversalOperator are different types, so
            // both are present.
            return global::com.google.common.collect.ImmutableList.of((object) shuffleMutation, (object) new com.draravan.jopt.revision.@operator.c.b.ElementSwapOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SwapMutation(assessor), (object) new com.draravan.jopt.revision.@operator.a.b.ExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.ImportanceExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SegmentMutation(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SegmentSwapOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.c.StayOutMutationOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.ReversalOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.RouteExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.e.PillarSwapOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.c.TimeWindowOperator(assessor), new com.draravan.jopt.revision.@operator.IOperator[] {new com.draravan.jopt.revision.@operator.a.e.ProbabilityAssigner(assessor), new com.draravan.jopt.revision.@operator.a.c.LoadTransferMutator(assessor), new com.draravan.jopt.revision.@operator.a.b.ReversalOperator(assessor)});
        }
        
        /*
Signature: (Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static com.google.common.collect.ImmutableList CreateSecondaryOperators(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
        {
            // Yields 18 operators in order. Compared with the primary list, it has no
            // ShuffleMutation and adds ReinsertOperator, a.RouteExchangeOperator,
            // RouteSwapOperator and OptionalElementMutator. No score is set here.
            return com.google.common.collect.ImmutableList.of((object) new com.draravan.jopt.revision.@operator.c.b.ElementSwapOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SwapMutation(assessor), (object) new com.draravan.jopt.revision.@operator.a.b.ExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.ImportanceExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SegmentMutation(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.SegmentSwapOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.c.StayOutMutationOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.ReinsertOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.b.RouteExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.RouteExchangeOperator(assessor), (object) new com.draravan.jopt.revision.@operator.a.ReversalOperator(assessor), (object) new com.draravan.jopt.revision.@operator.c.a.RouteSwapOperator(assessor), new com.draravan.jopt.revision.@operator.IOperator[] {new com.draravan.jopt.revision.@operator.a.c.OptionalElementMutator(assessor), new com.draravan.jopt.revision.@operator.a.e.PillarSwapOperator(assessor), new com.draravan.jopt.revision.@operator.a.c.TimeWindowOperator(assessor), new com.draravan.jopt.revision.@operator.a.e.ProbabilityAssigner(assessor), new com.draravan.jopt.revision.@operator.a.c.LoadTransferMutator(assessor), new com.draravan.jopt.revision.@operator.a.b.ReversalOperator(assessor)});
        }
        
        /// <summary>
        /// Chains through the two-argument constructor with a null IOptimization, so both operator
        /// lists are the defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeneticEvolution(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor) : 
                this(assessor, (com.draravan.jopt.framework.body.IOptimization)null)
        {
        }
        
        /*
Signature: (Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void prepareRun(java.util.List l)
        {
            // Only null is rejected here; an empty list still goes on to GenerateOffspring.
            if (l == null)
            {
                throw new java.lang.IllegalArgumentException("Entities can't be empty or null!");
            }
            else
            {
                // Replaces any population from an earlier run rather than merging with it.
                entityWorkingList = this.populationSampler.GenerateOffspring(l);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void performSingleStep()
        {
            // Each step feeds the previous step's output back in, so the population evolves only
            // through successive SelectElite results.
            entityWorkingList = this.populationSampler.SelectElite(entityWorkingList);
        }
        
        public override sealed string getTitle()
        {
            return GeneticEvolution.title;
        }
        
        public override sealed int getNumTotalIterations()
        {
            return this.generationCount;
        }
        
        /*
Signature: ()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed java.util.List getDistinctEntityWorkingList()
        {
            // Builds a new list on every call, with duplicates removed through the entities'
            // equals. The stored population is left unchanged.
            return (java.util.List) ((java.util.Collection) entityWorkingList).stream().distinct().collect(java.util.stream.Collectors.toList());
        }
        
        /*
Signature: ()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;*/
        public override sealed java.util.List getEntityWorkingList()
        {
            // Returns the live list, so sorting or editing it changes the algorithm's state.
            return entityWorkingList;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void forceResortEntityWorkingList()
        {
            // A null or empty population is left as it is instead of being sorted.
            if (entityWorkingList == null || entityWorkingList.isEmpty())
            {
                return;
            }
            // Sorts in place, so later calls to getCurrentBestEntity and getEntityWorkingList see
            // the new order.
            java.util.Collections.sort(entityWorkingList, com.draravan.jopt.member.bucket.entity.EntityComparers.AscendingJoinedCost);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
        {
            // Returns whatever sits at index 0. This is the best entity only if the list is
            // ordered with the cheapest first, for example after forceResortEntityWorkingList. An
            // empty list makes the Java List.get call throw.
            return (com.draravan.jopt.member.bucket.entity.IEntity) entityWorkingList.get(0);
        }
        
        public override sealed int getNumRepetions()
        {
            // Reports a fixed single repetition.
            return 1;
        }
        
        public override sealed string getDebugData()
        {
            return "";
        }
        
        public override sealed void settleRun()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain getOperatorSelector()
        {
            // Delegates to the sampler, so the result reflects the sampler's current state at the
            // time of the call.
            return populationSampler.GetActiveOperator();
        }
        
        public override sealed void reset()
        {
        }
        
        public override sealed double GetScalingFactor()
        {
            // Reports the configured progress-output percentage; no scaling is computed here.
            return progressOutputPercentage;
        }
        
        [global::IKVM.Attributes.HideFromJava]
        static GeneticEvolution()
        {
            // The title is set before the base class's static setup runs.
            title = "GeneticEvolution";
            OptimizationAlgorithmBase.RunStaticInitializer();
        }
    }
}
