/*
 * Turns a measured quantity into a cost, chosen by an integer kind code. The code sets the unit
 * and which rate applies. When a route is given, the rates are the per-kilometre and per-hour
 * costs of its current visiting resource. Without a route, both rates are 1.0. getUnit gives the
 * matching unit label, and the two-argument overload prices with no route.
 */
using System;
using System.Runtime.CompilerServices;


#pragma warning disable 109
namespace com.draravan.jopt.assessment.costadjustment
{
	public class EntityCostAdjuster : global::java.lang.Object, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster
	{
		public const int TIME_UNIT_MIN = 1;

		public const int DISTANCE_UNIT_METER = 2;

		public const int CAPACITY_UNLOADALL_VIO = 3;

		public const int NODETYPE = 4;

		public const int RAW_COST = 5;

		public const int TIME_UNIT_H = 6;

		public const int DISTANCE_UNIT_KM = 7;

		private double capacity2cost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute b, double c, double d)
		{
			return c * d;
		}

		private double distance2cost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute b, double c, double d)
		{
			// Converts metres to kilometres before applying the rate: 2500 m at 0.8 per km gives
			// 2.5 × 0.8 = 2.0.
			return c / 1000.0 * d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getAdjustedCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, double d, int i)
		{
			// Both rates default to 1.0, so with no route only unit conversion applies: kind 1
			// with d = 90 gives 1.5.
			double num = 1.0;
			double num2 = 1.0;
			if (iler != null)
			{
				// Both rates are read from the route's current visiting resource on every call.
				num = (double)iler.getCurrentVisitingResource().getPerKilometerCost();
				num2 = (double)iler.getCurrentVisitingResource().getPerHourCost();
			}
			if (i == 1)
			{
				return time2cost(iler, d, num2);
			}
			if (i == 2)
			{
				return distance2cost(iler, d, num);
			}
			if (i == 3)
			{
				// The capacity and node-type kinds also multiply by the per-kilometre rate, not by
				// a rate of their own.
				return capacity2cost(iler, d, num);
			}
			if (i == 4)
			{
				return nodeType2cost(iler, d, num);
			}
			// Hours and kilometres need no unit conversion, only the rate.
			if (i == 6)
			{
				return d * num2;
			}
			if (i == 7)
			{
				return d * num;
			}
			// Kind 5 and any other value return the input unchanged, with no rate or unit
			// conversion.
			return d;
		}

		private double nodeType2cost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute b, double c, double d)
		{
			return c * d;
		}

		private double time2cost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute b, double c, double d)
		{
			// Converts minutes to hours before applying the rate: 30 min at 20 per hour gives 0.5
			// × 20 = 10.
			return c / 60.0 * d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityCostAdjuster()
			: base()
		{
		}

		public static string getUnit(int i)
		{
			if (i == 1)
			{
				return "[min]";
			}
			if (i == 6)
			{
				return "[h]";
			}
			if (i == 2)
			{
				return "[m]";
			}
			if (i == 7)
			{
				return "[km]";
			}
			if (i == 5)
			{
				return "[raw]";
			}
			// Kinds 3, 4 and any unlisted code all get "[unknown]".
			return "[unknown]";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getAdjustedCost(double d, int i)
		{
			// A null route makes both rates default to 1.0.
			return getAdjustedCost((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)null, d, i);
		}
	}
}
#pragma warning restore 1591
