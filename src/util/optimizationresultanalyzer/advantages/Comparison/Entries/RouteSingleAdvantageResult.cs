/*
 * Holds one immutable comparison entry that pairs a base route and a compare route under a name,
 * with a KPI value and a cost for each side plus a KPI unit index, all exposed through the
 * RouteComparisonBase accessors. Instances come from a strict staged builder: NewBuilder returns
 * the first step interface, each With call returns the next step, and Build checks an eight-bit
 * mask before it constructs the result. The private CopyWith methods return the same instance when
 * a value is unchanged and a fresh copy otherwise. Equality and hashing cover all eight fields,
 * compare doubles by bit pattern, and hash doubles through a Doubles.hashCode handle that is bound
 * on first use.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.annotation;

#pragma warning disable 1591

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries
{
	/// <summary>
	/// Parameters are non-null unless annotated otherwise, and return values are meant to be used;
	/// the CopyWith methods return a new instance instead of changing this one, so dropping their
	/// result loses the change.
	/// </summary>
	[SourceFile(null)]
	[ParametersAreNonnullByDefault(new object[]
	{
		(byte)64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[CheckReturnValue(new object[]
	{
		(byte)64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed class RouteSingleAdvantageResult : RouteComparisonBase
	{
		// Null is rejected on the checked constructor, CopyWithName and builder paths, because
		// each of them runs requireNonNull on the name first.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly string name;

		// Compared in equals and the CopyWith methods by doubleToLongBits, so NaN matches NaN
		// while 0.0 and -0.0 count as different values.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly double baseKpiValue;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly double compareKpiValue;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly double baseCost;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly double compareCost;

		// Exposed as KpiUnitIndex and filled through SetUnitIdent or WithUnitIdent on the builder.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private readonly int unitIdent;

		// Null until the first HashDouble call fills it, then reused.
		internal static MH<double, int> DoubleHashCodeHandle;

		// Created lazily by GetCallerIdentity and passed to the member lookup in HashDouble.
		[SpecialName]
		private static ikvm.@internal.CallerID callerId;

		// The body is empty; calling it from Build makes the runtime run the static constructor,
		// and so RouteComparisonBase.InitializeStatics, before the first instance is created.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		public sealed override string Name()
		{
			return name;
		}

		public sealed override double BaseKpi()
		{
			return baseKpiValue;
		}

		public sealed override double CompareKpi()
		{
			return compareKpiValue;
		}

		public sealed override double BaseCost()
		{
			return baseCost;
		}

		public sealed override double CompareCost()
		{
			return compareCost;
		}

		public sealed override int KpiUnitIndex()
		{
			return unitIdent;
		}

		// Each call gives a fresh builder with all eight attributes unset, and the returned step
		// type allows only WithName, so values must follow the order name, base KPI, compare KPI,
		// base route, compare route, base cost, compare cost, unit index, then Build.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RouteSingleAdvantageResult.IRouteNameStep NewBuilder()
		{
			return new RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder(default(byte));
		}

		// Checked constructor used by Of: the name and both routes go through requireNonNull,
		// which throws NullPointerException carrying the field name, while the doubles and the
		// unit index are stored as given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult(string name, double baseKpiValue, double compareKpiValue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent)
		{
			this.name = (string)java.util.Objects.requireNonNull((object)name, "name");
			this.baseKpiValue = baseKpiValue;
			this.compareKpiValue = compareKpiValue;
			this.baseRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)baseRoute, "baseRoute");
			this.compareRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)compareRoute, "compareRoute");
			this.baseCost = baseCost;
			this.compareCost = compareCost;
			this.unitIdent = unitIdent;
		}

		// Stores its arguments without null checks, and the byte parameter only tells this
		// overload apart. It is reached from the CopyWith methods, which pass values that are
		// already checked or taken from this instance, and from the internal constructor that
		// Build calls after the setters have checked each value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult(string name, double baseKpiValue, double compareKpiValue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent, byte marker)
		{
			this.name = name;
			this.baseKpiValue = baseKpiValue;
			this.compareKpiValue = compareKpiValue;
			this.baseRoute = baseRoute;
			this.compareRoute = compareRoute;
			this.baseCost = baseCost;
			this.compareCost = compareCost;
			this.unitIdent = unitIdent;
		}

		public sealed override com.draravan.jopt.member.bucket.route.ILogicEntityRoute BaseRoute()
		{
			return baseRoute;
		}

		public sealed override com.draravan.jopt.member.bucket.route.ILogicEntityRoute CompareRoute()
		{
			return compareRoute;
		}

		// Null is rejected before the comparison, and an equal string returns this instance, so
		// callers can test by reference whether anything changed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithName(string value)
		{
			value = (string)java.util.Objects.requireNonNull((object)value, "name");
			if (java.lang.String.instancehelper_equals(name, (object)value))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(value, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent, (byte)0);
		}

		// Returns this when the new value has the same bit pattern; for example, 0.0 against a
		// stored -0.0 differs in bits and yields a new instance, while NaN against a stored NaN
		// returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithBaseKpiValue(double value)
		{
			if (java.lang.Double.doubleToLongBits(baseKpiValue) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(name, value, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithCompareKpiValue(double value)
		{
			if (java.lang.Double.doubleToLongBits(compareKpiValue) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(name, baseKpiValue, value, baseRoute, compareRoute, baseCost, compareCost, unitIdent, (byte)0);
		}

		// Compares by reference before the null check; a null argument cannot match a non-null
		// stored route, so it reaches requireNonNull and throws. An equal but distinct route
		// object still produces a new instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithBaseRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute value)
		{
			if (baseRoute == value)
			{
				return this;
			}
			value = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)value, "baseRoute");
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, value, compareRoute, baseCost, compareCost, unitIdent, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithCompareRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute value)
		{
			if (compareRoute == value)
			{
				return this;
			}
			value = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)value, "compareRoute");
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, baseRoute, value, baseCost, compareCost, unitIdent, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithBaseCost(double value)
		{
			if (java.lang.Double.doubleToLongBits(baseCost) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, value, compareCost, unitIdent, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithCompareCost(double value)
		{
			if (java.lang.Double.doubleToLongBits(compareCost) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, value, unitIdent, (byte)0);
		}

		// Plain integer comparison; the same value returns this instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult CopyWithUnitIdent(int value)
		{
			if (unitIdent == value)
			{
				return this;
			}
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, value, (byte)0);
		}

		// Matches only another RouteSingleAdvantageResult with an equal name, bitwise-equal
		// doubles, the same unit index, and routes equal under object.Equals. Null fails the type
		// test and returns false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([Nullable(new object[]
		{
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is RouteSingleAdvantageResult)
			{
				RouteSingleAdvantageResult other = (RouteSingleAdvantageResult)obj;
				if (java.lang.String.instancehelper_equals(name, (object)other.name) && java.lang.Double.doubleToLongBits(baseKpiValue) == java.lang.Double.doubleToLongBits(other.baseKpiValue) && java.lang.Double.doubleToLongBits(compareKpiValue) == java.lang.Double.doubleToLongBits(other.compareKpiValue) && object.Equals((object)baseRoute, (object)other.baseRoute) && object.Equals((object)compareRoute, (object)other.compareRoute) && java.lang.Double.doubleToLongBits(baseCost) == java.lang.Double.doubleToLongBits(other.baseCost) && java.lang.Double.doubleToLongBits(compareCost) == java.lang.Double.doubleToLongBits(other.compareCost) && unitIdent == other.unitIdent)
				{
					return true;
				}
			}
			return false;
		}

		// Runs the same field comparison as equals but skips the reference and type checks, so
		// other must be non-null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EqualTo(RouteSingleAdvantageResult other)
		{
			if (java.lang.String.instancehelper_equals(name, (object)other.name) && java.lang.Double.doubleToLongBits(baseKpiValue) == java.lang.Double.doubleToLongBits(other.baseKpiValue) && java.lang.Double.doubleToLongBits(compareKpiValue) == java.lang.Double.doubleToLongBits(other.compareKpiValue) && object.Equals((object)baseRoute, (object)other.baseRoute) && object.Equals((object)compareRoute, (object)other.compareRoute) && java.lang.Double.doubleToLongBits(baseCost) == java.lang.Double.doubleToLongBits(other.baseCost) && java.lang.Double.doubleToLongBits(compareCost) == java.lang.Double.doubleToLongBits(other.compareCost) && unitIdent == other.unitIdent)
			{
				return true;
			}
			return false;
		}

		// Each step computes h = 33 * h + fieldHash, since h + (h << 5) equals 33h; from 5381 the
		// first step gives 5381 + 172192 + nameHash = 177573 + nameHash. Fields are mixed in the
		// order equals compares them, and int arithmetic wraps on overflow in the default
		// unchecked context. Doubles go through HashDouble, so values with equal bit patterns hash
		// alike.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int h = 5381;
			h += (h << 5) + java.lang.String.instancehelper_hashCode(name);
			h += (h << 5) + HashDouble(baseKpiValue);
			h += (h << 5) + HashDouble(compareKpiValue);
			h += (h << 5) + java.lang.Object.instancehelper_hashCode((object)baseRoute);
			h += (h << 5) + java.lang.Object.instancehelper_hashCode((object)compareRoute);
			h += (h << 5) + HashDouble(baseCost);
			h += (h << 5) + HashDouble(compareCost);
			return h + ((h << 5) + unitIdent);
		}

		// Factory that goes through the null-checking constructor rather than the builder, so it
		// does not enforce the step order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RouteSingleAdvantageResult Of(string name, double baseKpiValue, double compareKpiValue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent)
		{
			return new RouteSingleAdvantageResult(name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent);
		}

		// An instance of this class is returned as it is. Any other RouteComparisonBase is copied
		// field by field through the builder, with KpiUnitIndex read into unitIdent, and the copy
		// throws NullPointerException if the source returns a null name or route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RouteSingleAdvantageResult CopyOf(RouteComparisonBase source)
		{
			if (source is RouteSingleAdvantageResult)
			{
				return (RouteSingleAdvantageResult)source;
			}
			return ((RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder)NewBuilder()).SetName(source.Name()).SetBaseKpiValue(source.BaseKpi()).SetCompareKpiValue(source.CompareKpi()).SetBaseRoute(source.BaseRoute()).SetCompareRoute(source.CompareRoute()).SetBaseCost(source.BaseCost()).SetCompareCost(source.CompareCost()).SetUnitIdent(source.KpiUnitIndex()).Build();
		}

		// The first argument is ignored, and Build passes null for it; it only selects this
		// overload, which delegates to the unchecked constructor.
		[Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteSingleAdvantageResult(RouteSingleAdvantageResult unused, string name, double baseKpiValue, double compareKpiValue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent)
			: this(name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent, (byte)0)
		{
		}

		// On first use, resolves a handle to com.google.common.primitives.Doubles.hashCode(double)
		// through the runtime member lookup, keyed by this class's caller identity, and caches it
		// in DoubleHashCodeHandle; later calls only invoke it.
		internal static int HashDouble(double value)
		{
			if (DoubleHashCodeHandle == null)
			{
				DoubleHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<IKVM.Runtime.MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerIdentity());
			}
			return DoubleHashCodeHandle.Invoke(value);
		}

		// Creates the CallerIdImpl on the first call and returns that same object afterwards.
		internal static ikvm.@internal.CallerID GetCallerIdentity()
		{
			if (callerId == null)
			{
				callerId = new RouteSingleAdvantageResult.CallerIdImpl();
			}
			return callerId;
		}

		// Runs RouteComparisonBase.InitializeStatics before any member of this class is used.
		[HideFromJava]
		static RouteSingleAdvantageResult()
		{
			RouteComparisonBase.InitializeStatics();
		}

		// A single mutable object implements all nine step interfaces, so each With call returns
		// this same builder typed as the next step. Values are kept in its fields, the initBits
		// mask tracks which ones are still missing, and Build copies them into a new immutable
		// result.
		[SourceFile(null)]
		[Implements(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$a", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$b", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$c", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$d", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$f", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$g", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$h", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$i", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.c.d$j" })]
		public sealed class RouteSingleAdvantageResultBuilder : java.lang.Object, RouteSingleAdvantageResult.IBaseCostStep, RouteSingleAdvantageResult.IBaseKpiStep, RouteSingleAdvantageResult.IBaseRouteStep, RouteSingleAdvantageResult.IBuildStep, RouteSingleAdvantageResult.ICompareCostStep, RouteSingleAdvantageResult.ICompareKpiStep, RouteSingleAdvantageResult.ICompareRouteStep, RouteSingleAdvantageResult.IRouteNameStep, RouteSingleAdvantageResult.IUnitIdentStep
		{
			// Each attribute owns one distinct bit, and the eight bits add up to 255, the starting
			// value of initBits.
			private const long NameBit = 1L;

			private const long BaseKpiValueBit = 2L;

			private const long CompareKpiValueBit = 4L;

			private const long BaseRouteBit = 8L;

			private const long CompareRouteBit = 16L;

			private const long BaseCostBit = 32L;

			private const long CompareCostBit = 64L;

			private const long UnitIdentBit = 128L;

			// A set bit means the attribute is still missing; each setter clears its own bit, and
			// Build requires the mask to be zero.
			private long initBits;

			// Null until SetName runs, and SetName rejects null.
			[Nullable(new object[]
			{
				(byte)64,
				"Ljavax/annotation/Nullable;"
			})]
			private string name;

			private double baseKpiValue;

			private double compareKpiValue;

			[Nullable(new object[]
			{
				(byte)64,
				"Ljavax/annotation/Nullable;"
			})]
			private com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute;

			[Nullable(new object[]
			{
				(byte)64,
				"Ljavax/annotation/Nullable;"
			})]
			private com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute;

			private double baseCost;

			private double compareCost;

			private int unitIdent;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
			internal RouteSingleAdvantageResultBuilder(byte marker)
				: this()
			{
			}

			// If any bit is still set, collects the missing attribute names in a fixed order and
			// throws IllegalStateException; for example, with only name and unitIdent given,
			// initBits is 255 - 1 - 128 = 126 and the message names the other six.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult Build()
			{
				if (initBits != 0L)
				{
					java.util.ArrayList missing = new java.util.ArrayList();
					if (!IsNameSet())
					{
						missing.add("name");
					}
					if (!IsBaseKpiSet())
					{
						missing.add("baseKpiValue");
					}
					if (!IsCompareKpiSet())
					{
						missing.add("compareKpiValue");
					}
					if (!IsBaseRouteSet())
					{
						missing.add("baseRoute");
					}
					if (!IsCompareRouteSet())
					{
						missing.add("compareRoute");
					}
					if (!IsBaseCostSet())
					{
						missing.add("baseCost");
					}
					if (!IsCompareCostSet())
					{
						missing.add("compareCost");
					}
					if (!IsUnitIdentSet())
					{
						missing.add("unitIdent");
					}
					string message = new java.lang.StringBuilder("Cannot build RouteSingleAdvantageResult, some of required attributes are not set ").append((object)missing).toString();
					throw new java.lang.IllegalStateException(message);
				}
				// Triggers the result class's static setup before construction.
				RouteSingleAdvantageResult.EnsureInitialized();
				// The null first argument only picks the internal constructor; the setters have
				// already checked the values, so the unchecked path is used.
				return new RouteSingleAdvantageResult((RouteSingleAdvantageResult)null, name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent);
			}

			// -129 is the complement of 128, so the AND clears only UnitIdentBit; setting the
			// attribute a second time throws from CheckNotSet before the field changes.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetUnitIdent(int unitIdent)
			{
				CheckNotSet(IsUnitIdentSet(), "unitIdent");
				this.unitIdent = unitIdent;
				initBits &= -129L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetName(string str)
			{
				CheckNotSet(IsNameSet(), "name");
				// requireNonNull runs before the bit is cleared, so a rejected null leaves the
				// name unset and the builder still usable.
				name = (string)java.util.Objects.requireNonNull((object)str, "name");
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetBaseRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
			{
				CheckNotSet(IsBaseRouteSet(), "baseRoute");
				baseRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)iler, "baseRoute");
				initBits &= -9L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetBaseKpiValue(double value)
			{
				CheckNotSet(IsBaseKpiSet(), "baseKpiValue");
				baseKpiValue = value;
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetCompareRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
			{
				CheckNotSet(IsCompareRouteSet(), "compareRoute");
				compareRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)java.util.Objects.requireNonNull((object)iler, "compareRoute");
				initBits &= -17L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetCompareKpiValue(double value)
			{
				CheckNotSet(IsCompareKpiSet(), "compareKpiValue");
				compareKpiValue = value;
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetBaseCost(double value)
			{
				CheckNotSet(IsBaseCostSet(), "baseCost");
				baseCost = value;
				initBits &= -33L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.RouteSingleAdvantageResultBuilder SetCompareCost(double value)
			{
				CheckNotSet(IsCompareCostSet(), "compareCost");
				compareCost = value;
				initBits &= -65L;
				return this;
			}

			// 255 marks all eight attributes as missing.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private RouteSingleAdvantageResultBuilder()
			{
				initBits = 255L;
			}

			// Makes the builder strict: assigning an attribute twice throws IllegalStateException
			// naming it instead of overwriting the value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotSet(bool isSet, string attribute)
			{
				if (isSet)
				{
					string message = "Builder of RouteSingleAdvantageResult is strict, attribute is already set: " + attribute;
					throw new java.lang.IllegalStateException(message);
				}
			}

			// A cleared bit means the attribute has been set; each of the other Is...Set methods
			// tests its own bit the same way.
			private bool IsNameSet()
			{
				if ((initBits & 1L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsBaseKpiSet()
			{
				if ((initBits & 2L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsCompareKpiSet()
			{
				if ((initBits & 4L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsBaseRouteSet()
			{
				if ((initBits & 8L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsCompareRouteSet()
			{
				if ((initBits & 16L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsBaseCostSet()
			{
				if ((initBits & 32L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsCompareCostSet()
			{
				if ((initBits & 64L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool IsUnitIdentSet()
			{
				if ((initBits & 128L) == 0L)
				{
					return true;
				}
				return false;
			}

			// Produces the same message that Build composes inline, listing the missing attributes
			// in declaration order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatMissingAttributes()
			{
				java.util.ArrayList missing = new java.util.ArrayList();
				if (!IsNameSet())
				{
					missing.add("name");
				}
				if (!IsBaseKpiSet())
				{
					missing.add("baseKpiValue");
				}
				if (!IsCompareKpiSet())
				{
					missing.add("compareKpiValue");
				}
				if (!IsBaseRouteSet())
				{
					missing.add("baseRoute");
				}
				if (!IsCompareRouteSet())
				{
					missing.add("compareRoute");
				}
				if (!IsBaseCostSet())
				{
					missing.add("baseCost");
				}
				if (!IsCompareCostSet())
				{
					missing.add("compareCost");
				}
				if (!IsUnitIdentSet())
				{
					missing.add("unitIdent");
				}
				return new java.lang.StringBuilder("Cannot build RouteSingleAdvantageResult, some of required attributes are not set ").append((object)missing).toString();
			}

			// Throws with that message unless every bit in initBits has been cleared.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string message = FormatMissingAttributes();
					throw new java.lang.IllegalStateException(message);
				}
			}

			// Step method for IRouteNameStep: it delegates to SetName and returns the builder as
			// IBaseKpiStep. Like every other With method, EditorBrowsable(Never) hides it from
			// editor completion.
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.IBaseKpiStep WithName(string str)
			{
				return SetName(str);
			}

			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.ICompareKpiStep WithBaseKpiValue(double value)
			{
				return SetBaseKpiValue(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.IBaseRouteStep WithCompareKpiValue(double value)
			{
				return SetCompareKpiValue(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.ICompareRouteStep WithBaseRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
			{
				return SetBaseRoute(iler);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteSingleAdvantageResult.IBaseCostStep WithCompareRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
			{
				return SetCompareRoute(iler);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.ICompareCostStep WithBaseCost(double value)
			{
				return SetBaseCost(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.IUnitIdentStep WithCompareCost(double value)
			{
				return SetCompareCost(value);
			}

			// Last value step; after the unit index, the only remaining call is Build.
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public RouteSingleAdvantageResult.IBuildStep WithUnitIdent(int value)
			{
				return SetUnitIdent(value);
			}
		}

		// Marker type whose single instance serves as this class's identity for the runtime lookup
		// in HashDouble.
		private sealed class CallerIdImpl : ikvm.@internal.CallerID
		{
			internal CallerIdImpl()
			{
			}
		}

		// Reached from WithCompareRoute; takes the base cost and leads on to the compare cost.
		[SourceFile(null)]
		public interface IBaseCostStep
		{
			RouteSingleAdvantageResult.ICompareCostStep WithBaseCost(double value);
		}

		[SourceFile(null)]
		public interface IBaseKpiStep
		{
			RouteSingleAdvantageResult.ICompareKpiStep WithBaseKpiValue(double value);
		}

		[SourceFile(null)]
		public interface IBaseRouteStep
		{
			RouteSingleAdvantageResult.ICompareRouteStep WithBaseRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		}

		[SourceFile(null)]
		public interface IBuildStep
		{
			RouteSingleAdvantageResult Build();
		}

		[SourceFile(null)]
		public interface ICompareCostStep
		{
			RouteSingleAdvantageResult.IUnitIdentStep WithCompareCost(double value);
		}

		[SourceFile(null)]
		public interface ICompareKpiStep
		{
			RouteSingleAdvantageResult.IBaseRouteStep WithCompareKpiValue(double value);
		}

		[SourceFile(null)]
		public interface ICompareRouteStep
		{
			RouteSingleAdvantageResult.IBaseCostStep WithCompareRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		}

		// First step, returned by NewBuilder; the full order is IRouteNameStep, IBaseKpiStep,
		// ICompareKpiStep, IBaseRouteStep, ICompareRouteStep, IBaseCostStep, ICompareCostStep,
		// IUnitIdentStep, IBuildStep, and each step exposes one method that returns the next.
		[SourceFile(null)]
		public interface IRouteNameStep
		{
			RouteSingleAdvantageResult.IBaseKpiStep WithName(string str);
		}

		[SourceFile(null)]
		public interface IUnitIdentStep
		{
			RouteSingleAdvantageResult.IBuildStep WithUnitIdent(int value);
		}
	}
}
