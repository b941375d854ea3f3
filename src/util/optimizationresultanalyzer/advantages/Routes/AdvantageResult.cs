/*
 * Holds one cost-and-KPI comparison between a base and a compare data set, and derives the cost
 * and KPI differences by subtracting compare from base. JoinAll folds a list of
 * RouteSingleAdvantageResult entries into one RoutesSingleAdvantageResult by summing each KPI and
 * cost field, and it requires every entry to share the first one's name. The shared comparator
 * sorts results by cost difference, largest first. toString prints all values together with the
 * unit text for the KPI figures.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries;
using java.util;
using java.util.function;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes
{
	public abstract class AdvantageResult : java.lang.Object
	{
		/// <summary>
		/// Set once by the static constructor; it casts both arguments to
		/// RoutesSingleAdvantageResult, so it can only sort lists of that type.
		/// </summary>
		internal static Comparator ByDiffDescending;

		static AdvantageResult()
		{
			ByDiffDescending = new CostDiffComparer();
		}

		public static Comparator DiffOrder
		{
			get
			{
				return ByDiffDescending;
			}
		}

		public abstract string AdvantageType();

		public abstract double BaseKpi();

		public abstract double CompareKpi();

		public abstract double BaseCost();

		public abstract double CompareCost();

		public abstract int UnitId();

		/// <summary>
		/// The body is empty. Calling it forces the static constructor to run first, so
		/// ByDiffDescending is set before a subclass relies on it.
		/// </summary>
		public static void EnsureLoaded()
		{
		}

		private static int CompareByCostDiff(RoutesSingleAdvantageResult first, RoutesSingleAdvantageResult second)
		{
			// The arguments are swapped to give descending order: with diffs 5 and 2, the result
			// is negative for (5, 2), so 5 sorts first.
			return java.lang.Double.compare(second.CostDiff(), first.CostDiff());
		}

		public double CostDiff()
		{
			// A positive value means the compare data is cheaper: base 120 and compare 100 give
			// 20.
			return this.BaseCost() - this.CompareCost();
		}

		private double KpiDiff()
		{
			return this.BaseKpi() - this.CompareKpi();
		}

		/// <summary>
		/// A null or empty list gives an empty Optional. The first entry seeds the running total
		/// and supplies the unit, and each later entry is added through join. For example,
		/// base/compare costs 10/8, 5/6 and 3/1 sum to 18/15.
		/// </summary>
		public static Optional JoinAll(List l)
		{
			if (l == null || l.isEmpty())
			{
				return Optional.empty();
			}
			RouteSingleAdvantageResult first = (RouteSingleAdvantageResult)l.get(0);
			RoutesSingleAdvantageResult result = RoutesSingleAdvantageResult.NewBuilder().SetName(first.Name()).SetBaseKpi(first.BaseKpi()).SetCompareKpi(first.CompareKpi()).SetBaseCost(first.BaseCost()).SetCompareCost(first.CompareCost()).SetUnitId(first.KpiUnitIndex()).Build();
			for (int i = 1; i < l.size(); i++)
			{
				result = join(result, (RouteSingleAdvantageResult)l.get(i));
			}
			return Optional.of(result);
		}

		/// <summary>
		/// The running total keeps its own name and unit id. Only the names are checked for a
		/// match, so an entry with a different unit is still summed.
		/// </summary>
		private static RoutesSingleAdvantageResult join(RoutesSingleAdvantageResult result, RouteSingleAdvantageResult entry)
		{
			if (result == null || entry == null)
			{
				string text = "Only containers of same type can be joined as at least one of the is null.";
				throw new java.lang.IllegalStateException(text);
			}
			if (!result.AdvantageType().Equals(entry.Name()))
			{
				string text2 = new java.lang.StringBuilder("Only containers of same type can be joined. First container type: ").append(result.AdvantageType()).append(", second container type: ").append(entry.Name()).toString();
				throw new java.lang.IllegalStateException(text2);
			}
			return RoutesSingleAdvantageResult.NewBuilder().SetName(result.AdvantageType()).SetBaseKpi(result.BaseKpi() + entry.BaseKpi()).SetCompareKpi(result.CompareKpi() + entry.CompareKpi()).SetBaseCost(result.BaseCost() + entry.BaseCost()).SetCompareCost(result.CompareCost() + entry.CompareCost()).SetUnitId(result.UnitId()).Build();
		}

		public override string toString()
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			stringBuilder.append("\n======================================");
			stringBuilder.append("\nType         : ").append(this.AdvantageType());
			stringBuilder.append("\nCost Base    : ").append(this.BaseCost());
			stringBuilder.append("\nCost Compare : ").append(this.CompareCost());
			stringBuilder.append("\nCost Diff    : ").append(this.CostDiff());
			stringBuilder.append("\nKPI Base     : ").append(this.BaseKpi()).append(" ").append(EntityCostAdjuster.getUnit(this.UnitId()));
			stringBuilder.append("\nKPI Compare  : ").append(this.CompareKpi()).append(" ").append(EntityCostAdjuster.getUnit(this.UnitId()));
			stringBuilder.append("\nKPI Diff     : ").append(this.KpiDiff()).append(" ").append(EntityCostAdjuster.getUnit(this.UnitId()));
			stringBuilder.append("\nResult       : ");
			// A zero difference falls into the first branch and is reported as compare being
			// cheaper.
			stringBuilder.append(!(this.CostDiff() < 0.0) ? "Compare data has lower cost." : "Base data has lower cost.");
			return stringBuilder.toString();
		}

		/// <summary>
		/// Every method other than compare and equals forwards to the Comparator interface's
		/// default implementations. equals holds only for the same instance.
		/// </summary>
		private sealed class CostDiffComparer : Comparator
		{
			internal CostDiffComparer()
			{
			}

			public int compare(object first, object second)
			{
				return AdvantageResult.CompareByCostDiff((RoutesSingleAdvantageResult)first, (RoutesSingleAdvantageResult)second);
			}

			public bool equals(object obj)
			{
				return ReferenceEquals(this, obj);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
