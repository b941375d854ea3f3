/*
 * Builds a fixed, ordered catalog of twenty-four CostComparisonAdvantageItem descriptors and
 * publishes it through Metrics. Each descriptor combines a name, a cost getter over
 * IViolationMetrics, a ValueExtractionMode, a unit ident and three extractors. All of these are
 * nested classes implementing java.util.function interfaces that forward to private static helpers
 * here. In each item only the extractor that matches its mode yields a value: node violations
 * filtered by a code, route violations filtered by a code, or a figure read off the route. The
 * other extractors return Optional.empty(), and the twelve AbstractCostEquality items have no
 * producing extractor at all. Static field initializers build every item before AllMetrics
 * collects them.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations;
using com.google.common.collect;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
    /// <summary>
    /// Holds only static state and nested extractor types. The private constructor keeps outside
    /// code from creating instances, and nothing inside the class creates one either.
    /// </summary>
    public sealed class RouteMetricCatalog : global::java.lang.Object
    {
        /// <summary>
        /// Element-violation item. Its collector keeps, for each route element, the node violations
        /// with code 5 and drops elements that have none; its controller and route extractors
        /// return Optional.empty(). The cost getter reads Cost() from the metrics. Its unit ident 1
        /// is shared with five other items: early, ServiceHour, maxRouteTimeRadius, routeTime and
        /// colorCapacity.
        /// </summary>
        private static CostComparisonAdvantageItem LateItem = CostComparisonAdvantageItem.CreateBuilder().SetName("late").SetCostGetterFunction(new LateValueGetter()).SetRouteElementsViolationExtractorFunction(new LateElementViolationsCollector(5)).SetRouteViolationExtractorFunction(new LateEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new LateEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.ElementViolationExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Built like the late item, but it filters node violations on code 6 and reads Distance()
        /// as its cost. Nothing else differs between the two, so changing the code here affects
        /// only this item.
        /// </summary>
        private static CostComparisonAdvantageItem EarlyItem = CostComparisonAdvantageItem.CreateBuilder().SetName("early").SetCostGetterFunction(new EarlyValueGetter()).SetRouteElementsViolationExtractorFunction(new EarlyElementViolationsCollector(6)).SetRouteViolationExtractorFunction(new EarlyEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new EarlyEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.ElementViolationExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Element-violation item keyed to code 200, with Ratio() as its cost. As in every
        /// ElementViolationExtraction item here, only its BiFunction collector yields a value, and
        /// both Function extractors yield Optional.empty().
        /// </summary>
        private static CostComparisonAdvantageItem ServiceHourItem = CostComparisonAdvantageItem.CreateBuilder().SetName("ServiceHour").SetCostGetterFunction(new ServiceHourValueGetter()).SetRouteElementsViolationExtractorFunction(new ServiceHourElementViolationsCollector(200)).SetRouteViolationExtractorFunction(new ServiceHourEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new ServiceHourEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.ElementViolationExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Element-violation item on code 2111, costed by Quality(). The maxRouteDistance item
        /// reads the same accessor, so for one metrics object both report the same cost. Its unit
        /// ident 7 is shared only with maxRouteDistance; the other four element-violation items use
        /// 1.
        /// </summary>
        private static CostComparisonAdvantageItem MaxRouteDistanceRadiusItem = CostComparisonAdvantageItem.CreateBuilder().SetName("maxRouteDistanceRadius").SetCostGetterFunction(new MaxRouteDistanceRadiusValueGetter()).SetRouteElementsViolationExtractorFunction(new MaxRouteDistanceRadiusElementViolationsCollector(2111)).SetRouteViolationExtractorFunction(new MaxRouteDistanceRadiusEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new MaxRouteDistanceRadiusEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.ElementViolationExtraction).SetValueUnitIdent(7).Build();

        /// <summary>
        /// Element-violation item on code 1111. Its cost comes from Load(), the accessor the
        /// maxRouteTime item also reads. Unlike that item, whose ident is 6, it carries unit ident
        /// 1.
        /// </summary>
        private static CostComparisonAdvantageItem MaxRouteTimeRadiusItem = CostComparisonAdvantageItem.CreateBuilder().SetName("maxRouteTimeRadius").SetCostGetterFunction(new MaxRouteTimeRadiusValueGetter()).SetRouteElementsViolationExtractorFunction(new MaxRouteTimeRadiusElementViolationsCollector(1111)).SetRouteViolationExtractorFunction(new MaxRouteTimeRadiusEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new MaxRouteTimeRadiusEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.ElementViolationExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Direct-extraction item: neither violation extractor yields a value. The route extractor
        /// returns the route time converted from milliseconds to minutes, so 5,400,000 ms becomes
        /// 90.0. Its cost getter reads Margin() and its unit ident is 1.
        /// </summary>
        private static CostComparisonAdvantageItem RouteTimeItem = CostComparisonAdvantageItem.CreateBuilder().SetName("routeTime").SetCostGetterFunction(new RouteTimeValueGetter()).SetRouteElementsViolationExtractorFunction(new RouteTimeEmptyElementsCollector()).SetRouteViolationExtractorFunction(new RouteTimeEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new RouteTimeRouteMinutesMapper()).SetValueExtractionMode(ValueExtractionMode.DirectRouteExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Route-violation item: the controller extractor keeps the route violations whose code is
        /// 1 and wraps them in a ViolationList. The element collector and the route mapper return
        /// Optional.empty(). Cost comes from Load(), and unit ident 6 is shared only with
        /// maxRouteTimeDueEndAnchor.
        /// </summary>
        private static CostComparisonAdvantageItem MaxRouteTimeItem = CostComparisonAdvantageItem.CreateBuilder().SetName("maxRouteTime").SetCostGetterFunction(new MaxRouteTimeValueGetter()).SetRouteElementsViolationExtractorFunction(new MaxRouteTimeEmptyElementsCollector()).SetRouteViolationExtractorFunction(new MaxRouteTimeCodeViolationsCollector(1)).SetDirectRouteValueExtractorFunction(new MaxRouteTimeEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.RouteViolationExtraction).SetValueUnitIdent(6).Build();

        /// <summary>
        /// Route-violation item that keeps route violations with code 11101. Its cost getter reads
        /// Maximum(), and it shares unit ident 6 with maxRouteTime.
        /// </summary>
        private static CostComparisonAdvantageItem MaxRouteTimeDueEndAnchorItem = CostComparisonAdvantageItem.CreateBuilder().SetName("maxRouteTimeDueEndAnchor").SetCostGetterFunction(new MaxRouteTimeDueEndAnchorValueGetter()).SetRouteElementsViolationExtractorFunction(new MaxRouteTimeDueEndAnchorEmptyElementsCollector()).SetRouteViolationExtractorFunction(new MaxRouteTimeDueEndAnchorCodeViolationsCollector(11101)).SetDirectRouteValueExtractorFunction(new MaxRouteTimeDueEndAnchorEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.RouteViolationExtraction).SetValueUnitIdent(6).Build();

        /// <summary>
        /// Direct-extraction item whose route extractor reports getTotalRouteDistanceMeter() as a
        /// Double. Cost is read from Score(), and unit ident 2 is shared only with
        /// routePatternDistance.
        /// </summary>
        private static CostComparisonAdvantageItem RouteDistanceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("routeDistance").SetCostGetterFunction(new RouteDistanceValueGetter()).SetRouteElementsViolationExtractorFunction(new RouteDistanceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new RouteDistanceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new RouteDistanceRouteDistanceMapper()).SetValueExtractionMode(ValueExtractionMode.DirectRouteExtraction).SetValueUnitIdent(2).Build();

        /// <summary>
        /// Direct-extraction item whose route extractor calls the same GetRouteDistance helper as
        /// routeDistance, so both extract the same figure for one route. Only the cost getter tells
        /// them apart: this one reads Minimum() instead of Score().
        /// </summary>
        private static CostComparisonAdvantageItem RoutePatternDistanceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("routePatternDistance").SetCostGetterFunction(new RoutePatternDistanceValueGetter()).SetRouteElementsViolationExtractorFunction(new RoutePatternDistanceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new RoutePatternDistanceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new RoutePatternDistanceRouteDistanceMapper()).SetValueExtractionMode(ValueExtractionMode.DirectRouteExtraction).SetValueUnitIdent(2).Build();

        /// <summary>
        /// Route-violation item that keeps route violations with code 2. Like
        /// maxRouteDistanceRadius it takes its cost from Quality(), and both carry unit ident 7.
        /// </summary>
        private static CostComparisonAdvantageItem MaxRouteDistanceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("maxRouteDistance").SetCostGetterFunction(new MaxRouteDistanceValueGetter()).SetRouteElementsViolationExtractorFunction(new MaxRouteDistanceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new MaxRouteDistanceCodeViolationsCollector(2)).SetDirectRouteValueExtractorFunction(new MaxRouteDistanceEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.RouteViolationExtraction).SetValueUnitIdent(7).Build();

        /// <summary>
        /// AbstractCostEquality item: all three extractors return Optional.empty(), so only the
        /// cost getter, here Rate(), supplies a value. All twelve items in this mode carry unit
        /// ident 5, and no item in another mode uses 5.
        /// </summary>
        private static CostComparisonAdvantageItem TimeCompactnessItem = CostComparisonAdvantageItem.CreateBuilder().SetName("timeCompactness").SetCostGetterFunction(new TimeCompactnessValueGetter()).SetRouteElementsViolationExtractorFunction(new TimeCompactnessEmptyElementsCollector()).SetRouteViolationExtractorFunction(new TimeCompactnessEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new TimeCompactnessEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Tolerance(). Its three extractors ignore their
        /// inputs and return Optional.empty().
        /// </summary>
        private static CostComparisonAdvantageItem NodeTypeItem = CostComparisonAdvantageItem.CreateBuilder().SetName("nodeType").SetCostGetterFunction(new NodeTypeValueGetter()).SetRouteElementsViolationExtractorFunction(new NodeTypeEmptyElementsCollector()).SetRouteViolationExtractorFunction(new NodeTypeEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new NodeTypeEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// Same shape as nodeType, but the cost getter reads Delta().
        /// </summary>
        private static CostComparisonAdvantageItem PreferredResourceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("preferredResource").SetCostGetterFunction(new PreferredResourceValueGetter()).SetRouteElementsViolationExtractorFunction(new PreferredResourceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new PreferredResourceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new PreferredResourceEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item reading Span(). It differs from preferredResource only in name
        /// and cost accessor.
        /// </summary>
        private static CostComparisonAdvantageItem UnPreferredResourceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("unPreferredResource").SetCostGetterFunction(new UnPreferredResourceValueGetter()).SetRouteElementsViolationExtractorFunction(new UnPreferredResourceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new UnPreferredResourceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new UnPreferredResourceEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item whose cost is Extent(); it has no producing extractor.
        /// </summary>
        private static CostComparisonAdvantageItem MandatoryResourceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("mandatoryResource").SetCostGetterFunction(new MandatoryResourceValueGetter()).SetRouteElementsViolationExtractorFunction(new MandatoryResourceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new MandatoryResourceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new MandatoryResourceEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item whose cost is Volume(); all extractor slots yield
        /// Optional.empty().
        /// </summary>
        private static CostComparisonAdvantageItem BannedResourceItem = CostComparisonAdvantageItem.CreateBuilder().SetName("bannedResource").SetCostGetterFunction(new BannedResourceValueGetter()).SetRouteElementsViolationExtractorFunction(new BannedResourceEmptyElementsCollector()).SetRouteViolationExtractorFunction(new BannedResourceEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new BannedResourceEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Amount(), with unit ident 5 like the rest of its
        /// mode.
        /// </summary>
        private static CostComparisonAdvantageItem RelationshipItem = CostComparisonAdvantageItem.CreateBuilder().SetName("relationship").SetCostGetterFunction(new RelationshipValueGetter()).SetRouteElementsViolationExtractorFunction(new RelationshipEmptyElementsCollector()).SetRouteViolationExtractorFunction(new RelationshipEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new RelationshipEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by LegacyDistance(). Despite the distance-like
        /// accessor, it extracts no route distance; its route slot is empty.
        /// </summary>
        private static CostComparisonAdvantageItem ResourceFixCostItem = CostComparisonAdvantageItem.CreateBuilder().SetName("resourceFixCost").SetCostGetterFunction(new ResourceFixCostValueGetter()).SetRouteElementsViolationExtractorFunction(new ResourceFixCostEmptyElementsCollector()).SetRouteViolationExtractorFunction(new ResourceFixCostEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new ResourceFixCostEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Fraction(); all three extractors are empty.
        /// </summary>
        private static CostComparisonAdvantageItem StayOutFixCostItem = CostComparisonAdvantageItem.CreateBuilder().SetName("stayOutFixCost").SetCostGetterFunction(new StayOutFixCostValueGetter()).SetRouteElementsViolationExtractorFunction(new StayOutFixCostEmptyElementsCollector()).SetRouteViolationExtractorFunction(new StayOutFixCostEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new StayOutFixCostEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Excess(); all three extractors are empty.
        /// </summary>
        private static CostComparisonAdvantageItem NodeFixCostItem = CostComparisonAdvantageItem.CreateBuilder().SetName("nodeFixCost").SetCostGetterFunction(new NodeFixCostValueGetter()).SetRouteElementsViolationExtractorFunction(new NodeFixCostEmptyElementsCollector()).SetRouteViolationExtractorFunction(new NodeFixCostEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new NodeFixCostEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Time(). It reads no route time: its route extractor
        /// returns Optional.empty(), unlike routeTime's.
        /// </summary>
        private static CostComparisonAdvantageItem ResourceCapacityItem = CostComparisonAdvantageItem.CreateBuilder().SetName("resourceCapacity").SetCostGetterFunction(new ResourceCapacityValueGetter()).SetRouteElementsViolationExtractorFunction(new ResourceCapacityEmptyElementsCollector()).SetRouteViolationExtractorFunction(new ResourceCapacityEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new ResourceCapacityEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// AbstractCostEquality item costed by Surplus(); it is the last of the twelve in this
        /// mode.
        /// </summary>
        private static CostComparisonAdvantageItem InjectedRestrictionItem = CostComparisonAdvantageItem.CreateBuilder().SetName("injectedRestriction").SetCostGetterFunction(new InjectedRestrictionValueGetter()).SetRouteElementsViolationExtractorFunction(new InjectedRestrictionEmptyElementsCollector()).SetRouteViolationExtractorFunction(new InjectedRestrictionEmptyControllerMapper()).SetDirectRouteValueExtractorFunction(new InjectedRestrictionEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.AbstractCostEquality).SetValueUnitIdent(5).Build();

        /// <summary>
        /// Route-violation item on code 102 with Total() as its cost. It is the only
        /// route-violation item with unit ident 1; the other three use 6 or 7.
        /// </summary>
        private static CostComparisonAdvantageItem ColorCapacityItem = CostComparisonAdvantageItem.CreateBuilder().SetName("colorCapacity").SetCostGetterFunction(new ColorCapacityValueGetter()).SetRouteElementsViolationExtractorFunction(new ColorCapacityEmptyElementsCollector()).SetRouteViolationExtractorFunction(new ColorCapacityCodeViolationsCollector(102)).SetDirectRouteValueExtractorFunction(new ColorCapacityEmptyRouteMapper()).SetValueExtractionMode(ValueExtractionMode.RouteViolationExtraction).SetValueUnitIdent(1).Build();

        /// <summary>
        /// Gathers all twenty-four items in a fixed order that differs from declaration order; for
        /// example, routeTime is third and ServiceHour is second to last. Guava's ImmutableList.of
        /// overload takes twelve separate elements plus a varargs array, which is why the last
        /// twelve sit in a CostComparisonAdvantageItem array. C# runs static field initializers in
        /// textual order, so every item is built before this line. Moving this field above any item
        /// would pass a null, and ImmutableList.of rejects that with a NullPointerException.
        /// </summary>
        internal static global::com.google.common.collect.ImmutableList AllMetrics = global::com.google.common.collect.ImmutableList.of(LateItem, EarlyItem, RouteTimeItem, MaxRouteTimeItem, MaxRouteTimeDueEndAnchorItem, RouteDistanceItem, RoutePatternDistanceItem, MaxRouteDistanceItem, TimeCompactnessItem, NodeTypeItem, PreferredResourceItem, UnPreferredResourceItem, new CostComparisonAdvantageItem[] { MandatoryResourceItem, BannedResourceItem, RelationshipItem, ResourceFixCostItem, StayOutFixCostItem, NodeFixCostItem, ResourceCapacityItem, InjectedRestrictionItem, MaxRouteTimeRadiusItem, MaxRouteDistanceRadiusItem, ServiceHourItem, ColorCapacityItem });

        /// <summary>
        /// Returns the one shared AllMetrics instance on every call. Callers cannot change it,
        /// because Guava's ImmutableList throws UnsupportedOperationException from its mutation
        /// methods.
        /// </summary>
        public static global::com.google.common.collect.ImmutableList Metrics
        {
            get
            {
                return AllMetrics;
            }
        }

        /// <summary>
        /// Private and empty, so the class cannot be instantiated from outside; all of its behavior
        /// is reached statically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteMetricCatalog()
        {
        }

        /// <summary>
        /// Has an empty body, takes no arguments and does no work of its own when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Serves the route-violation extractors: it filters the controller's route-level
        /// violations to those whose getCode() equals code and wraps the matches in a
        /// ViolationList. With route violations coded 1, 102 and 1 and a code of 1, the list holds
        /// the two code-1 violations in their original order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional CollectRouteViolations(int code, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller)
        {
            // The stream is sequential and Collectors.toList keeps encounter order, so matches
            // appear in the order getRouteViolations returned them. The filter is a
            // RouteViolationCodeFilter, which calls MatchesRouteViolationCode for each element.
            List violations = (List)((Collection)controller.getRouteViolations()).stream().filter((Predicate)(object)new RouteViolationCodeFilter(code)).collect(Collectors.toList());
            // Optional.of never sees null here because the ViolationList is freshly constructed,
            // so the result is always present, even around an empty list.
            return Optional.of((object)new ViolationList(violations));
        }

        /// <summary>
        /// Serves the element-violation collectors. Each route element detail item is mapped to an
        /// ElementViolations group holding only that element's node violations with the given code,
        /// and groups with no violations are dropped. The kept groups come back as a java.util.List
        /// inside a present Optional; empty input, or no matching violation anywhere, gives a
        /// present Optional around an empty list. For example, three items where only the second
        /// has a code-5 violation give the late item a one-group list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional CollectElementViolations(int code, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, global::java.util.List items)
        {
            // Mapping must come before filtering, because the filter inspects the violations the
            // mapper gathered. The controller and code reach the mapper through
            // NodeViolationGroupMapper's fields, and group order follows the order of items.
            return Optional.of((object)(List)((Collection)items).stream().map((Function)(object)new NodeViolationGroupMapper(controller, code)).filter((Predicate)(object)new NonEmptyGroupFilter()).collect(Collectors.toList()));
        }

        /// <summary>
        /// Plain int equality on the violation code, used by RouteViolationCodeFilter for
        /// route-level violations. A null violation fails at the getCode() call with a
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchesRouteViolationCode(int code, global::com.draravan.jopt.member.unit.violation.IViolation violation)
        {
            if (violation.getCode() == code)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the route's total distance in meters as a Double inside a present Optional. Both
        /// the routeDistance and routePatternDistance route extractors call it, so the two get
        /// identical values for the same route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional GetRouteDistance(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            return Optional.of(Double.valueOf(route.getTotalRouteDistanceMeter()));
        }

        /// <summary>
        /// Ignores the controller and always returns Optional.empty(). It backs the controller
        /// extractor of every item whose mode is not RouteViolationExtraction, so none of those
        /// items gathers route violations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional EmptyControllerValue(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller)
        {
            return Optional.empty();
        }

        /// <summary>
        /// Builds one ElementViolations group for a single route element. It looks up the
        /// controller's node violations by the element's id, keeps those whose code matches, and
        /// pairs them with the element. The group is created even when nothing matches, and the
        /// caller's NonEmptyGroupFilter then drops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations.ElementViolations GetNodeViolations(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, int code, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item)
        {
            // Node violations are fetched by item.getElement().getId(), so the element id is the
            // key linking a route detail item to its violations. Filtering runs through
            // NodeViolationCodeFilter and keeps the controller's order.
            List violations = (List)((Collection)controller.getNodeViolations(item.getElement().getId())).stream().filter((Predicate)(object)new NodeViolationCodeFilter(code)).collect(Collectors.toList());
            // The group is constructed with the element object itself, not its id, together with
            // the filtered list, which may be empty.
            return new ElementViolations(item.getElement(), violations);
        }

        /// <summary>
        /// Ignores both the controller and the items and returns Optional.empty(). Every item whose
        /// mode is not ElementViolationExtraction uses it as its element collector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional EmptyElementViolations(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, global::java.util.List items)
        {
            return Optional.empty();
        }

        /// <summary>
        /// Cost getter for colorCapacity; it boxes metrics.Total() into a java.lang.Double, and a
        /// null metrics argument throws NullReferenceException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetColorCapacityValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Total());
        }

        /// <summary>
        /// Predicate body for NonEmptyGroupFilter. It is true only when the group's violation list
        /// has at least one entry, so elements with zero matches are removed from the collector's
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasViolations(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations.ElementViolations group)
        {
            if (!group.GetViolations().isEmpty())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same int comparison as MatchesRouteViolationCode, reached through
        /// NodeViolationCodeFilter for node-level violations. A code such as 2111 matches only
        /// violations whose getCode() is exactly 2111, not 2 or 1111.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchesNodeViolationCode(int code, global::com.draravan.jopt.member.unit.violation.IViolation violation)
        {
            if (violation.getCode() == code)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Direct extractor for routeTime: it converts the route time from milliseconds to minutes
        /// and returns it in a present Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional GetRouteTimeMinutes(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            // Dividing by the double literals 1000d and 60d forces floating-point arithmetic, so
            // fractions survive. For example, 90,000 ms gives 90.0 seconds and then 1.5 minutes,
            // where integer division would give 1.
            double minutes = route.getRouteTimeMillis() / 1000d / 60d;
            return Optional.of(Double.valueOf(minutes));
        }

        /// <summary>
        /// Cost getter for injectedRestriction; it boxes metrics.Surplus() and is the only helper
        /// reading that accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetInjectedRestrictionValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Surplus());
        }

        /// <summary>
        /// Ignores the route and returns Optional.empty(). Every item outside DirectRouteExtraction
        /// uses it as its route extractor, so only routeTime, routeDistance and
        /// routePatternDistance read values from a route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.Optional EmptyRouteValue(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            return Optional.empty();
        }

        /// <summary>
        /// Cost getter for resourceCapacity; it boxes metrics.Time() into a java.lang.Double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetResourceCapacityValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Time());
        }

        /// <summary>
        /// Cost getter for nodeFixCost; it boxes metrics.Excess().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetNodeFixCostValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Excess());
        }

        /// <summary>
        /// Cost getter for stayOutFixCost; it boxes metrics.Fraction().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetStayOutFixCostValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Fraction());
        }

        /// <summary>
        /// Cost getter for resourceFixCost; it boxes metrics.LegacyDistance().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetResourceFixCostValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.LegacyDistance());
        }

        /// <summary>
        /// Cost getter for relationship; it boxes metrics.Amount().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetRelationshipValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Amount());
        }

        /// <summary>
        /// Cost getter for bannedResource; it boxes metrics.Volume().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetBannedResourceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Volume());
        }

        /// <summary>
        /// Cost getter for mandatoryResource; it boxes metrics.Extent().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMandatoryResourceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Extent());
        }

        /// <summary>
        /// Cost getter for unPreferredResource; it boxes metrics.Span().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetUnPreferredResourceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Span());
        }

        /// <summary>
        /// Cost getter for preferredResource; it boxes metrics.Delta().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetPreferredResourceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Delta());
        }

        /// <summary>
        /// Cost getter for nodeType; it boxes metrics.Tolerance().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetNodeTypeValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Tolerance());
        }

        /// <summary>
        /// Cost getter for timeCompactness; it boxes metrics.Rate().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetTimeCompactnessValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Rate());
        }

        /// <summary>
        /// Cost getter for maxRouteDistance; it reads Quality(), the same accessor as
        /// GetMaxRouteDistanceRadiusValue, so both helpers return equal values for one metrics
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMaxRouteDistanceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Quality());
        }

        /// <summary>
        /// Cost getter for routePatternDistance; it boxes metrics.Minimum().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetRoutePatternDistanceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Minimum());
        }

        /// <summary>
        /// Cost getter for routeDistance; it boxes metrics.Score(), a different accessor from the
        /// one routePatternDistance uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetRouteDistanceValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Score());
        }

        /// <summary>
        /// Cost getter for maxRouteTimeDueEndAnchor; it boxes metrics.Maximum().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMaxRouteTimeDueEndAnchorValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Maximum());
        }

        /// <summary>
        /// Cost getter for maxRouteTime; it reads Load(), which GetMaxRouteTimeRadiusValue also
        /// reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMaxRouteTimeValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Load());
        }

        /// <summary>
        /// Cost getter for routeTime; it boxes metrics.Margin(), independent of the minutes value
        /// its route extractor produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetRouteTimeValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Margin());
        }

        /// <summary>
        /// Cost getter for maxRouteTimeRadius; its body matches GetMaxRouteTimeValue, so both
        /// return Load().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMaxRouteTimeRadiusValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Load());
        }

        /// <summary>
        /// Cost getter for maxRouteDistanceRadius; its body matches GetMaxRouteDistanceValue, so
        /// both return Quality().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetMaxRouteDistanceRadiusValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Quality());
        }

        /// <summary>
        /// Cost getter for ServiceHour; it boxes metrics.Ratio().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetServiceHourValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Ratio());
        }

        /// <summary>
        /// Cost getter for early; it boxes metrics.Distance().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetEarlyValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Distance());
        }

        /// <summary>
        /// Cost getter for late; it boxes metrics.Cost().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.lang.Double GetLateValue(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
        {
            return Double.valueOf(metrics.Cost());
        }

        /// <summary>
        /// Predicate used by CollectRouteViolations. It captures the code once at construction, so
        /// the stream filter can compare each route violation against it.
        /// </summary>
        private sealed class RouteViolationCodeFilter : Predicate
        {
            private readonly int code;

            internal RouteViolationCodeFilter(int code)
            {
                this.code = code;
            }

            /// <summary>
            /// The stream hands elements in as object. The cast to IViolation throws
            /// InvalidCastException if the controller's collection holds anything else.
            /// </summary>
            public bool test(object violation)
            {
                return RouteMetricCatalog.MatchesRouteViolationCode(code, (IViolation)violation);
            }

            /// <summary>
            /// The and, negate and or members forward to the interface's default implementations,
            /// so composing this predicate behaves like any java.util.function.Predicate.
            /// </summary>
            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Function used by CollectElementViolations to turn each route detail item into an
        /// ElementViolations group. It keeps the controller and code in fields because apply
        /// receives only the item.
        /// </summary>
        private sealed class NodeViolationGroupMapper : Function
        {
            private readonly ILogicRouteCostAndViolationController controller;
            private readonly int code;

            internal NodeViolationGroupMapper(ILogicRouteCostAndViolationController controller, int code)
            {
                this.controller = controller;
                this.code = code;
            }

            /// <summary>
            /// Casts the stream element to ILogicRouteElementDetailItem and returns a group that
            /// may be empty; the filter that follows in the pipeline removes empty groups.
            /// </summary>
            public object apply(object item)
            {
                return RouteMetricCatalog.GetNodeViolations(controller, code, (ILogicRouteElementDetailItem)item);
            }

            /// <summary>
            /// compose and andThen forward to the Function interface's default implementations,
            /// keeping the standard composition order.
            /// </summary>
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
        /// Stateless predicate that removes ElementViolations groups whose violation list is empty.
        /// </summary>
        private sealed class NonEmptyGroupFilter : Predicate
        {
            /// <summary>
            /// Casts to ElementViolations before delegating to HasViolations. It expects only
            /// groups produced by NodeViolationGroupMapper earlier in the same pipeline.
            /// </summary>
            public bool test(object group)
            {
                return RouteMetricCatalog.HasViolations((ElementViolations)group);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Predicate applied to one element's node violations inside GetNodeViolations. It mirrors
        /// RouteViolationCodeFilter but calls MatchesNodeViolationCode.
        /// </summary>
        private sealed class NodeViolationCodeFilter : Predicate
        {
            private readonly int code;

            internal NodeViolationCodeFilter(int code)
            {
                this.code = code;
            }

            /// <summary>
            /// Casts each node violation to IViolation before comparing its code with the captured
            /// one.
            /// </summary>
            public bool test(object violation)
            {
                return RouteMetricCatalog.MatchesNodeViolationCode(code, (IViolation)violation);
            }

            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Cost getter for the late item. apply casts to IViolationMetrics and returns the boxed
        /// Cost() value, so a null metrics argument ends in a NullReferenceException inside
        /// GetLateValue.
        /// </summary>
        private sealed class LateValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetLateValue((IViolationMetrics)metrics);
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
        /// Element collector for the late item. Its code, 5, is fixed when LateItem is built and
        /// passed to CollectElementViolations on every call.
        /// </summary>
        private sealed class LateElementViolationsCollector : BiFunction
        {
            private readonly int code;

            internal LateElementViolationsCollector(int code)
            {
                this.code = code;
            }

            /// <summary>
            /// Receives the controller and the list of route detail items as objects and casts them
            /// before delegating. The result is always a present Optional around a list of groups.
            /// </summary>
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.CollectElementViolations(code, (ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller extractor for the late item; because the item uses element-violation
        /// extraction, it returns Optional.empty() for any controller.
        /// </summary>
        private sealed class LateEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route extractor for the late item. It always returns Optional.empty(), since no value is
        /// read directly from the route for this metric.
        /// </summary>
        private sealed class LateEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for early; it reads Distance() through GetEarlyValue after casting the
        /// argument.
        /// </summary>
        private sealed class EarlyValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetEarlyValue((IViolationMetrics)metrics);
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
        /// Element collector for early, holding code 6. It shares CollectElementViolations with the
        /// other element-violation items; only the code differs between them.
        /// </summary>
        private sealed class EarlyElementViolationsCollector : BiFunction
        {
            private readonly int code;

            internal EarlyElementViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.CollectElementViolations(code, (ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot for early, returning Optional.empty(). A null controller passes the cast
        /// and is ignored.
        /// </summary>
        private sealed class EarlyEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot for early. Like its controller slot it yields Optional.empty(), so the
        /// collector is the item's only source of values.
        /// </summary>
        private sealed class EarlyEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for ServiceHour; it returns Ratio() boxed as a Double.
        /// </summary>
        private sealed class ServiceHourValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetServiceHourValue((IViolationMetrics)metrics);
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
        /// Collector holding code 200 for ServiceHour. For example, an element whose node
        /// violations carry codes 200 and 5 yields a group containing only the code-200 violation.
        /// </summary>
        private sealed class ServiceHourElementViolationsCollector : BiFunction
        {
            private readonly int code;

            internal ServiceHourElementViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.CollectElementViolations(code, (ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Empty controller slot for ServiceHour. The cast still runs, so a non-null argument of
        /// the wrong type throws InvalidCastException before Optional.empty() is returned.
        /// </summary>
        private sealed class ServiceHourEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Empty route slot for ServiceHour; it returns Optional.empty() without reading the route.
        /// </summary>
        private sealed class ServiceHourEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for maxRouteDistanceRadius. It reads Quality() through its own helper, whose
        /// body is the same as the maxRouteDistance helper's.
        /// </summary>
        private sealed class MaxRouteDistanceRadiusValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMaxRouteDistanceRadiusValue((IViolationMetrics)metrics);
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
        /// Collector bound to code 2111 for maxRouteDistanceRadius. A node violation with code 2111
        /// is kept; one with code 2 or 1111 is not.
        /// </summary>
        private sealed class MaxRouteDistanceRadiusElementViolationsCollector : BiFunction
        {
            private readonly int code;

            internal MaxRouteDistanceRadiusElementViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.CollectElementViolations(code, (ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of maxRouteDistanceRadius, always Optional.empty(), so this item gathers
        /// no route-level violations.
        /// </summary>
        private sealed class MaxRouteDistanceRadiusEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of maxRouteDistanceRadius. It returns Optional.empty(), so no route distance
        /// is read for this item, unlike routeDistance.
        /// </summary>
        private sealed class MaxRouteDistanceRadiusEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for maxRouteTimeRadius; it reads Load(), as maxRouteTime's getter does.
        /// </summary>
        private sealed class MaxRouteTimeRadiusValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMaxRouteTimeRadiusValue((IViolationMetrics)metrics);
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
        /// Collector bound to code 1111 for maxRouteTimeRadius; it filters each route element's
        /// node violations.
        /// </summary>
        private sealed class MaxRouteTimeRadiusElementViolationsCollector : BiFunction
        {
            private readonly int code;

            internal MaxRouteTimeRadiusElementViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.CollectElementViolations(code, (ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of maxRouteTimeRadius, returning Optional.empty(); only the element
        /// collector yields data for this item.
        /// </summary>
        private sealed class MaxRouteTimeRadiusEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of maxRouteTimeRadius, always Optional.empty(); unlike routeTime's, it
        /// converts no route time.
        /// </summary>
        private sealed class MaxRouteTimeRadiusEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for routeTime; it boxes Margin().
        /// </summary>
        private sealed class RouteTimeValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetRouteTimeValue((IViolationMetrics)metrics);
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
        /// Element slot of routeTime. It returns Optional.empty(), consistent with the item's
        /// direct-extraction mode, which takes its value from the route.
        /// </summary>
        private sealed class RouteTimeEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of routeTime, which likewise returns Optional.empty() for any
        /// controller.
        /// </summary>
        private sealed class RouteTimeEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of routeTime and its only producing extractor. It casts the argument to
        /// ILogicEntityRoute and returns the time in minutes; 1,800,000 ms becomes 30.0.
        /// </summary>
        private sealed class RouteTimeRouteMinutesMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.GetRouteTimeMinutes((ILogicEntityRoute)route);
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
        /// Cost getter for maxRouteTime; it reads Load() through GetMaxRouteTimeValue.
        /// </summary>
        private sealed class MaxRouteTimeValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMaxRouteTimeValue((IViolationMetrics)metrics);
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
        /// Element slot of maxRouteTime. It returns Optional.empty(), since this item collects
        /// route-level rather than node-level violations.
        /// </summary>
        private sealed class MaxRouteTimeEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller extractor for maxRouteTime, holding code 1. Each call filters the
        /// controller's route violations as they are at that moment.
        /// </summary>
        private sealed class MaxRouteTimeCodeViolationsCollector : Function
        {
            private readonly int code;

            internal MaxRouteTimeCodeViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller)
            {
                return RouteMetricCatalog.CollectRouteViolations(code, (ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of maxRouteTime; it returns Optional.empty() for any route.
        /// </summary>
        private sealed class MaxRouteTimeEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for maxRouteTimeDueEndAnchor; it reads Maximum().
        /// </summary>
        private sealed class MaxRouteTimeDueEndAnchorValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMaxRouteTimeDueEndAnchorValue((IViolationMetrics)metrics);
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
        /// Element slot of maxRouteTimeDueEndAnchor, always Optional.empty().
        /// </summary>
        private sealed class MaxRouteTimeDueEndAnchorEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller extractor holding code 11101. A route violation with code 11101 is kept; one
        /// with code 1 matches maxRouteTime instead and is skipped here.
        /// </summary>
        private sealed class MaxRouteTimeDueEndAnchorCodeViolationsCollector : Function
        {
            private readonly int code;

            internal MaxRouteTimeDueEndAnchorCodeViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller)
            {
                return RouteMetricCatalog.CollectRouteViolations(code, (ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of maxRouteTimeDueEndAnchor, always Optional.empty().
        /// </summary>
        private sealed class MaxRouteTimeDueEndAnchorEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for routeDistance; it boxes Score().
        /// </summary>
        private sealed class RouteDistanceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetRouteDistanceValue((IViolationMetrics)metrics);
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
        /// Element slot of routeDistance, returning Optional.empty() whatever items are passed.
        /// </summary>
        private sealed class RouteDistanceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of routeDistance, returning Optional.empty() whatever controller is
        /// passed.
        /// </summary>
        private sealed class RouteDistanceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route extractor for routeDistance and the item's only producing extractor. It returns
        /// the total route distance in meters as a Double, so a reported 12500 becomes 12500.0.
        /// </summary>
        private sealed class RouteDistanceRouteDistanceMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.GetRouteDistance((ILogicEntityRoute)route);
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
        /// Cost getter for routePatternDistance; it boxes Minimum().
        /// </summary>
        private sealed class RoutePatternDistanceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetRoutePatternDistanceValue((IViolationMetrics)metrics);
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
        /// Element slot of routePatternDistance, always Optional.empty().
        /// </summary>
        private sealed class RoutePatternDistanceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of routePatternDistance, always Optional.empty().
        /// </summary>
        private sealed class RoutePatternDistanceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route extractor for routePatternDistance. It calls GetRouteDistance exactly as
        /// routeDistance's mapper does, so both items extract the same meter value from any route.
        /// </summary>
        private sealed class RoutePatternDistanceRouteDistanceMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.GetRouteDistance((ILogicEntityRoute)route);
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
        /// Cost getter for maxRouteDistance; it reads Quality().
        /// </summary>
        private sealed class MaxRouteDistanceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMaxRouteDistanceValue((IViolationMetrics)metrics);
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
        /// Element slot of maxRouteDistance, always Optional.empty(), since the item works on
        /// route-level violations.
        /// </summary>
        private sealed class MaxRouteDistanceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller extractor holding code 2. Route violations with code 2111 do not match,
        /// because the comparison is exact.
        /// </summary>
        private sealed class MaxRouteDistanceCodeViolationsCollector : Function
        {
            private readonly int code;

            internal MaxRouteDistanceCodeViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller)
            {
                return RouteMetricCatalog.CollectRouteViolations(code, (ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of maxRouteDistance, always Optional.empty().
        /// </summary>
        private sealed class MaxRouteDistanceEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for timeCompactness, reading Rate(). In AbstractCostEquality mode this
        /// getter is the item's only source of a value.
        /// </summary>
        private sealed class TimeCompactnessValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetTimeCompactnessValue((IViolationMetrics)metrics);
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
        /// Element slot of timeCompactness. Both arguments pass through casts and are then ignored,
        /// and the result is Optional.empty().
        /// </summary>
        private sealed class TimeCompactnessEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of timeCompactness, returning Optional.empty().
        /// </summary>
        private sealed class TimeCompactnessEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of timeCompactness, returning Optional.empty(); no route field is read.
        /// </summary>
        private sealed class TimeCompactnessEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for nodeType, reading Tolerance(); the three nodeType extractors below yield
        /// nothing.
        /// </summary>
        private sealed class NodeTypeValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetNodeTypeValue((IViolationMetrics)metrics);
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
        /// Element slot of nodeType, always Optional.empty().
        /// </summary>
        private sealed class NodeTypeEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of nodeType, always Optional.empty().
        /// </summary>
        private sealed class NodeTypeEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of nodeType, always Optional.empty().
        /// </summary>
        private sealed class NodeTypeEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for preferredResource, reading Delta().
        /// </summary>
        private sealed class PreferredResourceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetPreferredResourceValue((IViolationMetrics)metrics);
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
        /// Element slot of preferredResource. A null items list passes the (List) cast and is
        /// ignored, giving Optional.empty().
        /// </summary>
        private sealed class PreferredResourceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of preferredResource, always Optional.empty().
        /// </summary>
        private sealed class PreferredResourceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of preferredResource, always Optional.empty().
        /// </summary>
        private sealed class PreferredResourceEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for unPreferredResource, reading Span().
        /// </summary>
        private sealed class UnPreferredResourceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetUnPreferredResourceValue((IViolationMetrics)metrics);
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
        /// Element slot of unPreferredResource, always Optional.empty().
        /// </summary>
        private sealed class UnPreferredResourceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of unPreferredResource, always Optional.empty().
        /// </summary>
        private sealed class UnPreferredResourceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of unPreferredResource, always Optional.empty().
        /// </summary>
        private sealed class UnPreferredResourceEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for mandatoryResource, reading Extent().
        /// </summary>
        private sealed class MandatoryResourceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetMandatoryResourceValue((IViolationMetrics)metrics);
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
        /// Element slot of mandatoryResource, always Optional.empty().
        /// </summary>
        private sealed class MandatoryResourceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of mandatoryResource, always Optional.empty().
        /// </summary>
        private sealed class MandatoryResourceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of mandatoryResource, always Optional.empty().
        /// </summary>
        private sealed class MandatoryResourceEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for bannedResource, reading Volume().
        /// </summary>
        private sealed class BannedResourceValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetBannedResourceValue((IViolationMetrics)metrics);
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
        /// Element slot of bannedResource, always Optional.empty().
        /// </summary>
        private sealed class BannedResourceEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of bannedResource. An argument that is not an
        /// ILogicRouteCostAndViolationController fails the cast before the empty result is
        /// produced.
        /// </summary>
        private sealed class BannedResourceEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of bannedResource, always Optional.empty().
        /// </summary>
        private sealed class BannedResourceEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for relationship, reading Amount().
        /// </summary>
        private sealed class RelationshipValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetRelationshipValue((IViolationMetrics)metrics);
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
        /// Element slot of relationship, always Optional.empty().
        /// </summary>
        private sealed class RelationshipEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of relationship, always Optional.empty().
        /// </summary>
        private sealed class RelationshipEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of relationship, always Optional.empty().
        /// </summary>
        private sealed class RelationshipEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for resourceFixCost, reading LegacyDistance().
        /// </summary>
        private sealed class ResourceFixCostValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetResourceFixCostValue((IViolationMetrics)metrics);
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
        /// Element slot of resourceFixCost, always Optional.empty().
        /// </summary>
        private sealed class ResourceFixCostEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of resourceFixCost, always Optional.empty().
        /// </summary>
        private sealed class ResourceFixCostEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of resourceFixCost, always Optional.empty(), even though its cost accessor
        /// has a distance-like name.
        /// </summary>
        private sealed class ResourceFixCostEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for stayOutFixCost, reading Fraction().
        /// </summary>
        private sealed class StayOutFixCostValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetStayOutFixCostValue((IViolationMetrics)metrics);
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
        /// Element slot of stayOutFixCost, always Optional.empty().
        /// </summary>
        private sealed class StayOutFixCostEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of stayOutFixCost, always Optional.empty().
        /// </summary>
        private sealed class StayOutFixCostEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of stayOutFixCost, always Optional.empty().
        /// </summary>
        private sealed class StayOutFixCostEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for nodeFixCost, reading Excess().
        /// </summary>
        private sealed class NodeFixCostValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetNodeFixCostValue((IViolationMetrics)metrics);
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
        /// Element slot of nodeFixCost. No node violations are looked up for it, unlike the
        /// element-violation items.
        /// </summary>
        private sealed class NodeFixCostEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of nodeFixCost, always Optional.empty().
        /// </summary>
        private sealed class NodeFixCostEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of nodeFixCost, always Optional.empty().
        /// </summary>
        private sealed class NodeFixCostEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for resourceCapacity, reading Time().
        /// </summary>
        private sealed class ResourceCapacityValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetResourceCapacityValue((IViolationMetrics)metrics);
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
        /// Element slot of resourceCapacity, always Optional.empty().
        /// </summary>
        private sealed class ResourceCapacityEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of resourceCapacity, always Optional.empty().
        /// </summary>
        private sealed class ResourceCapacityEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of resourceCapacity, always Optional.empty(); route time is not read here.
        /// </summary>
        private sealed class ResourceCapacityEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for injectedRestriction, reading Surplus().
        /// </summary>
        private sealed class InjectedRestrictionValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetInjectedRestrictionValue((IViolationMetrics)metrics);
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
        /// Element slot of injectedRestriction, always Optional.empty().
        /// </summary>
        private sealed class InjectedRestrictionEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller slot of injectedRestriction, always Optional.empty().
        /// </summary>
        private sealed class InjectedRestrictionEmptyControllerMapper : Function
        {
            public object apply(object controller)
            {
                return RouteMetricCatalog.EmptyControllerValue((ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of injectedRestriction, always Optional.empty().
        /// </summary>
        private sealed class InjectedRestrictionEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
        /// Cost getter for colorCapacity; it boxes Total() via GetColorCapacityValue.
        /// </summary>
        private sealed class ColorCapacityValueGetter : Function
        {
            public object apply(object metrics)
            {
                return RouteMetricCatalog.GetColorCapacityValue((IViolationMetrics)metrics);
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
        /// Element slot of colorCapacity. It returns Optional.empty(), since the item works on
        /// route-level violations.
        /// </summary>
        private sealed class ColorCapacityEmptyElementsCollector : BiFunction
        {
            public object apply(object controller, object items)
            {
                return RouteMetricCatalog.EmptyElementViolations((ILogicRouteCostAndViolationController)controller, (List)items);
            }

            public BiFunction andThen(Function after)
            {
                return BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Controller extractor for colorCapacity, holding code 102. It is the only route-violation
        /// collector among the items with unit ident 1.
        /// </summary>
        private sealed class ColorCapacityCodeViolationsCollector : Function
        {
            private readonly int code;

            internal ColorCapacityCodeViolationsCollector(int code)
            {
                this.code = code;
            }

            public object apply(object controller)
            {
                return RouteMetricCatalog.CollectRouteViolations(code, (ILogicRouteCostAndViolationController)controller);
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
        /// Route slot of colorCapacity, always Optional.empty().
        /// </summary>
        private sealed class ColorCapacityEmptyRouteMapper : Function
        {
            public object apply(object route)
            {
                return RouteMetricCatalog.EmptyRouteValue((ILogicEntityRoute)route);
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
