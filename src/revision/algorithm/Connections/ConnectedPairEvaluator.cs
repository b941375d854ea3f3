/*
 * Builds one merge saving for a pair of optimization elements from three connector items. The
 * pair's endpoints come from the third item. The value is the first two distances minus the third,
 * plus a fixed bonus for close joint-visit nodes. The saving is recorded as the evaluator's last
 * saving and returned.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;

namespace com.draravan.jopt.revision.algorithm.Connections
{
    public sealed class ConnectedPairEvaluator : NodeConnectionEvaluator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectedPairEvaluator(IEntityCostAssessor ieca, INodeEdgeConnector inec)
            : base(ieca, inec)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Saving CreateSaving(INodeConnectorItem inci1, INodeConnectorItem inci2, INodeConnectorItem inci3)
        {
            SavingsComparator saving = new SavingsComparator();
            IOptimizationElement fromOptimizationElement = inci3.getFromOptimizationElement();
            IOptimizationElement toOptimizationElement = inci3.getToOptimizationElement();
            saving.SetFirst(fromOptimizationElement);
            saving.SetSecond(toOptimizationElement);
            // For distances 400 and 300 with a direct distance of 200, the value is 400 + 300 -
            // 200 = 500.
            double savingsValue = inci1.getDistanceMeter() + inci2.getDistanceMeter() - inci3.getDistanceMeter();
            // The bonus needs the direct distance below the joint-visit radius and both ends to be
            // INode with joint visit duration on. With a 250 m radius, the 500 above becomes
            // 10500, which lifts such pairs to the top of a descending sort.
            if (inci3.getDistanceMeter() < this.GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter() && fromOptimizationElement is INode && toOptimizationElement is INode)
            {
                if (((INode)fromOptimizationElement).isUseJointVisitDuration() && ((INode)toOptimizationElement).isUseJointVisitDuration())
                {
                    savingsValue = savingsValue + 10000d;
                }
            }
            // The adjusted value keeps the raw direct distance, without the bonus.
            saving.SetAdjustedValue(inci3.getDistanceMeter());
            saving.SetValue(savingsValue);
            this.SetLastSaving(saving);
            return saving;
        }
    }
}
