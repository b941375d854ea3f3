/*
 * Converges when the job cost reported by progress events stays unchanged for the base class's
 * threshold number of events. It then uses the base class's default finishing step, which stops
 * the optimization.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.costconverger
{
    [SourceFile(null)]
    public sealed class JobCostConverger : AbstractCostConverger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics5()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JobCostConverger(IOptimization c)
            : base(c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override double getConvergenceCost(IOptimizationProgress iop)
        {
            // Every progress event is read as an IOptimizationOutcome.
            return ((IOptimizationOutcome) iop).getJobCost();
        }

        [HideFromJava]
        static JobCostConverger()
        {
            AbstractCostConverger.InitializeStatics();
        }
    }
}
