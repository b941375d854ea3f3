/*
 * Implements a condition auto-filter constraint from counts in the collector, fixed limits and a
 * route cost. getQuotient turns the collector's condition violation and no-violation counts into a
 * share between 0 and 1, to be measured against getThreshold or the looser getThresholdLastRun.
 * getAttachedCost does not depend on that share or on the node and entity arguments, and reads
 * only the route's cost controller.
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
    [SourceFile("RequiredSkillAutoFilterConstraint.java")]
    public class RequiredSkillAutoFilterConstraint : AbstractAutoFilterConstraint
    {
        private const long serialVersionUID = 3835624240097918285L;

        /// <summary>
        /// Same text that getTitle returns.
        /// </summary>
        public const string MYREASON = "CONDITION";

        [LineNumberTable(18)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RequiredSkillAutoFilterConstraint()
        {
        }

        public override string getTitle()
        {
            return "CONDITION";
        }

        [LineNumberTable(30)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
        {
            double numConditionViolations;
            // With zero violations the method returns 0 at once, so the case with no counts at all
            // never computes 0 / (0 + 0), which would be NaN.
            if ((numConditionViolations = iafvacc.getNumConditionViolations()) == 0.0f)
            {
                return 0.0f;
            }
            double num = iafvacc.getNumConditionNoViolations();
            // Share of checks that violated, e.g. 3 violations and 9 non-violations give 3 / 12 =
            // 0.25, below both 0.8 and 0.4.
            double num2 = numConditionViolations / (numConditionViolations + num);
            return num2;
        }

        public override double getThreshold()
        {
            return 0.8;
        }

        public override double getThresholdLastRun()
        {
            return 0.4;
        }

        [LineNumberTable(67)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
        {
            // Without a route there is no cost controller to ask, so the cost falls back to 0.
            if (iler != null)
            {
                return iler.getRouteCostAndViolationController().getCostNodeType();
            }
            return 0.0f;
        }

        [HideFromJava]
        protected RequiredSkillAutoFilterConstraint(SerializationInfo A_1, StreamingContext A_2)
            : base(A_1, A_2)
        {
        }
    }
}
