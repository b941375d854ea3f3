/*
 * Holds three immutable limits: a maximum total count and a maximum consecutive count, both ints,
 * and a minimum recovery Duration that cannot be null. Instances come from of, from the nested
 * Builder, or from the with-methods, which copy this instance with one value replaced. They can
 * also come from JSON: Jackson fills a StayOutDefinitionJson through annotated setters, and
 * fromJson passes only the values that were present to a Builder. Because ints cannot be null, the
 * JSON helper keeps a has-flag per int, so a missing property, not a zero, is what makes build
 * fail. Equality, hashing and toString use all three values.
 */
using System;
using System.Runtime.CompilerServices;
using java.time;
using java.util;
using com.fasterxml.jackson.annotation;
using com.google.common.@base;
using javax.annotation;
using com.fasterxml.jackson.databind.annotation;
using java.lang;
using Boolean = System.Boolean;

namespace com.draravan.jopt.config.types
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	public sealed class StayOutDefinition : OptimizationConfigBase.StayOutDefinitionBase
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private int maxTotalStaysOutValue;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private int maxStaysOutInRowValue;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private global::java.time.Duration minRecoveryValue;

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxStaysOutInRow")]
		public sealed override int maxStaysOutInRow()
		{
			return this.maxStaysOutInRowValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTotalStaysOut")]
		public sealed override int maxTotalStaysOut()
		{
			return this.maxTotalStaysOutValue;
		}

		/// <summary>
		/// The recovery Duration is read and written as a string under minRecovery, the same name
		/// the Builder and StayOutDefinitionJson use.
		/// </summary>
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minRecovery")]
		[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
		public sealed override global::java.time.Duration minRecovery()
		{
			return this.minRecoveryValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StayOutDefinition of(int i1, int i2, Duration d)
		{
			return new StayOutDefinition(i1, i2, d);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal StayOutDefinition(StayOutDefinition original, int totalStaysOut, int staysOutInRow, Duration recovery, BindingResourceConstraint.BuilderAccessTag tag) : this(original, totalStaysOut, staysOutInRow, recovery)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StayOutDefinition(int totalStaysOut, int staysOutInRow, Duration recovery)
		{
			this.maxTotalStaysOutValue = totalStaysOut;
			this.maxStaysOutInRowValue = staysOutInRow;
			// A null recovery throws NullPointerException with the message minRecovery.
			this.minRecoveryValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)recovery, "minRecovery");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StayOutDefinition(StayOutDefinition original, int totalStaysOut, int staysOutInRow, Duration recovery)
		{
			this.maxTotalStaysOutValue = totalStaysOut;
			this.maxStaysOutInRowValue = staysOutInRow;
			this.minRecoveryValue = recovery;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.StayOutDefinition.Builder builder()
		{
			return new StayOutDefinition.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(StayOutDefinition other)
		{
			// The ints compare by value and the Duration by equals, so equal values from separate
			// sources compare equal.
			if ((this.maxTotalStaysOutValue == other.maxTotalStaysOutValue) && (this.maxStaysOutInRowValue == other.maxStaysOutInRowValue) && this.minRecoveryValue.equals(other.minRecoveryValue))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutDefinition withMaxTotalStaysOut(int i)
		{
			// Ints compare by value, so passing the current number returns this without
			// allocating.
			if ((this.maxTotalStaysOutValue) == i)
			{
				return this;
			}
			// The other two values are carried over, and this instance stays unchanged.
			return new StayOutDefinition(this, i, this.maxStaysOutInRowValue, this.minRecoveryValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutDefinition withMaxStaysOutInRow(int i)
		{
			if ((this.maxStaysOutInRowValue) == i)
			{
				return this;
			}
			return new StayOutDefinition(this, this.maxTotalStaysOutValue, i, this.minRecoveryValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutDefinition withMinRecovery(Duration d)
		{
			// Compares references, so an equal but distinct Duration still produces a new
			// instance. A null argument differs and is then rejected by requireNonNull.
			if ((object)(this.minRecoveryValue) == (object)d)
			{
				return this;
			}
			Duration duration = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)d, "minRecovery");
			return new StayOutDefinition(this, this.maxTotalStaysOutValue, this.maxStaysOutInRowValue, duration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override Boolean equals([global::javax.annotation.NullableAttribute] object obj)
		{
			if ((object)(this) == obj)
			{
				return true;
			}
			// The is-check fails for null and for other types, including StayOutDefinitionJson.
			if (obj is StayOutDefinition && this.equalTo((StayOutDefinition)obj))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// 172192 equals 5381 << 5, so each step computes h += (h << 5) + next value, starting
			// from h = 5381. For total 2 and in-row 1: first = 177575, and second = 177575 * 33 +
			// 1 = 5859976. The recovery hash is then folded in the same way.
			int first = 5381 + (172192 + this.maxTotalStaysOutValue);
			int shifted = first;
			int second = first + ((shifted << 5) + this.maxStaysOutInRowValue);
			shifted = second;
			return second + ((shifted << 5) + this.minRecoveryValue.hashCode());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// The ints are boxed, so omitNullValues never drops them; output reads like
			// StayOutDefinition{maxTotalStaysOut=2, maxStaysOutInRow=1, minRecovery=PT8H}.
			return MoreObjects.toStringHelper("StayOutDefinition").omitNullValues().add("maxTotalStaysOut", this.maxTotalStaysOutValue)
								.add("maxStaysOutInRow", this.maxStaysOutInRowValue)
								.add("minRecovery", (object)this.minRecoveryValue)
								.toString();
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StayOutDefinition fromJson(StayOutDefinition.StayOutDefinitionJson json)
		{
			// Jackson calls this with a StayOutDefinitionJson built from the input. Values missing
			// from the JSON are not passed on, so build then throws IllegalStateException listing
			// them.
			Builder builder = StayOutDefinition.builder();
			// Tests the has-flag, not the value, so a JSON 0 counts as set while an absent
			// property does not.
			if (json.hasMaxTotalStaysOut)
			{
				builder.maxTotalStaysOut(json.jsonMaxTotalStaysOut);
			}
			if (json.hasMaxStaysOutInRow)
			{
				builder.maxStaysOutInRow(json.jsonMaxStaysOutInRow);
			}
			// The Duration has no flag; null stands for absent.
			if ((object)(json.jsonMinRecovery) != null)
			{
				builder.minRecovery(json.jsonMinRecovery);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StayOutDefinition copyOf(OptimizationConfigBase.StayOutDefinitionBase instance)
		{
			// Immutable instances are returned as is. Other implementations are read through their
			// accessors into a new Builder.
			if ((object)instance is StayOutDefinition)
			{
				return (StayOutDefinition)(object)instance;
			}
			return StayOutDefinition.builder().@from(instance).build();
		}

		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class Builder : java.lang.Object
		{
			private const long INIT_BIT_MAX_TOTAL_STAYS_OUT = 1L;

			private const long INIT_BIT_MAX_STAYS_OUT_IN_ROW = 2L;

			private const long INIT_BIT_MIN_RECOVERY = 4L;

			private long initBits;

			/// <summary>
			/// Defaults to 0 until set; build decides by the bits, not by this value.
			/// </summary>
			private int maxTotalStaysOutValue;

			private int maxStaysOutInRowValue;

			[global::javax.annotation.NullableAttribute]
			private global::java.time.Duration minRecoveryValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 7 = 1 (total) | 2 (in row) | 4 (recovery).
				this.initBits = 7L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Lists, in fixed order, the names whose bits are still set. After only
				// maxTotalStaysOut and minRecovery were set, initBits is 2 and the message ends in
				// [maxStaysOutInRow].
				ArrayList arrayList = new ArrayList();
				if ((this.initBits & 1L) != 0L)
				{
					((java.util.List)arrayList).add((object)"maxTotalStaysOut");
				}
				if ((this.initBits & 2L) != 0L)
				{
					((java.util.List)arrayList).add((object)"maxStaysOutInRow");
				}
				if ((this.initBits & 4L) != 0L)
				{
					((java.util.List)arrayList).add((object)"minRecovery");
				}
				return new global::java.lang.StringBuilder("Cannot build StayOutDefinition, some of required attributes are not set ").append((object)arrayList).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.StayOutDefinition.Builder @from(OptimizationConfigBase.StayOutDefinitionBase instance)
			{
				// Copies all three accessors in turn, overwriting earlier values. A
				// StayOutDefinitionJson throws UnsupportedOperationException from its first
				// accessor.
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				this.maxTotalStaysOut(instance.maxTotalStaysOut());
				this.maxStaysOutInRow(instance.maxStaysOutInRow());
				this.minRecovery(instance.minRecovery());
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxStaysOutInRow")]
			public StayOutDefinition.Builder maxStaysOutInRow(int i)
			{
				this.maxStaysOutInRowValue = i;
				// -3 is all ones except bit 2, so only the in-row bit is cleared: 7 becomes 5.
				this.initBits &= -3L;
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTotalStaysOut")]
			public StayOutDefinition.Builder maxTotalStaysOut(int i)
			{
				this.maxTotalStaysOutValue = i;
				// -2 clears only bit 1: 7 becomes 6.
				this.initBits &= -2L;
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minRecovery")]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutDefinition.Builder minRecovery(Duration d)
			{
				this.minRecoveryValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)d, "minRecovery");
				// -5 clears only bit 4: for example 6 becomes 2.
				this.initBits &= -5L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutDefinition.Builder @from(StayOutDefinition sod)
			{
				// The cast picks the base-type overload; without it, overload resolution would
				// pick this method again and recurse.
				return this.@from((OptimizationConfigBase.StayOutDefinitionBase)sod);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutDefinition build()
			{
				if (this.initBits != 0L)
				{
					string message = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				// Takes the non-checking constructor path because minRecovery has already rejected
				// null.
				return new StayOutDefinition((StayOutDefinition)null, this.maxTotalStaysOutValue, this.maxStaysOutInRowValue, this.minRecoveryValue, (BindingResourceConstraint.BuilderAccessTag)null);
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}
		}

		[global::System.Obsolete]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		internal sealed class StayOutDefinitionJson : OptimizationConfigBase.StayOutDefinitionBase
		{
			internal int jsonMaxTotalStaysOut;

			/// <summary>
			/// Set only by setMaxTotalStaysOut, because jsonMaxTotalStaysOut alone cannot tell a
			/// JSON 0 from a missing property.
			/// </summary>
			internal bool hasMaxTotalStaysOut;

			internal int jsonMaxStaysOutInRow;

			internal bool hasMaxStaysOutInRow;

			[global::javax.annotation.NullableAttribute]
			internal global::java.time.Duration jsonMinRecovery;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StayOutDefinitionJson()
			{
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTotalStaysOut")]
			private void setMaxTotalStaysOut(int value)
			{
				this.jsonMaxTotalStaysOut = value;
				// Raising the flag here marks the value as present, even when it is 0.
				this.hasMaxTotalStaysOut = true;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxStaysOutInRow")]
			private void setMaxStaysOutInRow(int value)
			{
				this.jsonMaxStaysOutInRow = value;
				this.hasMaxStaysOutInRow = true;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minRecovery")]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			private void setMinRecovery(global::java.time.Duration value)
			{
				// Stores null as given, and fromJson treats a null field as absent.
				this.jsonMinRecovery = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override int maxTotalStaysOut()
			{
				// Values are read from the fields, not the accessors; copyOf or Builder.from on
				// this type ends here.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override int maxStaysOutInRow()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override Duration minRecovery()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
