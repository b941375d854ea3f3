/*
 * Randomly changes where one route of an entity ends and where the next route starts, as a
 * mutation step over a list of entities. Mutate picks one of three moves: stay at a stay-capable
 * geo node on the route, stay at one of the route's pillars, or return to the visiting resource.
 * Each move picks a random route index and checks several guards. If they pass, it returns a
 * partial copy in which the changed route and its successor are re-pointed and marked unassessed;
 * otherwise it returns the input entity. The stay-at-node and return-home moves first build one
 * stay-out flag per working-hours slot of the current cycle and test them against the resource's
 * total, in-row and recovery limits.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.google.common.collect;
using java.lang;
using java.time;
using java.time.temporal;
using java.util;
using java.util.@function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.c
{
	/// <summary>
	/// Uses nextInt and GetAssessor from RevisionOperatorCore for random choices and node
	/// connections.
	/// </summary>
	public class StayOutMutationOperator : RevisionOperatorCore
	{
		
		/// <summary>
		/// Set to 100000 by the constructor and only read or written through the get/set pair
		/// below.
		/// </summary>
		private int maxAssignableProbabilityScore;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StayOutMutationOperator(IEntityCostAssessor ieca)
            : base(ieca)
		{
			maxAssignableProbabilityScore = 100000;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ViolatesStayOutRules(IEntity entity, int routeIndex, int dutyHoursCount, bool isStayOut)
		{
			ILogicEntityRoute route = entity.getRoute(routeIndex);
			IResource resource = route.getCurrentVisitingResource();
			// All limits unset (-1, with recover hours of 1 treated the same as unset) leaves
			// nothing to check.
			if (resource.getMaxStaysOutInRow() == -1 && (resource.getMinRecoverHours() == 1 || resource.getMinRecoverHours() == -1) && resource.getMaxTotalStaysOut() == -1)
			{
				return false;
			}
			// An in-row limit of at least dutyHoursCount - 1 returns false before the total and
			// recovery checks run; for example, with 5 slots and a limit of 4 no check is made.
			if (resource.getMaxStaysOutInRow() >= dutyHoursCount - 1)
			{
				return false;
			}
			// With no cycle, the window covers every slot from 0 to dutyHoursCount - 1.
			int firstIndex = 0;
			int lastIndex = dutyHoursCount - 1;
			IWorkingHours workingHours = (IWorkingHours)((IOptimizationElement)resource).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex());
			Optional stayOutCycle = resource.getStayOutCycle();
			Optional stayOutCycleStart = resource.getStayOutCycleStart();
			// The resource's own cycle settings apply only when both parts are present; otherwise
			// both parts come from the current working hours.
			if (!stayOutCycle.isPresent() || !stayOutCycleStart.isPresent())
			{
				stayOutCycle = workingHours.getLocalStayOutCycle();
				stayOutCycleStart = workingHours.getLocalStayOutCycleStart();
			}
			if (stayOutCycle.isPresent() && stayOutCycleStart.isPresent())
			{
				Duration cycle = (Duration)stayOutCycle.get();
				LocalDate cycleStart = (LocalDate)stayOutCycleStart.get();
				// Narrows the window to the slots whose end dates fall in the cycle period that
				// contains the current working hours.
				Range indexRange = GetCycleIndexRange(GetCycleDateRange(cycle, cycleStart, (IDutyHours)workingHours), entity, routeIndex);
				firstIndex = ((Integer)indexRange.lowerEndpoint()).intValue();
				lastIndex = ((Integer)indexRange.upperEndpoint()).intValue();
			}
			// One flag per slot in the window, in slot order: true when that slot's route does not
			// terminate at the resource.
			List stayOuts = (List)IntStream.rangeClosed(firstIndex, lastIndex).mapToObj(new RouteAtIndexFunction(entity, routeIndex, route)).map(new NotTerminatedAtFunction(resource)).collect(Collectors.toList());
			int minRecoverHours;
			// -1 becomes 1, so that a single non-stay slot between two stay-out runs is enough
			// recovery.
			if ((minRecoverHours = resource.getMinRecoverHours()) == -1)
			{
				minRecoverHours = 1;
			}
			// Replaces the current slot's real flag with the proposed one, so the check sees the
			// entity as it would be after the move; the list index is relative to firstIndex.
			stayOuts.set(route.getCurrentVisitingResourceWorkingHoursIndex() - firstIndex, Boolean.valueOf(isStayOut));
			int stayOutCount = (int)stayOuts.stream().filter(new TruePredicate()).count();
			// A negative total limit turns this check off.
			if (resource.getMaxTotalStaysOut() >= 0 && stayOutCount > resource.getMaxTotalStaysOut())
			{
				return true;
			}
			// A negative in-row limit allows runs of any length, but recovery is still checked.
			if (resource.getMaxStaysOutInRow() < 0)
			{
				return ExceedsStayOutLimits(stayOuts, minRecoverHours, int.MaxValue);
			}
			return ExceedsStayOutLimits(stayOuts, minRecoverHours, resource.getMaxStaysOutInRow());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static ILogicEntityRoute GetRouteForWorkingHoursIndex(IEntity entity, int routeIndex, ILogicEntityRoute route, int workingHoursIndex)
		{
			return entity.getRoute(routeIndex - route.getCurrentVisitingResourceWorkingHoursIndex() + workingHoursIndex);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsCloseEnoughToReturn(ILogicEntityRoute route, IOptimizationElement element)
		{
			IResource resource = route.getCurrentVisitingResource();
			// With neither policy active, no element counts as close.
			if (!resource.isStayOutPolicyReturnTimeActive() && !resource.isStayOutPolicyReturnDistanceActive())
			{
				return false;
			}
			INodeConnectorItem nodeConnection = GetAssessor().getNodeConnector().getNodeConnection(element, (IOptimizationElement)resource, resource);
			// The clock time is read as epoch milliseconds so the connection can give
			// time-dependent distance and travel time.
			Instant instant = Instant.ofEpochMilli(((IJoinedDetailController)route.getJoinedDetailController()).getCurAbsoluteClockTime());
			if (resource.isStayOutPolicyReturnDistanceActive() && nodeConnection.getDistanceMeter(instant) >= resource.getStayOutPolicyMinDistance())
			{
				return false;
			}
			// Travel time is divided by 1000, turning milliseconds into whole seconds, before
			// comparing with the minimum time.
			if (resource.isStayOutPolicyReturnTimeActive() && nodeConnection.getTimeMillis(route.getCurrentVisitingResource(), instant) / 1000L >= resource.getStayOutPolicyMinTime())
			{
				return false;
			}
			return true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static Boolean IsNotTerminatedAt(IResource resource, ILogicEntityRoute route)
		{
			return Boolean.valueOf(!((object)route.getRouteTermination() == (object)resource));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/google/common/collect/Range<Ljava/time/LocalDate;>;Lcom/draravan/jopt/member/bucket/entity/IEntity;I)Lcom/google/common/collect/Range<Ljava/lang/Integer;>;")]
		private static Range GetCycleIndexRange(Range dateRange, IEntity entity, int routeIndex)
		{
			List routes = entity.getRoutes();
			if (routes == null || routes.size() <= routeIndex)
			{
				string text = "The abolsute index cannot be lager eqaul to route list size";
				throw new IllegalStateException(text);
			}
			ILogicEntityRoute route = (ILogicEntityRoute)routes.get(routeIndex);
			List dutyHours = ((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours();
			OptionalInt firstInside = IntStream.rangeClosed(0, route.getCurrentVisitingResourceWorkingHoursIndex()).filter(new InsideRangePredicate(dutyHours, dateRange)).findFirst();
			OptionalInt firstOutside = IntStream.range(route.getCurrentVisitingResourceWorkingHoursIndex(), dutyHours.size()).filter(new OutsideRangePredicate(dutyHours, dateRange)).findFirst();
			// Defaults used when no slot matches: lower bound 0 and upper bound the last slot.
			int lowerIndex = 0;
			int upperIndex = dutyHours.size() - 1;
			if (firstInside.isPresent())
			{
				lowerIndex = firstInside.getAsInt();
			}
			// upperIndex is assigned only when an outside slot is found; if that slot is 0 the
			// bound stays 0 rather than dropping to -1.
			if (firstOutside.isPresent() && (upperIndex = firstOutside.getAsInt()) > 0)
			{
				upperIndex--;
			}
			return Range.closed(Integer.valueOf(lowerIndex), Integer.valueOf(upperIndex));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsTrue(Boolean value)
		{
			return value.booleanValue();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/time/Duration;Ljava/time/LocalDate;Lcom/draravan/jopt/member/unit/hours/IDutyHours;)Lcom/google/common/collect/Range<Ljava/time/LocalDate;>;")]
		private static Range GetCycleDateRange(Duration cycle, LocalDate cycleStart, IDutyHours dutyHours)
		{
			LocalDate endDate = LocalDateTime.ofInstant(dutyHours.getTimeWindow().getEnd(), dutyHours.getTimeWindow().getZoneId()).toLocalDate();
			int daysSinceStart = (int)ChronoUnit.DAYS.between(cycleStart, endDate);
			// Cycle length in whole days, truncated from the duration's seconds.
			int cycleDays = (int)cycle.getSeconds() / 3600 / 24;
			int offset;
			if (cycleDays == -1)
			{
				offset = 0;
			}
			else
			{
				offset = daysSinceStart % cycleDays;
			}
			LocalDate firstDate = endDate.minusDays(offset);
			LocalDate lastDate = endDate.plusDays(cycleDays - offset - 1L);
			return Range.closed(firstDate, lastDate);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/Boolean;>;II)Z")]
		private static bool ExceedsStayOutLimits(List stayOuts, int minRecoverHours, int maxStaysOutInRow)
		{
			int staysOutInRow = 0;
			// Starts already recovered, so a stay-out at the start of the window never fails
			// recovery, and later stay-outs in the same run do not either.
			int recoveredHours = minRecoverHours;
			bool previousWasStayOut = false;
			bool noStayOutYet = true;
			Iterator iterator = stayOuts.iterator();
			while (iterator.hasNext())
			{
				bool isStayOut = ((Boolean)iterator.next()).booleanValue();
				if (isStayOut)
				{
					noStayOutYet = false;
					staysOutInRow++;
					if (staysOutInRow > maxStaysOutInRow)
					{
						return true;
					}
					if (recoveredHours < minRecoverHours)
					{
						return true;
					}
				}
				else
				{
					// Recovery counting restarts at the first non-stay slot after a run. Example:
					// with minRecoverHours 2, the flags T, F, T give recovered 1 at the second
					// stay-out, so the result is true.
					if (previousWasStayOut && !noStayOutYet)
					{
						recoveredHours = 0;
					}
					staysOutInRow = 0;
					recoveredHours++;
				}
				previousWasStayOut = isStayOut;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsOutsideRange(List dutyHoursList, Range dateRange, int index)
		{
			IDutyHours dutyHours = (IDutyHours)dutyHoursList.get(index);
			LocalDate localDate = LocalDateTime.ofInstant(dutyHours.getTimeWindow().getEnd(), dutyHours.getTimeWindow().getZoneId()).toLocalDate();
			if (!dateRange.contains(localDate))
			{
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsInsideRange(List dutyHoursList, Range dateRange, int index)
		{
			IDutyHours dutyHours = (IDutyHours)dutyHoursList.get(index);
			LocalDate localDate = LocalDateTime.ofInstant(dutyHours.getTimeWindow().getEnd(), dutyHours.getTimeWindow().getZoneId()).toLocalDate();
			return dateRange.contains(localDate);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
		private IEntity Mutate(IEntity entity)
		{
			int mode = nextInt(3).intValue();
			if (mode == 0)
			{
				return TryStayAtNode(entity);
			}
			if (mode == 1)
			{
				return TryStayAtPillar(entity);
			}
			if (mode == 2)
			{
				return TryReturnHome(entity);
			}
			return entity;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity TryStayAtPillar(IEntity entity)
		{
			// Roughly 70% of calls try the move; the rest return the entity unchanged.
			if (Math.random() <= 0.7)
			{
				int routeCount = entity.getRouteCount();
				// At least two routes are required, because the following route is changed too.
				if (routeCount >= 2)
				{
					int routeIndex = nextInt(routeCount).intValue();
					ILogicEntityRoute route = entity.getRoute(routeIndex);
					// A termination that is a pillar node marked as a forced stay node is never
					// replaced.
					if (!route.isFinalized() && (!(route.getRouteTermination() is IPillarTimeWindowGeoNode) || !((IPillarTimeWindowGeoNode)route.getRouteTermination()).isForcedStayNode()))
					{
						IDutyHours dutyHours = (IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex());
						bool canStay = false;
						// For working-hours-flavoured duty hours, a slot not available for stay
						// stops the move; other flavours skip this test.
						if (dutyHours.getFlavour() == IDutyHours.DutyHoursFlavour.wohFlavour)
						{
							canStay = ((WorkingHours)dutyHours).getIsAvailableForStay();
							if (!canStay)
							{
								return entity;
							}
						}
						int dutyHoursCount = ((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().size();
						// The resource must have a later slot; the last slot has no following
						// route to hand off to.
						if (route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
						{
							canStay = true;
						}
						if (canStay && route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
						{
							List pillars = route.getRoutePillars();
							if (!pillars.isEmpty())
							{
								int pillarCount = pillars.size();
								int pillarIndex = 0;
								if (pillarCount > 0)
								{
									pillarIndex = nextInt(pillarCount).intValue();
								}
								IOptimizationElement pillar = (IOptimizationElement)pillars.get(pillarIndex);
								// The chosen pillar must be a pillar instance with a real geo
								// location, be a stay node, and not already be the termination.
								if (pillar.getFlavour() == IOptimizationElement.OptimizationElementFlavour.PillarInstance && pillar.hasRealGeoLocation() && ((INode)pillar).isStayNode() && (object)route.getRouteTermination() != (object)pillar)
								{
									ILogicEntityRoute nextRoute = entity.getRoute(routeIndex + 1);
									// The next route's start must not be overridden, because the
									// move replaces it with the pillar.
									if (!nextRoute.hasOverriddenRouteStart())
									{
										ArrayList entityRoutes = new ArrayList(2);
										entityRoutes.add(route);
										entityRoutes.add(nextRoute);
										// Only the two affected routes are passed to partialCopy.
										// The end of the first and the start of the second are
										// then set to the same pillar, so the two routes meet
										// there.
										IEntity copy = entity.partialCopy(entityRoutes);
										ILogicEntityRoute copiedRoute = (ILogicEntityRoute)copy.getRoutes().get(routeIndex);
										copiedRoute.setRouteTermination(pillar);
										copiedRoute.setIsUnassessed(true);
										ILogicEntityRoute copiedNextRoute = copy.getRoute(routeIndex + 1);
										copiedNextRoute.setRouteStart(pillar);
										copiedNextRoute.setIsUnassessed(true);
										return copy;
									}
								}
							}
						}
					}
				}
			}
			return entity;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity TryReturnHome(IEntity entity)
		{
			if (Math.random() <= 0.7)
			{
				int routeCount = entity.getRouteCount();
				if (routeCount >= 2)
				{
					int routeIndex = nextInt(routeCount).intValue();
					ILogicEntityRoute route = entity.getRoute(routeIndex);
					// Skips routes that are finalized, have an overridden termination, already end
					// at the resource, or end at a forced stay pillar node.
					if (!route.isFinalized() && !route.hasOverriddenRouteTermination() && (object)route.getRouteTermination() != (object)route.getCurrentVisitingResource() && (!(route.getRouteTermination() is IPillarTimeWindowGeoNode) || !((IPillarTimeWindowGeoNode)route.getRouteTermination()).isForcedStayNode()))
					{
						int dutyHoursCount = ((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().size();
						// On the last slot only the route itself changes and no next route is
						// involved.
						bool isLastDutyHours = route.getCurrentVisitingResourceWorkingHoursIndex() == dutyHoursCount - 1;
						if (!isLastDutyHours)
						{
							ILogicEntityRoute nextRoute = entity.getRoute(routeIndex + 1);
							if (nextRoute.hasOverriddenRouteStart())
							{
								return entity;
							}
						}
						// Even clearing a stay-out can be rejected. Example: with minRecoverHours
						// 2, the flags T, T, T become T, F, T, which fails the recovery check.
						if (!ViolatesStayOutRules(entity, routeIndex, dutyHoursCount, false))
						{
							ArrayList entityRoutes = new ArrayList(2);
							entityRoutes.add(route);
							if (!isLastDutyHours)
							{
								entityRoutes.add(entity.getRoute(routeIndex + 1));
							}
							IEntity copy = entity.partialCopy(entityRoutes);
							ILogicEntityRoute copiedRoute = (ILogicEntityRoute)copy.getRoutes().get(routeIndex);
							copiedRoute.setRouteTermination(route.getCurrentVisitingResource());
							copiedRoute.setIsUnassessed(true);
							if (!isLastDutyHours)
							{
								ILogicEntityRoute copiedNextRoute = copy.getRoute(routeIndex + 1);
								copiedNextRoute.setRouteStart(route.getCurrentVisitingResource());
								copiedNextRoute.setIsUnassessed(true);
							}
							return copy;
						}
					}
				}
			}
			return entity;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity TryStayAtNode(IEntity entity)
		{
			if (Math.random() <= 0.7)
			{
				int routeCount = entity.getRouteCount();
				if (routeCount >= 2)
				{
					int routeIndex = nextInt(routeCount).intValue();
					ILogicEntityRoute route = entity.getRoute(routeIndex);
					if (!route.hasOverriddenRouteTermination() && !route.isFinalized() && (!(route.getRouteTermination() is IPillarTimeWindowGeoNode) || !((IPillarTimeWindowGeoNode)route.getRouteTermination()).isForcedStayNode()))
					{
						int dutyHoursCount = ((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().size();
						if (route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
						{
							IDutyHours dutyHours = (IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex());
							int elementCount;
							// The slot must be available for stay (checked only for working-hours
							// flavour), and the route must have at least one optimizable element.
							if ((dutyHours.getFlavour() != IDutyHours.DutyHoursFlavour.wohFlavour || ((WorkingHours)dutyHours).getIsAvailableForStay()) && (elementCount = route.getRouteOptimizableElementCount()) != 0)
							{
								int elementIndex = 0;
								if (elementCount > 0)
								{
									elementIndex = nextInt(elementCount).intValue();
								}
								IOptimizationElement element = route.getRouteOptimizableElement(elementIndex);
								// The element must be a stay-capable geo node that is not already
								// the termination. The move must keep the stay-out rules, and the
								// node must not count as close enough to the resource under the
								// return policies.
								if (element != null && element.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance && ((INode)element).isStayNode() && (object)route.getRouteTermination() != (object)element && !ViolatesStayOutRules(entity, routeIndex, dutyHoursCount, true) && !IsCloseEnoughToReturn(route, element))
								{
									ILogicEntityRoute nextRoute = entity.getRoute(routeIndex + 1);
									if (!nextRoute.hasOverriddenRouteStart())
									{
										ArrayList entityRoutes = new ArrayList(2);
										entityRoutes.add(route);
										entityRoutes.add(nextRoute);
										IEntity copy = entity.partialCopy(entityRoutes);
										ILogicEntityRoute copiedRoute = (ILogicEntityRoute)copy.getRoutes().get(routeIndex);
										ILogicEntityRoute copiedNextRoute = copy.getRoute(routeIndex + 1);
										copiedRoute.setRouteTermination(element);
										copiedRoute.setIsUnassessed(true);
										copiedNextRoute.setRouteStart(element);
										copiedNextRoute.setIsUnassessed(true);
										return copy;
									}
								}
							}
						}
					}
				}
			}
			return entity;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override List invoke(List entities)
		{
			// A null or empty list throws IllegalArgumentException.
			if (entities == null || entities.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new IllegalArgumentException(text);
			}
			return (List)entities.stream().map(new EntityMutationFunction(this)).collect(Collectors.toList());
		}
		
		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}
		
		public override void setMaxAssignableProbabilityScore(int score)
		{
			maxAssignableProbabilityScore = score;
		}
		
		/// <summary>
		/// Each mutation works on a single entity.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}
		
		/// <summary>
		/// Passes each stream element to the owning operator's Mutate.
		/// </summary>
		private sealed class EntityMutationFunction : Function
		{
			private readonly StayOutMutationOperator mutationOperator;
			
			internal EntityMutationFunction(StayOutMutationOperator mutationOperator)
			{
				this.mutationOperator = mutationOperator;
			}
			
			public object apply(object entity)
			{
				return mutationOperator.Mutate((IEntity)entity);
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
		/// Index test used by GetCycleIndexRange to find the first slot whose end date lies in the
		/// cycle period.
		/// </summary>
		private sealed class InsideRangePredicate : IntPredicate
		{
			private readonly List dutyHours;
			
			private readonly Range dateRange;
			
			internal InsideRangePredicate(List dutyHours, Range dateRange)
			{
				this.dutyHours = dutyHours;
				this.dateRange = dateRange;
			}
			
			public bool test(int index)
			{
				return IsInsideRange(dutyHours, dateRange, index);
			}
			
			public IntPredicate @and(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.@and(this, other);
			}
			
			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate(this);
			}
			
			public IntPredicate @or(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.@or(this, other);
			}
		}
		
		/// <summary>
		/// Index test used by GetCycleIndexRange to find the first slot, from the current one
		/// onward, whose end date lies outside the cycle period.
		/// </summary>
		private sealed class OutsideRangePredicate : IntPredicate
		{
			private readonly List dutyHours;
			
			private readonly Range dateRange;
			
			internal OutsideRangePredicate(List dutyHours, Range dateRange)
			{
				this.dutyHours = dutyHours;
				this.dateRange = dateRange;
			}
			
			public bool test(int index)
			{
				return IsOutsideRange(dutyHours, dateRange, index);
			}
			
			public IntPredicate @and(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.@and(this, other);
			}
			
			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate(this);
			}
			
			public IntPredicate @or(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.@or(this, other);
			}
		}
		
		/// <summary>
		/// Maps a slot index in the cycle window to that slot's route in the entity.
		/// </summary>
		private sealed class RouteAtIndexFunction : IntFunction
		{
			private readonly IEntity entity;
			
			private readonly int routeIndex;
			
			private readonly ILogicEntityRoute route;
			
			internal RouteAtIndexFunction(IEntity entity, int routeIndex, ILogicEntityRoute route)
			{
				this.entity = entity;
				this.routeIndex = routeIndex;
				this.route = route;
			}
			
			public object apply(int workingHoursIndex)
			{
				return GetRouteForWorkingHoursIndex(entity, routeIndex, route, workingHoursIndex);
			}
		}
		
		/// <summary>
		/// Maps a route to its stay-out flag: true when it does not terminate at the stored
		/// resource.
		/// </summary>
		private sealed class NotTerminatedAtFunction : Function
		{
			private readonly IResource resource;
			
			internal NotTerminatedAtFunction(IResource resource)
			{
				this.resource = resource;
			}
			
			public object apply(object route)
			{
				return IsNotTerminatedAt(resource, (ILogicEntityRoute)route);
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
		/// Keeps only true flags so that their count is the number of stay-outs in the window.
		/// </summary>
		private sealed class TruePredicate : Predicate
		{
			internal TruePredicate()
			{
			}
			
			public bool test(object value)
			{
				return IsTrue((Boolean)value);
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
	}
}
