/*
 * Wraps a caller-supplied function so that Map turns an entity into a Pair of revised entity and
 * warnings. The progress-reporting base receives the cost assessor and the optimization, or null
 * when it is absent. Progress reports are ignored.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.Hooks;
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.revision.algorithm.EntityAssessment
{
    public sealed class EntityPairAssessor : ProgressReportingAlgorithm, IEntityWarningMapper
    {
        private Function mapper;

        public static void ResetTypeState()
        {
        }

        /// <summary>
        /// An empty optimization Optional reaches the base constructor as null.
        /// </summary>
        public EntityPairAssessor(IEntityCostAssessor costAssessor, Optional optimization, Function mapper) : base(costAssessor, (IOptimization)optimization.orElse(null), null)
        {
            this.mapper = mapper;
        }

        public Pair Map(IEntity entity)
        {
            return (Pair)mapper.apply(entity);
        }

        protected internal sealed override void ReportProgress(IOptimizationAlgorithm optimizationAlgorithm)
        {
        }

        static EntityPairAssessor()
        {
            ProgressReportingAlgorithm.Initialize();
        }
    }
}
