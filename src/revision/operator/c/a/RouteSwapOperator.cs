/*
 * Swaps windows of optimizable elements between copies of two entities. A random window is placed
 * by a running element count over the non-finalized routes and cut from each entity into per-route
 * groups, and the touched routes are copied into partial entities. SwapEntities then strips the
 * incoming elements from the other routes of each copy, exchanges the groups route by route, and
 * audits each receiving route with the condition watchdog. Hard elements are recorded in each
 * SwapPlan's map against the route they came from, so that elements the audit rejects can be put
 * back there. When no swap is possible the input list is returned unchanged; otherwise a new list
 * of the two copies is returned.
 */
using java.util;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.revision.@operator.c.a
{
	public sealed partial class RouteSwapOperator : RevisionOperatorCore
	{
		/// <summary>
		/// Supplies both the hard-element filter used when cutting and removing groups and the
		/// route audit run before groups are added.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;
		/// <summary>
		/// Only read and written through getMaxAssignableProbabilityScore and its setter; nothing
		/// in this class uses it to shape a swap.
		/// </summary>
		private int maxAssignableProbabilityScore;
		private bool stateFlag;
		/// <summary>
		/// Percent of the smaller element count that caps the swap length, applied alongside
		/// maxSwapLength; at 2, a pair with 600 elements allows at most 12.
		/// </summary>
		private int swapPercentage;
		/// <summary>
		/// Absolute cap on the swap length; with 2 percent it only binds above 1000 elements, e.g.
		/// 3000 elements give 60, cut to 20.
		/// </summary>
		private int maxSwapLength;

		public RouteSwapOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			conditionWatchdog = new ConditionWatchdog();
			maxAssignableProbabilityScore = 10000;
			stateFlag = false;
			swapPercentage = 2;
			maxSwapLength = 20;
		}

		/// <summary>
		/// Walks the routes in order with a running count of optimizable elements and cuts the
		/// window starting at startIndex and spanning length elements, one sublist per route the
		/// window touches. Finalized routes add no elements but still advance routeIndex, so it
		/// counts every route in iteration order. For routes of 4, 6 and 5 elements, startIndex 7
		/// and length 5, the groups are indices 3..5 of the second route and 0..1 of the third.
		/// Returns null when no route was touched.
		/// </summary>
		private SwapPlan BuildSwapPlan(IEntity entity, int startIndex, int length)
		{
			HashMap elementRouteMap = new HashMap();
			ArrayList elementGroups = new ArrayList();
			ArrayList affectedRoutes = new ArrayList();
			ArrayList routeIndices = new ArrayList();
			int routeIndex = 0;
			int elementCount = 0;
			int remaining = length;
			Iterator routeIterator = entity.getRoutes().iterator();
			while (routeIterator.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				if (route.isFinalized())
				{
					routeIndex++;
				}
				else
				{
					int routeElementCount = route.getRouteOptimizableElementCount();
					elementCount += routeElementCount;
					// Reached once the running count covers startIndex; from here each route up to
					// the window's end contributes a group.
					if (elementCount >= startIndex)
					{
						int fromIndex = 0;
						// Only the first touched route can start mid-route; later ones start at 0
						// because the window already began before them.
						if (elementCount - routeElementCount < startIndex)
						{
							fromIndex = startIndex - (elementCount - routeElementCount);
						}
						// toIndex is the exclusive end of the sublist; with remaining 3 and
						// fromIndex 2 it is 5, so the sublist holds indices 2..4, three elements,
						// and remaining drops by 3.
						int toIndex = fromIndex + remaining;
						// Caps the sublist at the route's end; whatever is left of remaining
						// carries into the next route.
						if (toIndex > routeElementCount)
						{
							toIndex = routeElementCount;
						}
						ArrayList group = new ArrayList((Collection)route.getOptimizableElementsSubList(fromIndex, toIndex));
						// Hard elements of the cut group are remembered against their source route
						// so a rejected element can later be returned to it.
						List hardElements = conditionWatchdog.filterHardNode(GetAssessor(), route, group, false, true);
						if (!hardElements.isEmpty())
						{
							Iterator hardIterator = hardElements.iterator();
							while (hardIterator.hasNext())
							{
								IOptimizationElement element = (IOptimizationElement)hardIterator.next();
								elementRouteMap.put(element, route);
							}
						}
						elementGroups.add(group);
						affectedRoutes.add(route);
						routeIndices.add(java.lang.Integer.valueOf(routeIndex));
						remaining -= toIndex - fromIndex;
					}
					// Stops once the running count covers the window's end, so later routes are
					// not touched.
					if (elementCount >= startIndex + length)
					{
						break;
					}
					routeIndex++;
				}
			}

			SwapPlan plan = null;
			if (!affectedRoutes.isEmpty())
			{
				// The plan is built on a partial copy holding the touched routes, and those routes
				// are fetched from it by their recorded index, each flagged unassessed by
				// GetRouteMarkedUnassessed.
				IEntity partialEntity = entity.partialCopy(affectedRoutes);
				List copiedRoutes = (List)((Collection)routeIndices).stream().map(new RouteLookup(partialEntity)).collect(java.util.stream.Collectors.toList());
				// The map is copied and its values rewritten from the original routes to the
				// routes at the same position in copiedRoutes; every value came from
				// affectedRoutes, so indexOf always finds it.
				HashMap remappedMap = new HashMap(elementRouteMap);
				((java.lang.Iterable)remappedMap.entrySet()).forEach(new EntryRemapper(affectedRoutes, copiedRoutes));
				plan = new SwapPlan(this, partialEntity, elementGroups, copiedRoutes, remappedMap);
			}
			return plan;
		}

		/// <summary>
		/// Fetches a route by index and flags it unassessed; RouteLookup uses it so every route
		/// handed to a plan carries the flag.
		/// </summary>
		private static ILogicEntityRoute GetRouteMarkedUnassessed(IEntity entity, java.lang.Integer routeIndex)
		{
			ILogicEntityRoute route = entity.getRoute(routeIndex.intValue());
			route.setIsUnassessed(true);
			return route;
		}

		// True when the route holds any of the elements among its optimizable elements.
		private static bool izb(List elements, ILogicEntityRoute route)
		{
			return ((Collection)route.getRouteOptimizableElements()).stream().anyMatch(new ElementFilter(elements));
		}

		/// <summary>
		/// Routes of the entity holding at least one of the elements, in the entity's route order.
		/// </summary>
		private static List GetMatchingRoutes(IEntity entity, List elements)
		{
			return (List)((Collection)entity.getRoutes()).stream().filter(new RouteFilter(elements)).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Performs the swap between the first two entities and returns either the input list
		/// itself or a new list of the two partial copies.
		/// </summary>
		private List SwapEntities(List entities)
		{
			IEntity firstEntity = (IEntity)entities.get(0);
			IEntity secondEntity = (IEntity)entities.get(1);
			// The same instance twice, or below no elements on either side, leaves nothing to
			// exchange.
			if (firstEntity == secondEntity)
			{
				return entities;
			}
			int firstCount = firstEntity.getTotalRoutesOptimizableElementsCount();
			int secondCount = secondEntity.getTotalRoutesOptimizableElementsCount();
			if (firstCount == 0 && secondCount == 0)
			{
				return entities;
			}
			// Both windows share startIndex and swapLength, so they are drawn against the smaller
			// of the two counts.
			int minCount = (firstCount <= secondCount) ? firstCount : secondCount;
			int startIndex = 0;
			int swapLength = 0;
			if (minCount > 0)
			{
				startIndex = nextInt(minCount).intValue();
				swapLength = nextInt(minCount - startIndex).intValue();
			}
			// For minCount 600 this is 12.0, under the cap of 20, so lengthLimit is 12.
			double percentageLength = (double)minCount * swapPercentage / 100d;
			double maxLength = maxSwapLength;
			int lengthLimit = (int)((percentageLength > maxLength) ? maxLength : percentageLength);
			if (swapLength > lengthLimit)
			{
				swapLength = lengthLimit;
			}
			if (swapLength > minCount)
			{
				swapLength = minCount;
			}
			// Checked after the caps, which truncate to 0 below 50 elements at 2 percent.
			if (swapLength == 0)
			{
				return entities;
			}
			// Both plans use the same window; if either entity yields no touched routes, nothing
			// is swapped.
			SwapPlan firstPlan = BuildSwapPlan(firstEntity, startIndex, swapLength);
			SwapPlan secondPlan = BuildSwapPlan(secondEntity, startIndex, swapLength);
			if (firstPlan == null || secondPlan == null)
			{
				return entities;
			}
			IEntity firstCopy = SwapPlan.GetEntity(firstPlan);
			IEntity secondCopy = SwapPlan.GetEntity(secondPlan);
			List firstGroups = SwapPlan.GetElementGroups(firstPlan);
			List secondGroups = SwapPlan.GetElementGroups(secondPlan);
			List firstRoutes = SwapPlan.GetAffectedRoutes(firstPlan);
			List secondRoutes = SwapPlan.GetAffectedRoutes(secondPlan);
			int firstGroupCount = firstGroups.size();
			int secondGroupCount = secondGroups.size();
			int commonGroupCount = (firstGroupCount <= secondGroupCount) ? firstGroupCount : secondGroupCount;
			// Removes elements shared by the two windows; since firstGroup no longer holds them
			// when the second removeAll runs, a shared element stays only in the second entity's
			// groups.
			Iterator firstGroupIterator = firstGroups.iterator();
			while (firstGroupIterator.hasNext())
			{
				List firstGroup = (List)firstGroupIterator.next();
				Iterator secondGroupIterator = secondGroups.iterator();
				while (secondGroupIterator.hasNext())
				{
					List secondGroup = (List)secondGroupIterator.next();
					firstGroup.removeAll(secondGroup);
					secondGroup.removeAll(firstGroup);
				}
			}
			List firstElements = (List)((Collection)firstGroups).stream().flatMap(new ListToStream()).collect(java.util.stream.Collectors.toList());
			List secondElements = (List)((Collection)secondGroups).stream().flatMap(new ListToStream()).collect(java.util.stream.Collectors.toList());
			// Routes in each copy that already hold an element about to arrive from the other
			// entity, so those elements can be taken off them before the exchange.
			List firstCopyRoutes = GetMatchingRoutes(firstCopy, secondElements);
			List secondCopyRoutes = GetMatchingRoutes(secondCopy, firstElements);
			List firstTouchedRoutes = new ArrayList();
			List secondTouchedRoutes = new ArrayList();
			if (!firstCopyRoutes.isEmpty() || !secondCopyRoutes.isEmpty())
			{
				// The plan's own routes are taken out before cloning, as they already come from
				// the partial copy; if any were matched, they are added back to the touched list
				// so they too lose the incoming elements.
				bool firstHadAffected = firstCopyRoutes.removeAll(firstRoutes);
				bool secondHadAffected = secondCopyRoutes.removeAll(secondRoutes);
				firstTouchedRoutes = (List)firstCopy.exchangeExistingRoutesWithClones(firstCopyRoutes);
				secondTouchedRoutes = (List)secondCopy.exchangeExistingRoutesWithClones(secondCopyRoutes);
				if (firstHadAffected)
				{
					firstTouchedRoutes.addAll(firstRoutes);
				}
				if (secondHadAffected)
				{
					secondTouchedRoutes.addAll(secondRoutes);
				}
			}
			// Each copy drops the other entity's elements from its touched routes, recording hard
			// ones in its own plan's map under that route.
			RemoveGroupsFromRoutes(secondGroups, firstPlan, firstTouchedRoutes);
			RemoveGroupsFromRoutes(firstGroups, secondPlan, secondTouchedRoutes);
			// Group i of each side ends up holding its own remaining elements followed by the
			// other side's group i; the copy is taken first because firstGroups[i] is extended
			// before secondGroups[i] reads it.
			for (int i = 0; i < commonGroupCount; i++)
			{
				ArrayList firstGroupCopy = new ArrayList((Collection)firstGroups.get(i));
				((List)firstGroups.get(i)).addAll((Collection)secondGroups.get(i));
				((List)secondGroups.get(i)).addAll(firstGroupCopy);
			}
			// Groups beyond the common count have no partner, so their elements are appended to
			// the last group of the side with fewer groups. A non-null plan has one group per
			// touched route, so that last group always exists.
			if (firstGroupCount <= secondGroupCount)
			{
				if (firstGroupCount < secondGroupCount)
				{
					for (int i = 0; i < secondGroupCount - firstGroupCount; i++)
					{
						((List)firstGroups.get(firstGroupCount - 1)).addAll((Collection)secondGroups.get(secondGroupCount - i - 1));
					}
				}
			}
			else
			{
				for (int i = 0; i < firstGroupCount - secondGroupCount; i++)
				{
					((List)secondGroups.get(secondGroupCount - 1)).addAll((Collection)firstGroups.get(firstGroupCount - i - 1));
				}
			}
			int groupIndex = 0;
			// firstRoutes and firstGroups share positions, so groupIndex pairs each route with its
			// group.
			Iterator routeIterator = firstRoutes.iterator();
			while (routeIterator.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				// Removing the group before auditing and adding keeps elements already on the
				// route from being held twice after addAll.
				route.removeAllFromOptimizableElements((List)firstGroups.get(groupIndex));
				List rejectedElements = conditionWatchdog.auditRoute2Route(GetAssessor(), (ILogicEntityRoute)null, route, (List)firstGroups.get(groupIndex));
				if (!rejectedElements.isEmpty())
				{
					Iterator rejectedIterator = rejectedElements.iterator();
					while (rejectedIterator.hasNext())
					{
						IOptimizationElement element = (IOptimizationElement)rejectedIterator.next();
						// Rejected elements with no entry in the map, meaning they were not
						// recorded as hard, are not placed on any route here.
						ILogicEntityRoute originalRoute = (ILogicEntityRoute)SwapPlan.GetElementRouteMap(firstPlan).get(element);
						if (originalRoute != null)
						{
							originalRoute.addOptimizableElement(element);
							originalRoute.setIsUnassessed(true);
						}
					}
				}
				// The group is then added; the audit has already taken the rejected elements out
				// of it.
				route.addAllToOptimizableElements((List)firstGroups.get(groupIndex));
				groupIndex++;
			}
			groupIndex = 0;
			// Same steps for the second copy, using the second plan's map for returned elements.
			routeIterator = secondRoutes.iterator();
			while (routeIterator.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				route.removeAllFromOptimizableElements((List)secondGroups.get(groupIndex));
				List rejectedElements = conditionWatchdog.auditRoute2Route(GetAssessor(), (ILogicEntityRoute)null, route, (List)secondGroups.get(groupIndex));
				if (!rejectedElements.isEmpty())
				{
					Iterator rejectedIterator = rejectedElements.iterator();
					while (rejectedIterator.hasNext())
					{
						IOptimizationElement element = (IOptimizationElement)rejectedIterator.next();
						ILogicEntityRoute originalRoute = (ILogicEntityRoute)SwapPlan.GetElementRouteMap(secondPlan).get(element);
						if (originalRoute != null)
						{
							originalRoute.addOptimizableElement(element);
							originalRoute.setIsUnassessed(true);
						}
					}
				}
				route.addAllToOptimizableElements((List)secondGroups.get(groupIndex));
				groupIndex++;
			}
			ArrayList result = new ArrayList();
			result.add(firstCopy);
			result.add(secondCopy);
			return result;
		}

		/// <summary>
		/// For every route and group, removes the group's elements from the route. If any were
		/// removed, the route is flagged unassessed, and the group's hard elements, as filtered
		/// against that route, are mapped to it so a later audit rejection can send them back.
		/// </summary>
		private void RemoveGroupsFromRoutes(List groups, SwapPlan plan, List routes)
		{
			Iterator routeIterator = routes.iterator();
			while (routeIterator.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				Iterator groupIterator = groups.iterator();
				while (groupIterator.hasNext())
				{
					List group = (List)groupIterator.next();
					List hardElements = conditionWatchdog.filterHardNode(GetAssessor(), route, group, false, true);
					bool removed = route.removeAllFromOptimizableElements(group);
					if (!hardElements.isEmpty() && removed)
					{
						Iterator hardIterator = hardElements.iterator();
						while (hardIterator.hasNext())
						{
							IOptimizationElement element = (IOptimizationElement)hardIterator.next();
							SwapPlan.GetElementRouteMap(plan).put(element, route);
						}
					}
					if (removed)
					{
						route.setIsUnassessed(true);
					}
				}
			}
		}

		/// <summary>
		/// Replaces the entry's route with the copied route at the same index; a route missing from
		/// originalRoutes would give index -1, which get rejects.
		/// </summary>
		private static void RemapEntryRoute(List originalRoutes, List copiedRoutes, Map.Entry entry)
		{
			int index = originalRoutes.indexOf(entry.getValue());
			ILogicEntityRoute copiedRoute = (ILogicEntityRoute)copiedRoutes.get(index);
			entry.setValue(copiedRoute);
		}

		/// <summary>
		/// invoke requires at least this many entities.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 2;
		}

		/// <summary>
		/// Throws IllegalArgumentException for a null, empty or too short list; only the first two
		/// entities are used and any further ones are ignored.
		/// </summary>
		public override List invoke(List l)
		{
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			if (l.size() < getNumRequiredEntites())
			{
				string message = "At least " + getNumRequiredEntites() + " are required.";
				throw new java.lang.IllegalArgumentException(message);
			}
			return SwapEntities(l);
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		/// <summary>
		/// Holds one entity's side of a swap: the partial copy, the cut groups, the copied routes
		/// in the same order as the groups, and the map from hard element to route, read through
		/// static getters.
		/// </summary>
		internal sealed class SwapPlan : java.lang.Object
		{
			private List elementGroups;
			private List affectedRoutes;
			private Map elementRouteMap;
			private IEntity entity;
			private RouteSwapOperator owner;

			public SwapPlan(RouteSwapOperator owner, IEntity entity, List elementGroups, List affectedRoutes, Map elementRouteMap)
			{
				this.owner = owner;
				this.entity = entity;
				this.elementGroups = elementGroups;
				this.affectedRoutes = affectedRoutes;
				this.elementRouteMap = elementRouteMap;
			}

			/// <summary>
			/// Lists each affected route's visiting resource, its working-hours entry at the
			/// route's index, and the matching group, relying on routes and groups sharing
			/// positions.
			/// </summary>
			public override string toString()
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				builder.append("\nNum affected routes: ").append(affectedRoutes.size());
				int groupIndex = 0;
				Iterator routeIterator = affectedRoutes.iterator();
				while (routeIterator.hasNext())
				{
					ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
					builder.append("\nVisitor: ").append(((IOptimizationElement)route.getCurrentVisitingResource()).getId());
					builder.append("\nWorkingHour: ").append((object)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex()));
					builder.append("\n").append(elementGroups.get(groupIndex++));
				}
				builder.append("\n");
				return builder.toString();
			}

			internal static Map GetElementRouteMap(SwapPlan plan)
			{
				return plan.elementRouteMap;
			}

			internal static IEntity GetEntity(SwapPlan plan)
			{
				return plan.entity;
			}

			internal static List GetElementGroups(SwapPlan plan)
			{
				return plan.elementGroups;
			}

			internal static List GetAffectedRoutes(SwapPlan plan)
			{
				return plan.affectedRoutes;
			}
		}

		/// <summary>
		/// Adapts GetRouteMarkedUnassessed to a Function that maps route indices to routes of the
		/// given entity; compose and andThen fall back to the interface defaults.
		/// </summary>
		private sealed class RouteLookup : java.util.function.Function
		{
			private readonly IEntity entity;

			internal RouteLookup(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object routeIndex)
			{
				return GetRouteMarkedUnassessed(entity, (java.lang.Integer)routeIndex);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Consumer that applies RemapEntryRoute to each map entry.
		/// </summary>
		private sealed class EntryRemapper : java.util.function.Consumer
		{
			private readonly List originalRoutes;
			private readonly List copiedRoutes;

			internal EntryRemapper(List originalRoutes, List copiedRoutes)
			{
				this.originalRoutes = originalRoutes;
				this.copiedRoutes = copiedRoutes;
			}

			public void accept(object entry)
			{
				RemapEntryRoute(originalRoutes, copiedRoutes, (Map.Entry)entry);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps the routes that izb finds holding any of the elements.
		/// </summary>
		private sealed class RouteFilter : java.util.function.Predicate
		{
			private readonly List elements;

			internal RouteFilter(List elements)
			{
				this.elements = elements;
			}

			public bool test(object route)
			{
				return izb(elements, (ILogicEntityRoute)route);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Turns each group into a stream so flatMap yields one flat element list.
		/// </summary>
		private sealed class ListToStream : java.util.function.Function
		{
			internal ListToStream()
			{
			}

			public object apply(object list)
			{
				return ((Collection)(List)list).stream();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Matches an element contained in the given list.
		/// </summary>
		private sealed class ElementFilter : java.util.function.Predicate
		{
			private readonly List elements;

			internal ElementFilter(List elements)
			{
				this.elements = elements;
			}

			public bool test(object element)
			{
				return elements.contains((IOptimizationElement)element);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
