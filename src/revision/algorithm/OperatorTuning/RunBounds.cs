/*
 * Declares the abstract contract for a run's bounds and status, which subclasses supply: min, max,
 * worst case, weighted progress, and the killed and complete flags. toString reads these back into
 * a labelled multi-line text.
 */
using System;

namespace com.draravan.jopt.revision.algorithm.OperatorTuning
{
    [global::IKVM.Attributes.SourceFile(null)]
    public abstract class RunBounds : java.lang.Object
    {
        public abstract double GetMin();

        public abstract double GetMax();

        public abstract double GetWorstCase();

        public abstract double GetWeightedProgress();

        public abstract bool IsKilled();

        public abstract bool IsComplete();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RunBounds() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // The text starts with a newline and prints five of the six accessors, leaving out
            // IsComplete.
            return new java.lang.StringBuilder("\nMin:   ").append(this.GetMin()).append("\nMax:   ").append(this.GetMax()).append("\nWC:    ").append(this.GetWorstCase()).append("\nWP:    ").append(this.GetWeightedProgress()).append("\nKill : ").append(this.IsKilled()).toString();
        }
    }
}
