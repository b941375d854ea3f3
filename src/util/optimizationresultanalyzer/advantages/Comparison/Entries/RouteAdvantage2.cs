/*
 * Compares one measure between two routes and, when that measure is relevant, builds a
 * RouteSingleAdvantageResult describing both sides. The constructor applies the item's value
 * function to three metric sets and its detail and summary functions to each route's
 * cost-and-violation controller, storing every outcome in fields. Only after all fields are filled
 * does it call CreateResult, which picks one of four builders by the item's extraction mode. Those
 * builders read the stored fields rather than recomputing them, so their results depend on the
 * constructor's order. The nested function classes parse violations into doubles so that stream
 * sums can add them.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries
{
	[SourceFile(null)]
	public sealed class RouteAdvantage2 : Object
	{
		/// <summary>
		/// Value of the item's value function on relevanceMetrics; zero means the constructor
		/// builds no result.
		/// </summary>
		private double relevanceValue;

		/// <summary>
		/// Value on baseMetrics; every builder records it as the base cost, and abstract-cost mode
		/// also uses it as the base KPI.
		/// </summary>
		private double baseValue;

		/// <summary>
		/// Value on compareMetrics; it plays the same roles as baseValue for the second route.
		/// </summary>
		private double compareValue;

		/// <summary>
		/// Per-element detail outcome for the first route, read only by element-violation mode.
		/// </summary>
		[Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;")]
		private Optional baseElementViolations;

		[Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;")]
		private Optional compareElementViolations;

		/// <summary>
		/// Route-level summary for the first route, read only by route-violation mode.
		/// </summary>
		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;")]
		private Optional baseRouteViolations;

		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;")]
		private Optional compareRouteViolations;

		private string name;

		/// <summary>
		/// Stays null when relevanceValue is zero, because CreateResult is then never called.
		/// </summary>
		private RouteSingleAdvantageResult result;

		/// <summary>
		/// Callers must handle null here, which is returned whenever the relevance value was
		/// exactly zero.
		/// </summary>
		public RouteSingleAdvantageResult GetResult()
		{
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteAdvantage2(CostComparisonAdvantageItem item, ILogicEntityRoute iler1, ILogicEntityRoute iler2, IViolationMetrics baseMetrics, IViolationMetrics compareMetrics, IViolationMetrics relevanceMetrics)
		{
			relevanceValue = 0f;
			baseValue = 0f;
			compareValue = 0f;
			baseElementViolations = Optional.empty();
			compareElementViolations = Optional.empty();
			baseRouteViolations = Optional.empty();
			compareRouteViolations = Optional.empty();
			name = "";
			name = item.Name();
			// One value function is evaluated against three metric sets, and each outcome is cast
			// to Double and unboxed. For example, outcomes 12.5, 9.0 and 3.5 give baseValue 12.5,
			// compareValue 9.0 and relevanceValue 3.5.
			baseValue = ((Double)item.GetValueFunction().apply(baseMetrics)).doubleValue();
			compareValue = ((Double)item.GetValueFunction().apply(compareMetrics)).doubleValue();
			relevanceValue = ((Double)item.GetValueFunction().apply(relevanceMetrics)).doubleValue();
			// Elements are ordered by arrival before being passed with the controller, so
			// per-element details follow the route's visiting order.
			List elements = iler1.getRouteElementsDetailController().getAsSortedListByArrival();
			baseElementViolations = (Optional)item.GetDetailsFunction().apply(iler1.getRouteCostAndViolationController(), elements);
			baseRouteViolations = (Optional)item.GetSummaryFunction().apply(iler1.getRouteCostAndViolationController());
			// The same local is reused for the second route, and its detail and summary functions
			// are called the same way as for the first.
			elements = iler2.getRouteElementsDetailController().getAsSortedListByArrival();
			compareElementViolations = (Optional)item.GetDetailsFunction().apply(iler2.getRouteCostAndViolationController(), elements);
			compareRouteViolations = (Optional)item.GetSummaryFunction().apply(iler2.getRouteCostAndViolationController());
			// The test is an exact comparison with 0.0, so any non-zero value, including a
			// negative one or NaN, leads to a result.
			if (relevanceValue != 0.0)
			{
				// CreateResult also assigns the field itself; this assignment stores the same
				// object again.
				result = CreateResult(item, iler1, iler2, baseMetrics, compareMetrics, relevanceMetrics);
			}
		}

		public double GetRelevanceValue()
		{
			return relevanceValue;
		}

		public string GetName()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double ParseCompareElementViolation(IViolation violation)
		{
			// Parses the violation's text value with Double.parseDouble, so text that is not a
			// number throws NumberFormatException.
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double SumCompareElementViolations(ElementViolations violations)
		{
			// Adds up the parsed values of all violations in one element entry; an empty list sums
			// to 0.0. For example, values "1.5" and "2" give 3.5.
			return Double.valueOf(((Collection)violations.GetViolations()).stream().map(new ViolationMeasureMapper()).mapToDouble(new DoubleUnboxer())
				.sum());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CreateAbstractCostResult(CostComparisonAdvantageItem item, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute)
		{
			// In this mode the KPI and cost slots carry the same two numbers taken from the metric
			// sets.
			return RouteSingleAdvantageResult.NewBuilder().WithName(item.Name()).WithBaseKpiValue(baseValue).WithCompareKpiValue(compareValue)
				.WithBaseRoute(baseRoute)
				.WithCompareRoute(compareRoute)
				.WithBaseCost(baseValue)
				.WithCompareCost(compareValue)
				.WithUnitIdent(item.GetDisplayOrder())
				.Build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double ParseBaseElementViolation(IViolation violation)
		{
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double SumBaseElementViolations(ElementViolations violations)
		{
			// Works the same way as the compare-side sum; only the mapper class differs.
			return Double.valueOf(((Collection)violations.GetViolations()).stream().map(new ViolationCostMapper()).mapToDouble(new DoubleUnboxer())
				.sum());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CreateRouteViolationResult(CostComparisonAdvantageItem item, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute)
		{
			// Only the base summary's presence is tested. The compare summary must also be
			// present, because get() on an empty Optional throws NoSuchElementException.
			if (baseRouteViolations.isPresent())
			{
				// Base KPI is the sum of parsed route-level violation values; for example, "3" and
				// "4.5" give 7.5.
				double n = ((Collection)((ViolationList)baseRouteViolations.get()).GetViolations()).stream().map(new ScoreViolationMapper()).mapToDouble(new DoubleUnboxer())
					.sum();
				double n2 = ((Collection)((ViolationList)compareRouteViolations.get()).GetViolations()).stream().map(new ScoreViolationValueMapper()).mapToDouble(new DoubleUnboxer())
					.sum();
				return RouteSingleAdvantageResult.NewBuilder().WithName(item.Name()).WithBaseKpiValue(n).WithCompareKpiValue(n2)
					.WithBaseRoute(baseRoute)
					.WithCompareRoute(compareRoute)
					.WithBaseCost(baseValue)
					.WithCompareCost(compareValue)
					.WithUnitIdent(item.GetDisplayOrder())
					.Build();
			}
			// Reached when route-violation mode is chosen but the summary function produced
			// nothing for the base route.
			string q = "Extractor definition is not matching!!";
			throw new IllegalStateException(q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double ParseCompareRouteViolation(IViolation violation)
		{
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CreateElementViolationResult(CostComparisonAdvantageItem item, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute)
		{
			// The base details are checked for presence, but the compare details are read
			// unconditionally.
			if (baseElementViolations.isPresent())
			{
				// This is a two-level sum: each element entry is summed first, then the entry
				// totals are added. For example, entries ["1","2"] and ["0.5"] give 3.0 + 0.5 =
				// 3.5.
				double n = ((Collection)baseElementViolations.get()).stream().map(new CostItemMapperAlt()).mapToDouble(new DoubleUnboxer())
					.sum();
				double n2 = ((Collection)compareElementViolations.get()).stream().map(new MeasureItemMapperAlt()).mapToDouble(new DoubleUnboxer())
					.sum();
				return RouteSingleAdvantageResult.NewBuilder().WithName(item.Name()).WithBaseKpiValue(n).WithCompareKpiValue(n2)
					.WithBaseRoute(baseRoute)
					.WithCompareRoute(compareRoute)
					.WithBaseCost(baseValue)
					.WithCompareCost(compareValue)
					.WithUnitIdent(item.GetDisplayOrder())
					.Build();
			}
			string q = "Extractor definition is not matching!!";
			throw new IllegalStateException(q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double ParseBaseRouteViolation(IViolation violation)
		{
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CreateDirectRouteResult(CostComparisonAdvantageItem item, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute)
		{
			// Here the item's route function reads a value straight from each route object instead
			// of from violation details.
			Optional optional = (Optional)item.GetRouteValueFunction().apply(baseRoute);
			Optional optional2 = (Optional)item.GetRouteValueFunction().apply(compareRoute);
			// Both routes must yield a value; if either one is missing, no partial result is
			// built.
			if (optional.isPresent() && optional2.isPresent())
			{
				return RouteSingleAdvantageResult.NewBuilder().WithName(item.Name()).WithBaseKpiValue(((Double)optional.get()).doubleValue()).WithCompareKpiValue(((Double)optional2.get()).doubleValue())
					.WithBaseRoute(baseRoute)
					.WithCompareRoute(compareRoute)
					.WithBaseCost(baseValue)
					.WithCompareCost(compareValue)
					.WithUnitIdent(item.GetDisplayOrder())
					.Build();
			}
			string o = "Extractor definition is not matching!!";
			throw new IllegalStateException(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CreateResult(CostComparisonAdvantageItem item, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute, IViolationMetrics baseMetrics, IViolationMetrics compareMetrics, IViolationMetrics relevanceMetrics)
		{
			// Modes are tested in a fixed order with equals, and a mode matching none of the four
			// throws IllegalStateException.
			ValueExtractionMode mode = item.GetExtractionMode();
			if (mode.equals(ValueExtractionMode.DirectRouteExtraction))
			{
				result = CreateDirectRouteResult(item, baseRoute, compareRoute);
			}
			else if (mode.equals(ValueExtractionMode.ElementViolationExtraction))
			{
				result = CreateElementViolationResult(item, baseRoute, compareRoute);
			}
			else if (mode.equals(ValueExtractionMode.RouteViolationExtraction))
			{
				result = CreateRouteViolationResult(item, baseRoute, compareRoute);
			}
			else if (mode.equals(ValueExtractionMode.AbstractCostEquality))
			{
				result = CreateAbstractCostResult(item, baseRoute, compareRoute);
			}
			else
			{
				string q = "Extractor mode not known!!";
				throw new IllegalStateException(q);
			}
			// Returns the same object that was just stored in the result field.
			return result;
		}

		private double GetCompareValue()
		{
			return compareValue;
		}

		private double GetBaseValue()
		{
			return baseValue;
		}

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;")]
		private Optional GetBaseElementViolations()
		{
			return baseElementViolations;
		}

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;")]
		private Optional GetCompareElementViolations()
		{
			return compareElementViolations;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;")]
		private Optional GetBaseRouteViolations()
		{
			return baseRouteViolations;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;")]
		private Optional GetCompareRouteViolations()
		{
			return compareRouteViolations;
		}

		/// <summary>
		/// Converts a route-level violation into its parsed Double; it is used on the base side of
		/// route-violation mode.
		/// </summary>
		private sealed class ScoreViolationMapper : Function
		{
			internal ScoreViolationMapper()
			{
			}

			public object apply(object value)
			{
				return ParseBaseRouteViolation((IViolation)value);
			}

			public Function compose(Function before)
			{
				// compose and andThen delegate to the Function interface's default behaviour, so
				// only apply carries logic.
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes each Double so that mapToDouble can sum the values; an element that is not a
		/// Double fails the cast.
		/// </summary>
		private sealed class DoubleUnboxer : ToDoubleFunction
		{
			internal DoubleUnboxer()
			{
			}

			public double applyAsDouble(object value)
			{
				return ((Double)value).doubleValue();
			}
		}

		/// <summary>
		/// Compare-side counterpart of ScoreViolationMapper, with identical parsing.
		/// </summary>
		private sealed class ScoreViolationValueMapper : Function
		{
			internal ScoreViolationValueMapper()
			{
			}

			public object apply(object value)
			{
				return ParseCompareRouteViolation((IViolation)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps one base element entry to the total of its violation values.
		/// </summary>
		private sealed class CostItemMapperAlt : Function
		{
			internal CostItemMapperAlt()
			{
			}

			public object apply(object value)
			{
				return SumBaseElementViolations((ElementViolations)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps one compare element entry to the total of its violation values.
		/// </summary>
		private sealed class MeasureItemMapperAlt : Function
		{
			internal MeasureItemMapperAlt()
			{
			}

			public object apply(object value)
			{
				return SumCompareElementViolations((ElementViolations)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Parses a single element violation on the compare side.
		/// </summary>
		private sealed class ViolationMeasureMapper : Function
		{
			internal ViolationMeasureMapper()
			{
			}

			public object apply(object value)
			{
				return ParseCompareElementViolation((IViolation)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Parses a single element violation on the base side; its parsing is the same as the
		/// compare side's.
		/// </summary>
		private sealed class ViolationCostMapper : Function
		{
			internal ViolationCostMapper()
			{
			}

			public object apply(object value)
			{
				return ParseBaseElementViolation((IViolation)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
