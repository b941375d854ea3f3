/*
 * Holds an immutable pair of a cycle length (Duration) and a cycle start date (LocalDate), and
 * both values are required. Instances come from of, from the nested Builder, or from the
 * with-methods, which copy this instance with one value replaced. They can also come from JSON:
 * Jackson first fills a CycleDefinitionJson through its annotated setters, then fromJson passes
 * whatever was present to a Builder, whose build throws if a value is missing. Equality, hashing
 * and toString use both values, and copyOf returns an existing instance instead of copying it.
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
	public sealed class StayOutCycleDefinition : OptimizationConfigBase.StayOutCycleDefinitionBase
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private global::java.time.Duration cycleLengthValue;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private global::java.time.LocalDate cycleStartValue;

		/// <summary>
		/// Read and written under the property name cycleLenght as a string; the Builder and
		/// CycleDefinitionJson use the same name, so written output reads back in.
		/// </summary>
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleLenght")]
		[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
		public sealed override global::java.time.Duration cycleLenght()
		{
			return this.cycleLengthValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleStart")]
		public sealed override global::java.time.LocalDate cycleStart()
		{
			return this.cycleStartValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StayOutCycleDefinition of(Duration d, LocalDate ld)
		{
			return new StayOutCycleDefinition(d, ld);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal StayOutCycleDefinition(StayOutCycleDefinition original, Duration cycleLength, LocalDate start, BindingResourceConstraint.BuilderAccessTag tag) : this(original, cycleLength, start)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StayOutCycleDefinition(StayOutCycleDefinition original, Duration cycleLength, LocalDate start)
		{
			this.cycleLengthValue = cycleLength;
			this.cycleStartValue = start;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StayOutCycleDefinition(Duration cycleLength, LocalDate start)
		{
			this.cycleLengthValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)cycleLength, "cycleLenght");
			this.cycleStartValue = (global::java.time.LocalDate)global::java.util.Objects.requireNonNull((object)start, "cycleStart");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.StayOutCycleDefinition.Builder builder()
		{
			return new StayOutCycleDefinition.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(StayOutCycleDefinition other)
		{
			// Uses Duration.equals and LocalDate.equals, so two instances built from separately
			// created but equal values compare equal.
			if (this.cycleLengthValue.equals(other.cycleLengthValue) && this.cycleStartValue.equals(other.cycleStartValue))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutCycleDefinition withCycleLenght(Duration d)
		{
			// Compares references. Passing the stored object returns this unchanged, but an equal
			// yet distinct Duration still produces a new instance. A null argument differs from
			// the stored value and is then rejected by requireNonNull.
			if ((object)(this.cycleLengthValue) == (object)d)
			{
				return this;
			}
			Duration duration = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)d, "cycleLenght");
			// The start date is carried over from this instance, which itself stays unchanged.
			return new StayOutCycleDefinition(this, duration, this.cycleStartValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutCycleDefinition withCycleStart(LocalDate ld)
		{
			if ((object)(this.cycleStartValue) == (object)ld)
			{
				return this;
			}
			LocalDate localDate = (global::java.time.LocalDate)global::java.util.Objects.requireNonNull((object)ld, "cycleStart");
			// The cycle length is carried over, mirroring withCycleLenght.
			return new StayOutCycleDefinition(this, this.cycleLengthValue, localDate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override Boolean equals([global::javax.annotation.NullableAttribute] object obj)
		{
			if ((object)(this) == obj)
			{
				return true;
			}
			// The is-check also fails for null and for any other type, including
			// CycleDefinitionJson, so those compare unequal.
			if (obj is StayOutCycleDefinition && this.equalTo((StayOutCycleDefinition)obj))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// 172192 equals 5381 << 5, so these lines compute h = 5381, then h += (h << 5) + field
			// hash, once per field. With both field hashes 0: first = 177573, and the result is
			// 177573 * 33 = 5859909.
			int first = 5381 + (172192 + this.cycleLengthValue.hashCode());
			int shifted = first;
			return first + ((shifted << 5) + this.cycleStartValue.hashCode());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Output reads like StayOutCycleDefinition{cycleLenght=PT24H, cycleStart=...}, with
			// the Duration in ISO-8601 form.
			return MoreObjects.toStringHelper("StayOutCycleDefinition").omitNullValues().add("cycleLenght", (object)this.cycleLengthValue)
								.add("cycleStart", (object)this.cycleStartValue)
								.toString();
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StayOutCycleDefinition fromJson(StayOutCycleDefinition.CycleDefinitionJson json)
		{
			// Jackson calls this with a CycleDefinitionJson built from the input. A property
			// missing from the JSON leaves its field null, so it is not passed to the builder, and
			// build then throws IllegalStateException naming it.
			Builder builder = StayOutCycleDefinition.builder();
			if ((object)(json.jsonCycleLength) != null)
			{
				builder.cycleLenght(json.jsonCycleLength);
			}
			if ((object)(json.jsonCycleStart) != null)
			{
				builder.cycleStart(json.jsonCycleStart);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StayOutCycleDefinition copyOf(OptimizationConfigBase.StayOutCycleDefinitionBase instance)
		{
			// Because instances are immutable, an existing one is returned as is. Any other
			// implementation is read through its accessors into a new Builder.
			if ((object)instance is StayOutCycleDefinition)
			{
				return (StayOutCycleDefinition)(object)instance;
			}
			return StayOutCycleDefinition.builder().@from(instance).build();
		}

		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class Builder : java.lang.Object
		{
			private const long INIT_BIT_CYCLE_LENGHT = 1L;

			private const long INIT_BIT_CYCLE_START = 2L;

			private long initBits;

			[global::javax.annotation.NullableAttribute]
			private global::java.time.Duration cycleLengthValue;

			[global::javax.annotation.NullableAttribute]
			private global::java.time.LocalDate cycleStartValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 3 = bit 1 (cycle length) | bit 2 (cycle start).
				this.initBits = 3L;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleLenght")]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutCycleDefinition.Builder cycleLenght(Duration d)
			{
				this.cycleLengthValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)d, "cycleLenght");
				// -2 is all ones except bit 1, so the AND clears only the cycle-length bit: 3
				// becomes 2.
				this.initBits &= -2L;
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleStart")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutCycleDefinition.Builder cycleStart(LocalDate ld)
			{
				this.cycleStartValue = (global::java.time.LocalDate)global::java.util.Objects.requireNonNull((object)ld, "cycleStart");
				// -3 clears only bit 2: 3 becomes 1, or 2 becomes 0.
				this.initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Lists, in fixed order, the names whose bits are still set. If only cycleStart
				// was set, the message ends in [cycleLenght].
				ArrayList arrayList = new ArrayList();
				if ((this.initBits & 1L) != 0L)
				{
					((java.util.List)arrayList).add((object)"cycleLenght");
				}
				if ((this.initBits & 2L) != 0L)
				{
					((java.util.List)arrayList).add((object)"cycleStart");
				}
				return new global::java.lang.StringBuilder("Cannot build StayOutCycleDefinition, some of required attributes are not set ").append((object)arrayList).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.StayOutCycleDefinition.Builder @from(OptimizationConfigBase.StayOutCycleDefinitionBase instance)
			{
				// Reads both accessors and overwrites any values already set. Passing a
				// CycleDefinitionJson throws UnsupportedOperationException from its accessors.
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				this.cycleLenght(instance.cycleLenght());
				this.cycleStart(instance.cycleStart());
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.StayOutCycleDefinition.Builder @from(global::com.draravan.jopt.config.types.StayOutCycleDefinition socd)
			{
				// The cast picks the base-type overload; without it, overload resolution would
				// pick this method again and recurse.
				return this.@from((OptimizationConfigBase.StayOutCycleDefinitionBase)socd);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StayOutCycleDefinition build()
			{
				if (this.initBits != 0L)
				{
					string message = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				// Takes the non-checking constructor path because the setters have already
				// rejected null.
				return new StayOutCycleDefinition((StayOutCycleDefinition)null, this.cycleLengthValue, this.cycleStartValue, (BindingResourceConstraint.BuilderAccessTag)null);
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
		internal sealed class CycleDefinitionJson : OptimizationConfigBase.StayOutCycleDefinitionBase
		{
			[global::javax.annotation.NullableAttribute]
			internal global::java.time.Duration jsonCycleLength;

			[global::javax.annotation.NullableAttribute]
			internal global::java.time.LocalDate jsonCycleStart;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CycleDefinitionJson()
			{
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleLenght")]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			private void setCycleLength(global::java.time.Duration value)
			{
				// Stores null as given; fromJson treats a null field as absent.
				this.jsonCycleLength = value;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("cycleStart")]
			private void setCycleStart(global::java.time.LocalDate value)
			{
				this.jsonCycleStart = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override Duration cycleLenght()
			{
				// Values are read from the fields, not the accessors; copyOf or Builder.from on
				// this type ends here.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override LocalDate cycleStart()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
