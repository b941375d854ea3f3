/*
 * Applies one random pillar move to each entity in a list: invoke passes every entity through
 * insertPillar, which picks a source and a target route, runs a chain of checks, and moves one
 * pillar to a random position. The move is made on a partial copy built from the two chosen
 * routes. Whenever a check or a recalculation fails, the original entity is returned instead of
 * the copy. Moves between two different routes must first be approved by the condition watchdog.
 * After any move, each changed route gets its effective pillar latest-arrival map rebuilt while
 * its optimizable elements are held out.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.revision.@operator.a.e {
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IPillarNode = com.draravan.jopt.member.unit.node.IPillarNode;
	using IPillarExtendableNode = com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode;
	using PillarDroper = com.draravan.jopt.framework.firstentitycreation.PillarDroper;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using ILogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem;
	using ConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog;
	using IConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Optional = java.util.Optional;
	using Collectors = java.util.stream.Collectors;
	using IllegalArgumentException = java.lang.IllegalArgumentException;

	public class PillarSwapOperator : RevisionOperatorCore {
		/// <summary>
		/// Reported and replaced through get/setMaxAssignableProbabilityScore; it starts at 10000
		/// and is not read anywhere else in this class.
		/// </summary>
		private int maxProbabilityScore;
		/// <summary>
		/// Asked only when a pillar would move between two different routes, never for a reorder
		/// within one route.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		/// <param name="ieca"> </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PillarSwapOperator(IEntityCostAssessor ieca) : base(ieca) {
			maxProbabilityScore = 10000;
			conditionWatchdog = new ConditionWatchdog();
		}

		/// <summary>
		/// True when the pillar also implements IPillarExtendableNode; routes holding such a pillar
		/// are excluded from the move.
		/// </summary>
		private static bool isExtendablePillar(IPillarNode pillarNode) {
			return pillarNode is IPillarExtendableNode;
		}

		private static bool isExtendableNode(IPillarNode pillarNode) {
			return pillarNode is IPillarExtendableNode;
		}

		/// <summary>
		/// Returns either the original entity, when no move is possible, or a partial copy with one
		/// pillar moved; every early return gives back the untouched input object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntity insertPillar(IEntity entity) {
			int routeCount = entity.getRouteCount();
			if (routeCount == 0) {
				return entity;
			}
			// Below 150 routes any route may be drawn; above that the draw is limited to routes
			// that have pillars, and -1 means none has any.
			int route1Index = selectRouteIndex(entity);
			if (route1Index == -1) {
				return entity;
			}
			// Drawn uniformly from all routes, so it may equal the first route, which turns the
			// move into a reorder within that route.
			int route2Index = nextInt(routeCount).intValue();
			ILogicEntityRoute route = entity.getRoute(route1Index);
			ILogicEntityRoute route2 = entity.getRoute(route2Index);
			if (route.isFinalized() || route2.isFinalized()) {
				return entity;
			}
			// Routes that hold any non-optimizable element are never touched.
			if (!route.getRouteNoneOptimizableElements().isEmpty() || !route2.getRouteNoneOptimizableElements().isEmpty()) {
				return entity;
			}
			int pillarCount = route.getRoutePillars().size();
			int pillarCount2 = route2.getRoutePillars().size();
			if (pillarCount == 0 && pillarCount2 == 0) {
				return entity;
			}
			// If only the second route has pillars, the routes and their indices are swapped so
			// that the source always has a pillar to move.
			if (pillarCount == 0 && pillarCount2 > 0) {
				ILogicEntityRoute logicEntityRoute = route;
				route = route2;
				route2 = logicEntityRoute;
				int routeIndex = route1Index;
				route1Index = route2Index;
				route2Index = routeIndex;
				pillarCount = route.getRoutePillars().size();
				pillarCount2 = route2.getRoutePillars().size();
			}
			bool hasExtendable = route.getRoutePillars().stream().anyMatch(new ExtendableNodeCheck());
			bool hasExtendable2 = route2.getRoutePillars().stream().anyMatch(new ExtendablePillarCheck());
			if (hasExtendable || hasExtendable2) {
				return entity;
			}
			// When a route has no pillars its position stays 0, so the pillar is inserted at the
			// start of an empty target.
			int sourcePosition = 0;
			int targetPosition = 0;
			if (pillarCount > 0) {
				sourcePosition = nextInt(pillarCount).intValue();
			}
			if (pillarCount2 > 0) {
				targetPosition = nextInt(pillarCount2).intValue();
			}
			// With a single pillar there is nothing to reorder. Equal positions are pulled apart:
			// the target steps back by one, or wraps forward from 0, e.g. source 0, target 0
			// becomes -1, then 1.
			if (route == route2) {
				if (pillarCount == 1) {
					return entity;
				}
				if (sourcePosition == targetPosition) {
					targetPosition += -1;
					if (targetPosition < 0) {
						targetPosition += 2;
					}
				}
			}
			// If the target route has a pillar at targetPosition + 1, that pillar must be
			// optimizable.
			if (route2.getRoutePillars().size() > targetPosition + 1) {
				IPillarNode followingPillar = (IPillarNode)route2.getRoutePillars().get(targetPosition + 1);
				if (!((INode)followingPillar).isOptimizable()) {
					return entity;
				}
			}
			IPillarNode pillarNode = (IPillarNode)route.getRoutePillars().get(sourcePosition);
			if (!((INode)pillarNode).isOptimizable()) {
				return entity;
			}
			// A pillar that overwrites the route start or termination is never moved.
			if (pillarNode.isOverwritingRouteStartOrTermination()) {
				return entity;
			}
			// The copy is built from these two routes, and route3 and route4 are then read from it
			// by the same indices as the originals.
			ArrayList copiedRoutes = new ArrayList(2);
			copiedRoutes.add(route);
			copiedRoutes.add(route2);
			IEntity entityCopy = entity.partialCopy(copiedRoutes);
			ILogicEntityRoute route3 = entityCopy.getRoute(route1Index);
			ILogicEntityRoute route4 = entityCopy.getRoute(route2Index);
			bool moved = false;
			// Same-route case: the pillar is removed and reinserted at targetPosition without
			// asking the watchdog.
			if (route3 == route4) {
				route3.removeRoutePillar(pillarNode);
				if (pillarNode != null) {
					moved = true;
					route3.addRoutePillar(pillarNode, targetPosition);
					route3.setIsUnassessed(true);
				}
			}
			else {
				// Cross-route case: the pillar at sourcePosition is looked up again in route3. If
				// the watchdog refuses it, moved stays false and the unmodified copy is returned
				// at the end.
				if (!route3.getRoutePillars().isEmpty()) {
					pillarNode = (IPillarNode)route3.getRoutePillars().get(sourcePosition);
					moved = conditionWatchdog.auditRoute2Route(GetAssessor(), route3, route4, (IOptimizationElement)pillarNode);
				}
				if (moved) {
					IPillarNode removedPillar = route3.removeRoutePillar(pillarNode);
					if (removedPillar != null) {
						route4.addRoutePillar(removedPillar, targetPosition);
						route3.setIsUnassessed(true);
						route4.setIsUnassessed(true);
					}
				}
			}
			// Optimizable elements are taken out before the latest-arrival map is computed and
			// restored only when a map exists. An empty Optional aborts the whole operation and
			// returns the original entity.
			if (moved) {
				// A source route left with no pillars skips the recalculation.
				if (route3.getRoutePillars().size() > 0) {
					ArrayList optimizableElements = new ArrayList(route3.getRouteOptimizableElements());
					route3.removeAllFromOptimizableElements(optimizableElements);
					Optional optional = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route3, GetAssessor());
					if (optional.isPresent()) {
						route3.setEffectivePillarLatestArrivalMap((java.util.Map)optional.get());
						route3.addAllToOptimizableElements(optimizableElements);
						route3.setIsUnassessed(true);
					}
					else {
						return entity;
					}
				}
				if (route3 != route4) {
					ArrayList optimizableElements = new ArrayList(route4.getRouteOptimizableElements());
					route4.removeAllFromOptimizableElements(optimizableElements);
					Optional optional = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route4, GetAssessor());
					if (optional.isPresent()) {
						// On the target route the moved pillar's schedule status is also checked;
						// EarlyStatus rejects the move.
						ILogicRouteElementDetailItem elementDetails = route4.getRouteElementsDetailController().getElementDetails(pillarNode);
						bool hasUnwantedStatus = elementDetails.getScheduleStatus() == ILogicRouteElementDetailItem.ScheduleStatus.EarlyStatus;
						if (hasUnwantedStatus) {
							return entity;
						}
						route4.setEffectivePillarLatestArrivalMap((java.util.Map)optional.get());
						route4.addAllToOptimizableElements(optimizableElements);
						route4.setIsUnassessed(true);
					}
					else {
						return entity;
					}
				}
			}
			return entityCopy;
		}

		/// <summary>
		/// This function runs revision operator on list of Entity Solutions.
		/// </summary>
		/// <param name="l"> </param>
		/// <returns> list of Entity Solutions </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override List invoke(List l) {
			// A null or empty list is rejected before any entity is processed.
			if (l == null || l.isEmpty()) {
				string message = "Entities can't be empty or null!";
				throw new IllegalArgumentException(message);
			}
			// Each entity is mapped on its own, so the result keeps the size and order of the
			// input list.
			return (List)l.stream().map(new EntityMapper(this)).collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int selectRouteIndex(IEntity entity) {
			// Below 150 routes the index is drawn directly and may point to a route without
			// pillars; insertPillar then rejects it later if neither route has any.
			if (entity.getRouteCount() < 150) {
				return nextInt(entity.getRouteCount()).intValue();
			}
			List pillarRoutes = (List)entity.getRoutes().stream().filter(new RouteHasPillars()).collect(Collectors.toList());
			if (pillarRoutes.isEmpty()) {
				return -1;
			}
			// The chosen pillar route is turned back into its index in the full route list through
			// indexOf.
			return entity.getRoutes().indexOf(pillarRoutes.get(nextInt(pillarRoutes.size()).intValue()));
		}

		public override int getMaxAssignableProbabilityScore() {
			return maxProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i) {
			maxProbabilityScore = i;
		}

		/// <summary>
		/// One entity is enough for each application of the operator.
		/// </summary>
		public override int getNumRequiredEntites() {
			return 1;
		}

		/// <summary>
		/// Adapts insertPillar to java.util.function.Function for the stream in invoke; compose and
		/// andThen delegate to the interface's default implementations.
		/// </summary>
		private sealed class EntityMapper : java.util.function.Function {
			private readonly PillarSwapOperator pillarOperator;

			internal EntityMapper(PillarSwapOperator pillarOperator) {
				this.pillarOperator = pillarOperator;
			}

			public object apply(object entity) {
				return pillarOperator.insertPillar((IEntity)entity);
			}

			public java.util.function.Function compose(java.util.function.Function before) {
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after) {
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Filter used by selectRouteIndex to keep only routes that report having pillars.
		/// </summary>
		private sealed class RouteHasPillars : java.util.function.Predicate {
			internal RouteHasPillars() {
			}

			public bool test(object route) {
				return ((ILogicEntityRoute)route).hasRoutePillars();
			}

			public java.util.function.Predicate and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stream predicate used on the source route's pillars; any match makes insertPillar return
		/// the original entity.
		/// </summary>
		private sealed class ExtendableNodeCheck : java.util.function.Predicate {
			internal ExtendableNodeCheck() {
			}

			public bool test(object pillarNode) {
				return isExtendableNode((IPillarNode)pillarNode);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stream predicate used on the target route's pillars; any match makes insertPillar return
		/// the original entity.
		/// </summary>
		private sealed class ExtendablePillarCheck : java.util.function.Predicate {
			internal ExtendablePillarCheck() {
			}

			public bool test(object pillarNode) {
				return isExtendablePillar((IPillarNode)pillarNode);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
	}

}
