/*
 * Implements a working-hours auto-filter constraint. getQuotient turns the collector's
 * working-hours-exceeded violation and no-violation counts into a share between 0 and 1, to be
 * measured against getThreshold or getThresholdLastRun. Its limits, 0.9 and 0.8, are higher than
 * the 0.8 and 0.4 of the condition and resource mismatch constraints. getAttachedCost ignores the
 * node and entity arguments and reads the maximum-route-time cost from the route's cost
 * controller.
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
    [SourceFile("WorkingHoursExceededAutoFilterConstraint.java")]
    public class WorkingHoursExceededAutoFilterConstraint : AbstractAutoFilterConstraint
    {
        private const long serialVersionUID = -8011798096043610257L;

        /// <summary>
        /// Same text that getTitle returns.
        /// </summary>
        public const string MYREASON = "WORKINGHOURS EXCEEDED";

        [LineNumberTable(18)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHoursExceededAutoFilterConstraint()
        {
        }

        public override string getTitle()
        {
            return "WORKINGHOURS EXCEEDED";
        }

        [LineNumberTable(30)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
        {
            double num = iafvacc.getNumWorkingHoursExceededViolations();
            // With zero violations the method returns 0 at once, so the case with no counts at all
            // never computes 0 / (0 + 0), which would be NaN.
            if (num == 0.0f)
            {
                return 0.0f;
            }
            double num2 = iafvacc.getNumWorkingHoursExceededNoViolations();
            // Share of checks that exceeded hours, e.g. 17 violations and 3 non-violations give 17
            // / 20 = 0.85, above the last-run limit 0.8 but below 0.9.
            double num3 = num / (num + num2);
            return num3;
        }

        public override double getThreshold()
        {
            return 0.9;
        }

        public override double getThresholdLastRun()
        {
            return 0.8;
        }

        [LineNumberTable(65)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
        {
            // Without a route there is no cost controller to ask, so the cost falls back to 0.
            if (iler != null)
            {
                return iler.getRouteCostAndViolationController().getCostMaxRouteTime();
            }
            return 0.0f;
        }

        [HideFromJava]
        protected WorkingHoursExceededAutoFilterConstraint(SerializationInfo A_1, StreamingContext A_2)
            : base(A_1, A_2)
        {
        }
    }
}
