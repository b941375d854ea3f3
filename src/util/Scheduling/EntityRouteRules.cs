/*
 * Checks and repairs the route layout of optimization entities. Most queries first turn an
 * entity's routes into its distinct visiting resources. Each resource is then mapped back, by
 * reference, to the routes it visits through FindRoutesForResource, and that group is tested
 * against one rule: route ids, working-hours indexes, duty-hours identity or count, or start and
 * termination links. A matching group is reported as its first route's resource or, in one query,
 * as the whole group. Other helpers check duty-hours zones, ordering and stay-out cycles, remove
 * repeated pillar nodes while flagging changed routes and entities as unassessed, and can print a
 * message and end the process when repeated pillars remain. The nested sealed classes are the
 * Predicate, Function and Consumer adapters these stream pipelines need, most of them forwarding
 * to one static helper. An instance only applies a combiner and comparator supplied at
 * construction.
 */
#pragma warning disable 108, 109

namespace com.draravan.jopt.util.Scheduling
{
/// <summary>
/// Built on the Java interop types, so lists and streams here hold raw objects and every element is
/// cast where it is used; a cast to the wrong interface throws at that point rather than being
/// filtered out.
/// </summary>
public class EntityRouteRules : global::java.lang.Object
{
    /// <summary>
    /// Applied by CombineValues to two accumulators; set by the public constructor and not
    /// reassigned anywhere in this class.
    /// </summary>
    private global::java.util.function.BiFunction combiner;
    /// <summary>
    /// Tested by AreEquivalent and AreChained; in AreChained the shared middle value is always
    /// passed as the second argument.
    /// </summary>
    private global::java.util.function.BiPredicate comparator;

