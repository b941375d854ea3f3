/*
 * Binds an implementation to an optimization algorithm, gives out its cost assessor and
 * optimization, and sets or reports running, finished and suspendable state.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Hooks
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IAlgorithmHooks
	{
		void Bind(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa);

		global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetCostAssessor();

		global::com.draravan.jopt.framework.body.IOptimization GetOptimization();

		void SetRunning(bool b);

		bool IsFinished();

		bool CanSuspend();
	}
}
