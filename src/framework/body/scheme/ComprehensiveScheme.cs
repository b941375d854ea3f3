/*
 * Builds a three-stage algorithm list: a greedy stage, then a simulated-annealing stage and a
 * genetic-evolution stage, each with its own operator list. One UnassignNodesAlgorithm instance is
 * shared three ways. It is the property provider's invalid-node bucket and the last post-step
 * manager of both later stages. When reevaluation is enabled, one PerformanceAveragingAlgorithm
 * built with the tuner becomes the first post-step manager of both later stages. The list is
 * stored in stage order, and postCreate runs after it is set.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Savings;
using com.draravan.jopt.revision.algorithm.Annealing;
using com.draravan.jopt.revision.algorithm.Genetic;
using com.draravan.jopt.revision.algorithm.OperatorTuning;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.b;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.revision.@operator.b;
using com.draravan.jopt.revision.@operator.c.a;
using com.draravan.jopt.revision.@operator.c.b;
using com.draravan.jopt.revision.@operator.d;
using com.google.common.collect;
using ikvm.@internal;
using IKVM.Attributes;
using java.time;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
    [SourceFile(null)]
    public sealed class ComprehensiveScheme : BaseOptimizationScheme
    {
        /// <summary>
        /// Only stores the flag and tuner; nothing is built until create runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComprehensiveScheme(IOptimization optimization, bool useReevaluation, OperatorProbabilityTuner tuner) : base(optimization)
        {
            this.useReevaluation = useReevaluation;
            this.tuner = tuner;
        }

        /// <summary>
        /// When true, both later stages get the averaging manager ahead of the auto-filter and the
        /// collector.
        /// </summary>
        private bool useReevaluation;
        /// <summary>
        /// Passed unchanged to the PerformanceAveragingAlgorithm; this class never calls it.
        /// </summary>
        private OperatorProbabilityTuner tuner;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void create()
        {
            // Receives the stages in the order greedy, annealing, genetic, which is the order
            // handed to setOptimizationAlgorithms.
            ArrayList arrayList = new ArrayList();
            // The same object is registered on the property provider and attached to both later
            // stages, so all three refer to one instance.
            UnassignNodesAlgorithm garbageCollector = new UnassignNodesAlgorithm(getCostAssessor(), getOptimization());
            getOptimization().getPropertyProvider().setInvalidNodeBucket(garbageCollector);
            // Each algorithm type's static setup call comes before its constructor; keep this
            // pattern when adding stages.
            GreedyAlgorithm.__clinit();
            // The greedy stage is initialised without any post-step managers.
            GreedyAlgorithm initialEvaluatingAlgorithm = new GreedyAlgorithm(getCostAssessor(), getOptimization());
            ((IOptimizationAlgorithm) initialEvaluatingAlgorithm).init();
            PerformanceAveragingAlgorithm.EnsureInitialized();
            // Built with a zero-millisecond Duration whether or not reevaluation is on, but
            // attached only when it is.
            PerformanceAveragingAlgorithm reevaluationPostStepManager = new PerformanceAveragingAlgorithm(getCostAssessor(), getOptimization(), Duration.ofMillis(0L), tuner);
            SimulatedAnnealing.InitializeStatics();
            // Gets a fresh list from getSharedOperators, wrapped in Optional.of.
            SimulatedAnnealing localSearchAlgorithmOne = new SimulatedAnnealing(
                getCostAssessor(),
                getOptimization(),
                Optional.of(getSharedOperators(getCostAssessor()))
            );
            // Managers are attached in a fixed order: averaging if enabled, then auto-filter, then
            // collector. init is called only after all of them are added.
            if (useReevaluation)
            {
                ((IOptimizationAlgorithm) localSearchAlgorithmOne).addPostStepManager(reevaluationPostStepManager);
            }

            ((IOptimizationAlgorithm) localSearchAlgorithmOne).addPostStepManager(getAutoFilter());
            ((IOptimizationAlgorithm) localSearchAlgorithmOne).addPostStepManager(garbageCollector);
            ((IOptimizationAlgorithm) localSearchAlgorithmOne).init();
            // The genetic stage follows the same steps as the annealing stage, with a different
            // operator list.
            GeneticEvolution.Initialize();
            // The first Optional is empty. The second holds the list from
            // getSharedOperatorsForAlgorithmTwo.
            GeneticEvolution localSearchAlgorithmTwo = new GeneticEvolution(
                getCostAssessor(),
                getOptimization(),
                Optional.empty(),
                Optional.of(getSharedOperatorsForAlgorithmTwo(getCostAssessor()))
            );
            if (useReevaluation)
            {
                ((IOptimizationAlgorithm) localSearchAlgorithmTwo).addPostStepManager(reevaluationPostStepManager);
            }

            ((IOptimizationAlgorithm) localSearchAlgorithmTwo).addPostStepManager(getAutoFilter());
            ((IOptimizationAlgorithm) localSearchAlgorithmTwo).addPostStepManager(garbageCollector);
            ((IOptimizationAlgorithm) localSearchAlgorithmTwo).init();
            ((List) arrayList).add((object) initialEvaluatingAlgorithm);
            ((List) arrayList).add((object) localSearchAlgorithmOne);
            ((List) arrayList).add((object) localSearchAlgorithmTwo);
            // postCreate runs after the list is set, so it sees all three stages.
            setOptimizationAlgorithms((List) arrayList);
            postCreate();
        }

        /// <summary>
        /// Builds a new list on each call: 12 direct entries plus 5 from the trailing array, 17
        /// operators in all. Score 10 goes to relocation, swap and segment mutation, the segment
        /// wrapper, segment swap and its hybrid. Score 5 goes to reversal, element swap and its
        /// wrapper. The remaining eight keep their default score.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private static ImmutableList getSharedOperators(IEntityCostAssessor costAss)
        {
            SwapMutation swapMutation = new SwapMutation(costAss);
            ((IOperator) swapMutation).setProbabilityScore(10);
            SegmentMutation segmentMutation = new SegmentMutation(costAss);
            ((IOperator) segmentMutation).setProbabilityScore(10);
            // This hybrid is not in the list itself; only its wrapper, built with 6, is.
            DynamicHybridOperator segmentHybrid = new DynamicHybridOperator(costAss, ClassLiteral<SegmentMutation>.Value);
            OperatorWrapper segmentWrapper = new OperatorWrapper(costAss, (IOperator) segmentHybrid, 6);
            ((IOperator) segmentWrapper).setProbabilityScore(10);
            SegmentSwapOperator segmentSwap = new SegmentSwapOperator(costAss);
            ((IOperator) segmentSwap).setProbabilityScore(10);
            DynamicHybridOperator segmentSwapHybrid = new DynamicHybridOperator(costAss, ClassLiteral<SegmentSwapOperator>.Value);
            ((IOperator) segmentSwapHybrid).setProbabilityScore(10);
            com.draravan.jopt.revision.@operator.a.ReversalOperator reversal = new com.draravan.jopt.revision.@operator.a.ReversalOperator(costAss);
            ((IOperator) reversal).setProbabilityScore(5);
            ElementSwapOperator elementSwap = new ElementSwapOperator(costAss);
            ((IOperator) elementSwap).setProbabilityScore(5);
            DynamicHybridOperator elementSwapHybrid = new DynamicHybridOperator(costAss, ClassLiteral<ElementSwapOperator>.Value);
            // Wrapped with 3, whereas the same wrapper in the genetic list uses 2.
            OperatorWrapper elementSwapWrapper = new OperatorWrapper(costAss, (IOperator) elementSwapHybrid, 3);
            ((IOperator) elementSwapWrapper).setProbabilityScore(5);
            RelocationOperator relocation = new RelocationOperator(costAss);
            ((IOperator) relocation).setProbabilityScore(10);
            // ImmutableList.of takes twelve fixed elements plus a varargs array, which is why the
            // last five operators sit in an IOperator array.
            return ImmutableList.of(
                (object) relocation,
                (object) elementSwap,
                (object) elementSwapWrapper,
                (object) swapMutation,
                (object) segmentMutation,
                (object) new ExchangeOperator(costAss),
                (object) segmentWrapper,
                (object) segmentSwap,
                (object) segmentSwapHybrid,
                (object) reversal,
                (object) new StayOutMutationOperator(costAss),
                (object) new OptionalElementMutator(costAss),
                (object[]) new IOperator[5] {
                    (IOperator) new com.draravan.jopt.revision.@operator.a.RouteExchangeOperator(costAss),
                    (IOperator) new com.draravan.jopt.revision.@operator.c.b.RouteExchangeOperator(costAss),
                    (IOperator) new PillarSwapOperator(costAss),
                    (IOperator) new TimeWindowOperator(costAss),
                    (IOperator) new com.draravan.jopt.revision.@operator.a.b.ReversalOperator(costAss)
                }
            );
        }

        /// <summary>
        /// Also returns 17 operators, 12 direct and 5 from the array. Only the two wrappers get
        /// scores, 10 and 5, and they are built with 3 and 2 instead of 6 and 3. Compared with the
        /// annealing list, it adds ReinsertOperator and RouteSwapOperator and leaves out
        /// RelocationOperator and the segment-swap hybrid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private static ImmutableList getSharedOperatorsForAlgorithmTwo(IEntityCostAssessor costAss)
        {
            DynamicHybridOperator segmentHybrid = new DynamicHybridOperator(costAss, ClassLiteral<SegmentMutation>.Value);
            OperatorWrapper segmentWrapper = new OperatorWrapper(costAss, (IOperator) segmentHybrid, 3);
            ((IOperator) segmentWrapper).setProbabilityScore(10);
            DynamicHybridOperator elementSwapHybrid = new DynamicHybridOperator(costAss, ClassLiteral<ElementSwapOperator>.Value);
            OperatorWrapper elementSwapWrapper = new OperatorWrapper(costAss, (IOperator) elementSwapHybrid, 2);
            ((IOperator) elementSwapWrapper).setProbabilityScore(5);
            return ImmutableList.of(
                (object) segmentWrapper,
                (object) elementSwapWrapper,
                (object) new ElementSwapOperator(costAss),
                (object) new SwapMutation(costAss),
                (object) new ExchangeOperator(costAss),
                (object) new SegmentMutation(costAss),
                (object) new SegmentSwapOperator(costAss),
                (object) new StayOutMutationOperator(costAss),
                (object) new ReinsertOperator(costAss),
                (object) new com.draravan.jopt.revision.@operator.c.b.RouteExchangeOperator(costAss),
                (object) new com.draravan.jopt.revision.@operator.a.RouteExchangeOperator(costAss),
                (object) new com.draravan.jopt.revision.@operator.a.ReversalOperator(costAss),
                (object[]) new IOperator[5] {
                    (IOperator) new RouteSwapOperator(costAss),
                    (IOperator) new OptionalElementMutator(costAss),
                    (IOperator) new PillarSwapOperator(costAss),
                    (IOperator) new TimeWindowOperator(costAss),
                    (IOperator) new com.draravan.jopt.revision.@operator.a.b.ReversalOperator(costAss)
                }
            );
        }
    }
}
