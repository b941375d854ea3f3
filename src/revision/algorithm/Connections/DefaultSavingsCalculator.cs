/*
 * Computes a relative saving for a pair: the plain savings value divided by the product of the
 * first two distances plus one. The saving is recorded as the evaluator's last saving.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit.nodeedge;

namespace com.draravan.jopt.revision.algorithm.Connections
{
    public sealed class DefaultSavingsCalculator : NodeConnectionEvaluator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultSavingsCalculator(IEntityCostAssessor ieca, INodeEdgeConnector inec)
            : base(ieca, inec)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Saving CreateSaving(INodeConnectorItem inci1, INodeConnectorItem inci2, INodeConnectorItem inci3)
        {
            SavingsComparator saving = new SavingsComparator();
            saving.SetFirst(inci3.getFromOptimizationElement());
            saving.SetSecond(inci3.getToOptimizationElement());
            double savingsValue = inci1.getDistanceMeter() + inci2.getDistanceMeter() - inci3.getDistanceMeter();
            // Distances 3 and 4 with a direct distance of 5 give 2 / (12 + 1) ≈ 0.154. The added 1
            // keeps the divisor nonzero when either distance is 0. No adjusted value is set, so it
            // stays 0 from the constructor.
            double relativeSavings = savingsValue / (inci2.getDistanceMeter() * inci1.getDistanceMeter() + 1f);
            saving.SetValue(relativeSavings);
            this.SetLastSaving(saving);
            return saving;
        }
    }
}
