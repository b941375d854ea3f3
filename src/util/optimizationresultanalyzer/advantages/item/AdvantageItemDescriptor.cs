/*
 * Abstract description of one advantage item: a name, a display order, an extraction mode, and
 * four functions that map violations, route controllers with their detail items, and routes to
 * values, details, summaries and per-route values. Subclasses supply all of them, and this base
 * holds no state.
 */
using java.util.function;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
	[SourceFile(null)]
	public abstract class AdvantageItemDescriptor : java.lang.Object
	{
		public abstract string Name();

		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
		public abstract Function GetValueFunction();

		[Signature("()Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;")]
		public abstract BiFunction GetDetailsFunction();

		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;")]
		public abstract Function GetSummaryFunction();

		/// <summary>
		/// According to its Signature attribute, this function takes an ILogicEntityRoute and
		/// returns an Optional Double, so a route may yield no value.
		/// </summary>
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
		public abstract Function GetRouteValueFunction();

		public abstract ValueExtractionMode GetExtractionMode();

		public abstract int GetDisplayOrder();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdvantageItemDescriptor()
		{
		}
	}
}
