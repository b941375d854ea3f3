/*
 * Holds the cost assessor and optimization an algorithm hook works with, and tracks a running
 * flag. The assessor and its property provider are checked once, at construction. IsFinished
 * reports the inverse of the running flag, and subclasses decide what Bind does.
 */
using ikvm.@internal;
using ikvm.runtime;
using java.lang;

namespace com.draravan.jopt.revision.algorithm.Hooks
{
    public abstract class OptimizationAlgorithmBase : global::java.lang.Object, IAlgorithmHooks
    {
        private global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

        private global::com.draravan.jopt.framework.body.IOptimization optimization;

        private bool running;

        /// <summary>
        /// Called each time an algorithm is bound; ProgressReportingAlgorithm seals it with its
        /// reporting decision.
        /// </summary>
        public abstract void Bind(IOptimizationAlgorithm algorithm);

        /// <summary>
        /// Throws IllegalArgumentException when the assessor is null or returns no property
        /// provider. The optimization argument is stored unchecked, so it may be null.
        /// </summary>
        public OptimizationAlgorithmBase(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io)
        {
            // Running starts false, so IsFinished returns true until SetRunning(true) is called.
            running = false;
            if (ieca == null)
            {
                string message = "Cost Assessor can not be null";
                throw new global::java.lang.IllegalArgumentException(message);
            }
            if (ieca.getPropertyProvider() == null)
            {
                string message = "Property Provider can not be null";
                throw new global::java.lang.IllegalArgumentException(message);
            }
            this.costAssessor = ieca;
            this.optimization = io;
        }

        public global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetCostAssessor()
        {
            return this.costAssessor;
        }

        private void SetCostAssessor(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
        {
            this.costAssessor = costAssessor;
        }

        public global::com.draravan.jopt.framework.body.IOptimization GetOptimization()
        {
            return this.optimization;
        }

        private void SetOptimization(global::com.draravan.jopt.framework.body.IOptimization optimization)
        {
            this.optimization = optimization;
        }

        /// <summary>
        /// Virtual so subclasses can react to starts and stops; ProgressReportingAlgorithm cancels
        /// its timer tick when this is set to false.
        /// </summary>
        public virtual void SetRunning(bool running)
        {
            this.running = running;
        }

        /// <summary>
        /// Returns the opposite of the flag set through SetRunning, so a true result means
        /// SetRunning(false) was the last call, or none was made.
        /// </summary>
        public bool IsFinished()
        {
            return !this.running;
        }

        /// <summary>
        /// This base never allows suspension.
        /// </summary>
        public bool CanSuspend()
        {
            return false;
        }
    }
}
