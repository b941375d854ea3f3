/*
 * Adds a late-arrival cost for nodes whose id starts with "M" when the arrival is after 11:00
 * local time on the arrival's day. The delay in seconds feeds ComputeLateCost. The resulting cost
 * is added to the route's late cost and to its total cost, and the route counts one constraint
 * violation and one late time-window violation. A violation describing the delay in minutes is
 * built only when the flag is set.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;

using IKVM.Attributes;
using IKVM.Runtime;

using java.lang;
using java.time;
using java.time.temporal;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
	public sealed class LateArrivalRestriction : AbstractCustomNodeLevelRestriction
	{
		/// <summary>
		/// Builds a double directly from bits. c is scaled and offset by the fixed constants,
		/// truncated to a long and shifted into the upper 32 bits, and those 64 bits are then read
		/// as a double.
		/// </summary>
		private static double ApproximateExp(double c)
		{
			DoubleConverter converter = default;
			return DoubleConverter.ToDouble(ByteCodeHelper.d2l(c * 1.512775e+06 + 1.072632447e+09) << 32, ref converter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LateArrivalRestriction(IPropertyProvider ipp) : base(ipp)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
		{
			int num = (b ? 1 : 0);
			// Other nodes get an empty result and leave the route's costs and counters untouched.
			if (!java.lang.String.instancehelper_startsWith(((IOptimizationElement)@in).getId(), "M"))
			{
				return new EntityRestrictionResult();
			}
			// The arrival time is read as epoch milliseconds and converted in the system default
			// time zone, so the 11:00 cut-off follows the host's zone.
			LocalDateTime localDateTime = LocalDateTime.ofInstant(Instant.ofEpochMilli(endh.getArrivalTime()), ZoneId.systemDefault());
			LocalDateTime localDateTime2 = localDateTime;
			// The duration is positive only for arrivals after 11:00 on the same calendar day; an
			// arrival at or before 11:00 gives zero or negative seconds and no cost.
			Duration duration = Duration.between(LocalDateTime.of(localDateTime.getYear(), localDateTime2.getMonth(), localDateTime2.getDayOfMonth(), 11, 0, 0, 0), localDateTime2);
			double num2 = 0;
			if (duration.getSeconds() > 0L)
			{
				num2 = ComputeLateCost(duration, iler);
			}
			IViolation violation = null;
			if (num2 > 0)
			{
				iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + num2);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
				if ((num != 0) && (num2 > 0))
				{
					violation = ViolationFactory.TimeConstraintLate.copy();
					// Holds the delay in minutes, used for both the message and the value; for
					// example, 1800 seconds gives 30.0.
					double seconds = duration.getSeconds() / 60d;
					violation.setValue(new StringBuilder().append(" Late M Violation time [min]: ").append(seconds).toString(), java.lang.String.valueOf(seconds));
				}
			}
			EntityRestrictionResult result = new EntityRestrictionResult();
			result.addViolation(violation);
			// Runs even when the cost is zero, so every node whose id starts with "M" needs a
			// non-null route.
			iler.getRouteCostAndViolationController().addCost(num2);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeLateCost(Duration duration, ILogicEntityRoute ilr)
		{
			// Worked example: arriving 30 minutes late is 1800 seconds, so the base is 10 × weight
			// × 30 = 300 × weight. That base is multiplied by ApproximateExp(0.162), and the cost
			// adjuster then adjusts the product for the route with a last argument of 1.
			double d = 10d * getPropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * duration.getSeconds() / 60d;
			double num = ApproximateExp(9E-05 * duration.getSeconds());
			double num2 = d * num;
			double num3 = (double)getCostAdjuster().getAdjustedCost(ilr, num2, 1);
			return num3;
		}
	}
}
