/*
 * Holds an immutable snapshot of one tuning result as a RunReport: a run count, first and last
 * cost values, an iteration count, a tuned flag, the tuner object and two DescriptiveStatistics.
 * Instances come from the null-checking constructor via Of, or from Builder2, whose Build calls
 * the unchecked marker constructor once every field has been supplied. The step interfaces at the
 * end chain the builder's setters so that CreateBuilder callers must supply the eight values in a
 * fixed order before Build is reachable. Equality and hashing cover all eight fields, and hashing
 * resolves Guava hash functions lazily through cached static handles.
 */
namespace com.draravan.jopt.revision.algorithm.OperatorTuning
{
	using System.Runtime.CompilerServices;
	using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
	using NullableAttribute = javax.annotation.NullableAttribute;
	using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
	using DescriptiveStatistics = org.apache.commons.math3.stat.descriptive.DescriptiveStatistics;
	using IKVM.Attributes;
	using IKVM.Runtime;

	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class OperatorTuningResultItem : com.draravan.jopt.revision.algorithm.OperatorTuning.RunReport
	{
		/// <summary>
		/// Returned by GetOptCount; like the other instance fields here it is assigned only in the
		/// constructors.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int numRuns;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private double firstCostEvaluationPoint;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private double lastCostEvaluationPoint;
		/// <summary>
		/// Returned by GetSaCount and filled by the builder's SetNumIterationsOnce.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int sanumIterations;
		/// <summary>
		/// Returned by IsTuned and filled by SetDoOperatorTuningOnce.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private bool doOperatorTuning;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tunigProps;
		/// <summary>
		/// Both statistics objects are stored by reference, and equals and hashCode defer to the
		/// objects' own equals and hashCode.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private DescriptiveStatistics statsFirstCost;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private DescriptiveStatistics statsLastCost;
		/// <summary>
		/// Stays null until the first HashCodeOf(double) call resolves and caches it.
		/// </summary>
		internal static MH<double, int> DoubleHashCodeHandle;

		public override DescriptiveStatistics GetLastCostStats()
		{
			return this.statsLastCost;
		}

		/// <summary>
		/// Checked constructor used by Of: a null tunigProps, statsFirstCost or statsLastCost
		/// throws NullPointerException with the field name as the message, before any later field
		/// is stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem(int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int sanumIterations, bool doOperatorTuning, com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tunigProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost) : base()
		{
			this.numRuns = numRuns;
			this.firstCostEvaluationPoint = (double) firstCostEvaluationPoint;
			this.lastCostEvaluationPoint = (double) lastCostEvaluationPoint;
			this.sanumIterations = sanumIterations;
			this.doOperatorTuning = doOperatorTuning;
			this.tunigProps = (com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner) java.util.Objects.requireNonNull((object) tunigProps, "tunigProps");
			this.statsFirstCost = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) statsFirstCost, "statsFirstCost");
			this.statsLastCost = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) statsLastCost, "statsLastCost");
		}

		/// <summary>
		/// Unchecked constructor for the builder and the with methods; callers must already have
		/// rejected nulls, because the reference fields are stored as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem(int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int sanumIterations, bool doOperatorTuning, com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tunigProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost, byte marker)
		{
			this.numRuns = numRuns;
			this.firstCostEvaluationPoint = (double) firstCostEvaluationPoint;
			this.lastCostEvaluationPoint = (double) lastCostEvaluationPoint;
			this.sanumIterations = sanumIterations;
			this.doOperatorTuning = doOperatorTuning;
			this.tunigProps = tunigProps;
			this.statsFirstCost = statsFirstCost;
			this.statsLastCost = statsLastCost;
		}

		public override int GetOptCount()
		{
			return this.numRuns;
		}

		public override double GetFirstCost()
		{
			return this.firstCostEvaluationPoint;
		}

		public override double GetLastCost()
		{
			return this.lastCostEvaluationPoint;
		}

		public override int GetSaCount()
		{
			return this.sanumIterations;
		}

		public override bool IsTuned()
		{
			return this.doOperatorTuning;
		}

		public override com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner GetTuneProperties()
		{
		  return this.tunigProps;
		}

		public override DescriptiveStatistics GetFirstCostStats()
		{
			return this.statsFirstCost;
		}

		/// <summary>
		/// Copy-on-change: an equal value returns this instance, and any other value returns a new
		/// instance that shares every other field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withNumRuns(int value)
		{
			if (this.numRuns == value)
				return this;
			return new OperatorTuningResultItem(value, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, this.sanumIterations, this.doOperatorTuning, this.tunigProps, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withFirstCostEvaluationPoint(double value)
		{
			// The doubles are compared by bit pattern, so NaN matches NaN and returns this, while
			// 0.0 against -0.0 differs and yields a new instance.
			if (java.lang.Double.doubleToLongBits(this.firstCostEvaluationPoint) == java.lang.Double.doubleToLongBits(value))
				return this;
			return new OperatorTuningResultItem(this.numRuns, (double) value, this.lastCostEvaluationPoint, this.sanumIterations, this.doOperatorTuning, this.tunigProps, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withLastCostEvaluationPoint(double value)
		{
			if (java.lang.Double.doubleToLongBits(this.lastCostEvaluationPoint) == java.lang.Double.doubleToLongBits(value))
				return this;
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, (double) value, this.sanumIterations, this.doOperatorTuning, this.tunigProps, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withSanumIterations(int value)
		{
			if (this.sanumIterations == value)
				return this;
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, value, this.doOperatorTuning, this.tunigProps, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withDoOperatorTuning(bool value)
		{
			if (this.doOperatorTuning == value)
				return this;
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, this.sanumIterations, value, this.tunigProps, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withTunigProps(com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner value)
		{
			// The identity test comes first, so passing the current tuner returns this. A null
			// argument never matches the non-null field, so it reaches requireNonNull and throws.
			if ((object) this.tunigProps == (object) value)
				return this;
			value = (com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner) java.util.Objects.requireNonNull((object) value, "tunigProps");
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, this.sanumIterations, this.doOperatorTuning, value, this.statsFirstCost, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withStatsFirstCost(DescriptiveStatistics value)
		{
			// Same pattern as withTunigProps: identity returns this, and null throws before a copy
			// is made.
			if ((object) this.statsFirstCost == (object) value)
				return this;
			value = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) value, "statsFirstCost");
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, this.sanumIterations, this.doOperatorTuning, this.tunigProps, value, this.statsLastCost, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorTuningResultItem withStatsLastCost(DescriptiveStatistics value)
		{
			if ((object) this.statsLastCost == (object) value)
				return this;
			value = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) value, "statsLastCost");
			return new OperatorTuningResultItem(this.numRuns, this.firstCostEvaluationPoint, this.lastCostEvaluationPoint, this.sanumIterations, this.doOperatorTuning, this.tunigProps, this.statsFirstCost, value, 0);
		}

		/// <summary>
		/// Returns true only for another OperatorTuningResultItem whose eight fields all match;
		/// null and other RunReport types return false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if ((object) this == obj)
				return true;
			if (obj is OperatorTuningResultItem)
			{
				OperatorTuningResultItem other = (OperatorTuningResultItem) obj;
				// The doubles use bit comparison, consistent with the with methods and with
				// hashing of their values. tunigProps is called directly because the constructors
				// keep it non-null.
				if (this.numRuns == other.numRuns && java.lang.Double.doubleToLongBits(this.firstCostEvaluationPoint) == java.lang.Double.doubleToLongBits(other.firstCostEvaluationPoint) && java.lang.Double.doubleToLongBits(this.lastCostEvaluationPoint) == java.lang.Double.doubleToLongBits(other.lastCostEvaluationPoint) && this.sanumIterations == other.sanumIterations && this.doOperatorTuning == other.doOperatorTuning && this.tunigProps.equals((object) other.tunigProps)
					&& java.lang.Object.instancehelper_equals((object) this.statsFirstCost, (object) other.statsFirstCost)
					&& java.lang.Object.instancehelper_equals((object) this.statsLastCost, (object) other.statsLastCost))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Applies the same field test as equals without the type check, so other must not be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(OperatorTuningResultItem other)
		{
			if (this.numRuns == other.numRuns && java.lang.Double.doubleToLongBits(this.firstCostEvaluationPoint) == java.lang.Double.doubleToLongBits(other.firstCostEvaluationPoint) && java.lang.Double.doubleToLongBits(this.lastCostEvaluationPoint) == java.lang.Double.doubleToLongBits(other.lastCostEvaluationPoint) && this.sanumIterations == other.sanumIterations && this.doOperatorTuning == other.doOperatorTuning && this.tunigProps.equals((object)other.tunigProps) && java.lang.Object.instancehelper_equals((object)this.statsFirstCost, (object)other.statsFirstCost) && java.lang.Object.instancehelper_equals((object)this.statsLastCost, (object)other.statsLastCost))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds each field into h with h = h + (h &lt;&lt; 5) + fieldHash, which multiplies by 33
		/// each step, starting from 5381 and taking the fields in declaration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// 172192 is 5381 << 5, so this line is the first fold step applied to numRuns. For
			// example, numRuns = 1 gives 5381 + 172193 = 177574.
			int h = 5381 + (172192 + this.numRuns);
			int previous = h;
			h = h + ((previous << 5) + OperatorTuningResultItem.HashCodeOf(this.firstCostEvaluationPoint));
			previous = h;
			h = h + ((previous << 5) + OperatorTuningResultItem.HashCodeOf(this.lastCostEvaluationPoint));
			previous = h;
			h = h + ((previous << 5) + this.sanumIterations);
			previous = h;
			// The bool goes through HashCodeOf(bool) rather than being added directly.
			h = h + ((previous << 5) + OperatorTuningResultItem.HashCodeOf(this.doOperatorTuning));
			previous = h;
			h = h + ((previous << 5) + this.tunigProps.hashCode());
			previous = h;
			h = h + ((previous << 5) + java.lang.Object.instancehelper_hashCode((object) this.statsFirstCost));
			previous = h;
		  return h + ((previous << 5) + java.lang.Object.instancehelper_hashCode((object) this.statsLastCost));
		}

		/// <summary>
		/// Factory over the checked constructor, so null reference arguments throw here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorTuningResultItem Of(int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int sanumIterations, bool doOperatorTuning, com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tunigProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost)
		{
			return new OperatorTuningResultItem(numRuns, (double) firstCostEvaluationPoint, (double) lastCostEvaluationPoint, sanumIterations, doOperatorTuning, tunigProps, statsFirstCost, statsLastCost);
		}

		/// <summary>
		/// Returns the same object when source is already this type. Otherwise it copies through
		/// the getters, and a null from any of the three reference getters throws in its setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorTuningResultItem CopyOf(RunReport source)
		{
			if (source is OperatorTuningResultItem)
				return (OperatorTuningResultItem) source;
			// This calls the *Once setters on Builder2 directly, so the staged order is not
			// enforced here. All eight bits are cleared before Build.
			return new OperatorTuningResultItem.Builder2((byte) 0).SetNumRunsOnce(source.GetOptCount()).SetFirstCostEvaluationPointOnce(source.GetFirstCost()).SetLastCostEvaluationPointOnce(source.GetLastCost()).SetNumIterationsOnce(source.GetSaCount()).SetDoOperatorTuningOnce(source.IsTuned()).SetTuningPropsOnce(source.GetTuneProperties()).SetStatsFirstCostOnce(source.GetFirstCostStats()).SetStatsLastCostOnce(source.GetLastCostStats()).Build();
		}

		/// <summary>
		/// Entry point of the staged builder: the returned INumRunsStep exposes only SetNumRuns,
		/// and each step's return type exposes only the next setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorTuningResultItem.INumRunsStep CreateBuilder()
		{
			return new OperatorTuningResultItem.Builder2((byte) 0);
		}

		/// <summary>
		/// Resolves the Guava Doubles.hashCode method by name on first use and caches the handle in
		/// DoubleHashCodeHandle, so later calls only invoke it.
		/// </summary>
		internal static int HashCodeOf(double value)
		{
			if (OperatorTuningResultItem.DoubleHashCodeHandle == null)
			{
				// The check and the assignment are not synchronized, so concurrent first calls may
				// each perform the lookup, and the last assignment wins.
				OperatorTuningResultItem.DoubleHashCodeHandle = (MH<double, int>)ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", OperatorTuningResultItem.GetCallerId());
			}
			return OperatorTuningResultItem.DoubleHashCodeHandle.Invoke(value);
		}

		/// <summary>
		/// Creates the single CallerIdentity lazily; both hash helpers pass it to the member
		/// lookups.
		/// </summary>
		internal static ikvm.@internal.CallerID GetCallerId()
		{
			if (OperatorTuningResultItem.callerId == null)
			{
				OperatorTuningResultItem.callerId = new OperatorTuningResultItem.CallerIdentity();
			}
			return OperatorTuningResultItem.callerId;
		}

		/// <summary>
		/// Same lazy resolve-and-cache scheme as HashCodeOf(double), bound to Guava
		/// Booleans.hashCode and stored in BooleanHashCodeHandle.
		/// </summary>
		internal static int HashCodeOf(bool value)
		{
			if (OperatorTuningResultItem.BooleanHashCodeHandle == null)
			{
				OperatorTuningResultItem.BooleanHashCodeHandle = (MH<bool, int>)ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", OperatorTuningResultItem.GetCallerId());
			}
			return OperatorTuningResultItem.BooleanHashCodeHandle.Invoke(value);
		}

		internal static MH<bool, int> BooleanHashCodeHandle;
		[SpecialName]
		private static ikvm.@internal.CallerID callerId;

		/// <summary>
		/// Empty body: calling any static member runs the static constructor first, so Build's call
		/// guarantees initialization before an instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		/// <summary>
		/// Calls RunReport.InitializeStatics before any static member of this class is used.
		/// </summary>
		[HideFromJava]
		static OperatorTuningResultItem()
		{
			com.draravan.jopt.revision.algorithm.OperatorTuning.RunReport.InitializeStatics();
		}

		/// <summary>
		/// Mutable, single-use builder. Each field may be set once, and Build succeeds only after
		/// all eight are set; this one class implements every step interface.
		/// </summary>
		[SourceFile(null)]
		public sealed class Builder2 : java.lang.Object, OperatorTuningResultItem.IBuildStep, OperatorTuningResultItem.IOperatorTuningStep, OperatorTuningResultItem.IFirstCostStep, OperatorTuningResultItem.ILastCostStep, OperatorTuningResultItem.INumRunsStep, OperatorTuningResultItem.IIterationsStep, OperatorTuningResultItem.IFirstStatsStep, OperatorTuningResultItem.ILastStatsStep, OperatorTuningResultItem.ITuningPropsStep
		{
			/// <summary>
			/// Each constant is one bit, 1 through 128, and together they sum to 255. A cleared bit
			/// in initBits means that field has been set.
			/// </summary>
			private const long InitBitNumRuns = 1L;

			private const long InitBitFirstCostEvaluationPoint = 2L;

			private const long InitBitLastCostEvaluationPoint = 4L;

			private const long InitBitSanumIterations = 8L;

			private const long InitBitDoOperatorTuning = 16L;

			private const long InitBitTunigProps = 32L;

			private const long InitBitStatsFirstCost = 64L;

			private const long InitBitStatsLastCost = 128L;

			/// <summary>
			/// Starts at 255 and reaches 0 only when all eight setters have run.
			/// </summary>
			private long initBits;

			private int numRuns;

			private double firstCostEvaluationPoint;

			private double lastCostEvaluationPoint;

			private int sanumIterations;

			private bool doOperatorTuning;

			/// <summary>
			/// Null until SetTuningPropsOnce, which rejects null; the two statistics fields behave
			/// the same way.
			/// </summary>
			[Nullable]
			private com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tunigProps;

			[Nullable]
			private DescriptiveStatistics statsFirstCost;

			[Nullable]
			private DescriptiveStatistics statsLastCost;

			/// <summary>
			/// Chains to the private constructor so the builder starts with initBits = 255.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder2(byte marker) : this()
			{
			}

			/// <summary>
			/// Throws IllegalStateException naming every unset field unless initBits is 0; the list
			/// is built inline the same way as in FormatRequiredAttributesMessage.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem Build()
			{
				// For example, after only SetNumRunsOnce and SetFirstCostEvaluationPointOnce,
				// initBits = 255 & ~1 & ~2 = 252, so six names are listed.
				if (initBits != 0L)
				{
					java.util.ArrayList attributes = new java.util.ArrayList();
					if (!this.IsNumRunsSet())
						attributes.add("numRuns");
					if (!this.IsFirstCostEvaluationPointSet())
						attributes.add("firstCostEvaluationPoint");
					if (!this.IsLastCostEvaluationPointSet())
						attributes.add("lastCostEvaluationPoint");
					if (!this.IsSanumIterationsSet())
						attributes.add("sanumIterations");
					if (!this.IsDoOperatorTuningSet())
						attributes.add("doOperatorTuning");
					if (!this.IsTunigPropsSet())
						attributes.add("tunigProps");
					if (!this.IsStatsFirstCostSet())
						attributes.add("statsFirstCost");
					if (!this.IsStatsLastCostSet())
						attributes.add("statsLastCost");
					string msg = new java.lang.StringBuilder("Cannot build CycleOptiOperatorTuningResultItem, some of required attributes are not set ").append((object) attributes).toString();
					throw new java.lang.IllegalStateException(msg);
				}
				OperatorTuningResultItem.TouchStatics();
				// The unchecked constructor is enough here because the three reference setters
				// already applied requireNonNull.
				return new OperatorTuningResultItem(numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, sanumIterations, doOperatorTuning, tunigProps, statsFirstCost, statsLastCost, 0);
			}

			/// <summary>
			/// Each *Once setter first throws if its bit is already cleared, then stores the value,
			/// clears the bit and returns this for chaining.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetFirstCostEvaluationPointOnce(double value)
			{
				CheckNotIsSet(this.IsFirstCostEvaluationPointSet(), "firstCostEvaluationPoint");
				firstCostEvaluationPoint = (double) value;
				// -3L is ~2L, so this clears only the firstCostEvaluationPoint bit.
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetNumRunsOnce(int value)
			{
				CheckNotIsSet(this.IsNumRunsSet(), "numRuns");
				numRuns = value;
				// -2L is ~1L, clearing bit 1 only.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetTuningPropsOnce(com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner instance)
			{
				CheckNotIsSet(this.IsTunigPropsSet(), "tunigProps");
				// The null check runs before the bit is cleared, so a rejected null leaves the
				// field still unset.
				tunigProps = (com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner) java.util.Objects.requireNonNull((object) instance, "tunigProps");
				// -33L is ~32L.
				initBits &= -33L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetStatsFirstCostOnce(DescriptiveStatistics instance)
			{
				CheckNotIsSet(this.IsStatsFirstCostSet(), "statsFirstCost");
				statsFirstCost = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) instance, "statsFirstCost");
				// -65L is ~64L.
				initBits &= -65L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetDoOperatorTuningOnce(bool value)
			{
				CheckNotIsSet(this.IsDoOperatorTuningSet(), "doOperatorTuning");
				doOperatorTuning = value;
				// -17L is ~16L.
				initBits &= -17L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetLastCostEvaluationPointOnce(double value)
			{
				CheckNotIsSet(this.IsLastCostEvaluationPointSet(), "lastCostEvaluationPoint");
				lastCostEvaluationPoint = (double) value;
				// -5L is ~4L.
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetNumIterationsOnce(int value)
			{
				CheckNotIsSet(this.IsSanumIterationsSet(), "sanumIterations");
				sanumIterations = value;
				// -9L is ~8L.
				initBits &= -9L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorTuningResultItem.Builder2 SetStatsLastCostOnce(DescriptiveStatistics instance)
			{
				CheckNotIsSet(this.IsStatsLastCostSet(), "statsLastCost");
				statsLastCost = (DescriptiveStatistics) java.util.Objects.requireNonNull((object) instance, "statsLastCost");
				// -129L is ~128L, the highest of the eight bits.
				initBits &= -129L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2()
			{
				// 255 sets all eight required bits, meaning nothing has been supplied yet.
				this.initBits = 255L;
			}

			/// <summary>
			/// Enforces set-once: a second call for the same field throws IllegalStateException
			/// naming it, and the earlier value is kept.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					string msg = "Builder of CycleOptiOperatorTuningResultItem is strict, attribute is already set: " + name;
					throw new java.lang.IllegalStateException(msg);
				}
			}

			/// <summary>
			/// A field counts as set when its bit is 0, because setters clear bits rather than set
			/// them.
			/// </summary>
			private bool IsNumRunsSet()
			{
				return (initBits & 1L) == 0L;
			}

			private bool IsFirstCostEvaluationPointSet()
			{
				return (initBits & 2L) == 0L;
			}

			private bool IsLastCostEvaluationPointSet()
			{
				return (initBits & 4L) == 0L;
			}

			private bool IsSanumIterationsSet()
			{
				return (initBits & 8L) == 0L;
			}

			private bool IsDoOperatorTuningSet()
			{
				return (initBits & 16L) == 0L;
			}

			private bool IsTunigPropsSet()
			{
				return (initBits & 32L) == 0L;
			}

			private bool IsStatsFirstCostSet()
			{
				return (initBits & 64L) == 0L;
			}

			private bool IsStatsLastCostSet()
			{
				return (initBits & 128L) == 0L;
			}

			/// <summary>
			/// Lists the names of unset fields in declaration order. For example, with only numRuns
			/// set, seven names follow the fixed prefix.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesMessage()
			{
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (!this.IsNumRunsSet())
					attributes.add("numRuns");
				if (!this.IsFirstCostEvaluationPointSet())
					attributes.add("firstCostEvaluationPoint");
				if (!this.IsLastCostEvaluationPointSet())
					attributes.add("lastCostEvaluationPoint");
				if (!this.IsSanumIterationsSet())
					attributes.add("sanumIterations");
				if (!this.IsDoOperatorTuningSet())
					attributes.add("doOperatorTuning");
				if (!this.IsTunigPropsSet())
					attributes.add("tunigProps");
				if (!IsStatsFirstCostSet())
					attributes.add("statsFirstCost");
				if (!IsStatsLastCostSet())
					attributes.add("statsLastCost");
				return new java.lang.StringBuilder("Cannot build CycleOptiOperatorTuningResultItem, some of required attributes are not set ").append((object) attributes).toString();
			}

			/// <summary>
			/// Throws with the formatted list unless initBits is 0; this is the same test as the
			/// start of Build.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string msg = this.FormatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(msg);
				}
			}

			/// <summary>
			/// The staged setters each delegate to the matching *Once setter, returning the same
			/// builder typed as the next step interface.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.IFirstCostStep SetNumRuns(int i)
			{
				return this.SetNumRunsOnce(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.ILastCostStep SetFirstCostEvaluationPoint(double v1)
			{
				return this.SetFirstCostEvaluationPointOnce(v1);
			}

			/// <summary>
			/// Typed as IIterationsStep, so SetNumIterations must come next in a staged chain.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.IIterationsStep SetLastCostEvaluationPoint(double v1)
			{
				return this.SetLastCostEvaluationPointOnce(v1);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.IOperatorTuningStep SetNumIterations(int i)
			{
				return this.SetNumIterationsOnce(i);
			}

			/// <summary>
			/// Returns ITuningPropsStep, which places SetTuningProps after the tuned flag.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.ITuningPropsStep SetDoOperatorTuning(bool b)
			{
			  return this.SetDoOperatorTuningOnce(b);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.IFirstStatsStep SetTuningProps(com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner r)
			{
				return this.SetTuningPropsOnce(r);
			}

			/// <summary>
			/// Goes through SetStatsFirstCostOnce, so a null argument throws here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.ILastStatsStep SetStatsFirstCost(DescriptiveStatistics ds)
			{
				return this.SetStatsFirstCostOnce(ds);
			}

			/// <summary>
			/// Final setter: it returns IBuildStep, whose only member is Build.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public OperatorTuningResultItem.IBuildStep SetStatsLastCost(DescriptiveStatistics ds)
			{
				return this.SetStatsLastCostOnce(ds);
			}
		}

		/// <summary>
		/// Identity object passed to the member lookups in the hash helpers; GetCallerId creates
		/// one instance.
		/// </summary>
		private sealed class CallerIdentity : ikvm.@internal.CallerID
		{
			internal CallerIdentity()
			{
			}
		}

		/// <summary>
		/// The step interfaces form the chain INumRunsStep, IFirstCostStep, ILastCostStep,
		/// IIterationsStep, IOperatorTuningStep, ITuningPropsStep, IFirstStatsStep, ILastStatsStep,
		/// IBuildStep.
		/// </summary>
		[SourceFile(null)]
		public interface IBuildStep
		{
			OperatorTuningResultItem Build();
		}

		[SourceFile(null)]
		public interface IOperatorTuningStep
		{
			OperatorTuningResultItem.ITuningPropsStep SetDoOperatorTuning(bool b);
		}

		[SourceFile(null)]
		public interface IFirstCostStep
		{
			OperatorTuningResultItem.ILastCostStep SetFirstCostEvaluationPoint(double d);
		}

		[SourceFile(null)]
		public interface ILastCostStep
		{
			OperatorTuningResultItem.IIterationsStep SetLastCostEvaluationPoint(double d);
		}

		/// <summary>
		/// First step in the chain, returned by CreateBuilder.
		/// </summary>
		[SourceFile(null)]
		public interface INumRunsStep
		{
			OperatorTuningResultItem.IFirstCostStep SetNumRuns(int i);
		}

		[SourceFile(null)]
		public interface IIterationsStep
		{
			OperatorTuningResultItem.IOperatorTuningStep SetNumIterations(int i);
		}

		[SourceFile(null)]
		public interface IFirstStatsStep
		{
			OperatorTuningResultItem.ILastStatsStep SetStatsFirstCost(DescriptiveStatistics ds);
		}

		[SourceFile(null)]
		public interface ILastStatsStep
		{
			OperatorTuningResultItem.IBuildStep SetStatsLastCost(DescriptiveStatistics ds);
		}

		/// <summary>
		/// Its setter leads to IFirstStatsStep, so the tuner is supplied before both statistics
		/// objects.
		/// </summary>
		[SourceFile(null)]
		public interface ITuningPropsStep
		{
			OperatorTuningResultItem.IFirstStatsStep SetTuningProps(com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner tuningProps);
		}
	}
}
