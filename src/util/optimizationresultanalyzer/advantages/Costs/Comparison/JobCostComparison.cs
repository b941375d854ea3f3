/*
 * Models a cost comparison between a base job and a compare job. Subclasses supply both costs,
 * optional violations and cost items, and this base class derives the cost difference and a
 * printable report from them. The static Join folds a list of per-route results into one summed
 * result. It seeds the total from the first element, then merges each later element in list order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes;
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison
{
	public abstract class JobCostComparison : global::java.lang.Object
	{
		public abstract double BaseCost();
		public abstract double CompareCost();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public abstract global::java.util.Optional BaseViolation();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public abstract global::java.util.Optional CompareViolation();
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public abstract global::java.util.Optional ResultViolation();
		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;")]
		public abstract global::java.util.Optional CostItems();
		[Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;")]
		public abstract global::java.util.Optional GroupedCostItems();
		public abstract int ItemCount();
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public abstract global::java.util.List ItemNames();
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CostDifference()
		{
			// The result is positive when the base job costs more; for example, a base of 120 and
			// a compare of 100 give 20.
			return BaseCost() - CompareCost();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobCostComparison()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;)Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;>;")]
		public static global::java.util.Optional Join(global::java.util.List l)
		{
			global::java.util.Optional result2;
			// A null or empty list yields an empty Optional rather than a zero-cost result.
			if (l == null || l.isEmpty())
			{
				result2 = global::java.util.Optional.empty();
			}
			else
			{
				// The accumulator is seeded from the first element alone, so a one-element list
				// returns its costs unchanged. Every result built here carries the fixed unit
				// identifier 5.
				JobAdvantageResult a = JobAdvantageResult.NewBuilder().SetBaseCost(((RoutesSingleAdvantageResult)(object)l.get(0)).BaseCost()).SetCompareCost(((RoutesSingleAdvantageResult)(object)l.get(0)).CompareCost()).SetUnitIdent(5).Build();
				// For example, bases 10, 20 and 5 with compares 8, 25 and 4 sum to a base of 35
				// and a compare of 37.
				for (int i = 1; i < l.size(); i++)
				{
					a = Merge(a, (RoutesSingleAdvantageResult)(object)l.get(i));
				}
				result2 = global::java.util.Optional.of(a);
			}
			return result2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static JobAdvantageResult Merge(JobAdvantageResult A_0, RoutesSingleAdvantageResult A_1)
		{
			// A null element after the first reaches this check and aborts the whole join with
			// IllegalStateException.
			if (A_0 == null || A_1 == null)
			{
				string message = "Only containers of same type can be joined as at least one of the is null.";
				throw new global::java.lang.IllegalStateException(message);
			}
			// Costs add field by field into a newly built result rather than changing A_0.
			return JobAdvantageResult.NewBuilder().SetBaseCost(A_0.BaseCost() + A_1.BaseCost()).SetCompareCost(A_0.CompareCost() + A_1.CompareCost()).SetUnitIdent(5).Build();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::java.lang.StringBuilder stringBuilder;
			(stringBuilder = new global::java.lang.StringBuilder()).append("\n=========== JOB COST COMPARISSON ==================");
			stringBuilder.append(new global::java.lang.StringBuilder("\nCost Base    : ").append(BaseCost()).toString());
			stringBuilder.append(new global::java.lang.StringBuilder("\nCost Compare : ").append(CompareCost()).toString());
			stringBuilder.append(new global::java.lang.StringBuilder("\nCost Diff    : ").append(CostDifference()).toString());
			stringBuilder.append("\nResult       : ");
			// A negative difference means the base cost is smaller; for example, 90 against 100
			// gives -10 and the base message.
			stringBuilder.append(((CostDifference() < 0f) ? "Base job has lower cost." : "Compare job has lower cost."));
			// The cost-item section is added only when CostItems returns a present value, and the
			// list is printed through its own toString.
			if (CostItems().isPresent())
			{
				global::java.util.List renamed = (global::java.util.List)(object)CostItems().get();
				stringBuilder.append("\n\n=========== COST ITEMS ==================\n");
				stringBuilder.append((object)renamed);
			}
			return stringBuilder.toString();
		}
	}
}
