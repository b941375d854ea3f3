/*
 * Mutates each candidate entity so that the time gap between two related nodes moves toward the
 * window a relative time-window relation allows, by adding, shrinking or removing induced idle
 * events on one route. invoke passes every entity to MutateEntity, which picks one of three modes
 * at random. Mode 0 asks AssessShift whether a node's relation is violated and, if the shift is
 * accepted, puts the induced idle event at the node's position. Mode 1 shrinks an idle event just
 * before a node by the assessed shift, and mode 2 removes a randomly chosen idle event. Changes go
 * into a partial copy holding only the touched route, and the input entity comes back as is
 * whenever a precondition fails.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator.a.c
{
	/// <summary>
	/// Revision operator that works on one entity at a time and whose shift sizes are bounded by
	/// the two millisecond limits fixed at construction.
	/// </summary>
	public class TimeWindowOperator : RevisionOperatorCore
	{
		/// <summary>
		/// Starts at 1 and is only read and replaced through the getter and setter below.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Upper bound for a shift. AssessShift clamps any larger violation down to this value
		/// instead of rejecting it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long maxShiftMillis;

		/// <summary>
		/// Lower bound for a shift. AssessShift rejects violations whose clamped size falls below
		/// this value.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long minShiftMillis;

		private const long WindowPaddingSeconds = 0L;

		private const long DurationPaddingMillis = 0L;

		/// <summary>
		/// Uses a 10 hour maximum and a 1 minute minimum, which is 36,000,000 ms and 60,000 ms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindowOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
			: this(ieca, java.time.Duration.ofHours(10L), java.time.Duration.ofMinutes(1L))
		{
		}

		/// <summary>
		/// The first duration becomes the maximum shift and the second the minimum, so swapping the
		/// arguments inverts the bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindowOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.time.Duration d1, java.time.Duration d2)
			: base(ieca)
		{
			maxAssignableProbabilityScore = 1;
			maxShiftMillis = d1.toMillis();
			minShiftMillis = d2.toMillis();
		}

		/// <summary>
		/// Draws a mode with the inherited nextInt and applies at most one change. It returns
		/// either a partial copy with the altered route or the unchanged input entity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity MutateEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			int routeCount;
			// An entity without routes has nothing to mutate and is passed through.
			if ((routeCount = entity.getRouteCount()) == 0)
			{
				return entity;
			}
			int mode;
			// Modes 0 to 2 each handle one kind of change. Any other value returns the entity
			// untouched.
			switch (mode = nextInt(3).intValue())
			{
			case 0:
			{
				int routeIndex = nextInt(routeCount).intValue();
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
				// Finalized routes are never changed, in any mode.
				if (!(route = entity.getRoute(routeIndex)).isFinalized())
				{
					int elementIndex;
					// The variable first holds the element count and then the randomly drawn
					// element index.
					if ((elementIndex = route.getRouteOptimizableElementCount()) != 0)
					{
						elementIndex = nextInt(elementIndex).intValue();
						com.draravan.jopt.member.unit.IOptimizationElement element = route.getRouteOptimizableElement(elementIndex);
						// Only nodes carrying node-to-node relations can be behind a time-window
						// violation.
						if (element is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.member.unit.node.INode)element).hasRelations())
						{
							com.draravan.jopt.member.unit.node.INode node = (com.draravan.jopt.member.unit.node.INode)element;
							// Keeps only relative time-window relations and casts them, so the
							// random pick below ranges over those alone.
							java.util.List relations = (java.util.List)((java.util.Collection)node.getNode2NodeRelations()).stream().filter(new TimeWindowRelationFilter()).map(new TimeWindowRelationMapper()).collect(java.util.stream.Collectors.toList());
							if (!relations.isEmpty())
							{
								int relationIndex = 0;
								// With a single relation, index 0 is used without drawing.
								if (relations.size() > 1)
								{
									relationIndex = nextInt(relations.size()).intValue();
								}
								com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relation = (com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)relations.get(relationIndex);
								ShiftAssessment assessment;
								// The insertion happens only when AssessShift accepted the shift
								// and built an event. A rejected result leaves the entity
								// untouched.
								if ((assessment = AssessShift(entity, relation, minShiftMillis, maxShiftMillis, node, route)).Accepted)
								{
									com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode inducedEvent = assessment.InducedEvent;
									// The copy contains only this route. The route is fetched
									// again from the copy by the same index so that the edit lands
									// on the copy and the original entity stays intact.
									java.util.ArrayList arrayList = new java.util.ArrayList(1);
									arrayList.add(route);
									com.draravan.jopt.member.bucket.entity.IEntity entityCopy = entity.partialCopy(arrayList);
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = entityCopy.getRoute(routeIndex);
									logicEntityRoute.addOptimizableElement(inducedEvent, elementIndex);
									// Both the copy and its route are flagged so that their cost
									// is assessed again.
									entityCopy.setIsUnassessed(true);
									logicEntityRoute.setIsUnassessed(true);
									return entityCopy;
								}
							}
						}
					}
				}
				return entity;
			}
			case 1:
			{
				java.lang.Integer routeIndex = nextInt(routeCount);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
				if (!(route = entity.getRoute(routeIndex.intValue())).isFinalized())
				{
					int elementIndex;
					// The drawn index must be non-zero, because the element at index - 1 is
					// inspected as a possible idle event.
					if ((elementIndex = route.getRouteOptimizableElementCount()) != 0 && (elementIndex = nextInt(elementIndex).intValue()) != 0)
					{
						com.draravan.jopt.member.unit.IOptimizationElement element = route.getRouteOptimizableElement(elementIndex);
						java.util.Optional precedingEvent = java.util.Optional.empty();
						if (elementIndex > 0)
						{
							com.draravan.jopt.member.unit.IOptimizationElement previousElement;
							// Shrinking applies only when the element directly before the node is
							// an induced idle event.
							if ((previousElement = route.getRouteOptimizableElement(elementIndex - 1)) is com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
							{
								precedingEvent = java.util.Optional.of((com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)previousElement);
							}
						}
						if (precedingEvent.isPresent())
						{
							com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode inducedIdleEventNode = (com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)precedingEvent.get();
							if (element is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.member.unit.node.INode)element).hasRelations())
							{
								com.draravan.jopt.member.unit.node.INode node = (com.draravan.jopt.member.unit.node.INode)element;
								java.util.List relations = (java.util.List)((java.util.Collection)node.getNode2NodeRelations()).stream().filter(new TimeWindowLinkFilter()).map(new CastRelationMapper()).collect(java.util.stream.Collectors.toList());
								if (!relations.isEmpty())
								{
									int relationIndex = 0;
									if (relations.size() > 1)
									{
										relationIndex = nextInt(relations.size()).intValue();
									}
									com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relation = (com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)relations.get(relationIndex);
									// The assessment is used only for its signed ShiftMillis here.
									// Whether it was accepted does not matter in this mode.
									ShiftAssessment assessment = AssessShift(entity, relation, minShiftMillis, maxShiftMillis, node, route);
									com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode shrunkEvent = null;
									java.util.Optional masterNodeId = inducedIdleEventNode.getMasterNodeId();
									java.util.Optional relatedNodeId = inducedIdleEventNode.getRelatedNodeId();
									// The event must have been induced for the same master and
									// related node ids as the chosen relation, and the shift must
									// be positive. For example, ShiftMillis 600,000 shrinks the
									// event by 10 minutes.
									if (assessment.ShiftMillis > 0L && masterNodeId.isPresent() && relatedNodeId.isPresent() && java.lang.String.instancehelper_equals(relation.getMasterNode().getId(), masterNodeId.get()) && java.lang.String.instancehelper_equals(relation.getRelatedNode().getId(), relatedNodeId.get()))
									{
										shrunkEvent = com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.getShrinkedCopy(inducedIdleEventNode, assessment.ShiftMillis, 0L);
									}
									if ((object)shrunkEvent != null)
									{
										java.util.ArrayList arrayList = new java.util.ArrayList(1);
										arrayList.add(route);
										com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute;
										(logicEntityRoute = (entity = entity.partialCopy(arrayList)).getRoute(routeIndex.intValue())).removeOptimizableElement(elementIndex - 1);
										logicEntityRoute.addOptimizableElement(shrunkEvent, elementIndex - 1);
										logicEntityRoute.setIsUnassessed(true);
										return entity;
									}
								}
							}
						}
					}
				}
				return entity;
			}
			case 2:
			{
				java.lang.Integer routeIndex = nextInt(routeCount);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
				if (!(route = entity.getRoute(routeIndex.intValue())).isFinalized())
				{
					int elementIndex;
					if ((elementIndex = route.getRouteOptimizableElementCount()) != 0)
					{
						elementIndex = nextInt(elementIndex).intValue();
						// Mode 2 acts only when the randomly drawn element is itself an induced
						// idle event, which is then removed from a copy.
						if (route.getRouteOptimizableElement(elementIndex) is com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
						{
							java.util.ArrayList arrayList = new java.util.ArrayList(1);
							arrayList.add(route);
							com.draravan.jopt.member.bucket.entity.IEntity entityCopy = entity.partialCopy(arrayList);
							com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute;
							(logicEntityRoute = entityCopy.getRoute(routeIndex.intValue())).removeOptimizableElement(elementIndex);
							logicEntityRoute.setIsUnassessed(true);
							return entityCopy;
						}
					}
				}
				return entity;
			}
			default:
				return entity;
			}
		}

		/// <summary>
		/// Measures how far the related node lies from the master node, compares this with the
		/// relation's minimum and maximum deviation, and may build an idle event that fills the
		/// gap. The result always carries the signed ShiftMillis, but Accepted and InducedEvent are
		/// set only on the two event-building paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ShiftAssessment AssessShift(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relation, long minShift, long maxShift, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Without both nodes no times can be compared, so a rejected result comes back.
			if (relation.getMasterNode() == null || relation.getRelatedNode() == null)
			{
				return new ShiftAssessment();
			}
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem relatedNodeDetails = null;
			// The master node's details must come from the relationship controller. The related
			// node may fall back to AbstracNode2NodeRelation.getDetailsOfElement.
			java.util.Optional optional = entity.getRelationshipController().getRelationShipDetails(relation.getMasterNode());
			java.util.Optional optional2 = entity.getRelationshipController().getRelationShipDetails(relation.getRelatedNode());
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem masterNodeDetails;
			if (optional.isPresent())
			{
				masterNodeDetails = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)optional.get();
			}
			else
			{
				ShiftAssessment result = new ShiftAssessment();
				return result;
			}
			if (optional2.isPresent())
			{
				relatedNodeDetails = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)optional2.get();
			}
			if (!optional2.isPresent())
			{
				if ((optional2 = com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.getDetailsOfElement(entity, relation.getRelatedNode())).isPresent())
				{
					relatedNodeDetails = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)optional2.get();
				}
				else
				{
					ShiftAssessment result = new ShiftAssessment();
					return result;
				}
			}
			if (relatedNodeDetails == null || masterNodeDetails == null)
			{
				return new ShiftAssessment();
			}
			// Same shift means the same visitor object, compared by reference, and the same chosen
			// working-hours index.
			bool sameShift = (object)relatedNodeDetails.getVisitorId() == (object)masterNodeDetails.getVisitorId() && relatedNodeDetails.getChoosenWorkingHoursIndex() == masterNodeDetails.getChoosenWorkingHoursIndex();
			long relatedTime = relatedNodeDetails.getDepatureTime();
			long masterTime = masterNodeDetails.getDepatureTime();
			// For a working-start relation, the node's duration is taken off its departure time so
			// that its start time is compared instead.
			if (relation.isRelatedNodeWorkingStart())
			{
				relatedTime -= relatedNodeDetails.getDurationTime();
			}
			if (relation.isMasterNodeWorkingStart())
			{
				masterTime -= masterNodeDetails.getDurationTime();
			}
			// A positive offset means the related node comes after the master node.
			long offset = relatedTime - masterTime;
			long minDeviationSeconds = relation.getMinTimeDeviation().getSeconds();
			long maxDeviationSeconds = relation.getMaxTimeDeviation().getSeconds();
			ShiftAssessment assessment = new ShiftAssessment();
			// Example: offset 1,800,000 ms and a minimum deviation of 3,600 s give ShiftMillis
			// -1,800,000, so the related node is 30 minutes too early.
			assessment.ShiftMillis = offset - minDeviationSeconds * 1000L;
			// When both nodes are start-based in the same shift and ShiftMillis is positive, the
			// result returns without an event. Mode 1 can still use its ShiftMillis.
			if (sameShift && relation.isRelatedNodeWorkingStart() && relation.isMasterNodeWorkingStart() && assessment.ShiftMillis > 0L)
			{
				return assessment;
			}
			// An offset already inside the allowed window needs no event.
			if (offset >= minDeviationSeconds * 1000L && offset <= maxDeviationSeconds * 1000L)
			{
				return assessment;
			}
			long violation;
			// The violation is the distance to the nearer bound and is positive on both branches.
			// Example: offset 1,800,000 against a minimum of 3,600,000 gives 1,800,000.
			if (offset < minDeviationSeconds * 1000L)
			{
				violation = minDeviationSeconds * 1000L - offset;
			}
			else
			{
				violation = offset - maxDeviationSeconds * 1000L;
			}
			// A ShiftMillis of zero or less means the related node must be delayed. A positive
			// value means the master node must be delayed instead.
			bool delayRelatedNode = true;
			if (assessment.ShiftMillis > 0L)
			{
				delayRelatedNode = false;
			}
			long shift;
			// Example with the default bounds: a violation of 1,800,000 stays as is, 50,000,000 is
			// clamped to 36,000,000, and 30,000 falls under the 60,000 minimum and is rejected.
			if ((shift = java.lang.Math.abs(violation)) > maxShift)
			{
				shift = maxShift;
			}
			if (shift > maxShift || shift < minShift)
			{
				return assessment;
			}
			// The idle window uses the time zone of the route's current resource at its current
			// working-hours index.
			java.time.ZoneId zoneId = ((com.draravan.jopt.member.unit.hours.IDutyHours)route.getCurrentVisitingResource().getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).getTimeWindow().getZoneId();
			// In the same shift, when the related node precedes the master node and the maximum
			// deviation is positive, no event is built.
			if (sameShift && offset < 0L && maxDeviationSeconds > 0L)
			{
				return assessment;
			}
			// Delays the related node, and only when it is the node being mutated, compared by
			// reference. The window starts at departure minus duration minus transition time and
			// lasts exactly shift milliseconds.
			if (violation > 0L && relation.getRelatedNode() == node && delayRelatedNode)
			{
				long transitionTime = relatedNodeDetails.getTransitionTime();
				java.time.Instant instant = java.time.Instant.ofEpochMilli(relatedNodeDetails.getDepatureTime() - relatedNodeDetails.getDurationTime() - transitionTime);
				java.time.Instant end = java.time.Instant.ofEpochMilli(relatedNodeDetails.getDepatureTime() - relatedNodeDetails.getDurationTime() + shift - transitionTime);
				relatedNodeDetails.getIdleTime();
				com.draravan.jopt.member.unit.hours.OpeningHours.TouchStatics();
				com.draravan.jopt.member.unit.hours.OpeningHours window = new com.draravan.jopt.member.unit.hours.OpeningHours(instant.minusSeconds(0L), end.plusSeconds(0L), zoneId);
				java.time.Duration duration = java.time.Duration.between(instant, end);
				com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.EnsureInitialized2();
				com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode inducedIdleEventNode = new com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode(relation, window, duration.plusMillis(0L));
				// The constraint ties the idle event to the route's current resource.
				com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint obj = new com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
				obj.addResource(route.getCurrentVisitingResource().getId(), 10);
				inducedIdleEventNode.addConstraint(obj);
				assessment.InducedEvent = inducedIdleEventNode;
				assessment.Accepted = true;
				return assessment;
			}
			// Mirrors the branch above for the master node, when the related node is too late and
			// the master node is the one being mutated.
			if (violation > 0L && relation.getMasterNode() == node && !delayRelatedNode)
			{
				long transitionTime2 = masterNodeDetails.getTransitionTime();
				java.time.Instant instant2 = java.time.Instant.ofEpochMilli(masterNodeDetails.getDepatureTime() - masterNodeDetails.getDurationTime() - transitionTime2);
				java.time.Instant end2 = java.time.Instant.ofEpochMilli(masterNodeDetails.getDepatureTime() - masterNodeDetails.getDurationTime() + shift - transitionTime2);
				relatedNodeDetails.getIdleTime();
				com.draravan.jopt.member.unit.hours.OpeningHours.TouchStatics();
				com.draravan.jopt.member.unit.hours.OpeningHours window2 = new com.draravan.jopt.member.unit.hours.OpeningHours(instant2.minusSeconds(0L), end2.plusSeconds(0L), zoneId);
				java.time.Duration duration2 = java.time.Duration.between(instant2, end2);
				com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.EnsureInitialized2();
				com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode inducedIdleEventNode2 = new com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode(relation, window2, duration2.plusMillis(0L));
				com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint obj2 = new com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
				obj2.addResource(route.getCurrentVisitingResource().getId(), 10);
				inducedIdleEventNode2.addConstraint(obj2);
				assessment.InducedEvent = inducedIdleEventNode2;
				assessment.Accepted = true;
				return assessment;
			}
			// Any other combination, such as the node matching neither side, returns without an
			// event.
			return assessment;
		}

		/// <summary>
		/// Map step used by mode 0 after the type filter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation AsTimeWindowRelation(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation o)
		{
			return (com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)o;
		}

		/// <summary>
		/// Filter step used by mode 0.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsTimeWindowRelation(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation o)
		{
			return o is com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation;
		}

		/// <summary>
		/// Map step used by mode 1 after the type filter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation CastToTimeWindowRelation(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation o)
		{
			return (com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)o;
		}

		/// <summary>
		/// Filter step used by mode 1.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsTimeWindowLink(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation o)
		{
			return o is com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation;
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List invoke(List list)
		{
			// A null or empty list is rejected with IllegalArgumentException.
			if (list == null || list.isEmpty())
			{
				throw new java.lang.IllegalArgumentException("Entities can't be empty or null!");
			}
			// Each entity is mapped independently. The result holds one entry per input, either a
			// mutated copy or the same entity.
			return (java.util.List)((java.util.Collection)list).stream().map(new EntityRepairMapper(this)).collect(java.util.stream.Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int value)
		{
			maxAssignableProbabilityScore = value;
		}

		/// <summary>
		/// The operator works on single entities.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Result of AssessShift. ShiftMillis is signed, and InducedEvent is set only together with
		/// Accepted = true.
		/// </summary>
		internal sealed class ShiftAssessment : java.lang.Object
		{
			public bool Accepted;

			public long ShiftMillis;

			internal com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode InducedEvent;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShiftAssessment()
			{
				Accepted = false;
				ShiftMillis = 0L;
			}
		}

		/// <summary>
		/// Stream predicate for mode 0 that keeps relative time-window relations.
		/// </summary>
		private sealed class TimeWindowRelationFilter : java.util.function.Predicate
		{
			internal TimeWindowRelationFilter()
			{
			}

			public bool test(object relation)
			{
				return IsTimeWindowRelation((com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
			}

			/// <summary>
			/// The default combinators delegate to the shared Predicate implementations.
			/// </summary>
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
		/// Stream mapping for mode 0 that casts the relations kept by the filter.
		/// </summary>
		private sealed class TimeWindowRelationMapper : java.util.function.Function
		{
			internal TimeWindowRelationMapper()
			{
			}

			public object apply(object relation)
			{
				return AsTimeWindowRelation((com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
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
		/// Stream predicate for mode 1, with the same test as the mode 0 filter.
		/// </summary>
		private sealed class TimeWindowLinkFilter : java.util.function.Predicate
		{
			internal TimeWindowLinkFilter()
			{
			}

			public bool test(object relation)
			{
				return IsTimeWindowLink((com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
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
		/// Stream mapping for mode 1 that casts the relations kept by its filter.
		/// </summary>
		private sealed class CastRelationMapper : java.util.function.Function
		{
			internal CastRelationMapper()
			{
			}

			public object apply(object relation)
			{
				return CastToTimeWindowRelation((com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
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
		/// Mapping that invoke uses to run each entity through its owning operator's MutateEntity.
		/// </summary>
		private sealed class EntityRepairMapper : java.util.function.Function
		{
			private readonly TimeWindowOperator owner;

			internal EntityRepairMapper(TimeWindowOperator owner)
			{
				this.owner = owner;
			}

			public object apply(object entity)
			{
				return owner.MutateEntity((com.draravan.jopt.member.bucket.entity.IEntity)entity);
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
	}
}
