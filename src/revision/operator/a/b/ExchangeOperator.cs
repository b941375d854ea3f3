/*
 * Moves one randomly chosen group of elements from one route of an entity into another route. It
 * works on a partial copy and returns the original entity on any early exit. invoke maps every
 * entity through ExchangeGroup by way of EntityRouteFunction. ExchangeGroup picks a non-empty
 * source route with FindRouteWithElements and an independently drawn target route, then assesses
 * the copy so AutoFilter can split both routes into groups. It then picks a source group and an
 * insertion point, and moves the group's elements only if the list is non-empty and the condition
 * watchdog accepts every one. Each random choice comes from the base class's nextInt.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.revision.@operator.helper.condition;
using IKVM.Attributes;

namespace com.draravan.jopt.revision.@operator.a.b
{
	public class ExchangeOperator : global::com.draravan.jopt.revision.@operator.RevisionOperatorCore
	{
		/// <summary>
		/// Starts at 10000 and is only read and written through the accessors below within this
		/// class.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Checks each element of a route-to-route move; one instance is created per operator and
		/// reused for every entity it processes.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		public ExchangeOperator(IEntityCostAssessor ieca)
			: base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.conditionWatchdog = new ConditionWatchdog();
		}

		private IEntity ExchangeGroup(IEntity entity)
		{
			int routeCount = entity.getRouteCount();
			if (routeCount == 0)
			{
				return entity;
			}
			// Up to ten random draws for a route that has optimizable elements; -1 means none was
			// found, and the entity is returned as is.
			int sourceIndex = FindRouteWithElements(entity, routeCount);
			if (sourceIndex < 0)
			{
				return entity;
			}
			ILogicEntityRoute sourceRoute = entity.getRoute(sourceIndex);
			if (sourceRoute.getRouteClusterController().GetCount() == 0)
			{
				return entity;
			}
			// The target is drawn independently, so it can equal the source; that case ends the
			// move instead of redrawing.
			int targetIndex = nextInt(routeCount).intValue();
			ILogicEntityRoute targetRoute = entity.getRoute(targetIndex);
			if ((object)sourceRoute == (object)targetRoute)
			{
				return entity;
			}
			if (targetRoute.getRouteClusterController().GetCount() == 0)
			{
				return entity;
			}
			// A finalized route on either side aborts the move.
			if (sourceRoute.isFinalized() || targetRoute.isFinalized())
			{
				return entity;
			}
			// Only the two affected routes go into the partial copy, and the code reads them back
			// from the copy by their original indices.
			global::java.util.ArrayList routes = new global::java.util.ArrayList(2);
			routes.add(sourceRoute);
			routes.add(targetRoute);
			IEntity copy = entity.partialCopy(routes);
			ILogicEntityRoute route = copy.getRoute(sourceIndex);
			ILogicEntityRoute route2 = copy.getRoute(targetIndex);
			// Both copied routes are flagged for reassessment with element details before assess,
			// since the groups below are built from the routes' detail items.
			entity.setIsUnassessed(true);
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			route2.setIsUnassessed(true);
			route2.setRequestElementDetails(true);
			GetAssessor().assess(copy, false);
			// Groups are found within the joint-visit radius taken from the property provider; an
			// absent or empty result for either route ends the move.
			global::java.util.Optional optional = AutoFilter.FindGroupCandidates(route, GetAssessor().getPropertyProvider().getPropertyProviderHelper()
				.getJointVisitDurationMaxRadiusMeter(), true);
			global::java.util.Optional optional2 = AutoFilter.FindGroupCandidates(route2, GetAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
			if (!optional.isPresent())
			{
				return entity;
			}
			if (!optional2.isPresent())
			{
				return entity;
			}
			global::java.util.List sourceGroups = (global::java.util.List)optional.get();
			global::java.util.List targetGroups = (global::java.util.List)optional2.get();
			if (sourceGroups.isEmpty() || targetGroups.isEmpty())
			{
				return entity;
			}
			int sourceGroupCount = sourceGroups.size();
			int targetGroupCount = targetGroups.size();
			if (sourceGroupCount == 0 && targetGroupCount == 0)
			{
				return entity;
			}
			int groupIndex = 0;
			int insertGroupIndex = 0;
			if (sourceGroupCount > 0)
			{
				groupIndex = nextInt(sourceGroupCount).intValue();
			}
			if (targetGroupCount > 0)
			{
				// The extra index means after the last group. Example: 3 target groups give 0 to
				// 3; 0 inserts at position 0, 1 or 2 insert after the last element of that group,
				// and 3 inserts after the last element of the last group.
				insertGroupIndex = nextInt(targetGroupCount + 1).intValue();
			}
			// Maps the chosen source group's detail items to their elements, keeping the group's
			// order.
			global::java.util.List movedElements = (global::java.util.List)((global::java.util.Collection)((RouteFilterSummary)sourceGroups.get(groupIndex)).GetRouteItems()).stream().map((global::java.util.function.Function)(object)new DetailToElementFunction())
				.collect(global::java.util.stream.Collectors.toList());
			int insertPosition = 0;
			if (insertGroupIndex > 0 && insertGroupIndex < targetGroups.size())
			{
				RouteFilterSummary targetGroup = (RouteFilterSummary)targetGroups.get(insertGroupIndex);
				IOptimizationElement element = ((ILogicRouteElementDetailItem)targetGroup.GetRouteItems().get(targetGroup.GetRouteItems()
					.size() - 1)).getElement();
				// indexOf plus one places the moved elements right after that element; if the
				// element is not found, indexOf gives -1 and the insert position becomes 0.
				insertPosition = route2.getRouteOptimizableElements().indexOf(element) + 1;
			}
			else if (insertGroupIndex >= targetGroups.size())
			{
				RouteFilterSummary lastGroup = (RouteFilterSummary)targetGroups.get(targetGroups.size() - 1);
				IOptimizationElement element2 = ((ILogicRouteElementDetailItem)lastGroup.GetRouteItems().get(lastGroup.GetRouteItems().size() - 1)).getElement();
				insertPosition = route2.getRouteOptimizableElements().indexOf(element2) + 1;
			}
			if ((object)route != (object)route2)
			{
				// allowed stays false for an empty group, so nothing moves; the loop stops at the
				// first rejected element.
				bool allowed = false;
				global::java.util.Iterator iterator = movedElements.iterator();
				while (iterator.hasNext())
				{
					IOptimizationElement movedElement = (IOptimizationElement)iterator.next();
					allowed = this.conditionWatchdog.auditRoute2Route(GetAssessor(), route, route2, movedElement);
					if (!allowed)
					{
						break;
					}
				}
				if (allowed)
				{
					// The two routes are different lists, so removing from the source does not
					// shift the insert position computed in the target.
					route.removeAllFromOptimizableElements(movedElements);
					route2.addAllToOptimizableElements(insertPosition, movedElements);
					route.setIsUnassessed(true);
					route2.setIsUnassessed(true);
				}
			}
			// The copy is returned even when the watchdog rejected the move; its element order is
			// then unchanged, but it has been reassessed.
			return copy;
		}

		/// <summary>
		/// Adapts ExchangeGroup to a java.util.function.Function so invoke can map a stream of
		/// entities; andThen and compose use the interface defaults.
		/// </summary>
		[SpecialName]
		private sealed class EntityRouteFunction : global::java.util.function.Function
		{
			private readonly ExchangeOperator owner;

			public EntityRouteFunction(ExchangeOperator operatorInstance)
			{
				owner = operatorInstance;
			}

			public object apply(object value)
			{
				return owner.ExchangeGroup((IEntity)value);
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

		/// <summary>
		/// Turns a route detail item into its optimization element for the stream in ExchangeGroup.
		/// </summary>
		[SpecialName]
		private sealed class DetailToElementFunction : global::java.util.function.Function
		{
			public DetailToElementFunction()
			{
			}

			public object apply(object value)
			{
				return ((ILogicRouteElementDetailItem)value).getElement();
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

		/// <summary>
		/// Null or empty input throws IllegalArgumentException; otherwise the result holds one
		/// entity per input, in order, each either the original or a copy.
		/// </summary>
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List invoke(global::java.util.List l)
		{
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new global::java.lang.IllegalArgumentException(message);
			}
			return (global::java.util.List)((global::java.util.Collection)l).stream().map((global::java.util.function.Function)(object)new EntityRouteFunction(this)).collect(global::java.util.stream.Collectors.toList());
		}

		private int FindRouteWithElements(IEntity entity, int routeCount)
		{
			for (int attempt = 0; attempt < 10; attempt++)
			{
				// Each draw is independent, so the same route can be tried more than once and a
				// non-empty route can be missed.
				int routeIndex = this.nextInt(entity.getRouteCount()).intValue();
				if (entity.getRoute(routeIndex).getRouteOptimizableElementCount() > 0)
				{
					return routeIndex;
				}
			}
			return -1;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		/// <summary>
		/// One entity is handled per application.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}
	}
}
