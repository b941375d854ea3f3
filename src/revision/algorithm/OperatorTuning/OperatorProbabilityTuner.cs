/*
 * Holds six immutable settings (two probability bounds, two weightings and two flags) and exposes
 * them through the RunBounds getters. Instances come from the nested builder in one of two ways.
 * The staged interfaces returned by builder() force the order min, max, cost weighting, previous
 * weighting, deactivation flag, debug flag, then Build. The builder's numbered setters accept
 * values in any order, as copyOf uses them. A bit mask in the builder records which of the six
 * values are still missing, and Build throws until all are set. Equality and hashing cover all six
 * fields, with doubles compared by their bit patterns.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using java.util;
using javax.annotation;


#pragma warning disable 108,109

namespace com.draravan.jopt.revision.algorithm.OperatorTuning
{
	/// <summary>
	/// The class is sealed and has no setters, so a built instance never changes. The with methods
	/// return this when the value is unchanged and a new copy otherwise.
	/// </summary>
	[SourceFile(null)]
	[ParametersAreNonnullByDefaultAttribute(new object[]
	{
		(byte)64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[CheckReturnValueAttribute(new object[]
	{
		(byte)64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed class OperatorProbabilityTuner : RunBounds
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly double minProbabilityValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly double maxProbabilityValue;

		// Returned by GetWorstCase, and copyOf fills it from that getter, so the field and getter
		// names differ but map one to one.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly double tuningWeightageForCost;

		// Returned by GetWeightedProgress and filled from it in copyOf.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly double probabilityWeightageForPrevoius;

		// Returned by IsKilled, while inDebug below is returned by IsComplete, and copyOf maps
		// them back the same way.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly bool canDeactivateOperators;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly bool inDebug;

		// Holds a handle to Guava's Doubles.hashCode. It is bound on the first HashDouble call and
		// reused after that.
		internal static MH<double, int> DoubleHashCodeHandle;

		// Created once by GetCallerIdentity and passed to both member lookups.
		[SpecialName]
		private static CallerID callerIdentity;

		// Holds a handle to Guava's Booleans.hashCode, bound on the first HashBoolean call.
		internal static MH<bool, int> BooleanHashCodeHandle;

		// Reference-equal objects match at once. Otherwise the argument must be an
		// OperatorProbabilityTuner, so another RunBounds type holding the same values is not
		// equal. Doubles are compared through doubleToLongBits, so two NaN values count as equal
		// while 0.0 and -0.0 do not.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is OperatorProbabilityTuner)
			{
				OperatorProbabilityTuner operatorProbabilityTuner = (OperatorProbabilityTuner)obj;
				return Double.doubleToLongBits(minProbabilityValue) == Double.doubleToLongBits(operatorProbabilityTuner.minProbabilityValue)
					&& Double.doubleToLongBits(maxProbabilityValue) == Double.doubleToLongBits(operatorProbabilityTuner.maxProbabilityValue)
					&& Double.doubleToLongBits(tuningWeightageForCost) == Double.doubleToLongBits(operatorProbabilityTuner.tuningWeightageForCost)
					&& Double.doubleToLongBits(probabilityWeightageForPrevoius) == Double.doubleToLongBits(operatorProbabilityTuner.probabilityWeightageForPrevoius)
					&& canDeactivateOperators == operatorProbabilityTuner.canDeactivateOperators
					&& inDebug == operatorProbabilityTuner.inDebug;
			}
			return false;
		}

		// Folds the six fields in a fixed order as h = h * 33 + fieldHash, written as h += (h <<
		// 5) + fieldHash and starting from 5381. After the first step h is 177573 plus the hash of
		// minProbabilityValue. Overflow wraps in the default unchecked context, and changing the
		// order of the steps changes every hash.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int h = 5381;
			h += (h << 5) + HashDouble(minProbabilityValue);
			h += (h << 5) + HashDouble(maxProbabilityValue);
			h += (h << 5) + HashDouble(tuningWeightageForCost);
			h += (h << 5) + HashDouble(probabilityWeightageForPrevoius);
			h += (h << 5) + HashBoolean(canDeactivateOperators);
			h += (h << 5) + HashBoolean(inDebug);
			return h;
		}

		public sealed override double GetMin()
		{
			return minProbabilityValue;
		}

		public sealed override double GetMax()
		{
			return maxProbabilityValue;
		}

		public sealed override double GetWorstCase()
		{
			return tuningWeightageForCost;
		}

		public sealed override double GetWeightedProgress()
		{
			return probabilityWeightageForPrevoius;
		}

		public sealed override bool IsKilled()
		{
			return canDeactivateOperators;
		}

		public sealed override bool IsComplete()
		{
			return inDebug;
		}

		// The constructor is private, so instances come only from Build, create and the with
		// methods. It stores the values without checking their range or that min is below max.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner(double minProbabilityValue, double maxProbabilityValue, double tuningWeightageForCost, double probabilityWeightageForPrevoius, bool canDeactivateOperators, bool inDebug)
		{
			this.minProbabilityValue = minProbabilityValue;
			this.maxProbabilityValue = maxProbabilityValue;
			this.tuningWeightageForCost = tuningWeightageForCost;
			this.probabilityWeightageForPrevoius = probabilityWeightageForPrevoius;
			this.canDeactivateOperators = canDeactivateOperators;
			this.inDebug = inDebug;
		}

		// Returns this when the new value has the same bit pattern as the stored one, so a call
		// with an equal value allocates nothing. Otherwise it copies every field and takes only
		// the minimum from the parameter, which shadows the field.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withMinProbabilityValue(double minProbabilityValue)
		{
			bool flag = Double.doubleToLongBits(this.minProbabilityValue) == Double.doubleToLongBits(minProbabilityValue);
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		// The parameter shadows the field, so the constructor call takes the new maximum and every
		// other value from this instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withMaxProbabilityValue(double maxProbabilityValue)
		{
			bool flag = Double.doubleToLongBits(this.maxProbabilityValue) == Double.doubleToLongBits(maxProbabilityValue);
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		// Follows the same pattern as withMinProbabilityValue, for the cost weighting.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withTuningWeightageForCost(double tuningWeightageForCost)
		{
			bool flag = Double.doubleToLongBits(this.tuningWeightageForCost) == Double.doubleToLongBits(tuningWeightageForCost);
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withProbabilityWeightageForPrevoius(double probabilityWeightageForPrevoius)
		{
			bool flag = Double.doubleToLongBits(this.probabilityWeightageForPrevoius) == Double.doubleToLongBits(probabilityWeightageForPrevoius);
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		// The boolean variant of the same pattern, where plain == is enough to detect an unchanged
		// flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withCanDeactivateOperators(bool canDeactivateOperators)
		{
			bool flag = this.canDeactivateOperators == canDeactivateOperators;
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OperatorProbabilityTuner withInDebug(bool inDebug)
		{
			bool flag = this.inDebug == inDebug;
			if (flag)
			{
				return this;
			}
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		// Does the same field-by-field comparison as equals, for an argument that is already
		// typed. The argument must not be null, because the first field access dereferences it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(OperatorProbabilityTuner another)
		{
			return Double.doubleToLongBits(minProbabilityValue) == Double.doubleToLongBits(another.minProbabilityValue)
				&& Double.doubleToLongBits(maxProbabilityValue) == Double.doubleToLongBits(another.maxProbabilityValue)
				&& Double.doubleToLongBits(tuningWeightageForCost) == Double.doubleToLongBits(another.tuningWeightageForCost)
				&& Double.doubleToLongBits(probabilityWeightageForPrevoius) == Double.doubleToLongBits(another.probabilityWeightageForPrevoius)
				&& canDeactivateOperators == another.canDeactivateOperators
				&& inDebug == another.inDebug;
		}

		// A positional factory in constructor order. Unlike Build it uses no bit mask, so no value
		// can be reported as missing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorProbabilityTuner create(double minProbabilityValue, double maxProbabilityValue, double tuningWeightageForCost, double probabilityWeightageForPrevoius, bool canDeactivateOperators, bool inDebug)
		{
			return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevoius, canDeactivateOperators, inDebug);
		}

		// An existing OperatorProbabilityTuner is returned as it is, because instances never
		// change. For any other RunBounds it reads all six getters and passes them to the
		// builder's free-order setters. A fresh builder never hits the already-set check, and
		// Build always finds initBits at zero.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorProbabilityTuner copyOf(RunBounds instance)
		{
			if (instance is OperatorProbabilityTuner)
			{
				return (OperatorProbabilityTuner)instance;
			}
			return new OperatorProbabilityTunerBuilder().SetMinProbabilityValue2(instance.GetMin()).SetMaxProbabilityValue2(instance.GetMax()).SetTuningWeightageForCost2(instance.GetWorstCase()).SetProbabilityWeightageForPrevious2(instance.GetWeightedProgress()).SetCanDeactivateOperators2(instance.IsKilled()).SetInDebug2(instance.IsComplete()).Build();
		}

		// Returns the builder typed as its first stage, so callers see only SetMinProbabilityValue
		// until the earlier values in the chain are supplied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMinProbabilityStep builder()
		{
			return new OperatorProbabilityTunerBuilder();
		}

		// On the first call it looks up Doubles.hashCode(double) by class name, method name and
		// descriptor, then caches the handle in DoubleHashCodeHandle. Later calls only invoke the
		// cached handle.
		internal static int HashDouble(double value)
		{
			if (DoubleHashCodeHandle == null)
			{
				DoubleHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerIdentity());
			}
			return DoubleHashCodeHandle.Invoke(value);
		}

		// Creates the DynamicCallerIdentity on the first request and returns the same object
		// afterwards.
		internal static CallerID GetCallerIdentity()
		{
			if (callerIdentity == null)
			{
				callerIdentity = new DynamicCallerIdentity();
			}
			return callerIdentity;
		}

		// Same lazy lookup as HashDouble, bound to Booleans.hashCode(boolean) and cached in
		// BooleanHashCodeHandle.
		internal static int HashBoolean(bool value)
		{
			if (BooleanHashCodeHandle == null)
			{
				BooleanHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerIdentity());
			}
			return BooleanHashCodeHandle.Invoke(value);
		}

		// Every setter exists twice. The plain name returns the next stage interface and forwards
		// to the numbered version, which returns the builder itself so values can be given in any
		// order.
		[SourceFile(null)]
		public sealed class OperatorProbabilityTunerBuilder : Object, IBuildStep, ICanDeactivateStep, IInDebugStep, IMaxProbabilityStep, IMinProbabilityStep, IPreviousWeightageStep, ICostWeightageStep
		{
			/// <summary>
			/// One bit per required value. The six bits add up to 63, which is the starting value
			/// of initBits.
			/// </summary>
			private const long InitBitMinProbabilityValue = 1L;

			private const long InitBitMaxProbabilityValue = 2L;

			private const long InitBitTuningWeightageForCost = 4L;

			private const long InitBitProbabilityWeightageForPrevious = 8L;

			private const long InitBitCanDeactivateOperators = 16L;

			private const long InitBitInDebug = 32L;

			/// <summary>
			/// A set bit means its value is still missing. Setters clear their bit, and Build
			/// requires the whole mask to be zero.
			/// </summary>
			private long initBits;

			private double minProbabilityValue;

			private double maxProbabilityValue;

			private double tuningWeightageForCost;

			private double probabilityWeightageForPrevious;

			private bool canDeactivateOperators;

			private bool inDebug;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal OperatorProbabilityTunerBuilder()
			{
				// All six bits are set, so a new builder reports every value as missing.
				initBits = 63L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetMinProbabilityValue2(double value)
			{
				// Throws IllegalStateException if this value was already set, so each setter
				// succeeds only once per builder, even when given an identical value.
				CheckNotIsSet(IsMinProbabilityValueSet(), "minProbabilityValue");
				minProbabilityValue = value;
				// Clears bit 1 only, so a fresh mask of 63 becomes 62.
				initBits &= ~InitBitMinProbabilityValue;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetCanDeactivateOperators2(bool value)
			{
				CheckNotIsSet(IsCanDeactivateOperatorsSet(), "canDeactivateOperators");
				canDeactivateOperators = value;
				initBits &= ~InitBitCanDeactivateOperators;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					throw new IllegalStateException("Builder of OperatorProbabilityTunerPropertyItem is strict, attribute is already set: " + name);
				}
			}

			private bool IsMinProbabilityValueSet()
			{
				// A value counts as set once its bit has been cleared.
				return (initBits & InitBitMinProbabilityValue) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetMaxProbabilityValue2(double value)
			{
				CheckNotIsSet(IsMaxProbabilityValueSet(), "maxProbabilityValue");
				maxProbabilityValue = value;
				initBits &= ~InitBitMaxProbabilityValue;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetInDebug2(bool value)
			{
				CheckNotIsSet(IsInDebugSet(), "inDebug");
				inDebug = value;
				initBits &= ~InitBitInDebug;
				return this;
			}

			private bool IsMaxProbabilityValueSet()
			{
				return (initBits & InitBitMaxProbabilityValue) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetTuningWeightageForCost2(double value)
			{
				CheckNotIsSet(IsTuningWeightageForCostSet(), "tuningWeightageForCost");
				tuningWeightageForCost = value;
				initBits &= ~InitBitTuningWeightageForCost;
				return this;
			}

			private bool IsTuningWeightageForCostSet()
			{
				return (initBits & InitBitTuningWeightageForCost) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTunerBuilder SetProbabilityWeightageForPrevious2(double value)
			{
				CheckNotIsSet(IsProbabilityWeightageForPreviousSet(), "probabilityWeightageForPrevoius");
				probabilityWeightageForPrevious = value;
				initBits &= ~InitBitProbabilityWeightageForPrevious;
				return this;
			}

			private bool IsProbabilityWeightageForPreviousSet()
			{
				return (initBits & InitBitProbabilityWeightageForPrevious) == 0L;
			}

			private bool IsCanDeactivateOperatorsSet()
			{
				return (initBits & InitBitCanDeactivateOperators) == 0L;
			}

			private bool IsInDebugSet()
			{
				return (initBits & InitBitInDebug) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesMessage()
			{
				// Collects the names of unset values, in field order, into a list whose string
				// form ends the message. For example, after only the two bounds are set, initBits
				// is 60 and the list names the other four values.
				ArrayList missing = new ArrayList();
				if (!IsMinProbabilityValueSet())
				{
					((List)missing).add("minProbabilityValue");
				}
				if (!IsMaxProbabilityValueSet())
				{
					((List)missing).add("maxProbabilityValue");
				}
				if (!IsTuningWeightageForCostSet())
				{
					((List)missing).add("tuningWeightageForCost");
				}
				if (!IsProbabilityWeightageForPreviousSet())
				{
					((List)missing).add("probabilityWeightageForPrevoius");
				}
				if (!IsCanDeactivateOperatorsSet())
				{
					((List)missing).add("canDeactivateOperators");
				}
				if (!IsInDebugSet())
				{
					((List)missing).add("inDebug");
				}
				return new StringBuilder("Cannot build OperatorProbabilityTunerPropertyItem, some of required attributes are not set ").append((object)missing).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OperatorProbabilityTuner Build()
			{
				// Checks the mask first, so a partly filled builder throws instead of building
				// with the default zero and false values.
				CheckRequiredAttributes();
				return new OperatorProbabilityTuner(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivateOperators, inDebug);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				// Any remaining bit means at least one value was never set.
				if (initBits != 0L)
				{
					throw new IllegalStateException(FormatRequiredAttributesMessage());
				}
			}

			/// <summary>
			/// Stage methods each forward to their numbered setter and narrow the return type to
			/// the next stage. This fixes the order min, max, cost weighting, previous weighting,
			/// deactivation flag, debug flag.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IMaxProbabilityStep SetMinProbabilityValue(double value)
			{
				return SetMinProbabilityValue2(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ICostWeightageStep SetMaxProbabilityValue(double value)
			{
				return SetMaxProbabilityValue2(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IPreviousWeightageStep SetTuningWeightageForCost(double value)
			{
				return SetTuningWeightageForCost2(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ICanDeactivateStep SetProbabilityWeightageForPrevious(double value)
			{
				return SetProbabilityWeightageForPrevious2(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IInDebugStep SetCanDeactivateOperators(bool value)
			{
				return SetCanDeactivateOperators2(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IBuildStep SetInDebug(bool value)
			{
				return SetInDebug2(value);
			}
		}

		// An empty CallerID subclass. The instance kept in callerIdentity identifies this class in
		// the dynamic member lookups.
		private sealed class DynamicCallerIdentity : CallerID
		{
			internal DynamicCallerIdentity()
			{
			}
		}

		// The final stage, reached only after SetInDebug, where Build is the one remaining call.
		[SourceFile(null)]
		public interface IBuildStep
		{
			OperatorProbabilityTuner Build();
		}

		[SourceFile(null)]
		public interface ICanDeactivateStep
		{
			IInDebugStep SetCanDeactivateOperators(bool value);
		}

		[SourceFile(null)]
		public interface IInDebugStep
		{
			IBuildStep SetInDebug(bool value);
		}

		[SourceFile(null)]
		public interface IMaxProbabilityStep
		{
			ICostWeightageStep SetMaxProbabilityValue(double value);
		}

		// The first stage, returned by builder().
		[SourceFile(null)]
		public interface IMinProbabilityStep
		{
			IMaxProbabilityStep SetMinProbabilityValue(double value);
		}

		[SourceFile(null)]
		public interface IPreviousWeightageStep
		{
			ICanDeactivateStep SetProbabilityWeightageForPrevious(double value);
		}

		[SourceFile(null)]
		public interface ICostWeightageStep
		{
			IPreviousWeightageStep SetTuningWeightageForCost(double value);
		}
	}
}