    /// <summary>
    /// Returns total node visit duration divided by total resource duty time in whole seconds, over
    /// all elements of the entity; getAllEntityElements is called once for each of the two sums.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static double CalculateUtilizationRatio(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        // Sums the start-to-end milliseconds of every duty-hours window of every resource element,
        // then integer-divides by 1000, dropping partial seconds. Example: windows of 8 h and
        // 1,500 ms give 28,801,500 ms, which becomes 28,801 s.
        long dutySeconds = ((global::java.util.Collection)entity.getAllEntityElements()).stream().filter(new EntityRouteRules.ResourceElementFilter()).map(new EntityRouteRules.DutyDurationSumMapper()).mapToLong(new EntityRouteRules.LongUnboxer()).sum() / 1000;
        // Sums getBaseVisitDuration over node elements, widening each int to long so the total is
        // kept in a long rather than an int.
        long visitDuration = ((global::java.util.Collection)entity.getAllEntityElements()).stream().filter(new EntityRouteRules.NodeElementFilter()).map(new EntityRouteRules.BaseVisitDurationMapper()).mapToLong(new EntityRouteRules.IntegerUnboxer()).sum();
        // Visit time with no duty time is reported as double.MaxValue instead of dividing by zero,
        // so such an entity ranks above any finite ratio.
        if (dutySeconds == 0 && visitDuration > 0)
        {
            return double.MaxValue;
        }
        // Both totals zero returns 0, avoiding the NaN that 0.0 / 0.0 would give.
        if (dutySeconds == 0 && visitDuration == 0)
        {
            return 0;
        }
        if (dutySeconds > 0)
        {
            // Example: a visit total of 7,200 over 28,800 duty seconds returns 0.25.
            return (double)visitDuration / (double)dutySeconds;
        }
        // Reached when dutySeconds is negative, or when it is zero while the visit total is
        // negative; both cases return double.MaxValue.
        return double.MaxValue;
    }
    /// <summary>
    /// Returns the entity's routes whose current visiting resource is the same object as resource,
    /// in route order. Every per-resource grouping helper below reaches the routes through this
    /// method, so grouping is always by reference, never by equals.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List FindRoutesForResource(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        return (global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().filter(new EntityRouteRules.VisitingRouteFilter(resource)).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Collects the distinct visiting resources of an entity with at least two routes and keeps
    /// those whose duty hours contain a null entry, or a begin or end time that goes backwards
    /// between neighbouring entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetSharedResources(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        // Zero or one route returns a fresh empty list without reading any duty hours.
        if (entity.getRoutes().size() <= 1)
        {
            return new global::java.util.ArrayList();
        }
        // The first distinct() collapses routes that share a resource so each resource is tested
        // once, and the ordered stream keeps the order in which resources first appear; the second
        // distinct() runs on the filtered result.
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().filter(new EntityRouteRules.OverlappingDutyHoursFilter()).distinct().collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Returns the distinct visiting resources of routes whose getRouteId() differs from their
    /// position in the route list.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetRouteIndexResources(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        var routes = entity.getRoutes();
        // An entity with no routes returns a fresh empty list before any index stream is built.
        if (entity.getRoutes().isEmpty())
        {
            return new global::java.util.ArrayList();
        }
        // Indexes run from 0 to size - 1 over the captured routes. Example: route ids [0, 2, 2]
        // flag only index 1, because index 2 does hold id 2, so the result is the resource of
        // route 1. A resource flagged at several indexes appears once.
        return (global::java.util.List)global::java.util.stream.IntStream.range(0, routes.size()).filter(new EntityRouteRules.RouteIdMismatchIndexFilter(routes)).mapToObj(new EntityRouteRules.VisitingResourceAtIndex(routes)).distinct().collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// For each distinct visiting resource, gathers the routes it visits and reports the resource
    /// when any of those routes, at position i in the group, has a current working-hours index
    /// other than i.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetResourcesWithDutyHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        // An entity without routes returns a fresh empty list; unlike the neighbouring queries, a
        // single route is still checked.
        if (entity.getRoutes().isEmpty())
        {
            return new global::java.util.ArrayList();
        }
        // Each group holds at least one route, because its resource was read from one of these
        // routes and FindRoutesForResource matches that route by reference, so GetPrimaryResource
        // can read index 0 and returns the very resource the group was built from.
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map(new EntityRouteRules.RoutesOfResourceMapper(entity)).filter(new EntityRouteRules.FirstResourceWrongIndexFilter()).map(new EntityRouteRules.PrimaryResourceMapper()).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Reports distinct visiting resources whose i-th duty-hours object is not the same object as
    /// the route duty hours of their i-th route; at least two routes are needed before any check
    /// runs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetResourcesWithRouteStarts(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        // With one route or none an empty list is returned, so a lone route is never compared with
        // its resource's duty hours here.
        if (entity.getRoutes().size() <= 1)
        {
            return new global::java.util.ArrayList();
        }
        // Example: a resource with duty hours [h0, h1, h2] visiting two routes whose route duty
        // hours are h0 and h1 is reported, because index 2 has no route and h2 is compared with
        // null.
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map(new EntityRouteRules.ResourceRoutesMapper(entity)).filter(new EntityRouteRules.DutyHoursMismatchFilter()).map(new EntityRouteRules.LeadResourceMapper()).collect(global::java.util.stream.Collectors.toList());
    }
    public static bool IsEntityNull(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        if (entity == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when the route list itself is null or holds a null route; ValidateEntity relies on the
    /// null-list case to stop before it streams the routes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool HasNullRoute(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        global::java.util.List routes;
        if ((object)(routes = entity.getRoutes()) == null)
        {
            return true;
        }
        return ((global::java.util.Collection)routes).stream().anyMatch(new EntityRouteRules.NullRouteFilter());
    }
    /// <summary>
    /// True when any element returned by getAllEntityElements is a null reference.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool HasNullElement(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return ((global::java.util.Collection)entity.getAllEntityElements()).stream().anyMatch(new EntityRouteRules.NullElementFilter());
    }
    /// <summary>
    /// Reports distinct visiting resources whose number of duty hours differs from the number of
    /// routes they visit, with no minimum route count. Example: three duty hours and two routes
    /// give 3 != 2, so that resource is returned.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetResourcesWithRouteDutyHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map(new EntityRouteRules.IsolatedRouteMapper(entity)).filter(new EntityRouteRules.DutyCountMismatchFilter()).map(new EntityRouteRules.FirstResourceMapper()).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Returns whole route groups, one list of routes per distinct visiting resource, whose start
    /// and termination links fail HasRouteBoundaryMismatch; unlike the other group queries it does
    /// not reduce a group to its resource.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetRouteGroupsNeedingAssessment(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map(new EntityRouteRules.ResourceRoutesCollector(entity)).filter(new EntityRouteRules.RouteStartMismatchFilter()).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Returns the distinct visiting resources whose duty hours are null, empty, or spread over
    /// more than one ZoneId, as decided by HasMixedZones.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetResourcesWithValidDutyHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new EntityRouteRules.VisitingResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().filter(new EntityRouteRules.MixedZoneResourceFilter()).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Returns the elements of firstEntity that are not present in secondEntity, matched with
    /// equals through removeAll.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List GetExclusiveElements(global::com.draravan.jopt.member.bucket.entity.IEntity firstEntity, global::com.draravan.jopt.member.bucket.entity.IEntity secondEntity)
    {
        var firstElements = firstEntity.getAllEntityElements();
        var secondElements = secondEntity.getAllEntityElements();
        // removeAll changes the list object that getAllEntityElements handed back for firstEntity
        // and drops every occurrence of each matching element; that same list object is what the
        // method returns.
        firstElements.removeAll(secondElements);
        return firstElements;
    }
    /// <summary>
    /// Passes both accumulators to the constructor-supplied combiner and returns its result
    /// untyped.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CombineValues(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator first, global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator second)
    {
        return combiner.apply(first, second);
    }
    /// <summary>
    /// Tests the pair with the constructor-supplied comparator in the order given; no symmetry is
    /// assumed, so swapping first and second can change the answer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool AreEquivalent(object first, object second)
    {
        return comparator.test(first, second);
    }
    /// <summary>
    /// True only when first and third each relate to second under comparator, with second always
    /// the right-hand argument; the test of third is skipped when the test of first already fails.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool AreChained(object first, object second, object third)
    {
        if (comparator.test(first, second) && comparator.test(third, second))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Stores the two functions used by CombineValues, AreEquivalent and AreChained; neither
    /// argument is checked for null here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EntityRouteRules(global::java.util.function.BiFunction combiner, global::java.util.function.BiPredicate comparator)
    {
        this.combiner = combiner;
        this.comparator = comparator;
    }
    /// <summary>
    /// Removes repeated pillar nodes from one route, keeping the first occurrence of each, and
    /// reports whether the route changed. DuplicatePillarRouteFilter calls it as a predicate, so
    /// every evaluation rewrites the route as a side effect.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool RemoveDuplicatePillars(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
    {
        // An empty pillar list cannot hold duplicates, so false is returned without touching the
        // route.
        if (route.getRoutePillars().isEmpty())
        {
            return false;
        }
        var pillars = route.getRoutePillars();
        // LinkedHashSet keeps insertion order, so the rebuilt list keeps pillars in the order they
        // were first seen on the route.
        var duplicates = new global::java.util.LinkedHashSet();
        var unique = new global::java.util.LinkedHashSet();
        ((global::java.util.Collection)pillars).stream().forEach(new EntityRouteRules.PillarCollectorAlt(unique, duplicates));
        var distinctPillars = new global::java.util.ArrayList((global::java.util.Collection)unique);
        // List.equals compares element by element in order, so this is true exactly when some
        // pillar repeated. Example: [A, B, A, C] becomes [A, B, C], a shorter list, so changed is
        // true.
        bool changed = !distinctPillars.equals(route.getRoutePillars());
        if (changed)
        {
            // The list returned by getRoutePillars is cleared and refilled rather than replaced,
            // and the route is marked unassessed only when its pillars actually changed.
            route.getRoutePillars().clear();
            route.getRoutePillars().addAll((global::java.util.Collection)distinctPillars);
            route.setIsUnassessed(true);
        }
        return changed;
    }
    /// <summary>
    /// Same interface test as IsResource; this one backs ResourceTypeFilter.
    /// </summary>
    private static bool IsResourceElement(global::com.draravan.jopt.member.unit.IOptimizationElement element)
    {
        return element is global::com.draravan.jopt.member.unit.resource.IResource;
    }
    /// <summary>
    /// Length in milliseconds of one duty-hours window, from its time window's start to its end.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static long GetDutyHoursDuration(global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
    {
        return dutyHours.getTimeWindow().getStart2EndDurationMillis();
    }
    /// <summary>
    /// True when the resource's duty hours are missing or empty, or when any entry's zone differs
    /// from the first entry's zone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasMixedZones(global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        // Missing or empty duty hours count as a match, so such resources are included in
        // GetResourcesWithValidDutyHours.
        if ((object)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours() == null || ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours().isEmpty())
        {
            return true;
        }
        // The first entry supplies the reference zone. Entries are compared with ZoneId.equals,
        // which compares zone ids, so two ids with the same current offset still differ.
        var zone = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours().get(0)).getTimeWindow().getZoneId();
        return ((global::java.util.Collection)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours()).stream().anyMatch(new EntityRouteRules.OutsideZoneFilter(zone));
    }
    /// <summary>
    /// Reference comparison: a separate resource object that equals this one by value does not
    /// match.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsVisitedBy(global::com.draravan.jopt.member.unit.resource.IResource resource, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
    {
        if ((object)route.getCurrentVisitingResource() == (object)resource)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Static counterpart of DutyCycleValidator.IsDutyCycleValid that returns true where that
    /// method returns false. It walks the resource's duty hours in list order, carrying one
    /// reference cycle from entry to entry, and returns on the first rule broken.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasInvalidDutyCycle(EntityRouteRules.DutyCycleValidator validator, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        var dutyHours = ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
        // The entry whose stay-out cycle bounds the following entries; seeded at index 0 and
        // replaced whenever a later cycle starts on or after the end of this one.
        global::com.draravan.jopt.member.unit.hours.IWorkingHours cycleHours = null;
        for (int index = 0;
index < dutyHours.size(); index++)
        {
            var hours = (global::com.draravan.jopt.member.unit.hours.IWorkingHours)dutyHours.get(index);
            // Every entry, including the first, must carry both a cycle length and a cycle start,
            // because the date arithmetic below calls get() on these Optionals without checking
            // them again.
            if (!hours.getLocalStayOutCycle().isPresent() || !hours.getLocalStayOutCycleStart().isPresent())
            {
                // Streamed only when reportErrors is set; propertyProvider.get() throws when that
                // Optional is empty.
                if (validator.reportErrors)
                {
                    ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)validator.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.ResourcesWithIncorrectDutyHoursOrderCode, new global::java.lang.Throwable("not defined cycle lenght or start"));
                }
                return true;
            }
            int previous = index - 1;
            // Entries must be ordered by window begin: a previous begin strictly after the current
            // begin fails, while equal begins pass this check.
            if (previous >= 0 && ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(previous)).getTimeWindow().getBegin().isAfter(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin()))
            {
                if (validator.reportErrors)
                {
                    ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)validator.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours order is wrong"));
                }
                return true;
            }
            // Windows must not overlap: a previous end after the current begin fails, while a
            // previous end exactly equal to the current begin is accepted as touching.
            if (previous >= 0 && ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(previous)).getTimeWindow().getEnd().isAfter(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin()))
            {
                ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)validator.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours overlap"));
                return true;
            }
            // The first entry only seeds the reference cycle; its window is not checked against
            // its own cycle dates.
            if (index == 0)
            {
                cycleHours = hours;
            }
            else
            {
                // The entry's own cycle runs from its start date for toDays() of its length.
                // toDays truncates, so a 36-hour cycle counts as 1 day.
                var cycleStart = (global::java.time.LocalDate)hours.getLocalStayOutCycleStart().get();
                long cycleDays = ((global::java.time.Duration)hours.getLocalStayOutCycle().get()).toDays();
                var cycleEnd = cycleStart.plusDays(cycleDays);
                // Window begin and end are turned into local dates in the window's own zone before
                // being compared with the cycle dates.
                var hoursBegin = global::java.time.LocalDateTime.ofInstant(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin(), ((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getZoneId()).toLocalDate();
                var hoursEnd = global::java.time.LocalDateTime.ofInstant(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getEnd(), ((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getZoneId()).toLocalDate();
                // The window must lie within its own cycle, end date included. Example: a cycle
                // starting on day 10 with 5 days ends on day 15; a window ending on day 15 passes,
                // one ending on day 16 fails.
                if (hoursBegin.isBefore(cycleStart) || hoursEnd.isAfter(cycleEnd))
                {
                    ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)validator.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours not inside its cycle"));
                    return true;
                }
                // Bounds of the reference cycle, derived from cycleHours in the same way as the
                // current cycle's bounds.
                long previousCycleDays = ((global::java.time.Duration)cycleHours.getLocalStayOutCycle().get()).toDays();
                var previousCycleStart = (global::java.time.LocalDate)cycleHours.getLocalStayOutCycleStart().get();
                var previousCycleEnd = previousCycleStart.plusDays(previousCycleDays);
                // A cycle that starts on or after the reference end begins a new reference.
                // Otherwise it must lie inside the reference, both ends inclusive. Example:
                // reference days 0 to 7 accepts a cycle from day 2 to 5 and keeps the reference,
                // rejects day 5 to 12, and is replaced by a cycle starting on day 7.
                if (previousCycleEnd.isBefore(cycleStart) || previousCycleEnd.isEqual(cycleStart))
                {
                    cycleHours = hours;
                }
                else if (!((previousCycleStart.equals(cycleStart) || previousCycleStart.isBefore(cycleStart)) && (previousCycleEnd.isAfter(cycleEnd) || previousCycleEnd.equals(cycleEnd))))
                {
                    ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)validator.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours out of cycle borders"));
                    return true;
                }
            }
        }
        // Reached only when every entry passed; an empty duty-hours list also ends here with
        // false.
        return false;
    }
    /// <summary>
    /// True when the visiting resource's getId() compares equal to id under the == operator; the
    /// visiting resource is read without a null check.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasVisitingResourceId(string id, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
    {
        if (((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId() == id)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when the window's zone differs from zone; the same test as IsOutsideFirstZone and
    /// IsOutsideResourceZone, used here by DifferentZoneFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsOutsideReferenceZone(global::java.time.ZoneId zone, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
    {
        if (!dutyHours.getTimeWindow().getZoneId().equals(zone))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Tests whether the routes at index and index + 1 fail to link: the current route's
    /// termination must be the same object as the next route's start, unless an override excuses
    /// the gap.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasBrokenRouteChainAt(global::java.util.List routes, int index)
    {
        var current = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index);
        var next = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index + 1);
        // Resources are compared by reference. Only a mismatch can be excused below, and each of
        // the three excuses clears the flag on its own.
        bool mismatch = (object)current.getRouteTermination() != (object)next.getRouteStart();
        bool broken = mismatch;
        if (mismatch)
        {
            // Excused when the current termination is overridden and the next route starts at its
            // own visiting resource.
            if (current.hasOverriddenRouteTermination() && (object)next.getRouteStart() == (object)next.getCurrentVisitingResource())
            {
                broken = false;
            }
            // Excused when the termination before the boundary and the start after it are both
            // overridden.
            if (current.hasOverriddenRouteTermination() && next.hasOverriddenRouteStart())
            {
                broken = false;
            }
            // Excused when the current route ends at its own visiting resource and the next
            // route's start is overridden.
            if ((object)current.getRouteTermination() == (object)current.getCurrentVisitingResource() && next.hasOverriddenRouteStart())
            {
                broken = false;
            }
        }
        return broken;
    }
    /// <summary>
    /// True when the entity's elements do not include every element of elements; an empty elements
    /// list is always contained, so it gives false.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsMissingElements(global::java.util.List elements, global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        if (!entity.getAllEntityElements().containsAll(elements))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Compares the duty hours at index with the route duty hours of the route at the same index,
    /// by reference; an index past the end of the route list is compared with null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasDutyHoursMismatchAt(global::java.util.List dutyHours, global::java.util.List routes, int index)
    {
        var hours = (global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(index);
        global::com.draravan.jopt.member.unit.hours.IDutyHours routeHours = null;
        // This guard keeps routes.get in range, so a resource with more duty hours than routes
        // reports a mismatch rather than throwing an index exception.
        if (index < routes.size())
        {
            routeHours = ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index)).getRouteDutyHours();
        }
        if ((object)hours != (object)routeHours)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Set.add returns false for an element already present, so every pillar seen a second time
    /// goes into duplicates. Example: [A, B, A, A] leaves unique as {A, B} and duplicates as {A}.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void CollectPillar(global::java.util.Set unique, global::java.util.Set duplicates, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
    {
        if (!unique.add(pillar))
        {
            duplicates.add(pillar);
        }
    }
    /// <summary>
    /// Routes of the resource for the start and termination link check; it only delegates to
    /// FindRoutesForResource.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List RoutesForChainCheck(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        return EntityRouteRules.FindRoutesForResource(entity, resource);
    }
    /// <summary>
    /// True when any pillar appears more than once on the route; an empty pillar list gives false.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasRepeatedPillars(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
    {
        bool repeated = false;
        if (!route.getRoutePillars().isEmpty())
        {
            var duplicates = new global::java.util.LinkedHashSet();
            // A plain HashSet is used for unique because only whether duplicates ends up empty is
            // read, not the order of unique.
            var unique = new global::java.util.HashSet();
            ((global::java.util.Collection)route.getRoutePillars()).stream().forEach(new EntityRouteRules.RepeatedPillarCollector(unique, duplicates));
            if (!((global::java.util.Set)duplicates).isEmpty())
            {
                repeated = true;
            }
        }
        return repeated;
    }
    /// <summary>
    /// Boxes the node's base visit duration. The cast to INode depends on NodeElementFilter having
    /// already removed non-node elements in CalculateUtilizationRatio.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.lang.Integer GetBaseVisitDuration(global::com.draravan.jopt.member.unit.IOptimizationElement element)
    {
        return global::java.lang.Integer.valueOf(((global::com.draravan.jopt.member.unit.node.INode)element).getBaseVisitDuration());
    }
    /// <summary>
    /// True when the duty hours contain a null entry, or when some entry has a begin or an end
    /// earlier than the entry before it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasIrregularDutyHours(global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        global::java.util.List dutyHours;
        // The null check runs first, so HasDecreasingHours is never handed a null entry.
        if (((global::java.util.Collection)(dutyHours = ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours())).stream().anyMatch(new EntityRouteRules.NullDutyHoursFilter()))
        {
            return true;
        }
        // range(0, size - 1) yields the index of the first entry of each neighbouring pair; with
        // zero or one entry the range is empty and the result is false.
        return global::java.util.stream.IntStream.range(0, dutyHours.size() - 1).anyMatch(new EntityRouteRules.DecreasingHoursFilter(dutyHours));
    }
    /// <summary>
    /// Zone test behind ZoneMismatchFilter, used by HasMixedZoneDutyHours with the first entry's
    /// zone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsOutsideFirstZone(global::java.time.ZoneId zone, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
    {
        if (!dutyHours.getTimeWindow().getZoneId().equals(zone))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Keeps the entities that have at least one route repeating a pillar, in list order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List GetEntitiesWithRepeatedPillars(global::java.util.List entities)
    {
        return (global::java.util.List)((global::java.util.Collection)entities).stream().filter(new EntityRouteRules.PendingRoutesEntityFilter()).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// True when the route at index does not hold index as its current visiting resource
    /// working-hours index.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsWorkingHoursIndexMismatchAt(global::java.util.List routes, int index)
    {
        if (((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index)).getCurrentVisitingResourceWorkingHoursIndex() != index)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same split into unique and duplicates as CollectPillar; reached through
    /// RepeatedPillarCollector from HasRepeatedPillars.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void CollectRepeatedPillar(global::java.util.Set unique, global::java.util.Set duplicates, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
    {
        if (!unique.add(pillar))
        {
            duplicates.add(pillar);
        }
    }
    /// <summary>
    /// Routes of the resource for the duty-hours count comparison; it delegates to
    /// FindRoutesForResource.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List RoutesForDutyCountCheck(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        return EntityRouteRules.FindRoutesForResource(entity, resource);
    }
    /// <summary>
    /// Shared by RouteWithoutResourceFilter and UnvisitedRouteFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasNoVisitingResource(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
    {
        if (route.getCurrentVisitingResource() == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Interface test behind NodeElementFilter. An element implementing both the node and resource
    /// interfaces would count in both sums of CalculateUtilizationRatio.
    /// </summary>
    private static bool IsNodeElement(global::com.draravan.jopt.member.unit.IOptimizationElement element)
    {
        return element is global::com.draravan.jopt.member.unit.node.INode;
    }
    /// <summary>
    /// Zone test behind OutsideZoneFilter, used by HasMixedZones with the first entry's zone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsOutsideResourceZone(global::java.time.ZoneId zone, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
    {
        if (!dutyHours.getTimeWindow().getZoneId().equals(zone))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Visiting resource of the route at index; used by VisitingResourceAtIndex for the positions
    /// flagged in GetRouteIndexResources.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::com.draravan.jopt.member.unit.resource.IResource GetVisitingResourceAt(global::java.util.List routes, int index)
    {
        return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index)).getCurrentVisitingResource();
    }
    /// <summary>
    /// Routes of the resource for the duty-hours identity check in GetResourcesWithRouteStarts.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List RoutesForDutyHoursCheck(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        return EntityRouteRules.FindRoutesForResource(entity, resource);
    }
    /// <summary>
    /// Sums the window lengths of one element's duty hours in milliseconds and boxes the total as a
    /// Long for the map step in CalculateUtilizationRatio.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.lang.Long GetDutyHoursSum(global::com.draravan.jopt.member.unit.IOptimizationElement element)
    {
        return global::java.lang.Long.valueOf(((global::java.util.Collection)element.getDutyHours()).stream().mapToLong(new EntityRouteRules.WindowDurationMapper()).sum());
    }
    /// <summary>
    /// True when a resource's route group has a broken link between neighbours, a first route that
    /// does not start at the resource, or a last route that does not terminate there; an overridden
    /// first start or last termination excuses that end.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasRouteBoundaryMismatch(global::java.util.List routes)
    {
        // Tests the boundaries from index 0 to size - 2, so a group with a single route has no
        // inner boundary to break.
        bool brokenChain = global::java.util.stream.IntStream.range(0, routes.size() - 1).anyMatch(new EntityRouteRules.RouteBoundaryFilter(routes));
        // The group's resource is read from routes.get(0). A group that comes from
        // FindRoutesForResource holds at least the route its resource was read from, so index 0
        // exists.
        bool wrongStart = (object)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getRouteStart() != (object)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource();
        // The last route's termination is compared with the first route's visiting resource;
        // within one group every route has that resource by reference.
        bool wrongTermination = (object)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(routes.size() - 1)).getRouteTermination() != (object)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource();
        if (wrongStart && ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).hasOverriddenRouteStart())
        {
            wrongStart = false;
        }
        if (wrongTermination && ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(routes.size() - 1)).hasOverriddenRouteTermination())
        {
            wrongTermination = false;
        }
        // Example: three routes with intact links, an overridden first start and a last
        // termination equal to the resource give false.
        if (brokenChain || wrongStart || wrongTermination)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when the route stored at index reports a different getRouteId().
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasRouteIdMismatch(global::java.util.List routes, int index)
    {
        if (((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index)).getRouteId() != index)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Routes of the resource for the working-hours index check in GetResourcesWithDutyHours.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List RoutesForWorkingHoursCheck(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource)
    {
        return EntityRouteRules.FindRoutesForResource(entity, resource);
    }
    /// <summary>
    /// Interface test behind ResourceElementFilter in CalculateUtilizationRatio.
    /// </summary>
    private static bool IsResource(global::com.draravan.jopt.member.unit.IOptimizationElement element)
    {
        return element is global::com.draravan.jopt.member.unit.resource.IResource;
    }
    /// <summary>
    /// Resource of the first route; FirstResourceMapper uses it after DutyCountMismatchFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::com.draravan.jopt.member.unit.resource.IResource GetFirstResource(global::java.util.List routes)
    {
        return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource();
    }
    /// <summary>
    /// Compares entries index and index + 1 by subtracting milliseconds, so equal values give 0 and
    /// pass. Example: a begin of 9:00 followed by 8:00 gives a negative difference, so the result
    /// is true.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasDecreasingHours(global::java.util.List dutyHours, int index)
    {
        bool beginDecreases = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(index + 1)).getTimeWindow().getHoursBeginInMillis() - ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(index)).getTimeWindow().getHoursBeginInMillis() < 0;
        bool endDecreases = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(index + 1)).getTimeWindow().getHoursEndInMillis() - ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(index)).getTimeWindow().getHoursEndInMillis() < 0;
        if (beginDecreases || endDecreases)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Compares the duty-hours count of the group's resource with the number of routes in the
    /// group.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasDutyCountMismatch(global::java.util.List routes)
    {
        if (((global::com.draravan.jopt.member.unit.IOptimizationElement)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource()).getDutyHours().size() != routes.size())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Resource of the first route; LeadResourceMapper uses it after DutyHoursMismatchFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::com.draravan.jopt.member.unit.resource.IResource GetLeadResource(global::java.util.List routes)
    {
        return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource();
    }
    /// <summary>
    /// Walks every duty-hours index of the group's resource and stops at the first mismatch; when
    /// routes outnumber duty hours, the extra routes are not examined.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasDutyHoursMismatch(global::java.util.List routes)
    {
        var dutyHours = ((global::com.draravan.jopt.member.unit.IOptimizationElement)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource()).getDutyHours();
        return global::java.util.stream.IntStream.range(0, dutyHours.size()).anyMatch(new EntityRouteRules.DutyHoursMismatchIndexFilter(dutyHours, routes));
    }
    /// <summary>
    /// Resource of the first route; PrimaryResourceMapper uses it after
    /// FirstResourceWrongIndexFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::com.draravan.jopt.member.unit.resource.IResource GetPrimaryResource(global::java.util.List routes)
    {
        return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource();
    }
    /// <summary>
    /// Tests route positions against working-hours indexes. Example: 3 duty hours and 5 routes test
    /// indexes 0 to 2 only, so routes 3 and 4 are never compared.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasWrongWorkingHoursIndex(global::java.util.List routes)
    {
        var dutyHours = ((global::com.draravan.jopt.member.unit.IOptimizationElement)((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource()).getDutyHours();
        // Checks indexes over the size of the resource's duty hours list, limited to the routes
        // present in the group.
        return global::java.util.stream.IntStream.range(0, global::System.Math.Min(dutyHours.size(), routes.size())).anyMatch(new EntityRouteRules.WorkingHoursIndexFilter(routes));
    }
    /// <summary>
    /// True when any of the entity's routes repeats a pillar; shared by RoutesWithPillarsFilter and
    /// PendingRoutesEntityFilter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasRoutesWithRepeatedPillars(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return ((global::java.util.Collection)entity.getRoutes()).stream().anyMatch(new EntityRouteRules.PillarRouteFilter());
    }
    /// <summary>
    /// Leaves combiner and comparator null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private EntityRouteRules()
    {
    }
    /// <summary>
    /// Throws IllegalStateException for a null entity, for a null route list or null route, or for
    /// a route without a visiting resource. The checks run in that order because each one reads
    /// what the one before it has confirmed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ValidateEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        if (EntityRouteRules.IsEntityNull(entity))
        {
            string message = "Entity cannot be null";
            throw new global::java.lang.IllegalStateException(message);
        }
        // HasNullRoute also covers a null route list, so the stream below never reads a null list
        // or a null route.
        if (EntityRouteRules.HasNullRoute(entity))
        {
            string message = "At least one entity route is null";
            throw new global::java.lang.IllegalStateException(message);
        }
        if (((global::java.util.Collection)entity.getRoutes()).stream().anyMatch(new EntityRouteRules.RouteWithoutResourceFilter()))
        {
            string message = "At least one entity routes has a null resource attached";
            throw new global::java.lang.IllegalStateException(message);
        }
    }
    /// <summary>
    /// Same test as the last step of ValidateEntity, returned as a result instead of thrown.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasRouteWithoutResource(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        return ((global::java.util.Collection)entity.getRoutes()).stream().anyMatch(new EntityRouteRules.UnvisitedRouteFilter());
    }
    /// <summary>
    /// Matches on the visiting resource's id rather than on a route's own id, and keeps route
    /// order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::java.util.List FindRoutesById(global::com.draravan.jopt.member.bucket.entity.IEntity entity, string id)
    {
        return (global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().filter(new EntityRouteRules.RouteIdFilter(id)).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// True for a null or empty list, or when any entry's zone differs from the first entry's zone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasMixedZoneDutyHours(global::java.util.List dutyHours)
    {
        if ((object)dutyHours == null || dutyHours.isEmpty())
        {
            return true;
        }
        var zone = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(0)).getTimeWindow().getZoneId();
        return ((global::java.util.Collection)dutyHours).stream().anyMatch(new EntityRouteRules.ZoneMismatchFilter(zone));
    }
    /// <summary>
    /// True for a null list and false for an empty one, since anyMatch over no elements is false.
    /// Otherwise true when any entry's zone differs from reference's zone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasDutyHoursOutsideZone(global::java.util.List dutyHours, global::com.draravan.jopt.member.unit.hours.IDutyHours reference)
    {
        if ((object)dutyHours == null)
        {
            return true;
        }
        var zone = reference.getTimeWindow().getZoneId();
        return ((global::java.util.Collection)dutyHours).stream().anyMatch(new EntityRouteRules.DifferentZoneFilter(zone));
    }
    /// <summary>
    /// Prints message when any entity in the algorithm's working list has a route repeating a
    /// pillar. It then returns true or, with exitOnMatch, ends the process.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool ReportRepeatedPillars(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm, string message, bool exitOnMatch)
    {
        var entities = algorithm.getEntityWorkingList();
        if (!((global::java.util.List)((global::java.util.Collection)entities).stream().filter(new EntityRouteRules.RoutesWithPillarsFilter()).collect(global::java.util.stream.Collectors.toList())).isEmpty())
        {
            // The message is printed after one leading space.
            global::java.lang.System.@out.println(new global::java.lang.StringBuilder(" ").append(message).toString());
            if (exitOnMatch)
            {
                // System.exit(0) ends the process with status 0, so the return that follows is not
                // reached in that case.
                global::java.lang.System.exit(0);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same reporting as ReportRepeatedPillars, but over a caller-supplied entity list.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool ReportEntitiesWithRepeatedPillars(global::java.util.List entities, string message, bool exitOnMatch)
    {
        if (!EntityRouteRules.GetEntitiesWithRepeatedPillars(entities).isEmpty())
        {
            global::java.lang.System.@out.println(new global::java.lang.StringBuilder(" ").append(message).toString());
            if (exitOnMatch)
            {
                global::java.lang.System.exit(0);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Removes repeated pillars on every route of the entity and marks the entity unassessed when
    /// at least one route changed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool MarkDuplicatePillarRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
    {
        global::java.util.List changedRoutes;
        // The filter's predicate rewrites each route, and collecting to a list makes it run on
        // every route. A short-circuiting operation such as anyMatch would stop after the first
        // changed route and leave the rest untouched.
        if (!(changedRoutes = (global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().filter(new EntityRouteRules.DuplicatePillarRouteFilter()).collect(global::java.util.stream.Collectors.toList())).isEmpty())
        {
            entity.setIsUnassessed(true);
        }
        // Returns the same condition that set the unassessed flag.
        if (!changedRoutes.isEmpty())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns a new list holding each pillar once, in first-seen order; the input list is left
    /// unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List GetDistinctPillars(global::java.util.List pillars)
    {
        var duplicates = new global::java.util.LinkedHashSet();
        var unique = new global::java.util.LinkedHashSet();
        ((global::java.util.Collection)pillars).stream().forEach(new EntityRouteRules.PillarCollector(unique, duplicates));
        return new global::java.util.ArrayList((global::java.util.Collection)unique);
    }
    /// <summary>
    /// Returns the distinct entities from entities whose elements do not include every element of
    /// entity, in first-seen order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static global::java.util.List GetEntitiesMissingElements(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List entities)
    {
        var elements = entity.getAllEntityElements();
        return (global::java.util.List)((global::java.util.Collection)entities).stream().distinct().filter(new EntityRouteRules.ForeignElementFilter(elements)).collect(global::java.util.stream.Collectors.toList());
    }
    /// <summary>
    /// Carries the error-reporting switch and the property provider that leads to the error
    /// streamer for IsDutyCycleValid.
    /// </summary>
    internal sealed class DutyCycleValidator : global::java.lang.Object
    {
        /// <summary>
        /// When false, the missing-cycle and wrong-order errors are not streamed, though the check
        /// still fails.
        /// </summary>
        internal bool reportErrors;

        /// <summary>
        /// Optional wrapping an IPropertyProvider; get() is called only at the moment an error is
        /// streamed.
        /// </summary>
        internal global::java.util.Optional propertyProvider;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DutyCycleValidator(bool reportErrors, global::java.util.Optional propertyProvider)
        {
            this.reportErrors = reportErrors;
            this.propertyProvider = propertyProvider;
        }
        /// <summary>
        /// True when the resource's duty hours pass every cycle rule; the same rules as
        /// HasInvalidDutyCycle with the result inverted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsDutyCycleValid(global::com.draravan.jopt.member.unit.resource.IResource resource)
        {
            var dutyHours = ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
            global::com.draravan.jopt.member.unit.hours.IWorkingHours cycleHours = null;
            for (int index = 0;
index < dutyHours.size(); index++)
            {
                var hours = (global::com.draravan.jopt.member.unit.hours.IWorkingHours)dutyHours.get(index);
                // Each entry needs both a cycle length and a start, because get() is called on
                // both Optionals later.
                if (!hours.getLocalStayOutCycle().isPresent() || !hours.getLocalStayOutCycleStart().isPresent())
                {
                    if (this.reportErrors)
                    {
                        ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)this.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.ResourcesWithIncorrectDutyHoursOrderCode, new global::java.lang.Throwable("not defined cycle lenght or start"));
                    }
                    return false;
                }
                int previous = index - 1;
                // Order check on window begins; equal begins pass.
                if (previous >= 0 && ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(previous)).getTimeWindow().getBegin().isAfter(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin()))
                {
                    if (this.reportErrors)
                    {
                        ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)this.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours order is wrong"));
                    }
                    return false;
                }
                // A previous end equal to the current begin is allowed; only a later previous end
                // fails.
                if (previous >= 0 && ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours.get(previous)).getTimeWindow().getEnd().isAfter(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin()))
                {
                    ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)this.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours overlap"));
                    return false;
                }
                // Index 0 only seeds cycleHours and is not checked against its own cycle.
                if (index == 0)
                {
                    cycleHours = hours;
                }
                else
                {
                    var cycleStart = (global::java.time.LocalDate)hours.getLocalStayOutCycleStart().get();
                    // toDays truncates, so a 36-hour cycle gives a cycleEnd one day after
                    // cycleStart.
                    long cycleDays = ((global::java.time.Duration)hours.getLocalStayOutCycle().get()).toDays();
                    var cycleEnd = cycleStart.plusDays(cycleDays);
                    var hoursBegin = global::java.time.LocalDateTime.ofInstant(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getBegin(), ((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getZoneId()).toLocalDate();
                    var hoursEnd = global::java.time.LocalDateTime.ofInstant(((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getEnd(), ((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours).getTimeWindow().getZoneId()).toLocalDate();
                    // Both window dates must fall from cycleStart to cycleEnd inclusive.
                    if (hoursBegin.isBefore(cycleStart) || hoursEnd.isAfter(cycleEnd))
                    {
                        ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)this.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours not inside its cycle"));
                        return false;
                    }
                    long previousCycleDays = ((global::java.time.Duration)cycleHours.getLocalStayOutCycle().get()).toDays();
                    // hoursBegin and hoursEnd are reused from here on to hold the reference
                    // cycle's start and end dates, so they no longer describe the window.
                    var previousCycleEnd = (hoursBegin = (global::java.time.LocalDate)cycleHours.getLocalStayOutCycleStart().get()).plusDays(previousCycleDays);
                    hoursEnd = previousCycleEnd;
                    // A cycle starting on or after the reference end becomes the new reference;
                    // otherwise it must fit inside the reference, both ends inclusive. Example:
                    // reference days 0 to 7 rejects a cycle from day 5 to 12.
                    if (previousCycleEnd.isBefore(cycleStart) || hoursEnd.isEqual(cycleStart))
                    {
                        cycleHours = hours;
                    }
                    else if (!((hoursBegin.equals(cycleStart) || hoursBegin.isBefore(cycleStart)) && (hoursEnd.isAfter(cycleEnd) || hoursEnd.equals(cycleEnd))))
                    {
                        ((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)this.propertyProvider.get()).getErrorStreamer().stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new global::java.lang.Throwable("duty hours out of cycle borders"));
                        return false;
                    }
                }
            }
            // Reached when every entry passed, including the case of no duty hours at all.
            return true;
        }
    }
    /// <summary>
    /// Predicate adapter over IsResource. Its and, negate and or members delegate to the
    /// interface's default implementations, as they do in every predicate adapter below.
    /// </summary>
    private sealed class ResourceElementFilter : global::java.util.function.Predicate
    {
        internal ResourceElementFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsResource((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Maps an element to its boxed duty-hours total in milliseconds through GetDutyHoursSum.
    /// </summary>
    private sealed class DutyDurationSumMapper : global::java.util.function.Function
    {
        internal DutyDurationSumMapper()
        {
        }
        public object apply(object value)
        {
            return EntityRouteRules.GetDutyHoursSum((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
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
    /// Unboxes the Long totals so mapToLong can sum them.
    /// </summary>
    private sealed class LongUnboxer : global::java.util.function.ToLongFunction
    {
        internal LongUnboxer()
        {
        }
        public long applyAsLong(object value)
        {
            return ((global::java.lang.Long)value).longValue();
        }
    }
    /// <summary>
    /// Predicate adapter over IsNodeElement, used for the visit-duration sum.
    /// </summary>
    private sealed class NodeElementFilter : global::java.util.function.Predicate
    {
        internal NodeElementFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsNodeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Maps a node element to its boxed base visit duration.
    /// </summary>
    private sealed class BaseVisitDurationMapper : global::java.util.function.Function
    {
        internal BaseVisitDurationMapper()
        {
        }
        public object apply(object value)
        {
            return EntityRouteRules.GetBaseVisitDuration((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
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
    /// Widens each boxed Integer visit duration to long, so the sum is accumulated as a long.
    /// </summary>
    private sealed class IntegerUnboxer : global::java.util.function.ToLongFunction
    {
        internal IntegerUnboxer()
        {
        }
        public long applyAsLong(object value)
        {
            return ((global::java.lang.Integer)value).longValue();
        }
    }
    /// <summary>
    /// Maps a route to its current visiting resource; a route without one maps to null.
    /// </summary>
    private sealed class VisitingResourceMapper : global::java.util.function.Function
    {
        internal VisitingResourceMapper()
        {
        }
        public object apply(object value)
        {
            return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value).getCurrentVisitingResource();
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
    /// Keeps resources with a null or backwards duty-hours entry; used by GetSharedResources.
    /// </summary>
    private sealed class OverlappingDutyHoursFilter : global::java.util.function.Predicate
    {
        internal OverlappingDutyHoursFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasIrregularDutyHours((global::com.draravan.jopt.member.unit.resource.IResource)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps the stream indexes whose route carries a different route id.
    /// </summary>
    private sealed class RouteIdMismatchIndexFilter : global::java.util.function.IntPredicate
    {
        /// <summary>
        /// Captured route list, indexed by each int the stream tests.
        /// </summary>
        private readonly global::java.util.List routes;
        internal RouteIdMismatchIndexFilter(global::java.util.List routes)
        {
            this.routes = routes;
        }
        public bool test(int index)
        {
            return EntityRouteRules.HasRouteIdMismatch(routes, index);
        }
        public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.IntPredicate negate()
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Maps a flagged index to the visiting resource of the route at that index.
    /// </summary>
    private sealed class VisitingResourceAtIndex : global::java.util.function.IntFunction
    {
        private readonly global::java.util.List routes;
        internal VisitingResourceAtIndex(global::java.util.List routes)
        {
            this.routes = routes;
        }
        public object apply(int index)
        {
            return EntityRouteRules.GetVisitingResourceAt(routes, index);
        }
    }
    /// <summary>
    /// Maps a resource to its routes in the captured entity for the working-hours index check.
    /// </summary>
    private sealed class RoutesOfResourceMapper : global::java.util.function.Function
    {
        private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal RoutesOfResourceMapper(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.entity = entity;
        }
        public object apply(object value)
        {
            return EntityRouteRules.RoutesForWorkingHoursCheck(entity, (global::com.draravan.jopt.member.unit.resource.IResource)value);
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
    /// Keeps route groups in which some route's working-hours index differs from its position in
    /// the group.
    /// </summary>
    private sealed class FirstResourceWrongIndexFilter : global::java.util.function.Predicate
    {
        internal FirstResourceWrongIndexFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasWrongWorkingHoursIndex((global::java.util.List)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Reduces a flagged route group to its first route's resource.
    /// </summary>
    private sealed class PrimaryResourceMapper : global::java.util.function.Function
    {
        internal PrimaryResourceMapper()
        {
        }
        public object apply(object value)
        {
            return EntityRouteRules.GetPrimaryResource((global::java.util.List)value);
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
    /// Maps a resource to its routes in the captured entity for the duty-hours identity check.
    /// </summary>
    private sealed class ResourceRoutesMapper : global::java.util.function.Function
    {
        private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal ResourceRoutesMapper(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.entity = entity;
        }
        public object apply(object value)
        {
            return EntityRouteRules.RoutesForDutyHoursCheck(entity, (global::com.draravan.jopt.member.unit.resource.IResource)value);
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
    /// Keeps route groups whose duty hours and route duty hours differ by reference at some index.
    /// </summary>
    private sealed class DutyHoursMismatchFilter : global::java.util.function.Predicate
    {
        internal DutyHoursMismatchFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasDutyHoursMismatch((global::java.util.List)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Reduces a flagged route group to its first route's resource.
    /// </summary>
    private sealed class LeadResourceMapper : global::java.util.function.Function
    {
        internal LeadResourceMapper()
        {
        }
        public object apply(object value)
        {
            return EntityRouteRules.GetLeadResource((global::java.util.List)value);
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
    /// Matches routes without a visiting resource; used by ValidateEntity.
    /// </summary>
    private sealed class RouteWithoutResourceFilter : global::java.util.function.Predicate
    {
        internal RouteWithoutResourceFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasNoVisitingResource((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Objects.isNull matches a null route reference; used by HasNullRoute.
    /// </summary>
    private sealed class NullRouteFilter : global::java.util.function.Predicate
    {
        internal NullRouteFilter()
        {
        }
        public bool test(object value)
        {
            return global::java.util.Objects.isNull((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Matches null elements; used by HasNullElement.
    /// </summary>
    private sealed class NullElementFilter : global::java.util.function.Predicate
    {
        internal NullElementFilter()
        {
        }
        public bool test(object value)
        {
            return global::java.util.Objects.isNull((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Matches routes without a visiting resource; used by HasRouteWithoutResource.
    /// </summary>
    private sealed class UnvisitedRouteFilter : global::java.util.function.Predicate
    {
        internal UnvisitedRouteFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasNoVisitingResource((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Maps a resource to its routes in the captured entity for the duty-count comparison.
    /// </summary>
    private sealed class IsolatedRouteMapper : global::java.util.function.Function
    {
        private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal IsolatedRouteMapper(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.entity = entity;
        }
        public object apply(object value)
        {
            return EntityRouteRules.RoutesForDutyCountCheck(entity, (global::com.draravan.jopt.member.unit.resource.IResource)value);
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
    /// Keeps route groups whose resource's duty-hours count differs from the group's size.
    /// </summary>
    private sealed class DutyCountMismatchFilter : global::java.util.function.Predicate
    {
        internal DutyCountMismatchFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasDutyCountMismatch((global::java.util.List)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Reduces a flagged route group to its first route's resource.
    /// </summary>
    private sealed class FirstResourceMapper : global::java.util.function.Function
    {
        internal FirstResourceMapper()
        {
        }
        public object apply(object value)
        {
            return EntityRouteRules.GetFirstResource((global::java.util.List)value);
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
    /// Maps a resource to its routes in the captured entity for the start and termination link
    /// check.
    /// </summary>
    private sealed class ResourceRoutesCollector : global::java.util.function.Function
    {
        private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal ResourceRoutesCollector(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.entity = entity;
        }
        public object apply(object value)
        {
            return EntityRouteRules.RoutesForChainCheck(entity, (global::com.draravan.jopt.member.unit.resource.IResource)value);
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
    /// Keeps route groups with a broken link or a wrong first start or last termination.
    /// </summary>
    private sealed class RouteStartMismatchFilter : global::java.util.function.Predicate
    {
        internal RouteStartMismatchFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasRouteBoundaryMismatch((global::java.util.List)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps routes whose visiting resource is the captured resource by reference.
    /// </summary>
    private sealed class VisitingRouteFilter : global::java.util.function.Predicate
    {
        private readonly global::com.draravan.jopt.member.unit.resource.IResource resource;
        internal VisitingRouteFilter(global::com.draravan.jopt.member.unit.resource.IResource resource)
        {
            this.resource = resource;
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsVisitedBy(resource, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps routes whose visiting resource id matches the captured id.
    /// </summary>
    private sealed class RouteIdFilter : global::java.util.function.Predicate
    {
        private readonly string id;
        internal RouteIdFilter(string id)
        {
            this.id = id;
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasVisitingResourceId(id, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps resources whose duty hours are null, empty or span several zones.
    /// </summary>
    private sealed class MixedZoneResourceFilter : global::java.util.function.Predicate
    {
        internal MixedZoneResourceFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasMixedZones((global::com.draravan.jopt.member.unit.resource.IResource)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps duty hours outside the captured reference zone.
    /// </summary>
    private sealed class ZoneMismatchFilter : global::java.util.function.Predicate
    {
        private readonly global::java.time.ZoneId zone;
        internal ZoneMismatchFilter(global::java.time.ZoneId zone)
        {
            this.zone = zone;
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsOutsideFirstZone(zone, (global::com.draravan.jopt.member.unit.hours.IDutyHours)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps duty hours outside the captured reference zone; used by HasDutyHoursOutsideZone.
    /// </summary>
    private sealed class DifferentZoneFilter : global::java.util.function.Predicate
    {
        private readonly global::java.time.ZoneId zone;
        internal DifferentZoneFilter(global::java.time.ZoneId zone)
        {
            this.zone = zone;
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsOutsideReferenceZone(zone, (global::com.draravan.jopt.member.unit.hours.IDutyHours)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps entities having a route that repeats a pillar; used by ReportRepeatedPillars.
    /// </summary>
    private sealed class RoutesWithPillarsFilter : global::java.util.function.Predicate
    {
        internal RoutesWithPillarsFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasRoutesWithRepeatedPillars((global::com.draravan.jopt.member.bucket.entity.IEntity)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps entities having a route that repeats a pillar; used by GetEntitiesWithRepeatedPillars.
    /// </summary>
    private sealed class PendingRoutesEntityFilter : global::java.util.function.Predicate
    {
        internal PendingRoutesEntityFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasRoutesWithRepeatedPillars((global::com.draravan.jopt.member.bucket.entity.IEntity)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Predicate with side effects: each test call can rewrite the route's pillar list and mark the
    /// route unassessed, so how often the stream evaluates it matters.
    /// </summary>
    private sealed class DuplicatePillarRouteFilter : global::java.util.function.Predicate
    {
        internal DuplicatePillarRouteFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.RemoveDuplicatePillars((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Splits each pillar into the captured unique and duplicates sets; both sets are shared with
    /// the caller and filled in stream order.
    /// </summary>
    private sealed class PillarCollector : global::java.util.function.Consumer
    {
        private readonly global::java.util.Set unique;
        private readonly global::java.util.Set duplicates;
        internal PillarCollector(global::java.util.Set unique, global::java.util.Set duplicates)
        {
            this.unique = unique;
            this.duplicates = duplicates;
        }
        public void accept(object value)
        {
            EntityRouteRules.CollectPillar(unique, duplicates, (global::com.draravan.jopt.member.unit.node.IPillarNode)value);
        }
        public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
        {
            return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
        }
    }
    /// <summary>
    /// Keeps entities whose elements do not include all the captured elements.
    /// </summary>
    private sealed class ForeignElementFilter : global::java.util.function.Predicate
    {
        private readonly global::java.util.List elements;
        internal ForeignElementFilter(global::java.util.List elements)
        {
            this.elements = elements;
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsMissingElements(elements, (global::com.draravan.jopt.member.bucket.entity.IEntity)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Predicate adapter over IsResourceElement.
    /// </summary>
    private sealed class ResourceTypeFilter : global::java.util.function.Predicate
    {
        internal ResourceTypeFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsResourceElement((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Casts through Class.cast, which throws ClassCastException when the value is not an instance
    /// of type, and then to IResource.
    /// </summary>
    private sealed class ResourceCaster : global::java.util.function.Function
    {
        private readonly global::java.lang.Class type;
        internal ResourceCaster(global::java.lang.Class type)
        {
            this.type = type;
        }
        public object apply(object value)
        {
            return (global::com.draravan.jopt.member.unit.resource.IResource)type.cast((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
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
    /// Keeps resources that fail the cycle rules, streaming errors through the captured validator's
    /// settings.
    /// </summary>
    private sealed class DutyCycleFilter : global::java.util.function.Predicate
    {
        private readonly EntityRouteRules.DutyCycleValidator validator;
        internal DutyCycleFilter(EntityRouteRules.DutyCycleValidator validator)
        {
            this.validator = validator;
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasInvalidDutyCycle(validator, (global::com.draravan.jopt.member.unit.resource.IResource)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Same collection step as PillarCollector, used by RemoveDuplicatePillars to fill its own
    /// sets.
    /// </summary>
    private sealed class PillarCollectorAlt : global::java.util.function.Consumer
    {
        private readonly global::java.util.Set unique;
        private readonly global::java.util.Set duplicates;
        internal PillarCollectorAlt(global::java.util.Set unique, global::java.util.Set duplicates)
        {
            this.unique = unique;
            this.duplicates = duplicates;
        }
        public void accept(object value)
        {
            EntityRouteRules.CollectPillar(unique, duplicates, (global::com.draravan.jopt.member.unit.node.IPillarNode)value);
        }
        public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
        {
            return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
        }
    }
    /// <summary>
    /// Keeps routes whose pillar list repeats an entry.
    /// </summary>
    private sealed class PillarRouteFilter : global::java.util.function.Predicate
    {
        internal PillarRouteFilter()
        {
        }
        public bool test(object value)
        {
            return EntityRouteRules.HasRepeatedPillars((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Splits pillars through CollectRepeatedPillar into the captured sets for HasRepeatedPillars.
    /// </summary>
    private sealed class RepeatedPillarCollector : global::java.util.function.Consumer
    {
        private readonly global::java.util.Set unique;
        private readonly global::java.util.Set duplicates;
        internal RepeatedPillarCollector(global::java.util.Set unique, global::java.util.Set duplicates)
        {
            this.unique = unique;
            this.duplicates = duplicates;
        }
        public void accept(object value)
        {
            EntityRouteRules.CollectRepeatedPillar(unique, duplicates, (global::com.draravan.jopt.member.unit.node.IPillarNode)value);
        }
        public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
        {
            return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
        }
    }
    /// <summary>
    /// Keeps duty hours outside the captured zone taken from a resource's first entry.
    /// </summary>
    private sealed class OutsideZoneFilter : global::java.util.function.Predicate
    {
        private readonly global::java.time.ZoneId zone;
        internal OutsideZoneFilter(global::java.time.ZoneId zone)
        {
            this.zone = zone;
        }
        public bool test(object value)
        {
            return EntityRouteRules.IsOutsideResourceZone(zone, (global::com.draravan.jopt.member.unit.hours.IDutyHours)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps boundary indexes where the route at the index and the next route fail to link.
    /// </summary>
    private sealed class RouteBoundaryFilter : global::java.util.function.IntPredicate
    {
        private readonly global::java.util.List routes;
        internal RouteBoundaryFilter(global::java.util.List routes)
        {
            this.routes = routes;
        }
        public bool test(int index)
        {
            return EntityRouteRules.HasBrokenRouteChainAt(routes, index);
        }
        public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.IntPredicate negate()
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps duty-hours indexes whose entry is not the same object as the matching route's duty
    /// hours; both captured lists are indexed by the tested int.
    /// </summary>
    private sealed class DutyHoursMismatchIndexFilter : global::java.util.function.IntPredicate
    {
        private readonly global::java.util.List dutyHours;
        private readonly global::java.util.List routes;
        internal DutyHoursMismatchIndexFilter(global::java.util.List dutyHours, global::java.util.List routes)
        {
            this.dutyHours = dutyHours;
            this.routes = routes;
        }
        public bool test(int index)
        {
            return EntityRouteRules.HasDutyHoursMismatchAt(dutyHours, routes, index);
        }
        public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.IntPredicate negate()
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps route positions whose working-hours index differs from the position.
    /// </summary>
    private sealed class WorkingHoursIndexFilter : global::java.util.function.IntPredicate
    {
        private readonly global::java.util.List routes;
        internal WorkingHoursIndexFilter(global::java.util.List routes)
        {
            this.routes = routes;
        }
        public bool test(int index)
        {
            return EntityRouteRules.IsWorkingHoursIndexMismatchAt(routes, index);
        }
        public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.IntPredicate negate()
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Matches null duty-hours entries; checked before any time window is read.
    /// </summary>
    private sealed class NullDutyHoursFilter : global::java.util.function.Predicate
    {
        internal NullDutyHoursFilter()
        {
        }
        public bool test(object value)
        {
            return global::java.util.Objects.isNull((global::com.draravan.jopt.member.unit.hours.IDutyHours)value);
        }
        public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.Predicate negate()
        {
            return global::java.util.function.Predicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
        {
            return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Keeps pair indexes where the next entry's begin or end is earlier than the current one's.
    /// </summary>
    private sealed class DecreasingHoursFilter : global::java.util.function.IntPredicate
    {
        private readonly global::java.util.List dutyHours;
        internal DecreasingHoursFilter(global::java.util.List dutyHours)
        {
            this.dutyHours = dutyHours;
        }
        public bool test(int index)
        {
            return EntityRouteRules.HasDecreasingHours(dutyHours, index);
        }
        public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
        }
        public global::java.util.function.IntPredicate negate()
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
        }
        public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
        {
            return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
        }
    }
    /// <summary>
    /// Maps one duty-hours entry to its window length in milliseconds for the sum in
    /// GetDutyHoursSum.
    /// </summary>
    private sealed class WindowDurationMapper : global::java.util.function.ToLongFunction
    {
        internal WindowDurationMapper()
        {
        }
        public long applyAsLong(object value)
        {
            return EntityRouteRules.GetDutyHoursDuration((global::com.draravan.jopt.member.unit.hours.IDutyHours)value);
        }
    }
}
}
