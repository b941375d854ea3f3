/*
 * Prices how much productive time a group of routes spends on each registered node color, measured
 * against each color's maximum share of the routes' combined working hours. Colors are registered
 * by code through AddColor. EvaluateWithRoutes then sums each color's productive milliseconds over
 * every given route and divides by the summed maximum working hours. Each color over its limit
 * becomes a cost item, with a violation when requested, and two or more used colors are also
 * checked jointly against the largest single limit. The items go to
 * MirrorHoursRestriction.ApplyCostAndViolations, and the base class reads and writes the route's
 * color-capacity cost through the static getter and setter created in the static constructor.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.member.unit.condition.workinghour.b
{
	/// <summary>
	/// Multi-route color-capacity restriction. IsApplicable reports false, and the nested classes
	/// are the stream functions used by the evaluation methods.
	/// </summary>
	public sealed class NodeColorMultiRouteConstraint2 : MirrorHoursRestriction
	{
		/// <summary>
		/// Set in the static constructor to the same text GetDescription returns.
		/// </summary>
		private static string constraintName;

		/// <summary>
		/// Registered colors keyed by their color code. Both constructors create it empty, and only
		/// AddColor adds to it.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/a;>;")]
		private Map colorsById;

		/// <summary>
		/// Reads a route's color-capacity cost. It is handed to the base constructor, so it must be
		/// assigned before any instance exists, which the static constructor ensures.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static java.util.function.ToDoubleFunction costGetter;

		/// <summary>
		/// Writes a route's color-capacity cost. It is passed to the base class together with
		/// costGetter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static java.util.function.ObjDoubleConsumer costSetter;

		/// <summary>
		/// Upper bound for the weighted overusage (max hours times excess share). For example, 16
		/// hours with an excess of 100 gives 1600, which is cut to 1000.
		/// </summary>
		private const double OverusageCap = 1000.0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetStatics()
		{
		}

		/// <summary>
		/// Passes the name/number pair list and the static cost accessors to the base class. The
		/// static constructor has already run, so both accessors are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Ljava/lang/Integer;>;>;)V")]
		public NodeColorMultiRouteConstraint2(List l)
			: base(l, costGetter, costSetter)
		{
			// With no colors registered, evaluation produces no cost items at all.
			colorsById = new HashMap();
		}

		/// <summary>
		/// A color whose code is already present replaces the earlier entry, so at most one limit
		/// exists per code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddColor(NodeColorLimit @object)
		{
			colorsById.put(Integer.valueOf(@object.GetColorCode()), @object);
		}

		/// <summary>
		/// Returns the live map, not a copy, so changes made by a caller alter what later
		/// evaluations check.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/a;>;")]
		public Map GetColorsById()
		{
			return colorsById;
		}

		/// <summary>
		/// Scales and offsets d, truncates the result to a long and shifts it into the upper 32
		/// bits of a double's bit pattern, leaving the lower 32 bits zero.
		/// </summary>
		private static double ApproximateExp(double d)
		{
			return System.BitConverter.Int64BitsToDouble(ByteCodeHelper.d2l(d * 1512775.0 + 1072632447.0) << 32);
		}

		/// <summary>
		/// Empty when no color is registered under the code i.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/a;>;")]
		public Optional FindColor(int i)
		{
			return Optional.ofNullable(colorsById.get(Integer.valueOf(i)));
		}

		/// <summary>
		/// d is the used hours, d2 the available (maximum) hours, d3 the allowed share as a
		/// fraction, s the colors' text and text the message prefix. The result is a cost/violation
		/// pair, or empty when the final cost is not positive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DDDLjava/lang/String;Ljava/lang/String;Z)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		private static Optional ComputeOverusage(ICostAdjuster costAdjuster, IPropertyProvider ipp, ILogicEntityRoute iler, double d, double d2, double d3, string s, string text, bool b)
		{
			// Only decides whether a violation object is built; the cost is computed either way.
			int num = (b ? 1 : 0);
			double num2 = 1.0;
			// Guards against division by zero. With no available hours the share is taken as 1.0,
			// but the cost then comes out as zero because the weighted overusage is not positive.
			if (d2 > 0.0)
			{
				num2 = d / d2;
			}
			// Excess share over the limit. For example, 10 h used of 8 h at a limit of 0.75 gives
			// 1.25 - 0.75 = 0.5.
			double num3 = num2 - d3;
			double num4 = ComputeOverusageCost(ipp, num3, d2);
			// The raw cost is passed through the cost adjuster for this single route.
			double num5 = costAdjuster.getAdjustedCost(iler, num4, 1);
			IViolation iViolation = null;
			// Truncates toward zero, so an adjusted cost below 1 becomes 0 and produces neither a
			// cost item nor a violation.
			num5 = ByteCodeHelper.d2l(num5);
			if (num != 0 && num5 > 0.0)
			{
				iViolation = ViolationFactory.ColorCapacityUsage.copy();
				// For the 0.5 excess on 8 h at a 0.75 limit, the message reports 50 % and 240
				// minutes over, with a limit of 75 % and 360 minutes. The second argument is the
				// overusage in minutes as text.
				iViolation.setValue(new StringBuilder().append(text).append(s).append(" : ").append(num3 * 100.0)
					.append(" [%], ")
					.append(num3 * d2 * 60.0)
					.append(" [min] ,  Limit:  ")
					.append(d3 * 100.0)
					.append(" [%] ")
					.append(d3 * d2 * 60.0)
					.append(" [min] ")
					.toString(), String.valueOf(num3 * d2 * 60.0));
			}
			if (num5 > 0.0)
			{
				return Optional.of((object)Pair.of(Double.valueOf(num5), Optional.ofNullable((object)iViolation)));
			}
			return Optional.empty();
		}

		/// <summary>
		/// Turns one color/milliseconds entry into a cost pair. It returns null instead of empty so
		/// stream filters can drop entries without cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair ComputeEntryOverusage(ICostAdjuster costAdjuster, IPropertyProvider ipp, ILogicEntityRoute iler, double d, bool b, Map.Entry entry)
		{
			int num = (b ? 1 : 0);
			NodeColorLimit obj = (NodeColorLimit)entry.getKey();
			Optional optional;
			// Converts milliseconds to hours, for example 5,400,000 ms to 1.5 h, and uses the
			// color's GetMaxUsage as the allowed share.
			if ((optional = ComputeOverusage(costAdjuster, ipp, iler, (double)((Long)entry.getValue()).longValue() / 1000.0 / 3600.0, d, (double)obj.GetMaxUsage(), obj.ToString(), " (Multi Route) Overusage of ", num != 0)).isPresent())
			{
				return (Pair)optional.get();
			}
			return null;
		}

		/// <summary>
		/// d is the excess share and d2 the available hours. The cost is a weight-scaled overusage,
		/// truncated to a whole number, times a multiplier that depends only on d2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double ComputeOverusageCost(IPropertyProvider ipp, double d, double d2)
		{
			// A share under the limit costs nothing. An excess of exactly 0 also ends at zero,
			// because the multiplier stays 0.
			if (d < 0.0)
			{
				return 0.0;
			}
			// For example, 16 h with a 0.125 excess gives a weighted overusage of 2, and the hours
			// factor is 16 / 8 = 2.
			double weightedOverusage = d2 * d;
			double hoursFactor = d2 / 8.0;
			if (weightedOverusage > OverusageCap)
			{
				weightedOverusage = OverusageCap;
			}
			// Both property weights scale the cost. A weighted overusage of 2 with both weights at
			// 1 gives 2 * 50 = 100, and the fractional part is dropped.
			double num = ByteCodeHelper.d2i(weightedOverusage * 50.0 * ipp.getPropertyProviderHelper().getjOptWeightColorCapacity() * ipp.getPropertyProviderHelper().getjOptWeightWorkingTime());
			double num2 = 0.0;
			// The multiplier argument equals (d2 / 8) * 0.324. For 16 h that is 0.648, for 8 h it
			// is 0.324.
			if (weightedOverusage > 0.0)
			{
				num2 = ApproximateExp(hoursFactor * 0.00009 * 3600.0);
			}
			return num * num2;
		}

		/// <summary>
		/// Target of the static cost setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetRouteCost(ILogicEntityRoute iler, double d)
		{
			iler.getRouteCostAndViolationController().setCostColorCapacityUsage(d);
		}

		/// <summary>
		/// Yields a color/milliseconds pair only when the route reports positive productive time
		/// for that color, so colors that are never used stay out of later maps.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Optional GetProductiveTime(ILogicEntityRoute iler, NodeColorLimit f)
		{
			long productiveTimeByColorCode;
			if ((productiveTimeByColorCode = iler.getJoinedDetailController().getProductiveTimeByColorCode(f.GetColorCode())) > 0)
			{
				return Optional.of((object)Pair.of((object)f, (object)Long.valueOf(productiveTimeByColorCode)));
			}
			return Optional.empty();
		}

		/// <summary>
		/// Merge function used when the same color appears in more than one route's usage map.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Long SumLongs(Long @object, Long object2)
		{
			return Long.valueOf(@object.longValue() + object2.longValue());
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair ToPair(object @object)
		{
			return (Pair)@object;
		}

		/// <summary>
		/// Builds one route's color-to-milliseconds map over the given colors. Collectors.toMap has
		/// no merge function here, so a color listed twice would throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Map GetRouteColorUsage(List list, ILogicEntityRoute iler)
		{
			return (Map)((Collection)list).stream().map((Function)new ColorProductiveMapper(iler)).filter((Predicate)new PresentOptionalFilter()).map((Function)new UnwrapOptional()).map((Function)new ObjectPairCaster())
				.collect(Collectors.toMap((Function)new PairColorSelector(), (Function)new PairLongSelector()));
		}

		/// <summary>
		/// Milliseconds to hours, for example 3,600,000 ms gives 1.0 h.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double ToHours(Map.Entry entry)
		{
			return (double)((Long)entry.getValue()).longValue() / 1000.0 / 3600.0;
		}

		/// <summary>
		/// Lets flatMap turn a list of per-route maps into one stream of entries.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Stream StreamEntries(Map map)
		{
			return ((Collection)map.entrySet()).stream();
		}

		/// <summary>
		/// Target of the static cost getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double GetRouteCost(ILogicEntityRoute iler)
		{
			return iler.getRouteCostAndViolationController().getCostColorCapacityUsage();
		}

		/// <summary>
		/// Same as the list constructor, but without the pair list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeColorMultiRouteConstraint2()
			: base(costGetter, costSetter)
		{
			colorsById = new HashMap();
		}

		/// <summary>
		/// Returns the live key set of colorsById.
		/// </summary>
		[Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Set GetColorIds()
		{
			return colorsById.keySet();
		}

		/// <summary>
		/// l holds the routes whose usage is pooled, while iler is the route the cost adjuster and
		/// violations are tied to. The flag b asks for violation objects.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override IEntityRestrictionResult EvaluateWithRoutes(IEntity ie, ILogicEntityRoute iler, List l, ICostAdjuster costAdjuster, IPropertyProvider ipp, bool b)
		{
			int num = (b ? 1 : 0);
			// Iterates over a copy of l, so the pooling works on a snapshot of the list.
			ArrayList arrayList = new ArrayList(l.size());
			((Collection)arrayList).addAll((Collection)l);
			// Resolves every registered code back to its color. Keys come from the same map, so
			// each lookup finds a value.
			List list = (List)((Collection)colorsById.keySet()).stream().map((Function)new ColorLookup(this)).filter((Predicate)new PresentFilter())
				.map((Function)new UnwrapColor())
				.collect(Collectors.toList());
			// Per-route usage maps are flattened and merged by summing. For example, color A with
			// 3,600,000 ms on one route and 1,800,000 ms on another becomes 5,400,000 ms (1.5 h).
			Map map = (Map)((Collection)(List)((Collection)arrayList).stream().map((Function)new RouteUsageMapper(list)).collect(Collectors.toList())).stream().flatMap((Function)new EntryStreamer())
				.collect(Collectors.toMap((Function)new EntryColorKey(), (Function)new EntryLongValue(), (BinaryOperator)new ColorUsageMerger()));
			// Available hours are the sum of every route's maximum working hours. Per-color shares
			// divide by this total, not by one route's hours.
			double num2 = ((Collection)arrayList).stream().map((Function)new MaxWorkingHoursSelector()).mapToDouble((ToDoubleFunction)new DoubleUnboxer()).sum();
			// One cost item per color whose pooled share exceeds its own limit. Entries without
			// cost return null and are filtered out.
			List list2 = (List)((Collection)map.entrySet()).stream().map((Function)new RouteOverusageMapper(costAdjuster, ipp, iler, num2, num != 0)).filter((Predicate)new NonNullPairFilter())
				.collect(Collectors.toList());
			Set keySet = map.keySet();
			Optional jointOverusage = Optional.empty();
			// The joint check runs only when at least two colors have usage. Colors with no time
			// never enter the map and do not count.
			if (keySet.size() > 1)
			{
				OptionalDouble optionalDouble;
				// The joint limit is the largest single limit among the used colors. For example,
				// A at 0.5 and B at 0.3 give 0.5.
				if ((optionalDouble = ((Collection)keySet).stream().mapToDouble((ToDoubleFunction)new ColorCapacitySelector()).max()).isPresent())
				{
					double asDouble = optionalDouble.getAsDouble();
					// With A at 6 h and B at 4 h on 16 h available, neither single share (0.375
					// and 0.25) breaks its limit, but the joint share of 10 / 16 = 0.625 exceeds
					// 0.5 by 0.125.
					double usedHours = ((Collection)map.entrySet()).stream().mapToDouble((ToDoubleFunction)new EntryHoursSelector()).sum();
					jointOverusage = ComputeOverusage(costAdjuster, ipp, iler, usedHours, num2, asDouble, keySet.ToString(), " (Multi Route) Joint Overusage of ", num != 0);
				}
			}
			// The joint item is appended after the single-color items.
			if (jointOverusage.isPresent())
			{
				list2.add(jointOverusage.get());
			}
			// All collected cost/violation pairs, possibly none, are handed to the base class
			// together with the routes.
			return MirrorHoursRestriction.ApplyCostAndViolations(this, ie, iler, l, list2, num != 0);
		}

		/// <summary>
		/// Joint check over an already merged usage map. It is empty for fewer than two colors and
		/// otherwise works like the joint step in EvaluateWithRoutes.
		/// </summary>
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Optional ComputeJointOverusage(Map map, ICostAdjuster costAdjuster, IPropertyProvider ipp, ILogicEntityRoute iler, double d, bool b)
		{
			int num = (b ? 1 : 0);
			Set keySet = map.keySet();
			Optional empty = Optional.empty();
			// A single used color is already covered by its own limit, so no joint item is formed.
			if (keySet.size() > 1)
			{
				OptionalDouble optionalDouble;
				if (!(optionalDouble = ((Collection)keySet).stream().mapToDouble((ToDoubleFunction)new ColorCapacityReader()).max()).isPresent())
				{
					return empty;
				}
				double asDouble = optionalDouble.getAsDouble();
				double num2 = ((Collection)map.entrySet()).stream().mapToDouble((ToDoubleFunction)new EntryHoursReader()).sum();
				empty = ComputeOverusage(costAdjuster, ipp, iler, num2, d, asDouble, keySet.ToString(), " (Multi Route) Joint Overusage of ", num != 0);
			}
			return empty;
		}

		/// <summary>
		/// Single-color cost items for a merged usage map. Entries without cost are removed.
		/// </summary>
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List ComputeSingleOverusages(Map map, ICostAdjuster costAdjuster, IPropertyProvider ipp, ILogicEntityRoute iler, double d, bool b)
		{
			int num = (b ? 1 : 0);
			return (List)((Collection)map.entrySet()).stream().map((Function)new OverusageMapper(costAdjuster, ipp, iler, d, num != 0))
				.filter((Predicate)new PresentPairFilter())
				.collect(Collectors.toList());
		}

		/// <summary>
		/// Merges per-route maps by summing per color. For example, {A: 1,000 ms} and {A: 2,000 ms,
		/// B: 500 ms} give {A: 3,000 ms, B: 500 ms}.
		/// </summary>
		[Signature("(Ljava/util/List<Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Long;>;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Map MergeColorUsage(List list)
		{
			return (Map)((Collection)list).stream().flatMap((Function)new EntrySetStreamer()).collect(Collectors.toMap((Function)new MapEntryColorKey(), (Function)new MapEntryLongValue(), (BinaryOperator)new SumColorUsageMerger()));
		}

		/// <summary>
		/// Same result as GetRouteColorUsage, with the arguments in the other order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/color/a;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Long;>;")]
		private static Map GetColorUsageForRoute(ILogicEntityRoute iler, List list)
		{
			return (Map)((Collection)list).stream().map((Function)new ProductiveTimeMapper(iler)).filter((Predicate)new PresentFilter())
				.map((Function)new UnwrapPair())
				.map((Function)new PairCaster())
				.collect(Collectors.toMap((Function)new PairColorKey(), (Function)new PairLongValue()));
		}

		/// <summary>
		/// Always reports false.
		/// </summary>
		public sealed override bool IsApplicable()
		{
			return false;
		}

		public sealed override string GetDescription()
		{
			return "NodeColorMultiRouteConstraint";
		}

		/// <summary>
		/// Assigns the shared accessors before any constructor passes them to the base class.
		/// </summary>
		static NodeColorMultiRouteConstraint2()
		{
			constraintName = "NodeColorMultiRouteConstraint";
			// Called once, when the type is first initialized.
			MirrorHoursRestriction.ClearState();
			costGetter = new RouteCostCapacitySelector();
			costSetter = new RouteCostCapacitySetter();
		}

		/// <summary>
		/// Maps a boxed color code to FindColor's Optional, holding the owning instance so its
		/// colorsById is used.
		/// </summary>
		[SpecialName]
		private sealed class ColorLookup : Function
		{
			private readonly NodeColorMultiRouteConstraint2 owner;

			internal ColorLookup(NodeColorMultiRouteConstraint2 constraint)
			{
				owner = constraint;
			}

			public object apply(object @object)
			{
				return owner.FindColor(((Integer)@object).intValue());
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

		/// <summary>
		/// Keeps only Optionals that hold a value, so the later get() calls always find one.
		/// </summary>
		[SpecialName]
		private sealed class PresentFilter : Predicate
		{
			internal PresentFilter()
			{
			}

			public bool test(object @object)
			{
				return ((Optional)@object).isPresent();
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Unwraps a color. It runs after PresentFilter.
		/// </summary>
		[SpecialName]
		private sealed class UnwrapColor : Function
		{
			internal UnwrapColor()
			{
			}

			public object apply(object @object)
			{
				return (NodeColorLimit)((Optional)@object).get();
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

		/// <summary>
		/// Maps each route to its color usage map, using the color list resolved once per
		/// evaluation.
		/// </summary>
		[SpecialName]
		private sealed class RouteUsageMapper : Function
		{
			private readonly List colors;

			internal RouteUsageMapper(List list)
			{
				colors = list;
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.GetRouteColorUsage(colors, (ILogicEntityRoute)@object);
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

		/// <summary>
		/// Streams a per-route map's entries so flatMap can merge all routes into one map.
		/// </summary>
		[SpecialName]
		private sealed class EntryStreamer : Function
		{
			internal EntryStreamer()
			{
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.StreamEntries((Map)@object);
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

		/// <summary>
		/// Key selector for the merged usage map: the color.
		/// </summary>
		[SpecialName]
		private sealed class EntryColorKey : Function
		{
			internal EntryColorKey()
			{
			}

			public object apply(object @object)
			{
				return (NodeColorLimit)((Map.Entry)@object).getKey();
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

		/// <summary>
		/// Value selector for the merged usage map: the milliseconds.
		/// </summary>
		[SpecialName]
		private sealed class EntryLongValue : Function
		{
			internal EntryLongValue()
			{
			}

			public object apply(object @object)
			{
				return (Long)((Map.Entry)@object).getValue();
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

		/// <summary>
		/// Sums the milliseconds when two routes report the same color.
		/// </summary>
		[SpecialName]
		private sealed class ColorUsageMerger : BinaryOperator
		{
			internal ColorUsageMerger()
			{
			}

			public object apply(object object2, object object3)
			{
				return NodeColorMultiRouteConstraint2.SumLongs((Long)object2, (Long)object3);
			}

			[SpecialName]
			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Boxes a route's maximum working hours, which DoubleUnboxer turns back into a double for
		/// the sum.
		/// </summary>
		[SpecialName]
		private sealed class MaxWorkingHoursSelector : Function
		{
			internal MaxWorkingHoursSelector()
			{
			}

			public object apply(object @object)
			{
				return Double.valueOf(((ILogicEntityRoute)@object).getMaxWorkingHours());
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

		[SpecialName]
		private sealed class DoubleUnboxer : ToDoubleFunction
		{
			internal DoubleUnboxer()
			{
			}

			public double applyAsDouble(object @object)
			{
				return ((Double)@object).doubleValue();
			}
		}

		/// <summary>
		/// Carries the evaluation's arguments into ComputeEntryOverusage for each merged entry,
		/// returning a pair or null.
		/// </summary>
		[SpecialName]
		private sealed class RouteOverusageMapper : Function
		{
			private readonly ICostAdjuster costAdjuster;

			private readonly IPropertyProvider propertyProvider;

			private readonly ILogicEntityRoute route;

			private readonly double maxHours;

			private readonly bool createViolations;

			internal RouteOverusageMapper(ICostAdjuster a, IPropertyProvider ipp, ILogicEntityRoute iler, double d, bool b)
			{
				costAdjuster = a;
				propertyProvider = ipp;
				route = iler;
				maxHours = d;
				createViolations = b;
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.ComputeEntryOverusage(costAdjuster, propertyProvider, route, maxHours, createViolations, (Map.Entry)@object);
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

		/// <summary>
		/// Drops the nulls that ComputeEntryOverusage returns for colors without cost.
		/// </summary>
		[SpecialName]
		private sealed class NonNullPairFilter : Predicate
		{
			internal NonNullPairFilter()
			{
			}

			public bool test(object @object)
			{
				return Objects.nonNull((Pair)@object);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Reads a color's allowed share, used to pick the largest limit for the joint check.
		/// </summary>
		[SpecialName]
		private sealed class ColorCapacitySelector : ToDoubleFunction
		{
			internal ColorCapacitySelector()
			{
			}

			public double applyAsDouble(object @object)
			{
				return ((NodeColorLimit)@object).GetMaxUsage();
			}
		}

		/// <summary>
		/// Converts each merged entry to hours so the joint check can sum the total used time.
		/// </summary>
		[SpecialName]
		private sealed class EntryHoursSelector : ToDoubleFunction
		{
			internal EntryHoursSelector()
			{
			}

			public double applyAsDouble(object @object)
			{
				return NodeColorMultiRouteConstraint2.ToHours((Map.Entry)@object);
			}
		}

		/// <summary>
		/// Same reader as ColorCapacitySelector, used by ComputeJointOverusage.
		/// </summary>
		[SpecialName]
		private sealed class ColorCapacityReader : ToDoubleFunction
		{
			internal ColorCapacityReader()
			{
			}

			public double applyAsDouble(object @object)
			{
				return ((NodeColorLimit)@object).GetMaxUsage();
			}
		}

		/// <summary>
		/// Hours per entry for ComputeJointOverusage's total.
		/// </summary>
		[SpecialName]
		private sealed class EntryHoursReader : ToDoubleFunction
		{
			internal EntryHoursReader()
			{
			}

			public double applyAsDouble(object @object)
			{
				return NodeColorMultiRouteConstraint2.ToHours((Map.Entry)@object);
			}
		}

		/// <summary>
		/// Per-entry cost mapping for ComputeSingleOverusages, identical to RouteOverusageMapper.
		/// </summary>
		[SpecialName]
		private sealed class OverusageMapper : Function
		{
			private readonly ICostAdjuster costAdjuster;

			private readonly IPropertyProvider propertyProvider;

			private readonly ILogicEntityRoute route;

			private readonly double maxHours;

			private readonly bool createViolations;

			internal OverusageMapper(ICostAdjuster a, IPropertyProvider ipp, ILogicEntityRoute iler, double d, bool b)
			{
				costAdjuster = a;
				propertyProvider = ipp;
				route = iler;
				maxHours = d;
				createViolations = b;
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.ComputeEntryOverusage(costAdjuster, propertyProvider, route, maxHours, createViolations, (Map.Entry)@object);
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

		/// <summary>
		/// Removes null results, that is, colors without cost.
		/// </summary>
		[SpecialName]
		private sealed class PresentPairFilter : Predicate
		{
			internal PresentPairFilter()
			{
			}

			public bool test(object @object)
			{
				return Objects.nonNull((Pair)@object);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Entry streamer used by MergeColorUsage.
		/// </summary>
		[SpecialName]
		private sealed class EntrySetStreamer : Function
		{
			internal EntrySetStreamer()
			{
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.StreamEntries((Map)@object);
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

		/// <summary>
		/// Color key for MergeColorUsage's map.
		/// </summary>
		[SpecialName]
		private sealed class MapEntryColorKey : Function
		{
			internal MapEntryColorKey()
			{
			}

			public object apply(object @object)
			{
				return (NodeColorLimit)((Map.Entry)@object).getKey();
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

		/// <summary>
		/// Milliseconds value for MergeColorUsage's map.
		/// </summary>
		[SpecialName]
		private sealed class MapEntryLongValue : Function
		{
			internal MapEntryLongValue()
			{
			}

			public object apply(object @object)
			{
				return (Long)((Map.Entry)@object).getValue();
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

		/// <summary>
		/// Sums the milliseconds of the same color coming from different maps.
		/// </summary>
		[SpecialName]
		private sealed class SumColorUsageMerger : BinaryOperator
		{
			internal SumColorUsageMerger()
			{
			}

			public object apply(object object2, object object3)
			{
				return NodeColorMultiRouteConstraint2.SumLongs((Long)object2, (Long)object3);
			}

			[SpecialName]
			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Per-color productive time lookup for GetColorUsageForRoute, yielding an Optional pair.
		/// </summary>
		[SpecialName]
		private sealed class ProductiveTimeMapper : Function
		{
			private readonly ILogicEntityRoute route;

			internal ProductiveTimeMapper(ILogicEntityRoute iler)
			{
				route = iler;
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.GetProductiveTime(route, (NodeColorLimit)@object);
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

		/// <summary>
		/// Unwraps a pair. It runs only after PresentFilter has kept present Optionals.
		/// </summary>
		[SpecialName]
		private sealed class UnwrapPair : Function
		{
			internal UnwrapPair()
			{
			}

			public object apply(object @object)
			{
				return ((Optional)@object).get();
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

		/// <summary>
		/// Casts the unwrapped object to Pair for the key and value selectors.
		/// </summary>
		[SpecialName]
		private sealed class PairCaster : Function
		{
			internal PairCaster()
			{
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.ToPair(@object);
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

		/// <summary>
		/// Color key taken from the left side of the pair.
		/// </summary>
		[SpecialName]
		private sealed class PairColorKey : Function
		{
			internal PairColorKey()
			{
			}

			public object apply(object @object)
			{
				return (NodeColorLimit)((Pair)@object).getLeft();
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

		/// <summary>
		/// Milliseconds taken from the right side of the pair.
		/// </summary>
		[SpecialName]
		private sealed class PairLongValue : Function
		{
			internal PairLongValue()
			{
			}

			public object apply(object @object)
			{
				return (Long)((Pair)@object).getRight();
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

		/// <summary>
		/// Per-color productive time lookup for GetRouteColorUsage.
		/// </summary>
		[SpecialName]
		private sealed class ColorProductiveMapper : Function
		{
			private readonly ILogicEntityRoute route;

			internal ColorProductiveMapper(ILogicEntityRoute iler)
			{
				route = iler;
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.GetProductiveTime(route, (NodeColorLimit)@object);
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

		/// <summary>
		/// Keeps present Optionals for GetRouteColorUsage, so UnwrapOptional's get() always finds a
		/// value.
		/// </summary>
		[SpecialName]
		private sealed class PresentOptionalFilter : Predicate
		{
			internal PresentOptionalFilter()
			{
			}

			public bool test(object @object)
			{
				return ((Optional)@object).isPresent();
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Unwraps the present color/milliseconds pair.
		/// </summary>
		[SpecialName]
		private sealed class UnwrapOptional : Function
		{
			internal UnwrapOptional()
			{
			}

			public object apply(object @object)
			{
				return ((Optional)@object).get();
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

		/// <summary>
		/// Casts the unwrapped object to Pair for the toMap selectors.
		/// </summary>
		[SpecialName]
		private sealed class ObjectPairCaster : Function
		{
			internal ObjectPairCaster()
			{
			}

			public object apply(object @object)
			{
				return NodeColorMultiRouteConstraint2.ToPair(@object);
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

		/// <summary>
		/// Key selector in GetRouteColorUsage: the color.
		/// </summary>
		[SpecialName]
		private sealed class PairColorSelector : Function
		{
			internal PairColorSelector()
			{
			}

			public object apply(object @object)
			{
				return (NodeColorLimit)((Pair)@object).getLeft();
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

		/// <summary>
		/// Value selector in GetRouteColorUsage: the milliseconds.
		/// </summary>
		[SpecialName]
		private sealed class PairLongSelector : Function
		{
			internal PairLongSelector()
			{
			}

			public object apply(object @object)
			{
				return (Long)((Pair)@object).getRight();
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

		/// <summary>
		/// The costGetter handed to the base class, reading the route's color-capacity cost.
		/// </summary>
		[SpecialName]
		private sealed class RouteCostCapacitySelector : ToDoubleFunction
		{
			internal RouteCostCapacitySelector()
			{
			}

			public double applyAsDouble(object @object)
			{
				return NodeColorMultiRouteConstraint2.GetRouteCost((ILogicEntityRoute)@object);
			}
		}

		/// <summary>
		/// The costSetter handed to the base class, writing the route's color-capacity cost.
		/// </summary>
		[SpecialName]
		private sealed class RouteCostCapacitySetter : ObjDoubleConsumer
		{
			internal RouteCostCapacitySetter()
			{
			}

			public void accept(object @object, double value)
			{
				NodeColorMultiRouteConstraint2.SetRouteCost((ILogicEntityRoute)@object, value);
			}
		}
	}
}
