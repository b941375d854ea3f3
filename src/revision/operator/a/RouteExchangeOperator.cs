/*
 * Three revision operators each take a non-empty list of entities and map every entity through one
 * local search move. Each result slot holds either the input entity or a partial copy of it.
 * RouteExchangeOperator moves all elements of one route into an empty sibling route picked through
 * the visiting resource's duty hours, and keeps the copy only if the joined cost drops.
 * ReversalOperator reverses segments inside one route of a partial copy and keeps each reversal
 * that does not raise cost. RelocationOperator moves a late element to the front of its route in a
 * copy and keeps the copy only if late time-window violations fall.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a
{
	/// <summary>
	/// Moves a route's contents into an empty sibling route tied to another duty-hours entry of the
	/// same visiting resource, one entity at a time.
	/// </summary>
	[SourceFile(null)]
	public sealed class RouteExchangeOperator : RevisionOperatorCore
	{
		private int maxAssignableProbabilityScore;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteExchangeOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		  : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// ExchangeMapper.apply calls this, and it only forwards to ExchangeRoute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private com.draravan.jopt.member.bucket.entity.IEntity ApplyToEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			return ExchangeRoute(entity);
		}

		/// <summary>
		/// Returns the input entity unchanged when any precondition fails. The checks run in this
		/// order: the entity has at least one route, the drawn source route is not finalized, that
		/// route has more than one optimizable element, and its current visiting resource has more
		/// than one duty-hours entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity ExchangeRoute(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			int routeCount;
			if ((routeCount = entity.getRouteCount()) == 0)
			{
				return entity;
			}
			int sourceIndex = nextInt(routeCount).intValue();
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute sourceRoute;
			if ((sourceRoute = entity.getRoute(sourceIndex)).isFinalized())
			{
				return entity;
			}
			if (sourceRoute.getRouteOptimizableElementCount() <= 1)
			{
				return entity;
			}
			if (((com.draravan.jopt.member.unit.IOptimizationElement)sourceRoute.getCurrentVisitingResource()).getDutyHours().size() <= 1)
			{
				return entity;
			}
			int workingHoursIndex = sourceRoute.getCurrentVisitingResourceWorkingHoursIndex();
			int dutyHoursCount = ((com.draravan.jopt.member.unit.IOptimizationElement)sourceRoute.getCurrentVisitingResource()).getDutyHours().size();
			int targetWorkingHoursIndex = 0;
			if (dutyHoursCount > 0)
			{
				// The earlier check guarantees that dutyHoursCount is at least 2, so this branch
				// always runs.
				targetWorkingHoursIndex = nextInt(dutyHoursCount - 1).intValue();
			}
			int targetIndex;
			// Shifts the source index by the difference between the current and the drawn
			// working-hours index. For example, sourceIndex 5, workingHoursIndex 3 and a drawn
			// index of 1 give 5 - 2 = 3. Only a negative result is rejected here.
			if ((targetIndex = sourceIndex - (workingHoursIndex - targetWorkingHoursIndex)) < 0)
			{
				return entity;
			}
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute;
			if ((targetRoute = entity.getRoute(targetIndex)).isFinalized())
			{
				return entity;
			}
			// The target must be fully empty, with neither optimizable nor non-optimizable
			// elements.
			if (targetRoute.getRouteOptimizableElementCount() != 0 || targetRoute.getRouteNoneOptimizableElements().size() != 0)
			{
				return entity;
			}
			// The partial copy is built from the two routes that MoveRouteElements will change.
			// The copy receives the move, and the input entity is what comes back if the move does
			// not pay off.
			ArrayList copiedRoutes = new ArrayList(4);
			((List)copiedRoutes).add((object)targetRoute);
			((List)copiedRoutes).add((object)sourceRoute);
			com.draravan.jopt.member.bucket.entity.IEntity copy = entity.partialCopy(copiedRoutes);
			com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor = GetAssessor();
			double costDelta = MoveRouteElements(sourceIndex, targetIndex, copy, assessor, false);
			// Only a strict decrease accepts the copy; an equal or higher cost returns the
			// original entity.
			if (costDelta < 0f)
			{
				return copy;
			}
			return entity;
		}

		/// <summary>
		/// Modifies the given entity in place. It assesses the entity before and after moving every
		/// optimizable element from the source route to the target route, then returns the cost
		/// after minus the cost before. A negative value therefore means an improvement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double MoveRouteElements(int sourceIndex, int targetIndex, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, bool flag)
		{
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute sourceRoute = entity.getRoute(sourceIndex);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = entity.getRoute(targetIndex);
			entity.setIsUnassessed(true);
			assessor.assess(entity, false);
			double costBefore = entity.getJoinedCost();
			// The add must happen before the clear, because clearing first would leave nothing to
			// move.
			targetRoute.addAllToOptimizableElements(sourceRoute.getRouteOptimizableElements());
			targetRoute.setIsUnassessed(true);
			sourceRoute.clearOptimizableElements();
			sourceRoute.setIsUnassessed(true);
			assessor.assess(entity, false);
			double costAfter = entity.getJoinedCost();
			return costAfter - costBefore;
		}

		/// <summary>
		/// A null or empty list throws IllegalArgumentException. Otherwise the output holds one
		/// entity per input, in input order, each produced by ExchangeRoute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public sealed override List invoke(List l)
		{
			if ((object)l == null || ((Collection)l).isEmpty())
			{
				string f = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(f);
			}
			return (List)(object)((Collection)l).stream().map((Function)(object)new ExchangeMapper(this)).collect(Collectors.toList());
		}

		public sealed override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public sealed override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public sealed override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Adapts ApplyToEntity to java.util.function.Function for the stream in invoke. compose
		/// and andThen fall back to the interface defaults through the IKVM helper.
		/// </summary>
		[SpecialName]
		private sealed class ExchangeMapper : Function
		{
			private readonly RouteExchangeOperator owner;

			internal ExchangeMapper(RouteExchangeOperator f)
			{
				owner = f;
			}
			public object apply(object obj)
			{
				return owner.ApplyToEntity((com.draravan.jopt.member.bucket.entity.IEntity)obj);
			}
			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}
			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}
	}

	/// <summary>
	/// Improves element order inside one route by reversing contiguous segments of its optimizable
	/// elements.
	/// </summary>
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.revision.operator.a.a" })]
	public sealed class ReversalOperator : RevisionOperatorCore, IOperatorRule
	{
		// Caps the scan window that ReverseRandomRoute passes to CanRemove. It is 10 unless the
		// two-argument constructor supplies another value.
		private int maxSegmentLength;

		private const int SegmentImprovementProbabilityScore = 1000;

		private int maxAssignableProbabilityScore;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReversalOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		  : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
			maxSegmentLength = 10;
		}

		// Runs a segment-reversal search in place on route i1 of ie, with i2 as the window cap.
		// Returns true only if the final joined cost is lower than the cost at the start. It
		// returns false before any assessment when ie has no routes, the route is finalized, or
		// the route has at most one optimizable element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanRemove(com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2)
		{
			if (ie.getRouteCount() == 0)
			{
				return false;
			}
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			if ((route = ie.getRoute(i1)).isFinalized())
			{
				return false;
			}
			int elementCount;
			if ((elementCount = route.getRouteOptimizableElementCount()) <= 1)
			{
				return false;
			}
			ie.setIsUnassessed(true);
			route.setIsUnassessed(true);
			GetAssessor().assess(ie, false);
			double initialCost = ie.getJoinedCost();
			double bestCost = initialCost;
			int start = 0;
			int end = elementCount;
			bool fullScan = true;
			// Routes no longer than i2 are always scanned in full. Longer routes get a full scan
			// only when the draw from nextInt(elementCount * 1000) is below 10, and that draw's
			// range widens as the route grows.
			if (elementCount > i2 && elementCount > 0)
			{
				fullScan = nextInt(elementCount * 1000).intValue() < 10;
			}
			if (elementCount > i2 && !fullScan)
			{
				// The window starts at a drawn position and takes a drawn length bounded by the
				// remaining elements. A zero length returns false, after the entity has already
				// been assessed.
				start = nextInt(elementCount + 1).intValue();
				int length;
				if ((length = nextInt(elementCount - start + 1).intValue()) == 0)
				{
					return false;
				}
				// This test is equivalent to length > i2. It keeps the window's end and moves its
				// start so that the window spans i2 elements. For example, 20 elements, i2 10,
				// start 4 and length 15 give end 19 and a new start of 9.
				if ((end = start + length) - i2 > start)
				{
					start = end - i2;
				}
			}
			// Tries every sub-range [from, to) of the window. bestCost is passed along, so each
			// accepted reversal becomes the baseline for the next one.
			for (int from = start; from < end; from++)
			{
				for (int to = from + 1; to <= end; to++)
				{
					bestCost = ReverseSegmentIfBetter(ie, route, bestCost, from, to);
				}
			}
			// Reversals of equal cost stay applied, so the route may have changed even when this
			// returns false.
			return initialCost > bestCost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReversalOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, int i)
		  : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
			maxSegmentLength = i;
		}

		// Draws a route, builds a partial copy from it, and runs the reversal search on the copy's
		// route at the same index. The copy is returned whether or not cost went down. An entity
		// with no routes comes back unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity ReverseRandomRoute(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			int routeIndex;
			if ((routeIndex = entity.getRouteCount()) > 0)
			{
				routeIndex = nextInt(routeIndex).intValue();
			}
			else
			{
				return entity;
			}
			ArrayList copiedRoutes = new ArrayList(1);
			((List)copiedRoutes).add((object)entity.getRoute(routeIndex));
			entity = entity.partialCopy(copiedRoutes);
			CanRemove(entity, routeIndex, maxSegmentLength);
			return entity;
		}

		// Reverses the elements from index from (inclusive) to index to (exclusive), reassesses
		// the whole entity, and returns the cost to carry forward. That is the new cost if it is
		// not higher than currentCost; otherwise the reversal is undone and currentCost is
		// returned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ReverseSegmentIfBetter(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, double currentCost, int from, int to)
		{
			// Fewer than two elements reverse to themselves, so no assessment is needed. By
			// contrast, from 2 and to 5 would reverse elements 2, 3 and 4.
			if (to - from < 2)
			{
				return currentCost;
			}
			Collections.reverse(route.getRouteOptimizableElements().subList(from, to));
			route.setIsUnassessed(true);
			entity.setIsUnassessed(true);
			GetAssessor().assess(entity, false);
			double newCost = entity.getJoinedCost();
			if (newCost > currentCost)
			{
				Collections.reverse(route.getRouteOptimizableElements().subList(from, to));
				// No assess follows the undo, so the restored order is flagged unassessed; the
				// last assessment described the rejected order.
				entity.setIsUnassessed(true);
				route.setIsUnassessed(true);
				return currentCost;
			}
			return newCost;
		}

		// Runs the reversal search on a partial copy of route i1, with a window cap of 30. Only if
		// cost fell is the copy's route exchanged into ie in place of its own route i1. Returns
		// whether that exchange happened.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryReplaceRouteIfBetter(com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2)
		{
			ArrayList copiedRoutes = new ArrayList(1);
			((List)copiedRoutes).add((object)ie.getRoute(i1));
			com.draravan.jopt.member.bucket.entity.IEntity copy = ie.partialCopy(copiedRoutes);
			bool improved = CanRemove(copy, i1, 30);
			if (improved)
			{
				ie.exchangeExistingRouteWithExistingRoute(ie.getRoute(i1), copy.getRoute(i1));
			}
			return improved;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public sealed override List invoke(List l)
		{
			if ((object)l == null || ((Collection)l).isEmpty())
			{
				string f = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(f);
			}
			return (List)(object)((Collection)l).stream().map((Function)(object)new ReversalMapper(this)).collect(Collectors.toList());
		}

		public sealed override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public sealed override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public sealed override int getNumRequiredEntites()
		{
			return 1;
		}

		[SpecialName]
		private sealed class ReversalMapper : Function
		{
			private readonly ReversalOperator owner;
			internal ReversalMapper(ReversalOperator f)
			{
				owner = f;
			}
			public object apply(object obj)
			{
				return owner.ReverseRandomRoute((com.draravan.jopt.member.bucket.entity.IEntity)obj);
			}
			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}
			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}
	}

	/// <summary>
	/// Tries to cure one late element by moving it to the front of its route inside a copy of the
	/// entity.
	/// </summary>
	[SourceFile(null)]
	public sealed class RelocationOperator : RevisionOperatorCore
	{
		private int maxAssignableProbabilityScore;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelocationOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		  : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private com.draravan.jopt.member.bucket.entity.IEntity ApplyToEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			return RelocateLateElement(entity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public sealed override List invoke(List l)
		{
			if ((object)l == null || l.isEmpty())
			{
				string f = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(f);
			}
			return (List)(object)((Collection)l).stream().map((Function)(object)new RelocationMapper(this)).collect(Collectors.toList());
		}

		/// <summary>
		/// Draws a route and one of its elements, returning the entity unchanged if there are no
		/// routes, the route is finalized, or the route has no optimizable elements. The input
		/// entity is then assessed with element details requested, so the element's schedule status
		/// can be read. Only LateStatus proceeds to MoveElementToFront.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity RelocateLateElement(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			int routeCount;
			if ((routeCount = entity.getRouteCount()) == 0)
			{
				return entity;
			}
			int routeIndex = nextInt(routeCount).intValue();
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			if ((route = entity.getRoute(routeIndex)).isFinalized())
			{
				return entity;
			}
			int elementCount;
			if ((elementCount = route.getRouteOptimizableElementCount()) == 0)
			{
				return entity;
			}
			int elementIndex = nextInt(elementCount).intValue();
			com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)route.getRouteOptimizableElements().get(elementIndex);
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			entity.setIsUnassessed(true);
			GetAssessor().assess(entity, false);
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem details;
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus status = (details = route.getRouteElementsDetailController().getElementDetails(element)).getScheduleStatus();
			if (status.equals((object)com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.LateStatus))
			{
				return MoveElementToFront(entity, route, routeIndex, element, details);
			}
			return entity;
		}

		/// <summary>
		/// Returns the input entity or a partial copy with element first on the copied route. The
		/// copy is chosen only when three tests pass: the late deviation is at least the route's
		/// maximum working hours in milliseconds, the element is no longer late in the copy, and
		/// the copied route has strictly fewer late time-window violations.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity MoveElementToFront(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int routeIndex, com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem details)
		{
			com.draravan.jopt.member.bucket.entity.IEntity result = entity;
			long lateDeviation = details.getLateDeviation();
			route.getCurrentVisitingResource();
			// Converts hours to milliseconds; for example, 8.0 hours becomes 28,800,000.
			long maxWorkingMillis = (long)(route.getMaxWorkingHours() * 60.0 * 60.0 * 1000.0);
			bool keepOriginal = false;
			if (maxWorkingMillis > lateDeviation)
			{
				keepOriginal = true;
			}
			else
			{
				ArrayList copiedRoutes = new ArrayList(1);
				((List)copiedRoutes).add((object)route);
				com.draravan.jopt.member.bucket.entity.IEntity copy = entity.partialCopy(copiedRoutes);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
				// The same element object is removed from the copied route's list and reinserted
				// at index 0.
				copiedRoute.getRouteOptimizableElements().remove((object)element);
				copiedRoute.getRouteOptimizableElements().add(0, (object)element);
				copiedRoute.setIsUnassessed(true);
				copiedRoute.setRequestElementDetails(true);
				copy.setIsUnassessed(true);
				GetAssessor().assess(copy, false);
				// Any late deviation left on the moved element rejects the copy.
				if (copiedRoute.getRouteElementsDetailController().getElementDetails(element).getLateDeviation() > 0L)
				{
					keepOriginal = true;
				}
				else
				{
					int originalLateCount = route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					int copiedLateCount = copiedRoute.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					// Both counts are printed to standard output each time this comparison is
					// reached.
					java.lang.System.@out.println("orgRouteLateViolationsCount: " + originalLateCount);
					java.lang.System.@out.println("cloneRouteLateViolationsCount: " + copiedLateCount);
					// Equal counts keep the original. For example, 3 late violations before and 3
					// after return the input entity, while 3 before and 2 after return the copy.
					if (originalLateCount <= copiedLateCount)
					{
						keepOriginal = true;
					}
					else
					{
						result = copy;
					}
				}
			}
			if (keepOriginal)
			{
				details.getChoosenOpeningHoursIndex();
				details.getChoosenWorkingHoursIndex();
			}
			return result;
		}

		public sealed override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public sealed override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public sealed override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Hands each stream element from invoke to ApplyToEntity.
		/// </summary>
		[SpecialName]
		private sealed class RelocationMapper : Function
		{
			private readonly RelocationOperator owner;
			internal RelocationMapper(RelocationOperator f)
			{
				owner = f;
			}
			public object apply(object obj)
			{
				return owner.ApplyToEntity((com.draravan.jopt.member.bucket.entity.IEntity)obj);
			}
			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}
			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}
	}
}
