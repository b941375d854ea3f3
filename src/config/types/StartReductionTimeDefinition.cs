/*
 * Holds a start reduction time setting: a required Duration and a required flag saying whether it
 * applies only to driving. Instances come from Create, the nested Builder, copyOf, or JSON. For
 * JSON, Jackson fills a ReductionTimeJsonPayload through its private setters, and fromJson replays
 * the recorded values into a Builder. The Builder tracks unset attributes in a bit mask, and build
 * refuses to finish until both are set, so JSON that lacks either property fails with an
 * IllegalStateException. The with methods return this when nothing changes and otherwise a new
 * instance, leaving the receiver as it was.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using java.lang;
using javax.annotation;
using com.google.common.@base;
using com.google.common.primitives;

#pragma warning disable CS0626, CS1591, CS0109, CS1027

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed partial class StartReductionTimeDefinition : OptimizationConfigBase.StartReductionTimeDefinitionBase
	{
		// Used to find any fields / accessors that serialization library might set.
		[Obsolete]
		[SourceFile(null)]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class ReductionTimeJsonPayload : OptimizationConfigBase.StartReductionTimeDefinitionBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ReductionTimeJsonPayload()
			{
			}

			/// <summary>
			/// Null until the JSON property is seen; fromJson forwards it only when non-null, so an
			/// absent property leaves the builder's bit set.
			/// </summary>
			[javax.annotation.Nullable]
			internal global::java.time.Duration maxRouteTime;

			internal bool drivingOnly;

			/// <summary>
			/// Tells a missing isReductionTimeOnlyUsedForDriving property apart from an explicit
			/// false, because drivingOnly is false in both cases.
			/// </summary>
			internal bool drivingOnlySet;

			[JsonProperty("maxRouteStartReductionTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			private void setMaxRouteStartReductionTime(global::java.time.Duration value)
			{
				maxRouteTime = value;
			}

			[JsonProperty("isReductionTimeOnlyUsedForDriving")]
			private void setIsReductionTimeOnlyUsedForDriving(bool value)
			{
				drivingOnly = value;
				drivingOnlySet = true;
			}

			/// <summary>
			/// The payload only collects values; its accessors exist to satisfy the abstract base
			/// and throw if called.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override global::java.time.Duration maxRouteStartReductionTime()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override bool isReductionTimeOnlyUsedForDriving()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Non-null on every construction path shown: the private constructor checks it, and the
		/// builder cannot build until its duration setter, which rejects null, has run.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.time.Duration reductionTime;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool reductionTimeOnlyForDriving;

		/// <summary>
		/// Serialization writes the same property names the payload reads, so written JSON can be
		/// read back.
		/// </summary>
		[JsonProperty("isReductionTimeOnlyUsedForDriving")]
		public sealed override bool isReductionTimeOnlyUsedForDriving()
		{
			return reductionTimeOnlyForDriving;
		}

		[JsonProperty("maxRouteStartReductionTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public sealed override global::java.time.Duration maxRouteStartReductionTime()
		{
			return reductionTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StartReductionTimeDefinition Create(global::java.time.Duration reductionTime, bool drivingOnly)
		{
			return new StartReductionTimeDefinition(reductionTime, drivingOnly);
		}

		/// <summary>
		/// As a delegating creator, this method receives the JSON object only after Jackson has
		/// bound it whole into the payload, and builds the real instance from it.
		/// </summary>
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		internal static StartReductionTimeDefinition fromJson(StartReductionTimeDefinition.ReductionTimeJsonPayload json)
		{
			var b = builder();
			// Absent properties are not passed on, so build names them in its error instead of
			// receiving null or a default false.
			if (json.maxRouteTime != null)
			{
				b.maxRouteStartReductionTime(json.maxRouteTime);
			}
			if (json.drivingOnlySet)
			{
				b.isReductionTimeOnlyUsedForDriving(json.drivingOnly);
			}
			return b.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StartReductionTimeDefinition.Builder builder()
		{
			return new StartReductionTimeDefinition.Builder(((BindingResourceConstraint.BuilderAccessTag) null));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StartReductionTimeDefinition(
			global::java.time.Duration reductionTime, bool drivingOnly)
		{
			// A null duration from Create fails here, with the attribute name as the message.
			this.reductionTime = (global::java.time.Duration) global::java.util.Objects.requireNonNull((object)reductionTime, "maxRouteStartReductionTime");
			reductionTimeOnlyForDriving = drivingOnly;
		}

		// Builder access: forwards to the copying constructor; the tag only opens it to the builder.
		internal StartReductionTimeDefinition(StartReductionTimeDefinition original, global::java.time.Duration reductionTime, bool drivingOnly, BindingResourceConstraint.BuilderAccessTag accessTag)
			: this(original, reductionTime, drivingOnly)
		{
		}

		/// <summary>
		/// Used by the builder and the with methods; it skips the null check because those callers
		/// pass an already checked duration, and it does not read original.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StartReductionTimeDefinition(
			StartReductionTimeDefinition original,
			global::java.time.Duration reductionTime, bool drivingOnly)
		{
			this.reductionTime = reductionTime;
			reductionTimeOnlyForDriving = drivingOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartReductionTimeDefinition withMaxRouteStartReductionTime(
			global::java.time.Duration value)
		{
			// This is a reference comparison, so an equal but distinct Duration still produces a
			// new instance, and a null value throws on the next statement.
			if ((object)reductionTime == (object)value) return this;
			global::java.time.Duration newValue =
				(global::java.time.Duration) global::java.util.Objects.requireNonNull((object)value, "maxRouteStartReductionTime");
			return new StartReductionTimeDefinition(this, newValue, reductionTimeOnlyForDriving);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartReductionTimeDefinition withIsReductionTimeOnlyUsedForDriving(
			bool value)
		{
			if (reductionTimeOnlyForDriving == value) return this;
			return new StartReductionTimeDefinition(this, reductionTime, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(StartReductionTimeDefinition another)
		{
			// Duration.equals compares values, so two instances built from equal durations and the
			// same flag are equal even when the Duration objects differ.
			if (reductionTime.equals((object)another.reductionTime) && reductionTimeOnlyForDriving == another.reductionTimeOnlyForDriving)
				return true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			if ((object) this == obj)
				return true;
			if (obj is StartReductionTimeDefinition && equalTo((StartReductionTimeDefinition) obj))
				return true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Each step computes h = 33*h + field hash; for example, h starts at 5381 and becomes
			// 177573 plus the duration's hash after the first field.
			int h = 5381;
			h += (h << 5) + reductionTime.hashCode();
			h += (h << 5) + HashBoolean(reductionTimeOnlyForDriving);
			return h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return
				MoreObjects
					   .toStringHelper("StartReductionTimeDefinition")
					   .omitNullValues()
					   .@add("maxRouteStartReductionTime", (object) reductionTime)
					   .@add("isReductionTimeOnlyUsedForDriving", reductionTimeOnlyForDriving)
					   .toString();
		}

		/// <summary>
		/// Guava's Booleans.hashCode gives 1231 for true and 1237 for false, the same as Java's
		/// Boolean hash.
		/// </summary>
		internal static int HashBoolean(bool value)
		{
			return Booleans.hashCode(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StartReductionTimeDefinition copyOf(OptimizationConfigBase.StartReductionTimeDefinitionBase instance)
		{
			// This class has no setters, so an existing instance is returned as is; other base
			// implementations are read through their accessors into a fresh builder.
			if ((object)instance is StartReductionTimeDefinition)
				return (StartReductionTimeDefinition)(object)instance;
			return builder().From(instance).build();
		}

		[SourceFile(null)]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Each bit marks one required attribute that is still unset; the constructor sets both
			/// bits (0x3), and each setter clears its own.
			/// </summary>
			private const long INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME = 0x1L;

			private const long INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING = 0x2L;

			private long initBits;

			[javax.annotation.Nullable]
			private global::java.time.Duration reductionTime;

			private bool drivingOnly;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME | INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING;
			}

			/// <summary>
			/// Lists the attributes whose bits are still set; with only the duration given,
			/// initBits is 0x2 and the message ends with [isReductionTimeOnlyUsedForDriving].
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if ((initBits & INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME) != 0L)
				{
					attributes.add((object) "maxRouteStartReductionTime");
				}
				if ((initBits & INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING) != 0L)
				{
					attributes.add((object) "isReductionTimeOnlyUsedForDriving");
				}
				return
					new global::java.lang.StringBuilder("Cannot build StartReductionTimeDefinition, some of required attributes are not set ").append((object)attributes).
					toString();
			}

			/// <summary>
			/// Copies both attributes through the setters, so both bits are cleared and a null
			/// duration from the source is rejected.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StartReductionTimeDefinition.Builder From(
				OptimizationConfigBase.StartReductionTimeDefinitionBase instance)
			{
				global::java.util.Objects.requireNonNull((object) instance, "instance");
				maxRouteStartReductionTime(instance.maxRouteStartReductionTime());
				isReductionTimeOnlyUsedForDriving(instance.isReductionTimeOnlyUsedForDriving());
				return this;
			}

			[JsonProperty("isReductionTimeOnlyUsedForDriving")]
			public StartReductionTimeDefinition.Builder isReductionTimeOnlyUsedForDriving(bool value)
			{
				drivingOnly = value;
				// Clearing the bit records that the flag was set explicitly, even to false, which
				// is why the payload tracks drivingOnlySet separately.
				initBits &= ~INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING;
				return this;
			}

			[JsonProperty("maxRouteStartReductionTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StartReductionTimeDefinition.Builder maxRouteStartReductionTime(global::java.time.Duration value)
			{
				reductionTime = (global::java.time.Duration) global::java.util.Objects.requireNonNull((object)value, "maxRouteStartReductionTime");
				initBits &= ~INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StartReductionTimeDefinition.Builder From(StartReductionTimeDefinition srtd)
			{
				// The cast makes the call bind to the internal base-typed overload instead of
				// recursing into this one.
				return From((OptimizationConfigBase.StartReductionTimeDefinitionBase) srtd);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StartReductionTimeDefinition build()
			{
				// Nonzero means at least one required attribute was never set.
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				// Passes a null original and a null tag; the copying constructor skips its null
				// check and relies on the duration setter having rejected null.
				return new StartReductionTimeDefinition(((StartReductionTimeDefinition) null), reductionTime, drivingOnly, ((BindingResourceConstraint.BuilderAccessTag) null));
			}

			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}
		}
	}
}
