/*
 * Implements a resource mismatch auto-filter constraint. getQuotient turns the collector's
 * resource mismatch violation and no-violation counts into a share between 0 and 1, to be measured
 * against getThreshold or the looser getThresholdLastRun. getAttachedCost ignores the node and
 * entity arguments and sums two resource costs from the route's cost controller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using global::com.draravan.jopt.member.bucket.entity;
using global::com.draravan.jopt.member.bucket.route;
using global::com.draravan.jopt.member.unit.filter.auto.collecting;
using global::com.draravan.jopt.member.unit.node;
using global::IKVM.Attributes;
using global::IKVM.Runtime;

namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
    [Serializable]
    [SourceFile("ResourceMismatchAutoFilterConstraint.java")]
    public class ResourceMismatchAutoFilterConstraint : AbstractAutoFilterConstraint
    {
        private const long serialVersionUID = -3177469596226866442L;

        /// <summary>
        /// Same text that getTitle returns.
        /// </summary>
        public const string MYREASON = "RESOURCE MISMATCH";

        [LineNumberTable(18)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceMismatchAutoFilterConstraint()
        {
        }

        public override string getTitle()
        {
            return "RESOURCE MISMATCH";
        }

        [LineNumberTable(30)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
        {
            double num = iafvacc.getNumResourceMismatchViolations();
            // With zero violations the method returns 0 at once, so the case with no counts at all
            // never computes 0 / (0 + 0), which would be NaN.
            if (num == 0.0f)
            {
                return 0.0f;
            }
            double num2 = iafvacc.getNumResourceMismatchNoViolations();
            // Share of checks that mismatched, e.g. 4 violations and 1 non-violation give 4 / 5 =
            // 0.8, which equals the normal threshold and is twice the last-run one.
            double num3 = num / (num + num2);
            return num3;
        }

        public override double getThreshold()
        {
            return 0.8;
        }

        public override double getThresholdLastRun()
        {
            return 0.4;
        }

        [LineNumberTable(65)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
        {
            if (iler != null)
            {
                // Both preferred and unpreferred resource costs count, so the cost is their sum;
                // without a route it is 0.
                return iler.getRouteCostAndViolationController().getCostPreferredResource() + iler.getRouteCostAndViolationController().getCostUnPreferredResource();
            }
            return 0.0f;
        }

        [HideFromJava]
        protected ResourceMismatchAutoFilterConstraint(SerializationInfo A_1, StreamingContext A_2)
            : base(A_1, A_2)
        {
        }
    }
}
