/*
 * Gives the optimizable elements of several routes one running index and reverses a chosen run of
 * them, even across route boundaries. The constructor measures each route and fills two tables:
 * routeByIndex maps each running index to its route number, and elementsByRoute holds each route's
 * RouteQueries records (route number, position, running index). FindElementsBetween turns a span
 * of running indices back into those records. MirrorElementsAcrossRoutes pairs the first record
 * with the last, the second with the second-to-last and so on, on a partial copy of the entity.
 * SwapElements carries out each pair and asks the condition watchdog before any element leaves its
 * route.
 */
namespace com.draravan.jopt.revision.@operator.a.d
{
  [global::IKVM.Attributes.SourceFile(null)]
  public sealed class RouteSwapper : global::java.lang.Object
  {
    /// <summary>
    /// Stream mapper that turns a slot in the constructor's route list into a ClusterMapper through
    /// CreateCluster, capturing the entity and that list.
    /// </summary>
    private sealed class ClusterBuilder : global::java.util.function.IntFunction
    {
      private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

      private readonly global::java.util.List routes;

      internal ClusterBuilder(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List routes)
      {
        this.entity = entity;
        this.routes = routes;
      }

      public object apply(int index)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.CreateCluster(this.entity, this.routes, index);
      }
    }

    /// <summary>
    /// Reads a cluster's element count (its SecondIndex) so the constructor can add up the elements
    /// of all routes.
    /// </summary>
    private sealed class ClusterSizeMapper : global::java.util.function.ToIntFunction
    {
      internal ClusterSizeMapper()
      {
      }

