/*
 * Compares two optimization-result routes and keeps, keyed by name, the cost-comparison advantages
 * between them whose relevance is not zero. The constructor does all the work. It rejects a null
 * route and checks that both routes sit at the same visiting resource id and working-hours index.
 * It then reads each route's violation summary and their difference, and turns every given item
 * into a RouteAdvantage2 that is filtered and collected into the entries map. GetEntries and
 * toString only read that map afterwards, and the nested private classes adapt the static helpers
 * to the Java functional interfaces the stream pipeline needs.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries
{
	public class ResultComparison : global::java.lang.Object
	{
		/// <summary>
		/// Message shared by both null-or-empty guards in the constructor.
		/// </summary>
		private const string NullOrEmptyMessage = "Result Routes are null or empty.";

		/// <summary>
		/// Violation summary of the base (first) route, handed unchanged to every advantage built
		/// in the constructor.
		/// </summary>
		private global::com.draravan.jopt.member.unit.violation.IViolationMetrics baseViolations;

		private global::com.draravan.jopt.member.unit.violation.IViolationMetrics compareViolations;

		/// <summary>
		/// Result of ViolationSummary.Subtract with the base summary as first argument and the
		/// compare summary as second.
		/// </summary>
		private global::com.draravan.jopt.member.unit.violation.IViolationMetrics differenceViolations;

		/// <summary>
		/// Maps each kept advantage's GetName() to the RouteAdvantage2 itself.
		/// </summary>
		private global::java.util.Map entries;

		private global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute;

		private global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute;

		/// <summary>
		/// iler1 is the base route and iler2 the compare route; l must hold
		/// CostComparisonAdvantageItem objects, because RouteEntryMapper casts each element to that
		/// type. Structural problems raise ResultStructureNotMatchingException before any summary
		/// is read.
		/// </summary>
		public ResultComparison(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::java.util.List l)
		{
			entries = new global::java.util.HashMap();
			baseRoute = null;
			compareRoute = null;
			baseRoute = iler1;
			compareRoute = iler2;
			// This check runs before any method is called on the routes, so a null route ends here
			// instead of failing later inside IsRouteMismatch.
			if (iler1 == null || iler2 == null)
			{
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(NullOrEmptyMessage);
			}
			// Each route is wrapped in a one-element list so the index-based checks and
			// RouteMismatchTester can work on lists; with one route per side, index 0 is the only
			// index tested.
			global::java.util.List baseRoutes = new global::java.util.ArrayList();
			baseRoutes.add(iler1);
			global::java.util.List compareRoutes = new global::java.util.ArrayList();
			compareRoutes.add(iler2);
			if (baseRoutes.isEmpty() || compareRoutes.isEmpty())
			{
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(NullOrEmptyMessage);
			}
			if (baseRoutes.size() != compareRoutes.size())
			{
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Results have a different number of routes.");
			}
			// rangeClosed(0, size - 1) visits every index once, and findFirst yields the lowest
			// mismatching one. With one route per side the range is just 0, so a mismatch reports
			// index 0 in the message.
			global::java.util.OptionalInt mismatch = global::java.util.stream.IntStream.rangeClosed(0, baseRoutes.size() - 1)
				.filter(new RouteMismatchTester(baseRoutes, compareRoutes))
				.findFirst();
			if (mismatch.isPresent())
			{
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Results shows at least one route with different visitors or workinghour indcies. Violating route index: " + mismatch.getAsInt());
			}
			baseViolations = iler1.getRouteCostAndViolationController().getViolationSummary();
			compareViolations = iler2.getRouteCostAndViolationController().getViolationSummary();
			// The summaries are read a second time for the subtraction; argument order matters,
			// base first and compare second.
			global::com.draravan.jopt.member.unit.violation.IViolationMetrics firstSummary = iler1.getRouteCostAndViolationController().getViolationSummary();
			global::com.draravan.jopt.member.unit.violation.IViolationMetrics secondSummary = iler2.getRouteCostAndViolationController().getViolationSummary();
			differenceViolations = global::com.draravan.jopt.member.unit.violation.ViolationSummary.Subtract(firstSummary, secondSummary);
			// Every item becomes a RouteAdvantage2 sharing the same routes and three summaries,
			// and advantages with zero relevance are dropped. Collectors.toMap then keys by name,
			// throws IllegalStateException if two kept advantages share a name, and yields an
			// empty map when l is empty or everything is filtered out. This map replaces the one
			// created at the start.
			entries = (global::java.util.Map)l
				.stream()
				.map(new RouteEntryMapper(iler1, iler2, baseViolations, compareViolations, differenceViolations))
				.filter(new ViolatedEntryFilter())
				.collect(global::java.util.stream.Collectors.toMap(new EntryKeySelector(), new EntryValueSelector()));
		}

		/// <summary>
		/// Returns the held map itself, not a copy, so changes a caller makes to it also show up in
		/// toString.
		/// </summary>
		public virtual global::java.util.Map GetEntries()
		{
			return this.entries;
		}

		/// <summary>
		/// The item moves to the first position of the RouteAdvantage2 constructor, ahead of the
		/// routes and summaries.
		/// </summary>
		private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2 CreateAdvantage(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute, global::com.draravan.jopt.member.unit.violation.IViolationMetrics firstViolations, global::com.draravan.jopt.member.unit.violation.IViolationMetrics secondViolations, global::com.draravan.jopt.member.unit.violation.IViolationMetrics violationDifference, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem item)
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2(item, firstRoute, secondRoute, firstViolations, secondViolations, violationDifference);
		}

		/// <summary>
		/// Serves as the value function for Collectors.toMap, so each map value is the advantage
		/// object itself.
		/// </summary>
		private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2 Identity(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2 advantage)
		{
			return advantage;
		}

		/// <summary>
		/// Routes match only if the ids of their current visiting resources are equal and their
		/// working-hours indexes are also equal. The id check runs first and short-circuits, and a
		/// null firstId would throw on the Equals call.
		/// </summary>
		private static bool IsRouteMismatch(global::java.util.List firstRoutes, global::java.util.List secondRoutes, int index)
		{
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute first = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)firstRoutes.get(index);
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute second = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)secondRoutes.get(index);
			string firstId = ((global::com.draravan.jopt.member.unit.IOptimizationElement)first.getCurrentVisitingResource()).getId();
			string secondId = ((global::com.draravan.jopt.member.unit.IOptimizationElement)second.getCurrentVisitingResource()).getId();
			// string.Equals(object) compares ordinally, so ids differing only in letter case count
			// as a mismatch.
			if (!firstId.Equals((object)secondId))
			{
				return true;
			}
			return first.getCurrentVisitingResourceWorkingHoursIndex() != second.getCurrentVisitingResourceWorkingHoursIndex();
		}

		/// <summary>
		/// Any non-zero value keeps the entry, negative ones included; NaN also passes because NaN
		/// != 0f is true.
		/// </summary>
		private static bool HasRelevance(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2 advantage)
		{
			return advantage.GetRelevanceValue() != 0f;
		}

		/// <summary>
		/// Values come out in the map's iteration order. Each advantage's GetResult() is turned
		/// into text, and an empty map gives "" rather than an empty list's text.
		/// </summary>
		public sealed override string toString()
		{
			global::java.util.List
				list;
			return (list = (global::java.util.List)this
					.entries
					.values()
					.stream()
					.map(new EntryFirstSelector())
					.map(new EntryTextMapper())
					.collect(global::java.util.stream.Collectors.toList())).isEmpty() ? "" : list.ToString();
		}

		/// <summary>
		/// IntPredicate adapter that binds both route lists so the stream can test indexes. The
		/// and, negate and or members here and in the other nested classes only forward to the
		/// interface's default-method helpers.
		/// </summary>
		private sealed class RouteMismatchTester : global::java.util.function.IntPredicate
		{
			private readonly global::java.util.List firstRoutes;

			private readonly global::java.util.List secondRoutes;

			internal RouteMismatchTester(global::java.util.List firstRoutes, global::java.util.List secondRoutes)
			{
				this.firstRoutes = firstRoutes;
				this.secondRoutes = secondRoutes;
			}

			public bool test(int index)
			{
				return IsRouteMismatch(firstRoutes, secondRoutes, index);
			}

			public global::java.util.function.IntPredicate and(global::java.util.function.IntPredicate other)
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.IntPredicate negate()
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.IntPredicate or(global::java.util.function.IntPredicate other)
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Function adapter whose five captured values are fixed at construction and shared by
		/// every advantage it creates.
		/// </summary>
		private sealed class RouteEntryMapper : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute;

			private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute;

			private readonly global::com.draravan.jopt.member.unit.violation.IViolationMetrics firstViolations;

			private readonly global::com.draravan.jopt.member.unit.violation.IViolationMetrics secondViolations;

			private readonly global::com.draravan.jopt.member.unit.violation.IViolationMetrics violationDifference;

			internal RouteEntryMapper(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute, global::com.draravan.jopt.member.unit.violation.IViolationMetrics firstViolations, global::com.draravan.jopt.member.unit.violation.IViolationMetrics secondViolations, global::com.draravan.jopt.member.unit.violation.IViolationMetrics violationDifference)
			{
				this.firstRoute = firstRoute;
				this.secondRoute = secondRoute;
				this.firstViolations = firstViolations;
				this.secondViolations = secondViolations;
				this.violationDifference = violationDifference;
			}

			/// <summary>
			/// The cast throws InvalidCastException if l contains an element that is not a
			/// CostComparisonAdvantageItem.
			/// </summary>
			public object apply(object item)
			{
				return CreateAdvantage(firstRoute, secondRoute, firstViolations, secondViolations, violationDifference, (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem)item);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Predicate adapter that keeps only advantages passing HasRelevance.
		/// </summary>
		private sealed class ViolatedEntryFilter : global::java.util.function.Predicate
		{
			internal ViolatedEntryFilter()
			{
			}

			public bool test(object advantage)
			{
				return HasRelevance((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2)advantage);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Key function for Collectors.toMap; names must be unique among kept advantages or
		/// collection fails.
		/// </summary>
		private sealed class EntryKeySelector : global::java.util.function.Function
		{
			internal EntryKeySelector()
			{
			}

			public object apply(object advantage)
			{
				return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2)advantage).GetName();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Value function for Collectors.toMap, delegating to Identity.
		/// </summary>
		private sealed class EntryValueSelector : global::java.util.function.Function
		{
			internal EntryValueSelector()
			{
			}

			public object apply(object advantage)
			{
				return Identity((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2)advantage);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Extracts the result object of each stored advantage for toString.
		/// </summary>
		private sealed class EntryFirstSelector : global::java.util.function.Function
		{
			internal EntryFirstSelector()
			{
			}

			public object apply(object advantage)
			{
				return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2)advantage).GetResult();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Converts each result to its text; GetResult() must return a RouteSingleAdvantageResult
		/// or this cast fails.
		/// </summary>
		private sealed class EntryTextMapper : global::java.util.function.Function
		{
			internal EntryTextMapper()
			{
			}

			public object apply(object result)
			{
				return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult)result).ToString();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
