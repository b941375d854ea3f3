/*
 * Penalizes a route whose productive time on colour-coded nodes exceeds per-colour shares of its
 * maximum working hours, and can report each excess as a violation. invokeRestriction builds a map
 * from each colour limit present in the route's duty hours to the productive time spent on that
 * colour. Each entry is checked against its own share. When more than one colour is present, the
 * summed hours are also checked against the largest share as a joint limit. Every check goes
 * through isViolated, which prices the excess with calculateLinearCost, adjusts it and books it on
 * the route's cost-and-violation controller. The nested classes are the steps of those stream
 * pipelines.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using com.draravan.jopt.assessment.costadjustment;
	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
	using com.draravan.jopt.framework.inputplausibility.properties;
	using com.draravan.jopt.member.bucket.route;
	using com.draravan.jopt.member.unit.color;
	using com.draravan.jopt.member.unit.hours;
	using com.draravan.jopt.member.unit.violation;
	using java.lang;
	using java.util;
	using java.util.function;
	using java.util.stream;
	using org.apache.commons.math3.util;
	using IKVM.Runtime;

	[SourceFile(null)]
	[Implements(new string[] {"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"})]
	public class ColorCapacityRouteRestriction : Object, IEntityCostAssessorRouteRestriction
	{
		// Upper bound, in hours, on the excess passed into the cost formula, set to 1000 in the
		// constructor; beyond it the cost stops growing.
		private double limit;

		// Holds the result of the last call that got past the colour-coding checks.
		private IEntityRestrictionResult entityRestrictionResult;

		private ICostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		// A null provider falls back to a new InputPlausibilityPropertyProvider, so the weight
		// lookups in calculateLinearCost never see a null provider.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColorCapacityRouteRestriction(IPropertyProvider ipp)
		{
			this.limit = 1000d;
			this.costAdjuster = new EntityCostAdjuster();
			if (ipp != null)
			{
				this.propertyProvider = ipp;
				return;
			}
			this.propertyProvider = new InputPlausibilityPropertyProvider();
		}

		// Builds a double from a 64-bit pattern whose upper 32 bits are a linear function of num
		// and whose lower 32 bits are zero. d2l truncates before the shift. The result rises
		// steeply with num and serves as the growth factor in calculateLinearCost.
		private static double approximateExp(double num)
		{
			return System.BitConverter.Int64BitsToDouble(ByteCodeHelper.d2l(num * 1512775.0 + 1072632447.0) << 32);
		}

		// num is the share overshoot as a fraction of the limit, and maxColorCapacityUsage is the
		// limit in hours. Their product is the excess in hours, capped at limit. A negative
		// overshoot costs nothing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double calculateLinearCost(double num, double maxColorCapacityUsage)
		{
			if (num < 0f)
			{
				return 0f;
			}
			double num2 = maxColorCapacityUsage * num;
			double num3 = num2;
			if (num2 > limit)
			{
				num3 = limit;
			}
			// d2i truncates the weighted base to a whole number, so a product below 1 gives zero
			// cost. Example: a 1-hour excess with both weights at 1 gives 500.
			double num4 = ByteCodeHelper.d2i(num3 * 500.0 * propertyProvider.getPropertyProviderHelper().getjOptWeightColorCapacity() * propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime());
			double num5 = 0f;
			// A zero excess leaves the factor at 0, so the cost is 0. Otherwise the base is
			// multiplied by approximateExp(hours × 0.324); for 1 hour that is
			// approximateExp(0.324).
			if (num3 > 0f)
			{
				num5 = approximateExp(num3 * 9.0E-05 * 3600.0);
			}
			return num4 * num5;
		}

		// Turns used and limit hours into a usage ratio, subtracts the threshold share, and prices
		// what is left. A limit of zero or less fixes the ratio at 1.0. Example: 9 h used of 10 h
		// with threshold 0.8 gives ratio 0.9, overshoot 0.1, and calculateLinearCost(0.1, 10)
		// prices a 1-hour excess.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DDDLjava/lang/String;Ljava/lang/String;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private Optional isViolated(ILogicEntityRoute iler, double vUsed, double vLimit, double cThreshold, string cText, string errText, bool flag)
		{
			int flag2 = (flag ? 1 : 0);
			double num = 1.0;
			if (vLimit > 0f)
			{
				num = vUsed / vLimit;
			}
			double num2 = num - cThreshold;
			double num3 = calculateLinearCost(num2, vLimit);
			double num4 = (double)costAdjuster.getAdjustedCost(iler, num3, 1);
			double num5 = num4;
			// Any positive adjusted cost is booked, whatever the flag. With the flag off,
			// violation stays null, Optional.ofNullable yields empty, and the caller sees no
			// violation even though the cost was added.
			if (num4 > 0f)
			{
				iler.getRouteCostAndViolationController().addCost(num5);
				iler.getRouteCostAndViolationController().setCostColorCapacityUsage(iler.getRouteCostAndViolationController().getCostColorCapacityUsage() + num5);
				IViolation violation = null;
				if (flag2 != 0)
				{
					violation = ViolationFactory.ColorCapacityUsage.copy();
					// The message shows used percent and minutes, since (num2 + cThreshold) ×
					// vLimit × 60 equals vUsed × 60 when the limit is positive, then the limit
					// percent and minutes. The value is the excess in minutes. In the 9 h of 10 h
					// example: 90 %, 540 min, 80 %, 480 min, value 60.
					violation.setValue(new StringBuilder().append(errText).append(cText).append(" :  Used: ")
						.append(num * 100.0)
						.append(" [%], ")
						.append((num2 + cThreshold) * vLimit * 60.0)
						.append(" [min] ,  Limit:  ")
						.append(cThreshold * 100.0)
						.append(" [%], ")
						.append(cThreshold * vLimit * 60.0)
						.append(" [min] ")
						.toString(), String.valueOf(num2 * vLimit * 60.0));
				}
				return Optional.ofNullable((object)violation);
			}
			return Optional.empty();
		}

		// Checks one colour: the map value, a Long productive time, is divided by 1000 and 3600 to
		// get hours, and the colour limit's max usage is the allowed share of t. Returns null when
		// there is no violation, so NonNullViolationPredicate can drop it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private IViolation invokeRestriction(ILogicEntityRoute iler, double t, bool flag, Map.Entry e)
		{
			int flag2 = (flag ? 1 : 0);
			NodeColorLimit colorLimit = (NodeColorLimit)e.getKey();
			double num = ((Long)e.getValue()).longValue() / 1000.0 / 3600.0;
			double threshold = (double)colorLimit.GetMaxUsage();
			Optional optional = isViolated(iler, num, t, threshold, colorLimit.toString(), " Exceeded threshold for ", flag2 != 0);
			if (optional.isPresent())
			{
				return (IViolation)optional.get();
			}
			return null;
		}

		// Only a positive productive time yields a pair. Colours with zero time drop out of the
		// map and do not count toward the joint check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Optional toProductiveTimePair(ILogicEntityRoute iler, NodeColorLimit o)
		{
			long num;
			if ((num = iler.getJoinedDetailController().getProductiveTimeByColorCode(o.GetColorCode())) > 0)
			{
				return Optional.of((object)Pair.create(o, Long.valueOf(num)));
			}
			return Optional.empty();
		}

		// Looks up the colour limit for a code in the route's duty hours; the result is empty when
		// no limit exists for it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Optional getColorCapacityItem(ILogicEntityRoute iler, Integer l)
		{
			return ((IWorkingHours)iler.getRouteDutyHours()).getColorCapacityItemByColorCode(l.intValue());
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Pair castToPair(object p0)
		{
			return (Pair)p0;
		}

		// Same millisecond-to-hour conversion as the per-colour check; used for the joint sum.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static double toHours(Map.Entry p0)
		{
			return ((Long)p0.getValue()).longValue() / 1000.0 / 3600.0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setPropertyProvider(IPropertyProvider ipp)
		{
			if (ipp != null)
			{
				this.propertyProvider = ipp;
				return;
			}
			this.propertyProvider = new InputPlausibilityPropertyProvider();
		}

		private IPropertyProvider getPropertyProvider()
		{
			return propertyProvider;
		}

		// Only the current route and the flag are read. Both the joined detail controller and the
		// duty hours must report colour coding in use; otherwise a fresh result returns with no
		// cost.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			int flag = (b ? 1 : 0);
			if (!iler.getJoinedDetailController().isNodeColorCodingInUse())
			{
				return new EntityRestrictionResult();
			}
			if (!((IWorkingHours)iler.getRouteDutyHours()).isNodeColorCodingInUse())
			{
				return new EntityRestrictionResult();
			}
			double maxWorkingHours = (double)iler.getMaxWorkingHours();
			// Codes are mapped to colour limits, unknown codes are dropped, and the limits are
			// collected into a list. Each limit is then paired with its positive productive time
			// and collected into a map keyed by limit. Collectors.toMap throws
			// IllegalStateException if two pairs have equal keys.
			Map usageByColor = (Map)((Collection)(List)((Collection)((IWorkingHours)iler.getRouteDutyHours()).getPresentColorCodes()).stream()
				.map(new CapacityItemSelector(iler))
				.filter(new PresentOptionalPredicate())
				.map(new OptionalColorUnwrapper())
				.collect(Collectors.toList())).stream()
				.map(new ProductiveTimeMapper(iler))
				.filter(new PresentOptionalPredicate())
				.map(new OptionalValueUnwrapper())
				.map(new PairCaster())
				.collect(Collectors.toMap(new ColorKeySelector(), new DurationSelector()));
			// Each entry's check books its own cost as it runs, and only entries that produced a
			// violation are kept.
			List violations = (List)((Collection)usageByColor.entrySet()).stream()
				.map(new ViolationMapper(this, iler, maxWorkingHours, flag != 0))
				.filter(new NonNullViolationPredicate())
				.collect(Collectors.toList());
			Set keySet = usageByColor.keySet();
			Optional jointViolation = Optional.empty();
			OptionalDouble maxUsage;
			double threshold;
			double usedHours;
			// Joint check, only with two or more colours. Example: shares 0.3 and 0.5, 3 h and 4 h
			// used, 10 h maximum: ratio 0.7, threshold 0.5, overshoot 0.2, so a 2-hour excess is
			// priced. The key set's string form names the colours in the message.
			if (keySet.size() > 1)
			{
				maxUsage = ((Collection)keySet).stream().mapToDouble(new ColorUsageSelector()).max();
				// This exit returns a fresh result, so per-colour violations built above would not
				// be returned, though their costs are already booked.
				if (!maxUsage.isPresent())
				{
					return new EntityRestrictionResult();
				}
				threshold = maxUsage.getAsDouble();
				usedHours = ((Collection)usageByColor.entrySet()).stream().mapToDouble(new EntryHoursSelector()).sum();
				jointViolation = isViolated(iler, usedHours, maxWorkingHours, threshold, Object.instancehelper_toString((object)keySet), " (Joint) Exceeded threshold for ", flag != 0);
			}
			// Per-colour violations come first, followed by the joint one if there is one.
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			entityRestrictionResult.addViolations(violations);
			if (jointViolation.isPresent())
			{
				entityRestrictionResult.addViolation((IViolation)jointViolation.get());
			}
			this.entityRestrictionResult = entityRestrictionResult;
			return this.entityRestrictionResult;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}

		// Maps a colour code to the Optional colour limit for the captured route; the first step
		// of the pipeline.
		private sealed class CapacityItemSelector : Function
		{
			private readonly ILogicEntityRoute route;

			internal CapacityItemSelector(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public object apply(object k)
			{
				return getColorCapacityItem(route, (Integer)k);
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		// Keeps only non-empty Optionals; used after the limit lookup and after the
		// productive-time pairing.
		private sealed class PresentOptionalPredicate : Predicate
		{
			internal PresentOptionalPredicate()
			{
			}

			public bool test(object k)
			{
				return ((Optional)k).isPresent();
			}

			public Predicate @and(Predicate k)
			{
				return Predicate.__DefaultMethods.@and(this, k);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate k)
			{
				return Predicate.__DefaultMethods.@or(this, k);
			}
		}

		private sealed class OptionalColorUnwrapper : Function
		{
			internal OptionalColorUnwrapper()
			{
			}

			public object apply(object k)
			{
				return (NodeColorLimit)((Optional)k).get();
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		// Pairs a colour limit with the route's productive time for its colour code, or yields
		// empty.
		private sealed class ProductiveTimeMapper : Function
		{
			private readonly ILogicEntityRoute route;

			internal ProductiveTimeMapper(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public object apply(object k)
			{
				return toProductiveTimePair(route, (NodeColorLimit)k);
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		private sealed class OptionalValueUnwrapper : Function
		{
			internal OptionalValueUnwrapper()
			{
			}

			public object apply(object k)
			{
				return ((Optional)k).get();
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		private sealed class PairCaster : Function
		{
			internal PairCaster()
			{
			}

			public object apply(object k)
			{
				return castToPair(k);
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		// Key and value selectors for Collectors.toMap. The value stays the raw Long time and is
		// converted to hours only when checked.
		private sealed class ColorKeySelector : Function
		{
			internal ColorKeySelector()
			{
			}

			public object apply(object k)
			{
				return (NodeColorLimit)((Pair)k).getFirst();
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		private sealed class DurationSelector : Function
		{
			internal DurationSelector()
			{
			}

			public object apply(object k)
			{
				return (Long)((Pair)k).getSecond();
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		// Binds route, maximum hours and flag so each map entry can go through the private
		// per-colour invokeRestriction overload.
		private sealed class ViolationMapper : Function
		{
			private readonly ColorCapacityRouteRestriction restriction;
			private readonly ILogicEntityRoute route;
			private readonly double maxWorkingHours;
			private readonly bool flag;

			internal ViolationMapper(ColorCapacityRouteRestriction restriction, ILogicEntityRoute route, double maxWorkingHours, bool flag)
			{
				this.restriction = restriction;
				this.route = route;
				this.maxWorkingHours = maxWorkingHours;
				this.flag = flag;
			}

			public object apply(object k)
			{
				return restriction.invokeRestriction(route, maxWorkingHours, flag, (Map.Entry)k);
			}

			public Function compose(Function k)
			{
				return Function.__DefaultMethods.compose(this, k);
			}

			public Function andThen(Function k)
			{
				return Function.__DefaultMethods.andThen(this, k);
			}
		}

		private sealed class NonNullViolationPredicate : Predicate
		{
			internal NonNullViolationPredicate()
			{
			}

			public bool test(object k)
			{
				return Objects.nonNull((object)(IViolation)k);
			}

			public Predicate @and(Predicate k)
			{
				return Predicate.__DefaultMethods.@and(this, k);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate k)
			{
				return Predicate.__DefaultMethods.@or(this, k);
			}
		}

		// Yields each colour's allowed share; the joint threshold is their maximum.
		private sealed class ColorUsageSelector : ToDoubleFunction
		{
			internal ColorUsageSelector()
			{
			}

			public double applyAsDouble(object k)
			{
				return ((NodeColorLimit)k).GetMaxUsage();
			}
		}

		// Converts one entry to hours for the joint sum.
		private sealed class EntryHoursSelector : ToDoubleFunction
		{
			internal EntryHoursSelector()
			{
			}

			public double applyAsDouble(object k)
			{
				return toHours((Map.Entry)k);
			}
		}
	}
}
