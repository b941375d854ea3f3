/*
 * Reverses runs of element groups inside one route of an entity and keeps a reversal only when it
 * does not raise the entity's joined cost. invoke maps each entity through ReverseRandomRoute,
 * which picks a random route, makes a partial copy holding it and runs CanRemove on the copy.
 * TryRouteReversalCopy does the same for a given route index with a wider window, then swaps the
 * improved route back into the original entity. CanRemove assesses the route, splits it into
 * groups with AutoFilter and picks a window of group indices. It tries every sub-range with
 * ReverseSegmentIfCheaper, which reverses, reassesses and undoes the reversal when cost rose.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto;
using IKVM.Attributes;

namespace com.draravan.jopt.revision.@operator.a.b
{
	[Implements(new string[] { "com.draravan.jopt.revision.operator.a.a" })]
	public class ReversalOperator : RevisionOperatorCore, global::com.draravan.jopt.revision.@operator.a.IOperatorRule
	{
		// Window width of 10 groups for ReverseRandomRoute; it caps how many consecutive groups
		// CanRemove scans when a route has more groups than that.
		private int maxWindowGroups;

		// Makes the full-range scan rare: the draw must fall below 10 out of groupCount times
		// 1000. Example: 20 groups give 10 in 20000, a 1 in 2000 chance.
		private const int FullRangeScale = 1000;

		private const int MinNoneOptimizableElements = 15;

		// Starts at 10000 and is only read and written through the accessors.
		private int maxAssignableProbabilityScore;

		public ReversalOperator(IEntityCostAssessor e)
			: base(e)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.maxWindowGroups = 10;
		}

		private IEntity ReverseRandomRoute(IEntity e)
		{
			int routeIndex;
			if ((routeIndex = e.getRouteCount()) > 0)
			{
				routeIndex = nextInt(routeIndex).intValue();
			}
			else
			{
				return e;
			}
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(1);
			arrayList.add(e.getRoute(routeIndex));
			// Reversal works on a partial copy holding only this route, and the copy is returned
			// whether or not a reversal was kept.
			e = e.partialCopy(arrayList);
			this.CanRemove(e, routeIndex, this.maxWindowGroups);
			return e;
		}

		// Returns true only when the final cost is strictly below the cost measured before any
		// reversal; i1 is the route index and i2 the window width in groups. Reversals are applied
		// directly to the route in ie.
		public bool CanRemove(IEntity ie, int i1, int i2)
		{
			if (ie.getRouteCount() == 0)
			{
				return false;
			}
			ILogicEntityRoute route = ie.getRoute(i1);
			if (route.isFinalized())
			{
				return false;
			}
			// Routes with fewer than 15 non-optimizable elements are left unchanged.
			if (route.getRouteNoneOptimizableElements().size() < MinNoneOptimizableElements)
			{
				return false;
			}
			ie.setIsUnassessed(true);
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			GetAssessor().assess(ie, false);
			// Baseline cost after a fresh assessment; bestCost tracks the lowest cost reached as
			// reversals are kept.
			double initialCost = ie.getJoinedCost();
			double bestCost = initialCost;
			global::java.util.Optional optional = AutoFilter.FindGroupCandidates(route, GetAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
			if (!optional.isPresent())
			{
				return false;
			}
			global::java.util.List list = (global::java.util.List)optional.get();
			if (list.isEmpty())
			{
				return false;
			}
			int groupCount = list.size();
			// A single group has nothing to reverse.
			if (groupCount <= 1)
			{
				return false;
			}
			int start = 0;
			int end = groupCount;
			bool fullRange = true;
			// With at most i2 groups, the whole range is scanned; beyond that, a rare random draw
			// still allows the full range.
			if (groupCount > i2 && groupCount > 0)
			{
				fullRange = nextInt(groupCount * FullRangeScale).intValue() < 10;
			}
			if (groupCount > i2 && !fullRange)
			{
				// Picks a random start and length, and a zero length aborts. A length above i2
				// moves start up so the window covers the last i2 groups before end. Example: 40
				// groups, i2 of 10, start 5 and length 25 give end 30 and start 20.
				start = nextInt(groupCount + 1).intValue();
				groupCount = nextInt(groupCount - start + 1).intValue();
				if (groupCount == 0)
				{
					return false;
				}
				if ((end = start + groupCount) - i2 > start)
				{
					start = end - i2;
				}
			}
			// Every pair first < last in the window is tried; the route is reassessed and
			// regrouped before each try because a kept reversal changes the groups.
			for (int first = start; first < end; first++)
			{
				for (int last = first + 1; last <= end; last++)
				{
					ie.setIsUnassessed(true);
					route.setIsUnassessed(true);
					route.setRequestElementDetails(true);
					GetAssessor().assess(ie, false);
					global::java.util.Optional optional2 = AutoFilter.FindGroupCandidates(route, GetAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
					if (optional2.isPresent())
					{
						list = (global::java.util.List)optional2.get();
					}
					bestCost = this.ReverseSegmentIfCheaper(ie, route, list, bestCost, first, last);
				}
			}
			return initialCost > bestCost;
		}

		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;DII)D")]
		private double ReverseSegmentIfCheaper(IEntity ie, ILogicEntityRoute route, global::java.util.List list, double bestJointCost, int idxWaypoint1, int idxWaypoint2)
		{
			// Indices past the current list are clamped to the last group, since regrouping can
			// shrink the list.
			if (idxWaypoint1 >= list.size())
			{
				idxWaypoint1 = list.size() - 1;
			}
			if (idxWaypoint2 >= list.size())
			{
				idxWaypoint2 = list.size() - 1;
			}
			// The pair must span at least two groups. Example: first 2 and last 5 cover groups 2
			// to 4.
			if (idxWaypoint2 - idxWaypoint1 < 2)
			{
				return bestJointCost;
			}
			RouteFilterSummary firstGroup = (RouteFilterSummary)list.get(idxWaypoint1);
			RouteFilterSummary lastGroup = (RouteFilterSummary)list.get(idxWaypoint2 - 1);
			IOptimizationElement element = ((ILogicRouteElementDetailItem)firstGroup.GetRouteItems().get(0)).getElement();
			IOptimizationElement element2 = ((ILogicRouteElementDetailItem)lastGroup.GetRouteItems().get(lastGroup.GetRouteItems().size() - 1)).getElement();
			// Reverses from the first element of the first group up to, not including, the last
			// element of the last group, because the end index of subList is exclusive.
			int fromIndex = route.getRouteOptimizableElements().indexOf(element);
			int toIndex = route.getRouteOptimizableElements().indexOf(element2);
			global::java.util.Collections.reverse(route.getRouteOptimizableElements().subList(fromIndex, toIndex));
			route.setIsUnassessed(true);
			ie.setIsUnassessed(true);
			GetAssessor().assess(ie, false);
			double cost = ie.getJoinedCost();
			// A higher cost is undone by reversing the same sublist again, which restores the
			// order; an equal cost keeps the reversal.
			if (cost > bestJointCost)
			{
				global::java.util.Collections.reverse(route.getRouteOptimizableElements().subList(fromIndex, toIndex));
				ie.setIsUnassessed(true);
				route.setIsUnassessed(true);
				return bestJointCost;
			}
			return cost;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		// Runs CanRemove on a one-route copy with a 30-group window and, if cost fell, exchanges
		// the original route in ie for the copied one.
		public bool TryRouteReversalCopy(IEntity ie, int i1, int i2)
		{
			global::java.util.ArrayList list2 = new global::java.util.ArrayList(1);
			list2.add(ie.getRoute(i1));
			IEntity entity = ie.partialCopy(list2);
			bool flag = this.CanRemove(entity, i1, 30);
			if (flag)
			{
				ie.exchangeExistingRouteWithExistingRoute(ie.getRoute(i1), entity.getRoute(i1));
			}
			return flag;
		}

		// Lets invoke map entities through ReverseRandomRoute in a stream.
		[SpecialName]
		private sealed class EntityReversalFunction : global::java.util.function.Function
		{
			private readonly ReversalOperator owner;

			public EntityReversalFunction(ReversalOperator operatorInstance)
			{
				owner = operatorInstance;
			}

			public object apply(object value)
			{
				return owner.ReverseRandomRoute((IEntity)value);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}
		}

		// Null or empty input throws; otherwise each entity is replaced by the copy that
		// ReverseRandomRoute returns, or kept as is when it has no routes.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List invoke(global::java.util.List l)
		{
			if (l == null || l.isEmpty())
			{
				string e = "Entities can't be empty or null!";
				throw new global::java.lang.IllegalArgumentException(e);
			}
			return (global::java.util.List)((global::java.util.Collection)l).stream().map((global::java.util.function.Function)(object)new EntityReversalFunction(this))
				.collect(global::java.util.stream.Collectors.toList());
		}
	}
}