      public int applyAsInt(object cluster)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ClusterSizeOf((global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper)cluster);
      }
    }

    /// <summary>
    /// Keeps route numbers between the two bounds, both ends included, by calling IsRouteInRange.
    /// </summary>
    private sealed class InRangeFilter : global::java.util.function.Predicate
    {
      private readonly global::java.lang.Integer lowerRoute;

      private readonly global::java.lang.Integer upperRoute;

      internal InRangeFilter(global::java.lang.Integer lowerRoute, global::java.lang.Integer upperRoute)
      {
        this.lowerRoute = lowerRoute;
        this.upperRoute = upperRoute;
      }

      public bool test(object route)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.IsRouteInRange(this.lowerRoute, this.upperRoute, (global::java.lang.Integer)route);
      }

      /// <summary>
      /// These three members only forward to Predicate's default and, negate and or, so the class
      /// implements the whole interface.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
      {
        return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate negate()
      {
        return global::java.util.function.Predicate.__DefaultMethods.negate(this);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
      {
        return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
      }
    }

    /// <summary>
    /// Maps a route number to that route's records whose running index lies within
    /// fromIndex..toIndex, using the owning instance's elementsByRoute.
    /// </summary>
    private sealed class ElementsBetweenMapper : global::java.util.function.Function
    {
      private readonly global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper owner;

      private readonly int fromIndex;

      private readonly int toIndex;

      internal ElementsBetweenMapper(global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper owner, int fromIndex, int toIndex)
      {
        this.owner = owner;
        this.fromIndex = fromIndex;
        this.toIndex = toIndex;
      }

      public object apply(object route)
      {
        return this.owner.ElementsOfRouteBetween(this.fromIndex, this.toIndex, (global::java.lang.Integer)route);
      }

      /// <summary>
      /// compose and andThen only forward to Function's default implementations.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function compose(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.compose(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function andThen(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
      }
    }

    /// <summary>
    /// Used with flatMap to merge the per-route record lists into a single stream.
    /// </summary>
    private sealed class ListToStream : global::java.util.function.Function
    {
      internal ListToStream()
      {
      }

      public object apply(object list)
      {
        return ((global::java.util.List)list).stream();
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function compose(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.compose(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function andThen(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
      }
    }

    /// <summary>
    /// Extracts the route number (First) from a record so that distinct route numbers can be
    /// collected.
    /// </summary>
    private sealed class RouteIdMapper : global::java.util.function.Function
    {
      internal RouteIdMapper()
      {
      }

      public object apply(object query)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.RouteIdOf((global::com.draravan.jopt.util.RouteQueries)query);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function compose(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.compose(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function andThen(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
      }
    }

    /// <summary>
    /// Resolves a route number to the route object held by the captured entity.
    /// </summary>
    private sealed class RouteLookup : global::java.util.function.Function
    {
      private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

      internal RouteLookup(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
      {
        this.entity = entity;
      }

      public object apply(object routeId)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.LookupRoute(this.entity, (global::java.lang.Integer)routeId);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function compose(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.compose(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Function andThen(global::java.util.function.Function g)
      {
        return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
      }
    }

    /// <summary>
    /// Keeps records whose running index (Third) lies in lower..upper, both ends included.
    /// </summary>
    private sealed class ClusterRangeFilter : global::java.util.function.Predicate
    {
      private readonly int lower;

      private readonly int upper;

      internal ClusterRangeFilter(int lower, int upper)
      {
        this.lower = lower;
        this.upper = upper;
      }

      public bool test(object query)
      {
        return global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.IsIndexInRange(this.lower, this.upper, (global::com.draravan.jopt.util.RouteQueries)query);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
      {
        return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate negate()
      {
        return global::java.util.function.Predicate.__DefaultMethods.negate(this);
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
      {
        return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
      }
    }

    /// <summary>
    /// Decides for each element whether it may move from one route to another; one instance is made
    /// per swapper and reused by every cross-route swap.
    /// </summary>
    private global::com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchdog;
    /// <summary>
    /// Sum of the element counts of all routes given to the constructor; valid running indices run
    /// from 0 to this value minus one.
    /// </summary>
    private int totalElementCount;
    /// <summary>
    /// Route number to that route's RouteQueries records in position order, each holding route
    /// number, position and running index.
    /// </summary>
    [global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/util/List<Lcom/draravan/jopt/util/a;>;>;")]
    private global::java.util.Map elementsByRoute;
    /// <summary>
    /// Running index to route number; a missing key is how FindElementsBetween detects an index
    /// that belongs to no route.
    /// </summary>
    [global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Integer;>;")]
    private global::java.util.Map routeByIndex;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static bool IsIndexInRange(int lower, int upper, global::com.draravan.jopt.util.RouteQueries query)
    {
      // Both ends count as inside: with lower 2 and upper 4, running indices 2, 3 and 4 pass,
      // while 1 and 5 do not.
      if (query.Third() < lower)
        return false;
      return query.Third() <= upper;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
    private global::java.util.List ElementsOfRouteBetween(int lower, int upper, global::java.lang.Integer route)
    {
      // A route number with no entry yields an empty list instead of failing, and the stored list
      // is left as it is because the filtered result is collected into a new list.
      return (global::java.util.List) ((global::java.util.List) this.elementsByRoute.getOrDefault((object) route, (object) new global::java.util.ArrayList())).stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ClusterRangeFilter(lower, upper)).collect(global::java.util.stream.Collectors.toList());
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute LookupRoute(
      global::com.draravan.jopt.member.bucket.entity.IEntity entity,
      global::java.lang.Integer routeId)
    {
      return entity.getRoute(routeId.intValue());
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper CreateCluster(
      global::com.draravan.jopt.member.bucket.entity.IEntity entity,
      global::java.util.List routes,
      int index)
    {
      // The first value is the route's place in the entity's own route list (List.indexOf, so -1
      // if it is absent and the first match if it appears twice); the second is the route's
      // current element count.
      return new global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper(entity.getRoutes().indexOf(routes.@get(index)), ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) routes.@get(index)).getRouteOptimizableElements().size());
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static global::java.lang.Integer RouteIdOf(global::com.draravan.jopt.util.RouteQueries query)
    {
      // Boxed so that distinct() compares route numbers by value.
      return global::java.lang.Integer.valueOf(query.First());
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static int ClusterSizeOf(global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper cluster)
    {
      return cluster.SecondIndex();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
    private static bool IsRouteInRange(global::java.lang.Integer lower, global::java.lang.Integer upper, global::java.lang.Integer route)
    {
      // Compares unboxed values, so the result does not depend on Integer identity; both ends
      // count as inside.
      if (route.intValue() < lower.intValue())
        return false;
      return route.intValue() <= upper.intValue();
    }

    /// <summary>
    /// Builds all lookup tables at once from the given routes; the element counts are read once
    /// here, so later changes to the routes are not reflected.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
    private RouteSwapper(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List routes)
    {
      this.watchdog = (global::com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog) new global::com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
      this.elementsByRoute = (global::java.util.Map) new global::java.util.HashMap();
      this.routeByIndex = (global::java.util.Map) new global::java.util.HashMap();
      // One cluster per route, in the order of the routes list.
      global::java.util.List clusters = (global::java.util.List) global::java.util.stream.IntStream.range(0, routes.size()).mapToObj((global::java.util.function.IntFunction) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ClusterBuilder(entity, routes)).collect(global::java.util.stream.Collectors.toList());
      // Example: routes holding 3 and 2 elements give a total of 5.
      this.totalElementCount = clusters.stream().mapToInt((global::java.util.function.ToIntFunction) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ClusterSizeMapper()).sum();
      // Running index shared by all routes, so it continues from one route to the next and is not
      // reset.
      int index = 0;
      for (global::java.util.Iterator iterator = clusters.iterator(); iterator.hasNext();)
      {
        global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper cluster = (global::com.draravan.jopt.util.cluster.Grouping.ClusterMapper) iterator.next();
        global::java.util.ArrayList queries = new global::java.util.ArrayList();
        // Example: if the first route is number 1 in the entity with 3 elements and the second is
        // number 4 with 2, indices 0–2 map to route 1 at positions 0–2 and indices 3–4 map to
        // route 4 at positions 0–1.
        for (int position = 0; position < cluster.SecondIndex(); ++position)
        {
          this.routeByIndex.put((object) global::java.lang.Integer.valueOf(index), (object) global::java.lang.Integer.valueOf(cluster.FirstIndex()));
          ((global::java.util.List) queries).add((object) new global::com.draravan.jopt.util.RouteQueries(cluster.FirstIndex(), position, index));
          ++index;
        }
        // A route with no elements still gets an entry, holding an empty list.
        this.elementsByRoute.put((object) global::java.lang.Integer.valueOf(cluster.FirstIndex()), (object) queries);
      }
    }

    private int GetTotalElementCount()
    {
      // Computed once in the constructor and not recomputed after swaps.
      return this.totalElementCount;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(II)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/a;>;>;")]
    private global::java.util.Optional FindElementsBetween(int fromIndex, int toIndex)
    {
      // -1 marks an index assigned to no route, which covers negatives and values at or past the
      // total count.
      global::java.lang.Integer fromRoute = (global::java.lang.Integer) this.routeByIndex.getOrDefault((object) global::java.lang.Integer.valueOf(fromIndex), (object) global::java.lang.Integer.valueOf(-1));
      global::java.lang.Integer toRoute = (global::java.lang.Integer) this.routeByIndex.getOrDefault((object) global::java.lang.Integer.valueOf(toIndex), (object) global::java.lang.Integer.valueOf(-1));
      // If either end is unknown the result is empty. Otherwise each distinct route number from
      // fromRoute to toRoute (compared numerically, both included) contributes its records whose
      // running index is in fromIndex..toIndex. With the 1/4 example, indices 1 to 3 give route 1
      // positions 1 and 2 plus route 4 position 0. If fromRoute exceeds toRoute, the result is a
      // present but empty list.
      return fromRoute.intValue() >= 0 && toRoute.intValue() >= 0 ? global::java.util.Optional.of((object) (global::java.util.List) ((global::java.util.List) this.routeByIndex.values().stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.InRangeFilter(fromRoute, toRoute)).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map((global::java.util.function.Function) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ElementsBetweenMapper(this, fromIndex, toIndex)).flatMap((global::java.util.function.Function) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.ListToStream()).collect(global::java.util.stream.Collectors.toList())) : global::java.util.Optional.empty();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/util/a;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
    private global::com.draravan.jopt.member.bucket.entity.IEntity MirrorElementsAcrossRoutes(
      global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor,
      global::com.draravan.jopt.member.bucket.entity.IEntity entity,
      global::java.util.List queries)
    {
      // Distinct route numbers named by the records, resolved to route objects, so that the copy
      // covers just those routes.
      global::java.util.List involvedRoutes = (global::java.util.List) ((global::java.util.List) queries.stream().map((global::java.util.function.Function) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.RouteIdMapper()).distinct().collect(global::java.util.stream.Collectors.toList())).stream().map((global::java.util.function.Function) new global::com.draravan.jopt.revision.@operator.a.d.RouteSwapper.RouteLookup(entity)).collect(global::java.util.stream.Collectors.toList());
      // From here on, every lookup and swap acts on the object partialCopy returns, and that
      // object is the result; the passed-in entity is not used again.
      entity = entity.partialCopy(involvedRoutes);
      // Both branches equal size/2 rounded down, so the tail starts at the middle: for 5 records
      // it is records 2..4, and for 4 records it is 2..3.
      global::java.util.ArrayList mirrored = new global::java.util.ArrayList((global::java.util.Collection) queries.subList(queries.size() % 2 == 0 ? queries.size() / 2 : (queries.size() - 1) / 2, queries.size()));
      // After reversing, element k of the tail is record size-1-k, so pairing it with record k
      // matches the two ends inward.
      global::java.util.Collections.reverse((global::java.util.List) mirrored);
      // Runs ceil(size/2) times. With 5 records the pairs are 0↔4, 1↔3 and 2↔2; the last reaches
      // SwapElements with the same route and position and changes nothing. An empty list makes no
      // swaps.
      for (int k = 0; k < ((global::java.util.List) mirrored).size(); ++k)
      {
        global::com.draravan.jopt.util.RouteQueries first = (global::com.draravan.jopt.util.RouteQueries) queries.@get(k);
        global::com.draravan.jopt.util.RouteQueries second = (global::com.draravan.jopt.util.RouteQueries) ((global::java.util.List) mirrored).@get(k);
        // Positions are the ones recorded when the instance was built and are not re-read; route
        // numbers are resolved in the copied entity.
        this.SwapElements(assessor, entity.getRoute(first.First()), first.Second(), entity.getRoute(second.First()), second.Second());
      }
      return entity;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void SwapElements(
      global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor,
      global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute,
      int firstPosition,
      global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute,
      int secondPosition)
    {
      // Reference comparison: the same route object means an in-place swap inside one element
      // list.
      if ((object) firstRoute == (object) secondRoute)
      {
        // Equal positions, or a negative one, leave the route untouched and not flagged for
        // reassessment.
        if (firstPosition != secondPosition && firstPosition >= 0 && secondPosition >= 0)
        {
          global::java.util.Collections.swap((global::java.util.List) firstRoute.getRouteOptimizableElements(), firstPosition, secondPosition);
          // Flagged so that its cost is assessed again after the order changed.
          firstRoute.setIsUnassessed(true);
        }
      }
      else
      {
        // Across routes, a negative position is treated as the front of the route.
        if (firstPosition < 0)
          firstPosition = 0;
        if (secondPosition < 0)
          secondPosition = 0;
        global::com.draravan.jopt.member.unit.IOptimizationElement firstElement = null;
        global::com.draravan.jopt.member.unit.IOptimizationElement secondElement = null;
        int firstAllowed = 0;
        int secondAllowed = 0;
        // An empty route has nothing to send: its element stays null, and it can only receive.
        if (firstRoute.getRouteOptimizableElementCount() > 0)
        {
          firstElement = firstRoute.getRouteOptimizableElement(firstPosition);
          // Both audits run before any element moves, so each judges the routes in their state
          // before the swap.
          firstAllowed = !this.watchdog.auditRoute2Route(assessor, firstRoute, secondRoute, firstElement) ? 0 : 1;
        }
        if (secondRoute.getRouteOptimizableElementCount() > 0)
        {
          secondElement = secondRoute.getRouteOptimizableElement(secondPosition);
          secondAllowed = !this.watchdog.auditRoute2Route(assessor, secondRoute, firstRoute, secondElement) ? 0 : 1;
        }
        // The second route's element moves first and is inserted at firstPosition; the first
        // element is removed afterwards by identity, so its shift by one place does not matter.
        if (secondElement != null && secondAllowed != 0)
        {
          secondRoute.removeOptimizableElement(secondElement);
          firstRoute.addOptimizableElement(secondElement, firstPosition);
          firstRoute.setIsUnassessed(true);
          secondRoute.setIsUnassessed(true);
        }
        // Each direction depends only on its own audit, so if one is refused the swap becomes a
        // one-way move and both route sizes change by one.
        if (firstElement == null || firstAllowed == 0)
          return;
        firstRoute.removeOptimizableElement(firstElement);
        // Inserted where the second element sat before it was removed.
        secondRoute.addOptimizableElement(firstElement, secondPosition);
        secondRoute.setIsUnassessed(true);
        firstRoute.setIsUnassessed(true);
      }
    }
  }
}
