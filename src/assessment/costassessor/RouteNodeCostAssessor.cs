/*
 * Evaluates a single node visit on a route and writes the result into an EvaluatedNodeDataHolder.
 * EvaluateNode picks the best duty-hours window for the arrival and decides early, late or in
 * time. It then applies waiting, flex time, a push that respects the route start and a start
 * reduction, and finally applies its tolerance rules. RecordNodeEvaluation separately updates the
 * visitor load held by the route's joined detail controller: it resets dimensions for unload
 * nodes, or subtracts the node's load and clamps the result to zero and capacity. Both methods
 * mutate the holder they are given.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessor
{
	public sealed class RouteNodeCostAssessor : Object, ICostAssessorHelper
	{
		private IEntityCostAssessor costAssessor;

		private IOptimization optimization;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteNodeCostAssessor()
		{
		}

		public void SetCostAssessor(IEntityCostAssessor ieca)
		{
			costAssessor = ieca;
		}

		public IEntityCostAssessor GetCostAssessor()
		{
			return costAssessor;
		}

		public void SetOptimization(IOptimization io)
		{
			optimization = io;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		public Optional GetOptionalOptimization()
		{
			// Empty until SetOptimization stores a non-null value.
			return Optional.ofNullable(optimization);
		}

		/// <summary>
		/// Prüft, ob der zu prüfende Besuchszeitpunkt innerhalb seines Öffnungszeitfensters liegt. Prüfung findet innerhalb für alle verschiedenen Zeitfenster statt.
		/// </summary>
		/// <param name="useFlexibility">
		/// Prüfung, ob flexible Öffnungszeiten eingerichtet sind.
		/// </param>
		/// <returns>Hülle EvaluatedTimeDTO auf den folgenden Knoten zu besuchen gibt.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EvaluatedNodeDataHolder EvaluateNode(IPropertyProvider ipp, ILogicEntityRoute iler, double distance, long transitionTime, INode @in, EvaluatedNodeDataHolder endh, long arrivalTime, bool useFlexibility)
		{
			// The joint duration applies only within the joint radius and only when the node
			// enables it; both durations are in seconds and become milliseconds, e.g. 600 s gives
			// 600000 ms.
			long visitDuration;
			if (distance > ipp.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter() || !@in.isUseJointVisitDuration())
			{
				visitDuration = @in.getVisitDuration(iler) * 1000L;
			}
			else
			{
				visitDuration = @in.getJointVisitDurationSeconds() * 1000L;
			}
			// The first-node flag is consulted only when the general flag is false, so it can
			// enable waiting but never disable it.
			bool waitOnEarlyArrival = @in.isWaitOnEarlyArrival();
			if (!waitOnEarlyArrival && endh.isFirstNode())
			{
				waitOnEarlyArrival = @in.isWaitOnEarlyArrivalFirstNode();
			}
			bool dutyHoursIncludeVisitDuration = @in.isDutyHoursIncludesVisitDuration();
			bool isInTime = false;
			long departureTime = 0L;
			long earlyDepartureTime = 0L;
			long lateDepartureTime = 0L;
			int index = 0;
			int earlyIndex = 0;
			int lateIndex = 0;
			int chosenIndex = 0;
			// Both deviations start at long.MaxValue so the first early or late window always
			// replaces them; with no duty hours they both stay there, and the early branch below
			// is taken with index 0.
			long lateDeviation = long.MaxValue;
			long earlyDeviation = long.MaxValue;
			long idleTime = 0L;
			// Windows are tried in list order, and the first one the visit fits without waiting
			// ends the search; otherwise the closest early window and the closest late window are
			// remembered.
			foreach (IDutyHours item in (IEnumerable)((IOptimizationElement)@in).getDutyHours())
			{
				long hoursBeginInMillis = item.getTimeWindow().getHoursBeginInMillis();
				long hoursEndInMillis = item.getTimeWindow().getHoursEndInMillis();
				// A beginOffset below 0 means arrival before the window opens; an endOffset below
				// 0 means the visit ends after the window closes.
				long beginOffset = arrivalTime - hoursBeginInMillis;
				long endOffset = hoursEndInMillis - (arrivalTime + visitDuration);
				long pillarAfterHoursTime = 0L;
				// For pillar nodes, the route's pillar after-hours allowance lowers the bound that
				// the route stop time is compared against in the waiting test.
				if (@in.isPillarNode() && iler.getMaxPillarAfterHoursTime().isPresent())
				{
					pillarAfterHoursTime = ((Long)iler.getMaxPillarAfterHoursTime().get()).longValue();
				}
				long waitTime;
				// Waiting happens only for an early arrival, and only when the route stop time is
				// at or after the window begin less that allowance. Example: arrival 8:50, window
				// 9:00 to 17:00 and a 30 min visit give beginOffset -10 min and endOffset 7 h 40
				// min; waiting then makes waitTime 10 min, beginOffset 0 and endOffset 7 h 30 min.
				if (waitOnEarlyArrival && beginOffset < 0 && iler.getRouteStopTime() >= hoursBeginInMillis - pillarAfterHoursTime)
				{
					endOffset += beginOffset;
					waitTime = -beginOffset;
					beginOffset = 0L;
				}
				else
				{
					waitTime = 0L;
				}
				// A window that needs waiting never counts as in time in this loop; if it becomes
				// the early candidate its deviation is 0, and the 500 ms tolerance at the end
				// turns it into in time while the idle time stays.
				if (beginOffset >= 0 && endOffset >= 0 && waitTime == 0)
				{
					isInTime = true;
					lateDeviation = -endOffset;
					earlyDeviation = -beginOffset;
					chosenIndex = index;
					idleTime = waitTime;
					departureTime = arrivalTime + visitDuration + idleTime;
					break;
				}
				isInTime = false;
				bool isLate = false;
				bool isEarly = false;
				if (beginOffset < 0 || waitTime > 0)
				{
					isEarly = true;
				}
				if (endOffset < 0)
				{
					isLate = true;
				}
				// Each candidate score adds this window's wait and subtracts the idle time already
				// recorded, so idleTime is shared by both comparisons and across windows.
				if (-endOffset + waitTime - idleTime < lateDeviation && isLate)
				{
					lateDeviation = -endOffset;
					lateIndex = index;
					if (waitTime > 0)
					{
						idleTime = waitTime;
					}
					lateDepartureTime = arrivalTime + visitDuration + idleTime;
				}
				if (-beginOffset + waitTime - idleTime < earlyDeviation && isEarly)
				{
					earlyDeviation = -beginOffset;
					earlyIndex = index;
					if (waitTime > 0)
					{
						idleTime = waitTime;
					}
					earlyDepartureTime = arrivalTime + visitDuration + idleTime;
				}
				index++;
			}
			// When no window fits, the smaller of the early and late deviations decides, with
			// early winning ties; the deviation of the side not chosen is set to 0.
			if (isInTime)
			{
				endh.setIsLate(false);
				endh.setIsEarly(false);
				endh.setIsInTime(true);
			}
			else if (earlyDeviation <= lateDeviation)
			{
				chosenIndex = earlyIndex;
				departureTime = earlyDepartureTime;
				lateDeviation = 0L;
				endh.setIsLate(false);
				endh.setIsEarly(true);
				endh.setIsInTime(false);
			}
			else
			{
				chosenIndex = lateIndex;
				departureTime = lateDepartureTime;
				earlyDeviation = 0L;
				endh.setIsLate(true);
				endh.setIsEarly(false);
				endh.setIsInTime(false);
			}
			endh.setNode(@in);
			endh.setChoosenOpeningHourIndex(chosenIndex);
			// Records the working-hours index the route currently uses, not one chosen here.
			endh.setChoosenWorkingHoursIndex(iler.getCurrentVisitingResourceWorkingHoursIndex());
			endh.setLateDeviation(lateDeviation);
			endh.setEarlyDeviation(earlyDeviation);
			endh.setIdleTime(idleTime);
			endh.setDepartureTime(departureTime);
			endh.setProductiveVisitDuration(visitDuration);
			endh.setArrivalTime(arrivalTime);
			// Flex time moves an early arrival later, into the wait. Example: idle 10 min with
			// flex 15 min leaves -5 min, so arrival moves 10 min, flex usage is 10 min and idle
			// becomes 0; with flex 4 min, arrival moves 4 min and 6 min of idle remain. Departure
			// is unchanged because the wait was already part of it.
			if (useFlexibility)
			{
				Optional flexTimeMillis = iler.getFlexTimeMillis();
				if (flexTimeMillis.isPresent() && ((Long)flexTimeMillis.get()).longValue() > 0L && endh.isEarly())
				{
					long flexTime = ((Long)flexTimeMillis.get()).longValue();
					long remainingIdleTime = idleTime - flexTime;
					if (remainingIdleTime <= 0)
					{
						endh.setArrivalTime(endh.getArrivalTime() + idleTime);
						endh.setFlexTimeUsage(idleTime);
						endh.setIdleTime(0L);
						endh.setIsEarly(false);
						endh.setIsInTime(true);
					}
					else
					{
						endh.setArrivalTime(endh.getArrivalTime() + flexTime);
						endh.setFlexTimeUsage(flexTime);
						endh.setIdleTime(remainingIdleTime);
					}
				}
			}
			// 0 means no start reduction is configured, 1 a route limit only, 2 both route and
			// pillar limits, and 3 a pillar limit only.
			int redVariant = 0;
			bool hasRouteStartReduction = iler.getMaxRouteStartReductionTimeMillis().isPresent();
			bool hasPillarStartReduction = iler.getMaxRouteStartReductionTimeMillisPillar().isPresent();
			if (hasRouteStartReduction && !hasPillarStartReduction)
			{
				redVariant = 1;
			}
			else if (hasRouteStartReduction && hasPillarStartReduction)
			{
				redVariant = 2;
			}
			else if (!hasRouteStartReduction && hasPillarStartReduction)
			{
				redVariant = 3;
			}
			Optional maxReduction = Optional.empty();
			Optional reductionOnlyForDriving = Optional.empty();
			bool isReductionNode = false;
			bool isRouteReductionNode = false;
			bool isPillarReductionNode = false;
			// With only a route limit, every node is a reduction node when flexibility is on, and
			// none is when it is off.
			if (redVariant == 1)
			{
				if (useFlexibility)
				{
					maxReduction = iler.getMaxRouteStartReductionTimeMillis();
					reductionOnlyForDriving = iler.isReductionTimeOnlyUsedForDriving();
				}
				isReductionNode = useFlexibility;
				if (@in.isPillarNode())
				{
					isPillarReductionNode = useFlexibility;
				}
				else
				{
					isRouteReductionNode = useFlexibility;
				}
			}
			// With a pillar limit, flexibility makes every node a reduction node. Without it, a
			// non-pillar node qualifies only on a route with pillars, as the first non-optimizable
			// element or, when there are none, the first optimizable one; a pillar node qualifies
			// only as the first pillar.
			if (redVariant == 2 || redVariant == 3)
			{
				if (useFlexibility && !@in.isPillarNode())
				{
					isReductionNode = true;
					isRouteReductionNode = true;
				}
				else if (useFlexibility && @in.isPillarNode())
				{
					isReductionNode = true;
					isPillarReductionNode = true;
				}
				else if (!useFlexibility && !@in.isPillarNode() && iler.hasRoutePillars())
				{
					if (!iler.getRouteNoneOptimizableElements().isEmpty())
					{
						bool isFirstElement = iler.getRouteNoneOptimizableElements().get(0).Equals(@in);
						isReductionNode = isFirstElement;
						isRouteReductionNode = isFirstElement;
					}
					else if (!iler.getRouteOptimizableElements().isEmpty())
					{
						bool isFirstElement = iler.getRouteOptimizableElements().get(0).Equals(@in);
						isReductionNode = isFirstElement;
						isRouteReductionNode = isFirstElement;
					}
				}
				else if (!useFlexibility && @in.isPillarNode())
				{
					bool isFirstPillar = iler.getRoutePillars().get(0).Equals(@in);
					isReductionNode = isFirstPillar;
					isPillarReductionNode = isFirstPillar;
				}
				if (isReductionNode)
				{
					if (redVariant == 2)
					{
						if (isRouteReductionNode)
						{
							maxReduction = iler.getMaxRouteStartReductionTimeMillis();
							reductionOnlyForDriving = iler.isReductionTimeOnlyUsedForDriving();
						}
						else if (isPillarReductionNode)
						{
							maxReduction = iler.getMaxRouteStartReductionTimeMillisPillar();
							reductionOnlyForDriving = iler.isReductionTimeOnlyUsedForDrivingPillar();
						}
					}
					// In variant 3 a route node can still be a reduction node with no maximum,
					// which without flexibility leads to the unlimited push below.
					if (redVariant == 3 && isPillarReductionNode)
					{
						maxReduction = iler.getMaxRouteStartReductionTimeMillisPillar();
						reductionOnlyForDriving = iler.isReductionTimeOnlyUsedForDrivingPillar();
					}
				}
			}
			// Milliseconds by which arrival is pushed later so the visit respects the route start.
			long whiteSpaceIdleTime = 0L;
			if (isReductionNode)
			{
				if (!useFlexibility && maxReduction.isPresent())
				{
					long routeStartOffset = endh.getArrivalTime() - iler.getRouteStartTime();
					bool onlyForDriving = true;
					long maxReductionMillis = ((Long)maxReduction.get()).longValue();
					if (reductionOnlyForDriving.isPresent())
					{
						onlyForDriving = ((Boolean)reductionOnlyForDriving.get()).booleanValue();
					}
					// When the reduction covers only driving, at most maxReductionMillis of the
					// transition may lie before the route start; any more pushes the arrival later.
					// Arriving before the route start is also pushed back up to the start.
					if (onlyForDriving)
					{
						// Example with route start 8:00, a 30 min transition and a 20 min limit:
						// arrival 8:20 gives 30-20-20 = -10 min, so no push; arrival 8:05 gives a
						// 5 min push.
						if (routeStartOffset >= 0 && transitionTime <= maxReductionMillis)
						{
							whiteSpaceIdleTime = 0L;
						}
						else if (routeStartOffset >= 0 && transitionTime > maxReductionMillis)
						{
							// The excess drive less the time already after the route start; if
							// that is not positive, the block below does not apply it.
							whiteSpaceIdleTime = transitionTime - maxReductionMillis - routeStartOffset;
						}
						else if (routeStartOffset < 0 && transitionTime <= maxReductionMillis)
						{
							whiteSpaceIdleTime = -routeStartOffset;
						}
						else if (routeStartOffset < 0 && transitionTime > maxReductionMillis)
						{
							long exceedingTime = transitionTime - maxReductionMillis;
							whiteSpaceIdleTime = -routeStartOffset + exceedingTime;
						}
					}
					else
					{
						// Here the limit covers the whole time by which driving started before the
						// route start. Example: start 8:00, arrival 8:10 and a 30 min transition
						// give -20 min, and a 15 min limit leaves a 5 min push.
						long departureOffset = endh.getArrivalTime() - transitionTime - iler.getRouteStartTime();
						if (-departureOffset <= maxReductionMillis)
						{
							whiteSpaceIdleTime = 0L;
						}
						else if (-departureOffset > maxReductionMillis)
						{
							whiteSpaceIdleTime = -departureOffset - maxReductionMillis;
						}
					}
				}
				else if (!useFlexibility)
				{
					// Without a limit, the push makes driving start no earlier than the route
					// start.
					long departureOffset = endh.getArrivalTime() - transitionTime - iler.getRouteStartTime();
					if (departureOffset < 0)
					{
						whiteSpaceIdleTime = -departureOffset;
					}
				}
				// For an early visit the push first consumes idle time and early deviation; for a
				// late one it adds to the late deviation. Arrival always moves by the full push.
				if (whiteSpaceIdleTime > 0)
				{
					long previousEarlyDeviation = endh.getEarlyDeviation();
					long previousIdleTime = endh.getIdleTime();
					if (endh.isEarly())
					{
						long remainingIdleTime = previousIdleTime - whiteSpaceIdleTime;
						if (remainingIdleTime > 0)
						{
							endh.setIdleTime(remainingIdleTime);
							endh.setIsIdling(true);
						}
						else
						{
							endh.setIdleTime(0L);
							endh.setIsIdling(false);
							endh.setIsInTime(true);
						}
						long remainingEarlyDeviation = previousEarlyDeviation - whiteSpaceIdleTime;
						if (remainingEarlyDeviation > 0)
						{
							endh.setEarlyDeviation(remainingEarlyDeviation);
							endh.setIsEarly(true);
						}
						else
						{
							endh.setEarlyDeviation(0L);
							endh.setIsEarly(false);
							endh.setIsInTime(true);
						}
					}
					if (endh.isLate())
					{
						long newLateDeviation = endh.getLateDeviation() + whiteSpaceIdleTime;
						if (newLateDeviation <= 0)
						{
							endh.setLateDeviation(0L);
							endh.setIsLate(false);
							endh.setIsInTime(true);
						}
						else
						{
							endh.setLateDeviation(newLateDeviation);
						}
					}
					endh.setArrivalTime(endh.getArrivalTime() + whiteSpaceIdleTime);
					endh.setWhiteSpaceIdleTime(whiteSpaceIdleTime);
					// For an early visit, departure moves only by the part of the push that idle
					// time could not absorb: with 10 min idle and a 15 min push it moves 5 min,
					// and with no idle before, it moves by the whole push.
					if (previousIdleTime > 0 && endh.getIdleTime() == 0)
					{
						long remainingIdleTime = previousIdleTime - whiteSpaceIdleTime;
						if (remainingIdleTime < 0)
						{
							endh.setDepartureTime(endh.getDepartureTime() - remainingIdleTime);
						}
					}
					if (previousIdleTime == 0L)
					{
						endh.setDepartureTime(endh.getDepartureTime() + whiteSpaceIdleTime);
					}
				}
				// With flexibility, arrival may move earlier by up to the limit, bounded by how
				// long after the chosen window begin and after the route start the arrival lies.
				if (useFlexibility && maxReduction.isPresent() && ((Long)maxReduction.get()).longValue() > 0)
				{
					long maxReductionMillis = ((Long)maxReduction.get()).longValue();
					long hoursBeginOffset = endh.getArrivalTime() - ((IDutyHours)((IOptimizationElement)@in).getDutyHours().get(chosenIndex)).getTimeWindow().getHoursBeginInMillis();
					long routeStartOffset = endh.getArrivalTime() - iler.getRouteStartTime();
					bool onlyForDriving = true;
					if (reductionOnlyForDriving.isPresent())
					{
						onlyForDriving = ((Boolean)reductionOnlyForDriving.get()).booleanValue();
					}
					// When the reduction is not only for driving, the route-start bound is
					// replaced by the late deviation capped at the limit.
					if (!onlyForDriving)
					{
						long currentLateDeviation = endh.getLateDeviation();
						if (currentLateDeviation > maxReductionMillis)
						{
							routeStartOffset = maxReductionMillis;
						}
						else
						{
							routeStartOffset = currentLateDeviation;
						}
					}
					long possibleReduction = ((hoursBeginOffset < routeStartOffset) ? hoursBeginOffset : routeStartOffset);
					// Integer division requires at least 2000 ms, so 1999 ms is ignored. Example:
					// arrival 9:10, window begin 9:00, route start 8:00 and a 5 min limit give
					// min(10, 70) min, clamped to 5 min, so arrival and departure move 5 min
					// earlier and flex usage becomes -300000.
					if (possibleReduction / 1000 > 1)
					{
						long reduction;
						if (possibleReduction - maxReductionMillis <= 0)
						{
							reduction = possibleReduction;
							endh.setArrivalTime(endh.getArrivalTime() - reduction);
							// Replaces any flex usage stored by the flex block above.
							endh.setFlexTimeUsage(-reduction);
							endh.setDepartureTime(endh.getDepartureTime() - reduction);
						}
						else
						{
							reduction = maxReductionMillis;
							endh.setArrivalTime(endh.getArrivalTime() - reduction);
							endh.setFlexTimeUsage(-reduction);
							endh.setDepartureTime(endh.getDepartureTime() - reduction);
						}
						if (endh.isLate())
						{
							long remainingLateDeviation = endh.getLateDeviation() - reduction;
							if (remainingLateDeviation <= 0)
							{
								endh.setLateDeviation(0L);
								endh.setIsLate(false);
								endh.setIsInTime(true);
							}
							else
							{
								endh.setLateDeviation(remainingLateDeviation);
							}
						}
					}
				}
			}
			// When duty hours do not include the visit, only the arrival has to lie in the window,
			// so lateness up to the visit duration is forgiven; larger lateness is stored as the
			// deviation from the window search less the visit duration.
			if (!dutyHoursIncludeVisitDuration && endh.isLate())
			{
				if (endh.getLateDeviation() <= visitDuration)
				{
					endh.setLateDeviation(0L);
					endh.setIsLate(false);
					endh.setIsEarly(false);
					endh.setIsInTime(true);
				}
				else
				{
					endh.setLateDeviation(lateDeviation - visitDuration);
				}
			}
			if (endh.getIdleTime() > 0)
			{
				endh.setIsIdling(true);
			}
			// Deviations under 500 ms clear the flag, but the stored deviation is kept.
			if (endh.isLate() && endh.getLateDeviation() < 500)
			{
				endh.setIsLate(false);
			}
			if (endh.isEarly() && endh.getEarlyDeviation() < 500)
			{
				endh.setIsEarly(false);
			}
			// Any visit left neither early nor late is marked in time.
			if (!endh.isEarly() && !endh.isLate())
			{
				endh.setIsInTime(true);
			}
			return endh;
		}

		/// <summary>
		/// Returns its input unchanged.
		/// </summary>
		public long ComputeScaledValue(long l)
		{
			return l;
		}

		/// <summary>
		/// Prüft, ob alle Knoten mit den aktuellen Ladungswerten auskommen.
		/// 
		/// Wenn Ladung zu schwer ist, wird bisher Ladung auf das Maximum der Kapazität gesetzt, d.h. alles was zu schwer war wird nicht zugeladen
		/// (ist dann bei Entladung weiterhin da).
		/// </summary>
		/// <param name="iler">
		/// entity Entität auf der der Knoten besucht wird.
		/// </param>
		/// <param name="in">
		/// in Der zu besuchende Knoten mit späteren Daten.
		/// </param>
		/// <param name="endh">
		/// endh Hülle EvaluatedTimeDTO auf den folgenden Knoten zu besuchen gibt.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RecordNodeEvaluation(ILogicEntityRoute iler, INode @in, EvaluatedNodeDataHolder endh)
		{
			// Loads are read from the route's joined detail controller; without a load array or a
			// resource capacity, the holder's capacity fields are left as they are.
			double[] curVisitorLoad = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurVisitorLoad();
			IResource currentVisitingResource = iler.getCurrentVisitingResource();
			if (curVisitorLoad == null || currentVisitingResource.getCapacity() == null)
			{
				return;
			}
			// Unloading takes precedence over a node load, and a non-negative unload dimension
			// counts as unloading.
			bool isUnloading = @in.isUnloadAll() || @in.getUnloadAllDimension() >= 0;
			bool hasLoad = @in.getLoad() != null;
			if (isUnloading)
			{
				ApplyUnloadAll(iler, @in, curVisitorLoad, endh);
			}
			else if (hasLoad)
			{
				ApplyLoad(iler, @in, curVisitorLoad, endh);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ApplyUnloadAll(ILogicEntityRoute route, INode node, double[] load, EvaluatedNodeDataHolder holder)
		{
			IResource currentVisitingResource = route.getCurrentVisitingResource();
			bool useful = false;
			bool unloadAll = false;
			// The change array stays all zeros unless the node unloads every dimension.
			double[] change = new double[load.Length];
			int index = 0;
			// Only dimensions within the capacity array are touched, except in a full unload,
			// which indexes only the load.
			while (index < load.Length)
			{
				// A full unload empties every dimension and records each removed amount as a
				// positive change.
				if (node.isUnloadAll())
				{
					useful = true;
					unloadAll = true;
					change[index] = load[index];
					load[index] = 0.0;
				}
				else if (index == node.getUnloadAllDimension() && currentVisitingResource.getCapacity().Length > index)
				{
					load[node.getUnloadAllDimension()] = 0.0;
					useful = true;
					unloadAll = true;
					load[index] = currentVisitingResource.getCapacity()[index];
				}
				else if (currentVisitingResource.getCapacity().Length > index)
				{
					// Other dimensions are refilled to capacity, and the visit counts as useful if
					// any of them was below capacity.
					if (load[index] < currentVisitingResource.getCapacity()[index])
					{
						useful = true;
					}
					load[index] = currentVisitingResource.getCapacity()[index];
				}
				index++;
			}
			// Unload visits never report overload or underload, and the updated load array is
			// written back to the controller.
			holder.setHasCapacityMeaning(true);
			holder.setCapacityVisitationUseful(useful);
			holder.setHasCapacityOverloadOrUnderload(false);
			holder.setIsUnloadAll(unloadAll);
			holder.setCurVisitorLoadChange(change);
			((IJoinedDetailController)route.getJoinedDetailController()).setCurVisitorLoad(load);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ApplyLoad(ILogicEntityRoute route, INode node, double[] load, EvaluatedNodeDataHolder holder)
		{
			IResource currentVisitingResource = route.getCurrentVisitingResource();
			bool useful = false;
			bool overOrUnderLoad = false;
			double[] delta = new double[load.Length];
			double[] change = new double[load.Length];
			int index = 0;
			while (index < load.Length)
			{
				// Dimensions beyond the node's load array are left unchanged, with zero delta and
				// zero change.
				if (node.getLoad().Length > index)
				{
					double previousLoad = load[index];
					// The node load is subtracted, so positive values remove load from the visitor
					// and negative values add it.
					load[index] -= node.getLoad()[index];
					change[index] = -node.getLoad()[index];
					// Example: a load of 3 and a node load of 5 give -2, so delta is -2, the load
					// becomes 0 and change is -5 - (-2) = -3, the amount actually removed.
					if (load[index] < 0.0)
					{
						delta[index] = load[index];
						overOrUnderLoad = true;
						useful = true;
						load[index] = 0.0;
						change[index] = -node.getLoad()[index] - delta[index];
					}
					else if (load[index] > currentVisitingResource.getCapacity()[index])
					{
						// Example: capacity 10, load 8 and node load -4 give 12, so delta is 2,
						// the load becomes 10 and change is 4 - 2 = 2; the visit is useful because
						// the load was below capacity before.
						delta[index] = load[index] - currentVisitingResource.getCapacity()[index];
						overOrUnderLoad = true;
						if (previousLoad < currentVisitingResource.getCapacity()[index])
						{
							useful = true;
						}
						load[index] = currentVisitingResource.getCapacity()[index];
						change[index] = -node.getLoad()[index] - delta[index];
					}
					else if (node.getLoad()[index] != 0.0)
					{
						// Within bounds, any non-zero node load makes the visit useful.
						useful = true;
					}
				}
				index++;
			}
			// The load array was changed in place and is also written back to the controller.
			holder.setHasCapacityMeaning(true);
			holder.setCapacityVisitationUseful(useful);
			holder.setHasCapacityOverloadOrUnderload(overOrUnderLoad);
			holder.setIsUnloadAll(false);
			holder.setCurDeltaUnderOverLoad(delta);
			holder.setCurVisitorLoadChange(change);
			((IJoinedDetailController)route.getJoinedDetailController()).setCurVisitorLoad(load);
		}
	}
}
