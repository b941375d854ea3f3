/*
 * Prices how a route uses its working time and records the result on the route's cost and
 * violation controller. invokeRestriction reads the route's working-hour limit, its productive
 * time and its route time. It sums a duty-time cost and a working-time balance cost, then adds a
 * low-utilization cost and, for a route with zero route time, an idle cost, each passed through
 * the cost adjuster with argument 1. When route time exceeds the limit by more than the overtime
 * threshold, it counts violations, prices the overtime separately and, if b is true, builds a
 * violation object. All weights come from the property provider, which falls back to a default
 * when none is given.
 */
using System.Runtime.CompilerServices;
using java.lang;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction" })]
	public class RouteTimeRestriction2 : global::java.lang.Object, global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// Holds the result of the most recent invokeRestriction call and is overwritten on each
		// call.
		private global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult lastResult;

		// Scales each computed cost for the route before that cost is recorded.
		private global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster;

		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;

		// Upper bound in hours that ComputeOvertimeCost applies to both overtime and excess, so
		// the exponential term cannot grow past this value.
		private double maxExcessHours = 1000.0;

		// This is compared with overtime measured in seconds, so a route counts as over time only
		// when it exceeds its limit by more than this many seconds.
		private double overtimeThreshold = 1.0;

		private const double LowUtilizationThreshold = 0.3;

		private const double LowTimeShareThreshold = 0.5;

		private const double DefaultFactor = 1.0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTimeRestriction2(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			costAdjuster = new global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			// A null provider is replaced by a new InputPlausibilityPropertyProvider, so every
			// later weight lookup has a provider to call.
			if (ipp == null)
			{
				propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
				return;
			}
			propertyProvider = ipp;
		}

		private static double FastExp(double value)
		{
			// Builds a double by placing a linear function of value into the upper 32 bits of its
			// IEEE 754 bit pattern and leaving the lower 32 bits zero. Because those upper bits
			// hold the exponent, the result grows roughly exponentially with value. Both callers
			// pass only positive arguments.
			return global::System.BitConverter.Int64BitsToDouble((long)(value * 1512775.0 + 1072632447.0) << 32);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			// Uses the same null fallback as the constructor.
			if (ipp == null)
			{
				this.propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(global::java.util.Optional o, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			global::com.draravan.jopt.member.unit.violation.IViolation violation = null;
			double maxWorkingHours = iler.getMaxWorkingHours();
			long productiveTime = iler.getJoinedDetailController().getCurProductiveTime();
			// Times arrive in milliseconds and are converted to hours by dividing by 1000 and by
			// 3600, so 30,600,000 ms becomes 8.5 h.
			double productiveHours = productiveTime / 1000.0 / 3600.0;
			global::com.draravan.jopt.member.unit.resource.IResource resource = iler.getCurrentVisitingResource();
			// This is a reference comparison. It is true when the route terminates at anything
			// other than the exact resource object driving it, and ComputeDutyTimeCost then
			// charges at least the full working-hour limit.
			bool hasForeignTermination = !object.ReferenceEquals(iler.getRouteTermination(), resource);
			double totalTimeCost = ComputeDutyTimeCost(iler, hasForeignTermination, maxWorkingHours);
			double maxTimeCost = 0.0;
			long routeTimeMillis = iler.getRouteTimeMillis();
			double routeHours = routeTimeMillis / 1000.0 / 3600.0;
			// Overtime is in seconds and is negative when the route is shorter than the limit; an
			// 8 h limit with an 8.5 h route gives 1800.
			double overtimeSeconds = (routeHours - maxWorkingHours) * 3600.0;
			double timeShare = 0.0;
			double workShare = 0.0;
			// With zero route time, timeShare stays 0 instead of dividing by zero; likewise
			// workShare stays 0 below when the limit is not positive.
			if (routeTimeMillis > 0L)
			{
				timeShare = (double)productiveTime / (double)routeTimeMillis;
			}
			if (maxWorkingHours > 0.0)
			{
				workShare = productiveHours / maxWorkingHours;
			}
			totalTimeCost += ComputeWorkingTimeBalanceCost(productiveHours, routeHours, maxWorkingHours);
			bool isWithinTime;
			// When the route is over time, both the general and the route-time violation counters
			// rise by one. The overtime cost is computed, multiplied by 60 and adjusted, but it is
			// recorded only at the end of the method.
			if (overtimeSeconds > this.overtimeThreshold)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteTime(iler.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1);
				maxTimeCost = ComputeOvertimeCost(iler, routeHours, maxWorkingHours) * 60.0;
				maxTimeCost = costAdjuster.getAdjustedCost(iler, maxTimeCost, 1);
				// A violation object is built only when b is true; otherwise violation stays null
				// and null is what gets added to the result.
				if (b)
				{
					global::com.draravan.jopt.member.unit.IOptimizationElement lastElement = iler.getLastGeoElementWithinRoute();
					// When the termination is overridden and is not the last geo element, the
					// element with the latest arrival is used instead, taken from the end of the
					// arrival-sorted list.
					if (iler.hasOverriddenRouteTermination() && !object.ReferenceEquals(iler.getRouteTermination(), lastElement))
					{
						global::java.util.List sortedItems = iler.getRouteElementsDetailController().getAsSortedListByArrival();
						lastElement = ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)sortedItems.get(sortedItems.size() - 1)).getElement();
					}
					// A pillar node that overwrites the route termination selects the end-anchor
					// variant; in either case a factory template is copied before setValue fills
					// in the overtime.
					if (lastElement is global::com.draravan.jopt.member.unit.node.IPillarNode && ((global::com.draravan.jopt.member.unit.node.IPillarNode)lastElement).isOverwritingRouteTermination())
					{
						violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceededWithEndAnchor.copy();
					}
					else
					{
						violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceeded.copy();
					}
					double overtimeHours = routeHours - maxWorkingHours;
					// The violation value carries a label with the overtime hours, plus the same
					// number as a plain string.
					violation.setValue(new global::java.lang.StringBuilder(" Overtime [h]: ").append(overtimeHours).toString(), global::java.lang.String.valueOf(overtimeHours));
				}
				isWithinTime = false;
			}
			else
			{
				isWithinTime = true;
			}
			// The low-utilization cost is computed for every route, whether it is over time or
			// not.
			double activeCost = ComputeRouteActiveCost(workShare, timeShare);
			activeCost = costAdjuster.getAdjustedCost(iler, activeCost, 1);
			double idleCost = 0.0;
			// The idle cost applies only when route time is zero. Then routeHours is 0 and the
			// cost reduces to maxWorkingHours times 10 times the weights, for example 80 times the
			// weights for an 8 h limit.
			if (routeTimeMillis == 0L)
			{
				idleCost = ComputeResourceActiveCost(routeHours, maxWorkingHours);
				idleCost = costAdjuster.getAdjustedCost(iler, idleCost, 1);
			}
			// The duty-time and balance costs are adjusted here, once, after both have been
			// summed.
			totalTimeCost = costAdjuster.getAdjustedCost(iler, totalTimeCost, 1);
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			entityRestrictionResult.addViolation(violation);
			// The summed time cost is added both to the route's overall cost and to its
			// accumulated route-time cost.
			iler.getRouteCostAndViolationController().addCost(totalTimeCost + activeCost + idleCost);
			iler.getRouteCostAndViolationController().setCostRouteTime(iler.getRouteCostAndViolationController().getCostRouteTime() + totalTimeCost + activeCost + idleCost);
			if (!isWithinTime)
			{
				// The new overtime cost is added to the total cost, and only then is the stored
				// value increased.
				iler.getRouteCostAndViolationController().addCost(maxTimeCost);
				iler.getRouteCostAndViolationController().setCostMaxRouteTime(iler.getRouteCostAndViolationController().getCostMaxRouteTime() + maxTimeCost);
			}
			lastResult = entityRestrictionResult;
			return lastResult;
		}

		// Has no body, so route updates leave this restriction unchanged.
		public virtual void updateRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeDutyTimeCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, bool hasForeignTermination, double maxHours)
		{
			// The result is route time in minutes times the total-time and working-time weights.
			// With a foreign termination, route time is first raised to at least the limit and
			// then multiplied by the day factor. For example, an 8 h limit on a 6 h route gives
			// 28,800,000 ms, and a 3-day gap makes that 86,400,000 ms, or 1440 minutes.
			long routeTimeMillis = route.getRouteTimeMillis();
			if (hasForeignTermination)
			{
				int dutyHoursCount = route.getCurrentVisitingResource().getDutyHours().size();
				int dayFactor = 1;
				// A following duty-hours entry exists only when the current index is below the
				// last index.
				if (dutyHoursCount > 1 && route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
				{
					global::com.draravan.jopt.member.unit.hours.IDutyHours nextDutyHours = (global::com.draravan.jopt.member.unit.hours.IDutyHours)route.getCurrentVisitingResource().getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex() + 1);
					// Counts whole days between the end of this route's duty window and the end of
					// the next one, truncated by integer division; a gap of one day or less keeps
					// a factor of 1.
					int days = (int)(global::java.time.Duration.between((global::java.time.temporal.Temporal)route.getRouteDutyHours().getTimeWindow().getEnd(), (global::java.time.temporal.Temporal)nextDutyHours.getTimeWindow().getEnd()).getSeconds() / 3600L / 24L);
					if (days > 1)
					{
						dayFactor = days;
					}
				}
				long maxMillis = (long)(maxHours * 3600.0 * 1000.0);
				if (maxMillis > routeTimeMillis)
				{
					routeTimeMillis = maxMillis;
				}
				routeTimeMillis *= dayFactor;
			}
			return routeTimeMillis / 1000.0 / 60.0 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightTotalTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeOvertimeCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, double routeHours, double maxHours)
		{
			// The margin is the configured exceed margin in seconds, unless the resource gives a
			// non-negative acceptable overtime, which then takes its place.
			double marginSeconds = this.propertyProvider.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
			if (route.getCurrentVisitingResource().getAcceptableOvertimeSeconds() >= 0f)
			{
				marginSeconds = route.getCurrentVisitingResource().getAcceptableOvertimeSeconds();
			}
			double overtime = routeHours - maxHours;
			double marginHours = marginSeconds / 3600.0;
			double excess = overtime - marginHours;
			// The caller reaches this method only with positive overtime, but zero or negative
			// overtime would cost nothing.
			if (overtime <= 0.0)
			{
				return 0.0;
			}
			// Overtime and excess are capped separately; excess is computed from the uncapped
			// overtime and is only limited by its own cap.
			if (overtime > this.maxExcessHours)
			{
				overtime = this.maxExcessHours;
			}
			if (excess > this.maxExcessHours)
			{
				excess = this.maxExcessHours;
			}
			double baseCost = overtime * this.propertyProvider.getPropertyProviderHelper().getjOptWeightMaxTimeExceeded() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime();
			// marginFactor is one tenth of the smaller of overtime and margin, and stays 0 without
			// a margin. excessFactor grows with overtime beyond the margin. For example, 2 h of
			// overtime with an 1800 s margin gives marginHours 0.5, marginFactor 0.05 and excess
			// 1.5, so the cost is baseCost times 0.05 plus baseCost times FastExp(1.5 × 9E-05 ×
			// 3600).
			double marginFactor = 0.0;
			if (marginHours > 0.0 && overtime <= marginHours)
			{
				marginFactor = overtime / 10.0;
			}
			if (marginHours > 0.0 && overtime > marginHours)
			{
				marginFactor = marginHours / 10.0;
			}
			double excessFactor = 0.0;
			if (excess > 0.0)
			{
				excessFactor = FastExp(excess * 9E-05 * 3600.0);
			}
			return baseCost * marginFactor + baseCost * excessFactor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeWorkingTimeBalanceCost(double productiveHours, double routeHours, double maxHours)
		{
			// Returns no cost when the balance weight is zero, when the route has no productive
			// time, or when the limit is under one hour; the last check also keeps the later
			// division by maxHours away from zero.
			if (this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceWorkingTimeBalance() == 0.0 || productiveHours == 0.0 || maxHours < 1.0)
			{
				return 0.0;
			}
			double unusedHours = maxHours - routeHours;
			double unproductiveHours = maxHours - productiveHours;
			bool isLowUnproductiveShare = false;
			// An unproductiveShare below 0.3 means productive time fills more than 70 % of the
			// limit.
			double unproductiveShare = unproductiveHours / maxHours;
			if (unproductiveShare < LowUtilizationThreshold)
			{
				isLowUnproductiveShare = true;
			}
			// A route that reaches the limit without a high productive share costs nothing here.
			if (unusedHours <= 0.0 && !isLowUnproductiveShare)
			{
				return 0.0;
			}
			double exponentBase = unusedHours;
			// Take a limit of 8 h, 6 h productive and a 7 h route. That gives unproductiveShare
			// 0.25, unusedHours 1 and extraHours 8 × 0.25 × 0.5 = 1, so exponentBase is 2 while
			// baseCost still uses unusedHours 1.
			if (isLowUnproductiveShare)
			{
				if (unusedHours < 0.0)
				{
					unusedHours = 0.0;
				}
				double extraHours = maxHours * unproductiveShare * 0.5;
				exponentBase = unusedHours + extraHours;
			}
			double baseCost = unusedHours * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceWorkingTimeBalance();
			double exponentFactor = 0.0;
			if (exponentBase > 0.0)
			{
				exponentFactor = FastExp(exponentBase * 9E-05 * 3600.0);
			}
			// The result is the linear base cost plus that same cost scaled by the exponential
			// factor.
			return baseCost + baseCost * exponentFactor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeResourceActiveCost(double routeHours, double maxHours)
		{
			// The cost is linear in the hours left below the limit, weighted by the route-time,
			// working-time and resource-active weights.
			return (maxHours - routeHours) * 10.0 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeRouteActiveCost(double workShare, double timeShare)
		{
			// Routes whose productive hours reach 30 % of the limit carry no low-utilization cost.
			// Otherwise, workShare 0.1 and timeShare 0.4 give workCost 20 and timeCost 10, each
			// times the three weights.
			if (workShare >= LowUtilizationThreshold)
			{
				return 0.0;
			}
			double workCost = (LowUtilizationThreshold - workShare) * 100.0 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive();
			double timeCost = 0.0;
			// timeCost is added only when productive time is under half of the route time.
			if (timeShare < 0.5)
			{
				timeCost = (0.5 - timeShare) * 100.0 * this.propertyProvider.getPropertyProviderHelper().getjOptWeightRouteTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightResourceActive();
			}
			return workCost + timeCost;
		}
	}
}
