/*
 * Provides an optimization algorithm that does no work: its run, step, reset and resort overrides
 * are empty, and its queries return fixed values such as the title, 10000 total iterations, one
 * repetition and the construction flavour. The list, best-entity and operator-selector queries
 * return null.
 */
using java.util;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using IKVM.Attributes;
using com.draravan.jopt.revision.algorithm.Roulette;

namespace com.draravan.jopt.revision.algorithm
{
    public sealed class StubOptimizationAlgorithm : OptimizationAlgorithmBase
    {
        /// <summary>
        /// Runs the base class's static initializer once, before first use of this type; calling
        /// the empty InitializeType is enough to trigger it.
        /// </summary>
        static StubOptimizationAlgorithm()
        {
            OptimizationAlgorithmBase.RunStaticInitializer();
        }

        public static void InitializeType()
        {
        }

        private StubOptimizationAlgorithm(IEntityCostAssessor costAssessor, IOptimization optimization)
            : base(costAssessor, optimization) { }

        public sealed override string getTitle() => "MY_CUSTOM_TITLE";

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public sealed override void prepareRun(List l) { }

        public sealed override void settleRun() { }

        public sealed override void performSingleStep() { }

        /// <summary>
        /// The reported 10000 iterations do not match any work done, since performSingleStep does
        /// nothing.
        /// </summary>
        public sealed override int getNumTotalIterations() => 10000;

        public sealed override void reset() { }

        /// <summary>
        /// Callers must handle null here and in the two getters that follow, because no working
        /// list or best entity is ever built.
        /// </summary>
        public sealed override List getDistinctEntityWorkingList() => null;

        public sealed override List getEntityWorkingList() => null;

        public sealed override IEntity getCurrentBestEntity() => null;

        public sealed override int getNumRepetions() => 1;

        public sealed override string getDebugData() => "";

        public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour() => IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;

        public sealed override void forceResortEntityWorkingList() { }

        public sealed override IOperatorChain getOperatorSelector() => null;
    }
}
