/*
 * Scores one visited node of a route against time rules and writes the costs, counters and
 * optional violation records into the route's cost-and-violation controller. invokeRestriction is
 * the entry point. It first feeds the node into the route's cluster controller. It then prices
 * early arrival or idle time, lateness, slot compactness, missed service hours, departure past an
 * end anchor and departure past the route stop time, each through a private calculator that scales
 * minutes by weights from the property provider. Most calculators pass their raw cost through the
 * shared cost adjuster, and the early, late and end-anchor ones also multiply by a bit-level
 * growth factor of the deviation capped at 12 hours. When the helper reports that global auto
 * filtering is needed, the node's auto-filter collector is told whether each rule was violated.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	/// <summary>
	/// Keeps one property provider, one cost adjuster and two caps for the life of the instance.
	/// Weights are fetched from the provider's helper on each use, not cached here.
	/// </summary>
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	public class EntityCostAssessorNodeRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		// Result of the latest invokeRestriction or assessNode call; each call overwrites it and
		// returns it.
		private IEntityRestrictionResult restrictionResult;

		// Applied to most computed costs before they reach the route; created per instance in the
		// constructor.
		private com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster;

		// Source of all weights and thresholds; never null after construction, because null input
		// is replaced by a default provider.
		private IPropertyProvider propertyProvider;

		// Cap in milliseconds on early deviation plus idle time inside the growth factor of
		// calculateEarlyCost; time beyond it adds only a small linear term.
		private long maxEarlyDeviation;

		// Cap in milliseconds on lateness in calculateLateCost and on the overrun in
		// calculateAfterEndAnchorCost.
		private long maxLateDeviation;

		// Both caps start at 43,200,000 ms. A null provider is replaced by a fresh
		// InputPlausibilityPropertyProvider, the same rule that setPropertyProvider keeps.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityCostAssessorNodeRestriction(IPropertyProvider ipp)
		{
			maxEarlyDeviation = 43200000L;
			this.maxLateDeviation = 43200000L;
			costAdjuster = new com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			if (ipp == null)
			{
				this.propertyProvider = new com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
			}
			else
			{
				this.propertyProvider = ipp;
			}
		}

		// Builds a double by truncating a linear function of the exponent to a long and writing it
		// into the high 32 bits of the IEEE 754 bit pattern, with the low 32 bits zero. While that
		// high word stays positive, a larger exponent gives a larger result, so it serves as a
		// growth factor. Every caller caps the deviation first, so the argument is at most 0.00009
		// * 43,200 = 3.888.
		private static double approximateExp(double exponent)
		{
			return java.lang.Double.longBitsToDouble((long)(exponent * 1512775.0 + 1072632447.0) << 32);
		}

		// Prices how far the node's departure lies beyond the end anchor departure, both in
		// milliseconds. The clamped overrun is converted to minutes, multiplied by the truncated
		// product of the lateArrival, timeWindow and afterEndAnchor weights, then by the growth
		// factor and the adjuster. Example: a departure 30 minutes past the anchor gives 1,800,000
		// ms, 30 minutes and exponent 0.00009 * 1,800 = 0.162; with an integer weight product of
		// 2, the base is 60.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateAfterEndAnchorCost(long endAnchorDeparture, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			long overrun;
			// The overrun is capped at maxLateDeviation, which is 12 hours. This keeps the
			// exponential factor bounded. A departure before the anchor is clamped to a zero
			// overrun and so adds no cost.
			if ((overrun = nodeData.getDepartureTime() - endAnchorDeparture) > this.maxLateDeviation)
			{
				overrun = this.maxLateDeviation;
			}
			if (overrun < 0L)
			{
				overrun = 0L;
			}
			// The cast truncates the weight product, so a product below 1 makes the whole cost
			// zero and 2.9 acts like 2.
			double baseCost = overrun / 1000.0 / 60.0 * (int)(this.propertyProvider.getPropertyProviderHelper().getWeightLateArrival() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightAfterEndAnchor());
			double factor = approximateExp(0.00009d * overrun / 1000.0);
			double cost = baseCost * factor;
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, cost, 1);
			return adjustedCost;
		}

		// Prices one side of a missed service-hour window from its deviation in milliseconds.
		// Under one minute costs nothing. Otherwise it computes minutes * 10 *
		// truncated(timeWindow * serviceHours weight). That is scaled by node importance and its
		// weight, then by the offered-node multipliers for an offered node, then by the adjuster,
		// with no growth factor. Example: 12 minutes with an integer weight product of 1 and
		// importance factors of 1 gives 120 before adjustment.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateMissedServiceHourCost(long deviation, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			if (deviation / 1000.0 / 60.0 < 1.0)
			{
				return 0.0;
			}
			double baseCost = deviation / 1000.0 / 60.0 * 10.0 * (int)(this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightServiceHours());
			double cost = baseCost * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			// Offered nodes multiply by both the global offered-node multiplier and the node's own
			// multiplier.
			if (node.isOfferedNode())
			{
				cost = this.propertyProvider.getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * cost * node.getIndividualOfferedNodeMultiplier();
			}
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, cost, 1);
			return adjustedCost;
		}

		// Turns one (start, end) service-hour offset pair into a pair of non-negative deviations
		// for this node. A positive start offset counts only when the node is in time or early,
		// and the early deviation is added to it. A positive end offset counts only when the node
		// is in time or late, and the late deviation is added to it. Example: offsets (600,000,
		// -300,000) on an early node with early deviation 120,000 give (720,000, 0).
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair adjustServiceHourOffsets(com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, long earlyDeviation, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, long lateDeviation, Pair offsets)
		{
			long startOffset = ((java.lang.Long)offsets.getLeft()).longValue();
			long endOffset = ((java.lang.Long)offsets.getRight()).longValue();
			long startDeviation = 0L;
			if (startOffset > 0L)
			{
				if (nodeData.isInTime() || nodeData.isEarly())
				{
					startDeviation = startOffset + earlyDeviation;
				}
				// Runs after the early check and overwrites its result, so solo access hours use
				// the bare start offset, and they do so even for a late node.
				if (openingHours.isSoloAccessHour())
				{
					startDeviation = startOffset;
				}
			}
			long endDeviation = 0L;
			if (endOffset > 0L)
			{
				if (nodeData.isInTime() || nodeData.isLate())
				{
					endDeviation = endOffset + lateDeviation;
				}
			}
			// Clamping keeps both parts at zero or above before the pair is filtered and compared
			// by sum.
			if (startDeviation <= 0L)
			{
				startDeviation = 0L;
			}
			if (endDeviation <= 0L)
			{
				endDeviation = 0L;
			}
			return Pair.@of(java.lang.Long.valueOf(startDeviation), java.lang.Long.valueOf(endDeviation));
		}

		// Prices a lateness in milliseconds for an opening-hours index. It is also reused for
		// overtime past the route stop time, where the deviation can be negative; anything under
		// one minute returns 0. The index becomes the node's delta preferred index and feeds a
		// term compact * index * 10 * timeWindow, which is added to minutes *
		// truncated(lateArrival * timeWindow). The sum is scaled by importance, the offered-node
		// multipliers and the growth factor of the capped deviation, and then adjusted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateLateCost(com.draravan.jopt.member.unit.node.INode node, long lateDeviation, int openingHoursIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			bool isCapped = false;
			double excessHours = 0.0;
			if (lateDeviation / 1000.0 / 60.0 < 1.0)
			{
				return 0.0;
			}
			// The parameter is overwritten here, so the caller's raw index serves only to look up
			// the delta index.
			openingHoursIndex = node.getPreferredHoursInteractionController().getDeltaPreferreIndex(openingHoursIndex);
			double baseCost = this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * openingHoursIndex * 10.0 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow() + lateDeviation / 1000.0 / 60.0 * (int)(this.propertyProvider.getPropertyProviderHelper().getWeightLateArrival() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow());
			double cost = baseCost * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			long cappedDeviation;
			// Example: 50,400,000 ms late is capped to 43,200,000 for the factor and leaves 2
			// excess hours, which add 2 / 10 = 0.2 after the factor is applied.
			if ((cappedDeviation = lateDeviation) > this.maxLateDeviation)
			{
				excessHours = (cappedDeviation - this.maxLateDeviation) / 1000.0 / 3600.0;
				isCapped = true;
				cappedDeviation = this.maxLateDeviation;
			}
			if (node.isOfferedNode())
			{
				cost = this.propertyProvider.getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * cost * node.getIndividualOfferedNodeMultiplier();
			}
			double factor = approximateExp(0.00009d * cappedDeviation / 1000.0);
			double totalCost = cost * factor;
			// The excess term is added only on top of a positive cost, so zero weights keep the
			// result at zero.
			if (isCapped && totalCost > 0.0)
			{
				totalCost = totalCost + excessHours / 10.0;
			}
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, totalCost, 1);
			return adjustedCost;
		}

		// Prices choosing a less preferred opening-hours slot, whatever the early or late
		// deviation. The squared compact-at-beginning weight is multiplied by the chosen slot's
		// delta preferred index, then by importance and the offered-node multipliers. Unlike the
		// other calculators it has no one-minute threshold and skips the cost adjuster. A delta
		// index of 0 gives zero cost.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateTimeCompactnessCost(com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData)
		{
			int deltaPreferreIndex = node.getPreferredHoursInteractionController().getDeltaPreferreIndex(nodeData.getChoosenOpeningHoursIndex());
			double baseCost = this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * deltaPreferreIndex;
			double cost = baseCost * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			if (node.isOfferedNode())
			{
				cost = this.propertyProvider.getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * cost * node.getIndividualOfferedNodeMultiplier();
			}
			return cost;
		}

		// Prices waiting before the window as early deviation plus idle time, both in
		// milliseconds, and returns 0 when the two together are under one minute. The base is
		// compact weight * delta preferred index plus minutes * truncated(earlyArrival *
		// timeWindow); unlike calculateLateCost, the compactness term has no factor of 10 or
		// time-window weight. It is then scaled like the late cost, with maxEarlyDeviation as the
		// cap. Example: 20 minutes early plus 10 idle is 1,800,000 ms, 30 minutes and exponent
		// 0.162.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateEarlyCost(com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			bool isCapped = false;
			double excessHours = 0.0;
			double earlyMinutes = (nodeData.getEarlyDeviation() + nodeData.getIdleTime()) / 1000.0 / 60.0;
			if (earlyMinutes < 1.0)
			{
				return 0.0;
			}
			int deltaPreferreIndex = node.getPreferredHoursInteractionController().getDeltaPreferreIndex(nodeData.getChoosenOpeningHoursIndex());
			double compactnessCost = this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * deltaPreferreIndex;
			double baseCost = compactnessCost + (nodeData.getEarlyDeviation() + nodeData.getIdleTime()) / 1000.0 / 60.0 * (int)(this.propertyProvider.getPropertyProviderHelper().getWeightEarlyArrival() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow());
			double cost = baseCost * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			long cappedDeviation;
			if ((cappedDeviation = nodeData.getEarlyDeviation() + nodeData.getIdleTime()) > this.maxEarlyDeviation)
			{
				excessHours = (cappedDeviation - this.maxEarlyDeviation) / 1000.0 / 3600.0;
				isCapped = true;
				cappedDeviation = this.maxEarlyDeviation;
			}
			if (node.isOfferedNode())
			{
				cost = this.propertyProvider.getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * cost * node.getIndividualOfferedNodeMultiplier();
			}
			double factor = approximateExp(0.00009d * cappedDeviation / 1000.0);
			double totalCost = cost * factor;
			if (isCapped && totalCost > 0.0)
			{
				totalCost = totalCost + excessHours / 10.0;
			}
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, totalCost, 1);
			return adjustedCost;
		}

		// Checks the node against the service-hour offsets of its chosen opening hours. Each
		// offset pair is mapped to clamped deviations and filtered, and the pair with the smallest
		// start + end sum is kept. Start and end are priced separately. Each side with a positive
		// cost raises both the general counter and the missed-service-hour counter by one, and
		// both costs reach the route total in one call at the end. With no offsets, or no pair
		// left, the route is not touched and the list is empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/node/INode;Lcom/draravan/jopt/assessment/costassessor/EvaluatedNodeDataHolder;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private List assessServiceHours(com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, bool createViolations)
		{
			// The chosen opening-hours index is used directly with get, so it must be valid for
			// the node's duty hours list.
			com.draravan.jopt.member.unit.hours.IOpeningHours openingHours = (com.draravan.jopt.member.unit.hours.IOpeningHours)node.getDutyHours().get(nodeData.getChoosenOpeningHoursIndex());
			ArrayList violations = new ArrayList();
			List serviceHoursOffsets;
			if ((serviceHoursOffsets = openingHours.getServiceHoursOffsets()).isEmpty())
			{
				return violations;
			}
			long earlyDeviation = nodeData.getEarlyDeviation();
			long lateDeviation = nodeData.getLateDeviation();
			Predicate filter = new IsWithinServiceHoursFilterCopy();
			Comparator comparator = new PairSumOrderComparer();
			Optional closest;
			// The mapper captures the deviations read above, so every offset pair is judged
			// against the same node state.
			if (!(closest = serviceHoursOffsets.stream().map(new ServiceHourDeviationMapperCopy(nodeData, earlyDeviation, openingHours, lateDeviation)).filter(filter).min(comparator)).isPresent())
			{
				return violations;
			}
			Pair deviations;
			long startDeviation = ((java.lang.Long)(deviations = (Pair)closest.get()).getLeft()).longValue();
			long endDeviation = ((java.lang.Long)deviations.getRight()).longValue();
			double startCost = 0.0;
			double endCost = 0.0;
			if (startDeviation > 0L)
			{
				startCost = this.calculateMissedServiceHourCost(startDeviation, node, route);
				// The missed-service-hour total is updated even for a zero cost, but the counters
				// change only when the cost is positive.
				route.getRouteCostAndViolationController().setCostMissedServiceHour(route.getRouteCostAndViolationController().getCostMissedServiceHour() + startCost);
			}
			if (startCost > 0.0)
			{
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsMissedServiceHours(route.getRouteCostAndViolationController().getNumViolationsMissedServiceHours() + 1);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation startViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.MissedServiceHours.copy();
					double startMinutes = startDeviation / 1000.0 / 60.0;
					startViolation.setValue(" Arrival before service hours start [min]: " + java.lang.String.valueOf(startMinutes), java.lang.String.valueOf(startMinutes));
					violations.add(startViolation);
				}
			}
			if (endDeviation > 0L)
			{
				endCost = this.calculateMissedServiceHourCost(endDeviation, node, route);
				route.getRouteCostAndViolationController().setCostMissedServiceHour(route.getRouteCostAndViolationController().getCostMissedServiceHour() + endCost);
			}
			if (endCost > 0.0)
			{
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsMissedServiceHours(route.getRouteCostAndViolationController().getNumViolationsMissedServiceHours() + 1);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation endViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.MissedServiceHours.copy();
					double endMinutes = endDeviation / 1000.0 / 60.0;
					endViolation.setValue(" Departure after service hours end [min]: " + java.lang.String.valueOf(endMinutes), java.lang.String.valueOf(endMinutes));
					violations.add(endViolation);
				}
			}
			// The category total was updated per side above; this one call adds both sides to the
			// overall route cost.
			route.getRouteCostAndViolationController().addCost(endCost + startCost);
			return violations;
		}

		// Prices the visit duration of an induced idle event node on this route. The duration
		// divided by 60 must reach 1, or the cost is 0. The cost is duration / 60 / 10 *
		// truncated(earlyArrival * timeWindow), scaled by importance and its weight and passed
		// through the adjuster, with no cap, offered-node multiplier or growth factor. Example: a
		// duration of 3,000 gives 50 / 10 = 5 times the integer weight product.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateInducedIdleCost(com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			double idleMinutes = node.getVisitDuration(route) / 60.0;
			if (idleMinutes < 1.0)
			{
				return 0.0;
			}
			double baseCost = node.getVisitDuration(route) / 60.0 / 10.0 * (int)(this.propertyProvider.getPropertyProviderHelper().getWeightEarlyArrival() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTimeWindow());
			double cost = baseCost * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, cost, 1);
			return adjustedCost;
		}

		// True when start plus end deviation is zero or more; this is the stream filter in
		// assessServiceHours.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isNonNegativeSum(Pair deviations)
		{
			if (((java.lang.Long)deviations.getLeft()).longValue() + ((java.lang.Long)deviations.getRight()).longValue() >= 0L)
			{
				return true;
			}
			return false;
		}

		// Orders deviation pairs by start + end with Long.compare, so pairs with the same total
		// compare equal however the total is split.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int compareBySum(Pair first, Pair second)
		{
			return java.lang.Long.compare(((java.lang.Long)first.getLeft()).longValue() + ((java.lang.Long)first.getRight()).longValue(), ((java.lang.Long)second.getLeft()).longValue() + ((java.lang.Long)second.getRight()).longValue());
		}

		// Replaces the provider and substitutes a default InputPlausibilityPropertyProvider for
		// null, so later weight lookups never meet null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setPropertyProvider(IPropertyProvider provider)
		{
			if (provider == null)
			{
				this.propertyProvider = new com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
			}
			else
			{
				this.propertyProvider = provider;
			}
		}

		private IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

		private com.draravan.jopt.assessment.costadjustment.ICostAdjuster getCostAdjuster()
		{
			return this.costAdjuster;
		}

		// Prices one node, books the costs and counters into the route's cost-and-violation
		// controller, and returns a result that holds violation records when the final flag is
		// true. The order of steps is fixed. The node is accumulated into the cluster controller
		// first. Next the early and late costs are computed, and the compactness, service-hour and
		// end-anchor costs are booked. The early, late and induced idle costs are booked together
		// after that, and the overtime cost comes last.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			bool createViolations = b;
			double earlyCost = 0.0;
			double lateCost = 0.0;
			double inducedIdleCost = 0.0;
			ArrayList violations = new ArrayList();
			// Accumulate runs before any cost is computed, for every node, whether or not it
			// violates anything.
			iler.getRouteClusterController().Accumulate(@in, endh, this.propertyProvider);
			bool isJointVisit = false;
			// A joint visit is a node that uses joint visit duration and whose transition distance
			// is within the configured radius; such nodes skip the overtime check at the end.
			if (@in.isUseJointVisitDuration() && endh.getTransitionDistance() <= this.propertyProvider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter())
			{
				isJointVisit = true;
			}
			if (@in is com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
			{
				// Induced idle cost is later booked into the early total, but it does not count as
				// a violation.
				inducedIdleCost = this.calculateInducedIdleCost((com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)@in, iler);
			}
			if (endh.isEarly())
			{
				earlyCost = this.calculateEarlyCost(@in, endh, iler);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation earlyViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEarly.copy();
					// The record shows the early deviation when it is non-zero and the idle time
					// otherwise; if both are zero, the record is added with no value set.
					if (endh.getEarlyDeviation() != 0L)
					{
						double earlyMinutes = endh.getEarlyDeviation() / 1000.0 / 60.0;
						earlyViolation.setValue(" Early time [min]: " + java.lang.String.valueOf(earlyMinutes), java.lang.String.valueOf(earlyMinutes));
					}
					else if (endh.getIdleTime() != 0L)
					{
						double idleMinutes = endh.getIdleTime() / 1000.0 / 60.0;
						earlyViolation.setValue(" Idle time [min]: " + java.lang.String.valueOf(idleMinutes), java.lang.String.valueOf(idleMinutes));
					}
					violations.add(earlyViolation);
				}
				// For a node not flagged as causing idle time cost, any idle time replaces the
				// computed early cost with idle hours / 8 * earlyArrival weight, without the
				// adjuster. Example: 4 hours idle, 14,400,000 ms, gives 0.5 times the weight.
				if (endh.getIdleTime() != 0L && !@in.isCausingIdleTimeCost())
				{
					earlyCost = endh.getIdleTime() / 1000.0 / 60.0 / 60.0 / 8.0 * this.propertyProvider.getPropertyProviderHelper().getWeightEarlyArrival();
				}
			}
			// Lateness is passed with the raw opening-hours index; calculateLateCost converts it
			// to the delta preferred index.
			if (endh.isLate())
			{
				lateCost = this.calculateLateCost(@in, endh.getLateDeviation(), endh.getChoosenOpeningHoursIndex(), iler);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation lateViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintLate.copy();
					double lateMinutes = endh.getLateDeviation() / 1000.0 / 60.0;
					lateViolation.setValue(" Late time [min]: " + java.lang.String.valueOf(lateMinutes), java.lang.String.valueOf(lateMinutes));
					violations.add(lateViolation);
				}
			}
			// Compactness is charged for every node, including one that is in time.
			double compactnessCost = this.calculateTimeCompactnessCost(@in, endh);
			iler.getRouteCostAndViolationController().addCost(compactnessCost);
			iler.getRouteCostAndViolationController().setCostTimeCompactness(iler.getRouteCostAndViolationController().getCostTimeCompactness() + compactnessCost);
			List serviceHourViolations = this.assessServiceHours(@in, endh, iler, createViolations);
			violations.addAll(serviceHourViolations);
			Optional endAnchorDepature;
			if ((endAnchorDepature = iler.getJoinedDetailController().getEndAnchorDepature()).isPresent())
			{
				long endAnchorDeparture = ((java.lang.Long)endAnchorDepature.get()).longValue();
				long arrivalAfterAnchor = endh.getArrivalTime() - endAnchorDeparture;
				double endAnchorCost = 0.0;
				// Pillar-extendable nodes are never charged here, but the counters below still
				// change.
				if (!(@in is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode))
				{
					endAnchorCost = this.calculateAfterEndAnchorCost(endAnchorDeparture, endh, iler);
				}
				iler.getRouteCostAndViolationController().addCost(endAnchorCost);
				iler.getRouteCostAndViolationController().setCostAfterEndAnchor(iler.getRouteCostAndViolationController().getCostAfterEndAnchor() + endAnchorCost);
				// The general counter and the after-end-anchor counter rise by one for every node
				// whenever an anchor exists, even when the cost is zero.
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsAterEndAnchor(iler.getRouteCostAndViolationController().getNumViolationsAfterEndAnchor() + 1);
				// The auto-filter collector judges violation or no violation from the cost, not
				// from the time difference.
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (endAnchorCost > 0.0)
					{
						@in.getAutoFilterViolationCollector().increaseAfterEndAnchorViolations();
					}
					else
					{
						@in.getAutoFilterViolationCollector().increaseAfterEndAnchorNoViolations();
					}
				}
				if (createViolations && endAnchorCost > 0.0)
				{
					com.draravan.jopt.member.unit.violation.IViolation endAnchorViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEndAnchor.copy();
					// arrivalAfterAnchor feeds only this message text.
					double anchorMinutes = arrivalAfterAnchor / 1000.0 / 60.0;
					endAnchorViolation.setValue(" Arrival after end anchor departure [min]: " + java.lang.String.valueOf(anchorMinutes), java.lang.String.valueOf(anchorMinutes));
					violations.add(endAnchorViolation);
				}
			}
			// The result is built before the remaining costs are booked; the violations list is
			// already complete, since nothing is added to it below.
			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult obj;
			(obj = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult()).addViolations(violations);
			// One addCost call books late, early and induced idle together; the category totals
			// and counters are then updated per kind.
			iler.getRouteCostAndViolationController().addCost(lateCost + earlyCost + inducedIdleCost);
			if (inducedIdleCost > 0.0)
			{
				iler.getRouteCostAndViolationController().setCostEarly(iler.getRouteCostAndViolationController().getCostEarly() + inducedIdleCost);
			}
			// Early counters rise only for a positive early cost, so a node early by less than a
			// minute counts as no violation for auto filtering.
			if (earlyCost > 0.0)
			{
				iler.getRouteCostAndViolationController().setCostEarly(iler.getRouteCostAndViolationController().getCostEarly() + earlyCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowEarly(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly() + 1);
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					// Integer division turns early deviation into whole seconds before it is
					// compared with the margin, and idle time plays no part here. Example: 90,500
					// ms becomes 90.
					if (endh.getEarlyDeviation() / 1000L > this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterEarlyMargin())
					{
						@in.getAutoFilterViolationCollector().increaseEarlyViolation();
					}
					else
					{
						@in.getAutoFilterViolationCollector().increaseEarlyNoViolation();
					}
				}
			}
			else if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseEarlyNoViolation();
			}
			// Lateness under one minute costs zero and so counts as no violation.
			if (endh.isLate() && lateCost > 0.0)
			{
				iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + lateCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (endh.getLateDeviation() / 1000L > this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterLateMargin())
					{
						@in.getAutoFilterViolationCollector().increaseLateViolation();
					}
					else
					{
						@in.getAutoFilterViolationCollector().increaseLateNoViolation();
					}
				}
			}
			else if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseLateNoViolation();
			}
			// This applies only with auto filtering needed, more than one duty-hours entry, and a
			// current entry that is not the last. Departure after the start of the next entry's
			// time window then counts as a double booking.
			int dutyHoursCount = iler.getCurrentVisitingResource().getDutyHours().size();
			if (dutyHoursCount > 1 && this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary() && iler.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
			{
				if (endh.getDepartureTime() > ((com.draravan.jopt.member.unit.hours.IDutyHours)iler.getCurrentVisitingResource().getDutyHours().get(iler.getCurrentVisitingResourceWorkingHoursIndex() + 1)).getTimeWindow().getHoursBeginInMillis())
				{
					@in.getAutoFilterViolationCollector().increaseDoubleBookingViolation();
				}
				else
				{
					@in.getAutoFilterViolationCollector().increaseDoubleBookingNoViolation();
				}
			}
			// Overtime reuses calculateLateCost with departure minus the route stop time, so a
			// departure less than one minute past the stop time costs nothing. It raises the late
			// total but no counter and creates no violation record.
			if (!isJointVisit)
			{
				double overtimeCost = this.calculateLateCost(@in, endh.getDepartureTime() - iler.getRouteStopTime(), endh.getChoosenOpeningHoursIndex(), iler);
				if (overtimeCost > 0.0)
				{
					iler.getRouteCostAndViolationController().addCost(overtimeCost);
					iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + overtimeCost);
				}
			}
			// The field keeps this result; a later call on the same instance replaces it.
			this.restrictionResult = obj;
			return this.restrictionResult;
		}

		// Runs the same steps in the same order as invokeRestriction, taking only the route, node,
		// node data and violation flag. For both paths to give the same result, a change in one
		// must be made in the other.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntityRestrictionResult assessNode(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, bool createViolations)
		{
			double earlyCost = 0.0;
			double lateCost = 0.0;
			double inducedIdleCost = 0.0;
			ArrayList violations = new ArrayList();
			route.getRouteClusterController().Accumulate(node, nodeData, this.propertyProvider);
			bool isJointVisit = false;
			if (node.isUseJointVisitDuration() && nodeData.getTransitionDistance() <= this.propertyProvider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter())
			{
				isJointVisit = true;
			}
			if (node is com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
			{
				inducedIdleCost = this.calculateInducedIdleCost((com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)node, route);
			}
			if (nodeData.isEarly())
			{
				earlyCost = this.calculateEarlyCost(node, nodeData, route);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation earlyViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEarly.copy();
					if (nodeData.getEarlyDeviation() != 0L)
					{
						double earlyMinutes = nodeData.getEarlyDeviation() / 1000.0 / 60.0;
						earlyViolation.setValue(" Early time [min]: " + java.lang.String.valueOf(earlyMinutes), java.lang.String.valueOf(earlyMinutes));
					}
					else if (nodeData.getIdleTime() != 0L)
					{
						double idleMinutes = nodeData.getIdleTime() / 1000.0 / 60.0;
						earlyViolation.setValue(" Idle time [min]: " + java.lang.String.valueOf(idleMinutes), java.lang.String.valueOf(idleMinutes));
					}
					violations.add(earlyViolation);
				}
				// As in invokeRestriction, this replacement discards the exponential early cost
				// computed above and skips the adjuster.
				if (nodeData.getIdleTime() != 0L && !node.isCausingIdleTimeCost())
				{
					earlyCost = nodeData.getIdleTime() / 1000.0 / 60.0 / 60.0 / 8.0 * this.propertyProvider.getPropertyProviderHelper().getWeightEarlyArrival();
				}
			}
			if (nodeData.isLate())
			{
				lateCost = this.calculateLateCost(node, nodeData.getLateDeviation(), nodeData.getChoosenOpeningHoursIndex(), route);
				if (createViolations)
				{
					com.draravan.jopt.member.unit.violation.IViolation lateViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintLate.copy();
					double lateMinutes = nodeData.getLateDeviation() / 1000.0 / 60.0;
					lateViolation.setValue(" Late time [min]: " + java.lang.String.valueOf(lateMinutes), java.lang.String.valueOf(lateMinutes));
					violations.add(lateViolation);
				}
			}
			double compactnessCost = this.calculateTimeCompactnessCost(node, nodeData);
			route.getRouteCostAndViolationController().addCost(compactnessCost);
			route.getRouteCostAndViolationController().setCostTimeCompactness(route.getRouteCostAndViolationController().getCostTimeCompactness() + compactnessCost);
			List serviceHourViolations = this.assessServiceHours(node, nodeData, route, createViolations);
			violations.addAll(serviceHourViolations);
			Optional endAnchorDepature;
			if ((endAnchorDepature = route.getJoinedDetailController().getEndAnchorDepature()).isPresent())
			{
				long endAnchorDeparture = ((java.lang.Long)endAnchorDepature.get()).longValue();
				long arrivalAfterAnchor = nodeData.getArrivalTime() - endAnchorDeparture;
				double endAnchorCost = 0.0;
				if (!(node is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode))
				{
					endAnchorCost = this.calculateAfterEndAnchorCost(endAnchorDeparture, nodeData, route);
				}
				route.getRouteCostAndViolationController().addCost(endAnchorCost);
				route.getRouteCostAndViolationController().setCostAfterEndAnchor(route.getRouteCostAndViolationController().getCostAfterEndAnchor() + endAnchorCost);
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsAterEndAnchor(route.getRouteCostAndViolationController().getNumViolationsAfterEndAnchor() + 1);
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (endAnchorCost > 0.0)
					{
						node.getAutoFilterViolationCollector().increaseAfterEndAnchorViolations();
					}
					else
					{
						node.getAutoFilterViolationCollector().increaseAfterEndAnchorNoViolations();
					}
				}
				if (createViolations && endAnchorCost > 0.0)
				{
					com.draravan.jopt.member.unit.violation.IViolation endAnchorViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEndAnchor.copy();
					double anchorMinutes = arrivalAfterAnchor / 1000.0 / 60.0;
					endAnchorViolation.setValue(" Arrival after end anchor departure [min]: " + java.lang.String.valueOf(anchorMinutes), java.lang.String.valueOf(anchorMinutes));
					violations.add(endAnchorViolation);
				}
			}
			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult obj;
			(obj = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult()).addViolations(violations);
			route.getRouteCostAndViolationController().addCost(lateCost + earlyCost + inducedIdleCost);
			if (inducedIdleCost > 0.0)
			{
				route.getRouteCostAndViolationController().setCostEarly(route.getRouteCostAndViolationController().getCostEarly() + inducedIdleCost);
			}
			if (earlyCost > 0.0)
			{
				route.getRouteCostAndViolationController().setCostEarly(route.getRouteCostAndViolationController().getCostEarly() + earlyCost);
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsNodeTimewindowEarly(route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly() + 1);
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (nodeData.getEarlyDeviation() / 1000L > this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterEarlyMargin())
					{
						node.getAutoFilterViolationCollector().increaseEarlyViolation();
					}
					else
					{
						node.getAutoFilterViolationCollector().increaseEarlyNoViolation();
					}
				}
			}
			else if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				node.getAutoFilterViolationCollector().increaseEarlyNoViolation();
			}
			if (nodeData.isLate() && lateCost > 0.0)
			{
				route.getRouteCostAndViolationController().setCostLate(route.getRouteCostAndViolationController().getCostLate() + lateCost);
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
				if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (nodeData.getLateDeviation() / 1000L > this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterLateMargin())
					{
						node.getAutoFilterViolationCollector().increaseLateViolation();
					}
					else
					{
						node.getAutoFilterViolationCollector().increaseLateNoViolation();
					}
				}
			}
			else if (this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				node.getAutoFilterViolationCollector().increaseLateNoViolation();
			}
			int dutyHoursCount = route.getCurrentVisitingResource().getDutyHours().size();
			if (dutyHoursCount > 1 && this.propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary() && route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
			{
				if (nodeData.getDepartureTime() > ((com.draravan.jopt.member.unit.hours.IDutyHours)route.getCurrentVisitingResource().getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex() + 1)).getTimeWindow().getHoursBeginInMillis())
				{
					node.getAutoFilterViolationCollector().increaseDoubleBookingViolation();
				}
				else
				{
					node.getAutoFilterViolationCollector().increaseDoubleBookingNoViolation();
				}
			}
			if (!isJointVisit)
			{
				// Uses the route stop time as the limit; for a departure a full minute or more
				// past it, the remaining lateness rules apply, including the 12-hour cap.
				double overtimeCost = this.calculateLateCost(node, nodeData.getDepartureTime() - route.getRouteStopTime(), nodeData.getChoosenOpeningHoursIndex(), route);
				if (overtimeCost > 0.0)
				{
					route.getRouteCostAndViolationController().addCost(overtimeCost);
					route.getRouteCostAndViolationController().setCostLate(route.getRouteCostAndViolationController().getCostLate() + overtimeCost);
				}
			}
			this.restrictionResult = obj;
			return this.restrictionResult;
		}

		// Moves a route-time bonus for a joint visit into or out of the route total and the
		// route-time cost. The amount is base visit duration / 60 * bonus factor * totalTime *
		// workingTime weights, passed through the adjuster. With subtract true both totals fall by
		// it; with false both rise, so opposite calls cancel when the adjuster returns the same
		// amount.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void applyJointVisitDurationBonus(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node, bool subtract)
		{
			double bonus = node.getBaseVisitDuration() / 60.0 * this.propertyProvider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime();
			bonus = this.costAdjuster.getAdjustedCost(route, bonus, 1);
			if (subtract)
			{
				route.getRouteCostAndViolationController().addCost(-bonus);
				route.getRouteCostAndViolationController().setCostRouteTime(route.getRouteCostAndViolationController().getCostRouteTime() - bonus);
			}
			else
			{
				route.getRouteCostAndViolationController().addCost(bonus);
				route.getRouteCostAndViolationController().setCostRouteTime(route.getRouteCostAndViolationController().getCostRouteTime() + bonus);
			}
		}

		// Prices how far a time in milliseconds lies past the route stop time. At or before the
		// stop time it returns 0. Otherwise the overrun minutes are multiplied by the totalTime
		// and workingTime weights and adjusted, with no threshold, cap or growth factor. Example:
		// 30 minutes past the stop time gives remaining -1,800,000, which is 30 minutes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateRouteOvertimeCost(long time, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			long remaining;
			if ((remaining = route.getRouteStopTime() - time) >= 0L)
			{
				return 0.0;
			}
			// remaining is negative here, so negating it yields a positive overrun.
			double overtimeMinutes = -remaining / 1000.0 / 60.0;
			double cost = overtimeMinutes * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime();
			double adjustedCost = this.costAdjuster.getAdjustedCost(route, cost, 1);
			return adjustedCost;
		}

		// Plain division by 10, with no rounding.
		private static double divideByTen(double value)
		{
			return value / 10.0;
		}

		// Comparator for the service-hour stream that delegates to compareBySum; the other members
		// forward to the interface's default implementations, and equals is reference identity.
		private sealed class PairSumOrderComparer : Comparator
		{
			internal PairSumOrderComparer()
			{
			}

			public int compare(object first, object second)
			{
				return compareBySum((Pair)first, (Pair)second);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object obj)
			{
				return ReferenceEquals(this, obj);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		// Function for the service-hour stream that captures the node state and deviations once
		// and maps each offset pair through adjustServiceHourOffsets; the readonly fields make
		// every pair in one stream see the same values.
		private sealed class ServiceHourDeviationMapperCopy : Function
		{
			private readonly com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData;

			private readonly long earlyDeviation;

			private readonly com.draravan.jopt.member.unit.hours.IOpeningHours openingHours;

			private readonly long lateDeviation;

			internal ServiceHourDeviationMapperCopy(com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeData, long earlyDeviation, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, long lateDeviation)
			{
				this.nodeData = nodeData;
				this.earlyDeviation = earlyDeviation;
				this.openingHours = openingHours;
				this.lateDeviation = lateDeviation;
			}

			public object apply(object offsets)
			{
				return adjustServiceHourOffsets(nodeData, earlyDeviation, openingHours, lateDeviation, (Pair)offsets);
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

		// Predicate for the service-hour stream that keeps a deviation pair when isNonNegativeSum
		// accepts it.
		private sealed class IsWithinServiceHoursFilterCopy : Predicate
		{
			internal IsWithinServiceHoursFilterCopy()
			{
			}

			public bool test(object deviations)
			{
				return isNonNegativeSum((Pair)deviations);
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
