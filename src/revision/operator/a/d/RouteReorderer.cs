/*
 * Numbers the optimizable elements of a chosen set of routes with consecutive global indices,
 * finds the element records lying between two global indices, and reverses a selected stretch of
 * elements that may cross route boundaries. The constructor fills two maps: route id to that
 * route's records, and global index to route id. Each record holds the route id, the element's
 * position in the route and its global index. FindSpanBetween reads both maps.
 * MirrorElementsAcrossRoutes groups a selection of records by route, pairs the groups from the
 * outside in and passes each pair to ReverseAcrossRoutes on a partial copy of the entity.
 * ReassignRoutes rebuilds the records of given routes from their current lengths.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.util;
using com.draravan.jopt.util.cluster.Grouping;
using com.draravan.jopt.util.RouteFiltering;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.d
{
	public sealed class RouteReorderer
	{
		/// <summary>
		/// Decides for each element whether it may move from one route to another;
		/// ReverseAcrossRoutes leaves refused elements where they are.
		/// </summary>
		private IConditionWatchdog conditionWatchdog = new ConditionWatchdog();

		/// <summary>
		/// Sum of the element counts at construction; ReassignRoutes does not update it.
		/// </summary>
		private int totalElementCount;

		/// <summary>
		/// Route id to its list of records, in position order, with consecutive global indices.
		/// </summary>
		private Map routeElements = new HashMap();

		/// <summary>
		/// Global index to the id of the route holding that element.
		/// </summary>
		private Map elementRoutes = new HashMap();

		/// <summary>
		/// Both bounds are inclusive and are compared against the record's global index (Third).
		/// </summary>
		private static bool IsElementInRange(int from, int to, RouteQueries element)
		{
			if (element.Third() < from || element.Third() > to)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A route id with no records gives an empty list through getOrDefault.
		/// </summary>
		private List CollectElementsInRange(int from, int to, Integer routeId)
		{
			return (List)((List)routeElements.getOrDefault(routeId, new ArrayList())).stream().filter(new RangePredicate(from, to)).collect(Collectors.toList());
		}

		/// <summary>
		/// The id is the route's index in the entity's full route list, not its index in routes;
		/// the count is the route's current number of optimizable elements.
		/// </summary>
		private static ClusterMapper CreateClusterMapper(IEntity entity, List routes, int index)
		{
			int routeIndex = entity.getRoutes().indexOf(routes.get(index));
			return new ClusterMapper(routeIndex, ((ILogicEntityRoute)routes.get(index)).getRouteOptimizableElements().size());
		}

		private static int GetElementCount(ClusterMapper mapper)
		{
			return mapper.SecondIndex();
		}

		/// <summary>
		/// Drops the route's record list and every global index pointing to it, so FindSpanBetween
		/// cannot resolve a stale index to this route.
		/// </summary>
		private void RemoveRoute(Integer routeId)
		{
			routeElements.remove(routeId);
			elementRoutes.entrySet().removeIf(new RouteValueMatcher(routeId));
		}

		/// <summary>
		/// Inclusive numeric comparison of route ids.
		/// </summary>
		private static bool IsRouteInRange(Integer from, Integer to, Integer routeId)
		{
			if (routeId.intValue() < from.intValue() || routeId.intValue() > to.intValue())
			{
				return false;
			}
			return true;
		}

		private static bool HasRouteValue(Integer routeId, Map.Entry entry)
		{
			if (!Objects.equals(routeId, entry.getValue()))
			{
				return false;
			}
			return true;
		}

		private static bool ContainsElement(List elements, RouteQueries element)
		{
			return elements.contains(element);
		}

		/// <summary>
		/// Keeps the route's stored records that also appear in elements, in the route's position
		/// order rather than the order of elements; the route must be registered, because get has
		/// no default and stream() on null throws.
		/// </summary>
		private List FilterSharedElements(List elements, Integer routeId)
		{
			return (List)((List)routeElements.get(routeId)).stream().filter(new SharedElementPredicate(elements)).collect(Collectors.toList());
		}

		private static ILogicEntityRoute ResolveRoute(IEntity entity, Integer routeId)
		{
			return entity.getRoute(routeId.intValue());
		}

		private static Integer GetElementRouteId(RouteQueries element)
		{
			return Integer.valueOf(element.First());
		}

		/// <summary>
		/// Numbering follows the order of l, not route ids. Example: routes at entity indices 4 and
		/// 1 with 3 and 2 elements give route 4 global indices 0..2 and route 1 indices 3..4, so
		/// elementRoutes is {0:4, 1:4, 2:4, 3:1, 4:1} and the total is 5.
		/// </summary>
		public RouteReorderer(IEntity ie, List l)
		{
			List mappers = (List)IntStream.range(0, l.size()).mapToObj(new RouteSpanMapper(ie, l)).collect(Collectors.toList());
			totalElementCount = mappers.stream().mapToInt(new ClusterSizeSelector()).sum();
			int globalIndex = 0;
			Iterator iterator = mappers.iterator();
			while (iterator.hasNext())
			{
				ClusterMapper mapper = (ClusterMapper)iterator.next();
				List elements = new ArrayList();
				for (int position = 0; position < mapper.SecondIndex(); position++)
				{
					elementRoutes.put(Integer.valueOf(globalIndex), Integer.valueOf(mapper.FirstIndex()));
					elements.add(new RouteQueries(mapper.FirstIndex(), position, globalIndex));
					globalIndex++;
				}
				routeElements.put(Integer.valueOf(mapper.FirstIndex()), elements);
			}
		}

		public int GetTotalElementCount()
		{
			return totalElementCount;
		}

		public void ReassignRoutes(IEntity ie, List l)
		{
			// Renumbering starts where the first listed route's records began, so that route must
			// be registered and non-empty.
			int globalIndex = ((RouteQueries)((List)routeElements.get(l.get(0))).get(0)).Third();
			// Old records are removed before new ones are written.
			l.stream().forEach(new RouteRemover(this));
			object[] array = l.toArray();
			for (int i = 0; i < array.Length; i++)
			{
				int routeId = ((Integer)array[i]).intValue();
				ILogicEntityRoute route = ie.getRoute(routeId);
				List elements = new ArrayList();
				// Lengths are read from ie now, so a route that grew or shrank gets that many
				// records, numbered consecutively in the order of l.
				for (int position = 0; position < route.getRouteOptimizableElements().size(); position++)
				{
					elementRoutes.put(Integer.valueOf(globalIndex), Integer.valueOf(routeId));
					elements.add(new RouteQueries(routeId, position, globalIndex));
					globalIndex++;
				}
				routeElements.put(Integer.valueOf(routeId), elements);
			}
		}

		public Optional FindSpanBetween(int i1, int i2)
		{
			// -1 marks an index missing from the map; either lookup missing makes the call return
			// empty.
			Integer fromRoute = (Integer)elementRoutes.getOrDefault(Integer.valueOf(i1), Integer.valueOf(-1));
			Integer toRoute = (Integer)elementRoutes.getOrDefault(Integer.valueOf(i2), Integer.valueOf(-1));
			if (fromRoute.intValue() >= 0 && toRoute.intValue() >= 0)
			{
				// Routes are chosen by numeric id between the two routes, not by numbering order;
				// distinct is needed because each id appears once per element. Example: route 0
				// holds indices 0..2 and route 2 holds 3..4; FindSpanBetween(1, 4) selects ids 0
				// and 2 and returns the records with indices 1, 2, 3 and 4.
				return Optional.of(((List)elementRoutes.values().stream().filter(new RangeMatchPredicate(fromRoute, toRoute)).distinct().collect(Collectors.toList())).stream().map(new PairRangeCollector(this, i1, i2)).flatMap(new StreamFlattener()).collect(Collectors.toList()));
			}
			return Optional.empty();
		}

		public RouteFilter MirrorElementsAcrossRoutes(IEntityCostAssessor ieca, IEntity ie, List l)
		{
			// Distinct route ids in order of first appearance in the selection.
			List routeIds = (List)l.stream().map(new ElementRouteIdExtractor()).distinct().collect(Collectors.toList());
			List routes = (List)routeIds.stream().map(new RouteResolver(ie)).collect(Collectors.toList());
			// The reversal below works on this partial copy, which is also the entity carried by
			// the returned RouteFilter.
			ie = ie.partialCopy(routes);
			// Replaces the selection with one group of selected records per route.
			l = (List)routeIds.stream().map(new ListRangeFilter(this, l)).collect(Collectors.toList());
			int remainder = l.size() % 2;
			// Runs ceil(n/2) times. For n = 3 it pairs groups 0 with 2, then group 1 with itself,
			// so the middle group is reversed within its own route.
			for (int i = 0; i < l.size() / 2 + ((remainder != 0) ? 1 : 0); i++)
			{
				List head = (List)l.get(i);
				List tail = (List)l.get(l.size() - i - 1);
				// Each pair spans from the outer group's first record to the opposite group's last
				// record.
				RouteQueries first = (RouteQueries)head.get(0);
				RouteQueries last = (RouteQueries)tail.get(tail.size() - 1);
				// Routes are looked up in the copy's route list by the stored route id.
				ReverseAcrossRoutes(ieca, conditionWatchdog, ie, (ILogicEntityRoute)ie.getRoutes().get(first.First()), first.Second(), (ILogicEntityRoute)ie.getRoutes().get(last.First()), last.Second());
			}
			return new RouteFilter(ie, routeIds);
		}

		private static void ReverseAcrossRoutes(IEntityCostAssessor costAssessor, IConditionWatchdog watchdog, IEntity entity, ILogicEntityRoute fromRoute, int fromPosition, ILogicEntityRoute toRoute, int toPosition)
		{
			// Same route: an in-place reversal of the inclusive range fromPosition..toPosition.
			if (fromRoute == toRoute)
			{
				Collections.reverse(fromRoute.getRouteOptimizableElements().subList(fromPosition, toPosition + 1));
				fromRoute.setIsUnassessed(true);
				entity.setIsUnassessed(true);
				return;
			}
			// Example with every audit passing: fromRoute [a,b,c,d] from position 2, toRoute
			// [x,y,z] to position 1. c and d go to the front of toRoute, giving [d,c,x,y,z] and
			// fromRoute [a,b]. Then x and y are inserted at position 2, giving [a,b,y,x] and
			// toRoute [d,c,z].
			List fromElements = fromRoute.getRouteOptimizableElements();
			List moved = new ArrayList();
			// Each allowed element from fromPosition to the end is inserted at index 0, so the
			// moved tail lands reversed at the front of toRoute.
			for (int index = fromPosition; index < fromElements.size(); index++)
			{
				IOptimizationElement element = (IOptimizationElement)fromElements.get(index);
				if (watchdog.auditRoute2Route(costAssessor, fromRoute, toRoute, element))
				{
					toRoute.addOptimizableElement(element, 0);
					moved.add(element);
				}
			}
			// Removal waits until after the scan so that indices into fromElements do not shift
			// mid-loop.
			if (!moved.isEmpty())
			{
				fromRoute.removeAllFromOptimizableElements(moved);
			}
			List toElements = toRoute.getRouteOptimizableElements();
			// toRoute's original elements now start at offset, so the loop covers their original
			// positions 0..toPosition.
			int offset = moved.size();
			List movedBack = new ArrayList();
			for (int index = offset; index <= toPosition + offset; index++)
			{
				IOptimizationElement element = (IOptimizationElement)toElements.get(index);
				if (watchdog.auditRoute2Route(costAssessor, toRoute, fromRoute, element))
				{
					// Each element goes in at fromPosition, so the moved elements end up reversed
					// after whatever stays before fromPosition.
					fromRoute.addOptimizableElement(element, fromPosition);
					movedBack.add(element);
				}
			}
			if (!movedBack.isEmpty())
			{
				toRoute.removeAllFromOptimizableElements(movedBack);
			}
			// The routes and entity are flagged for reassessment unless both routes end up empty.
			if (!fromElements.isEmpty() || !toElements.isEmpty())
			{
				entity.setIsUnassessed(true);
				fromRoute.setIsUnassessed(true);
				toRoute.setIsUnassessed(true);
			}
		}

		/// <summary>
		/// Adapts CreateClusterMapper to IntFunction, mapping an index in the route list to its
		/// ClusterMapper.
		/// </summary>
		private sealed class RouteSpanMapper : IntFunction
		{
			private readonly IEntity entity;

			private readonly List routes;

			internal RouteSpanMapper(IEntity entity, List routes)
			{
				this.entity = entity;
				this.routes = routes;
			}

			public object apply(int index)
			{
				return CreateClusterMapper(entity, routes, index);
			}
		}

		/// <summary>
		/// Supplies each mapper's element count to the constructor's sum.
		/// </summary>
		private sealed class ClusterSizeSelector : ToIntFunction
		{
			public int applyAsInt(object value)
			{
				return GetElementCount((ClusterMapper)value);
			}
		}

		/// <summary>
		/// Drops each route listed in ReassignRoutes before that route is renumbered.
		/// </summary>
		private sealed class RouteRemover : Consumer
		{
			private readonly RouteReorderer owner;

			internal RouteRemover(RouteReorderer owner)
			{
				this.owner = owner;
			}

			public void accept(object value)
			{
				owner.RemoveRoute((Integer)value);
			}

			/// <summary>
			/// Composition is forwarded to the interface's default implementation, as it is in the
			/// other adapters below.
			/// </summary>
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps the route ids within FindSpanBetween's inclusive id range.
		/// </summary>
		private sealed class RangeMatchPredicate : Predicate
		{
			private readonly Integer from;

			private readonly Integer to;

			internal RangeMatchPredicate(Integer from, Integer to)
			{
				this.from = from;
				this.to = to;
			}

			public bool test(object value)
			{
				return IsRouteInRange(from, to, (Integer)value);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a route id to its records within the global index range.
		/// </summary>
		private sealed class PairRangeCollector : Function
		{
			private readonly RouteReorderer owner;

			private readonly int from;

			private readonly int to;

			internal PairRangeCollector(RouteReorderer owner, int from, int to)
			{
				this.owner = owner;
				this.from = from;
				this.to = to;
			}

			public object apply(object value)
			{
				return owner.CollectElementsInRange(from, to, (Integer)value);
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
		/// Turns each record list into a stream for flatMap.
		/// </summary>
		private sealed class StreamFlattener : Function
		{
			public object apply(object value)
			{
				return ((List)value).stream();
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
		/// Extracts the route id (First) of a record.
		/// </summary>
		private sealed class ElementRouteIdExtractor : Function
		{
			public object apply(object value)
			{
				return GetElementRouteId((RouteQueries)value);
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
		/// Maps a route id to the entity's route.
		/// </summary>
		private sealed class RouteResolver : Function
		{
			private readonly IEntity entity;

			internal RouteResolver(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return ResolveRoute(entity, (Integer)value);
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
		/// Maps a route id to its records that are present in the selection.
		/// </summary>
		private sealed class ListRangeFilter : Function
		{
			private readonly RouteReorderer owner;

			private readonly List elements;

			internal ListRangeFilter(RouteReorderer owner, List elements)
			{
				this.owner = owner;
				this.elements = elements;
			}

			public object apply(object value)
			{
				return owner.FilterSharedElements(elements, (Integer)value);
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
		/// Tests membership with List.contains, which compares by equals.
		/// </summary>
		private sealed class SharedElementPredicate : Predicate
		{
			private readonly List elements;

			internal SharedElementPredicate(List elements)
			{
				this.elements = elements;
			}

			public bool test(object value)
			{
				return ContainsElement(elements, (RouteQueries)value);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Tests a record's global index against an inclusive range.
		/// </summary>
		private sealed class RangePredicate : Predicate
		{
			private readonly int from;

			private readonly int to;

			internal RangePredicate(int from, int to)
			{
				this.from = from;
				this.to = to;
			}

			public bool test(object value)
			{
				return IsElementInRange(from, to, (RouteQueries)value);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Matches map entries whose value equals the route id, for removeIf in RemoveRoute.
		/// </summary>
		private sealed class RouteValueMatcher : Predicate
		{
			private readonly Integer routeId;

			internal RouteValueMatcher(Integer routeId)
			{
				this.routeId = routeId;
			}

			public bool test(object value)
			{
				return HasRouteValue(routeId, (Map.Entry)value);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
