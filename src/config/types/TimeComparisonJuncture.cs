/*
 * Holds an immutable pair of booleans, serialized as isMasterNodeWorkingStart and
 * isRelatedNodeWorkingStart. Values are created by of, by the nested Builder, or by Jackson
 * filling a JsonFields holder that fromJson replays into the Builder. Booleans cannot be null, so
 * both the Builder and JsonFields record whether each value was supplied separately from the value
 * itself. hashCode hashes each flag through a handle to Guava's Booleans.hashCode. HashBoolean
 * looks that handle up on first use and caches it in a static field, along with a lazily created
 * caller id.
 */
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class TimeComparisonJuncture : OptimizationConfigBase.TimeComparisonJunctureBase
	{
		private readonly bool masterNodeWorkingStart;

		private readonly bool relatedNodeWorkingStart;

		/// <summary>
		/// Null until the first HashBoolean call, then reused by every later call.
		/// </summary>
		internal static MH<bool, int> booleanHashCodeHandle;

		/// <summary>
		/// Created by the first GetCallerId call and handed to the handle lookup as the calling
		/// identity.
		/// </summary>
		[SpecialName]
		private static CallerID callerId;

		[JsonProperty("isMasterNodeWorkingStart")]
		public override bool isMasterNodeWorkingStart()
		{
			return masterNodeWorkingStart;
		}

		[JsonProperty("isRelatedNodeWorkingStart")]
		public override bool isRelatedNodeWorkingStart()
		{
			return relatedNodeWorkingStart;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeComparisonJuncture of(bool b1, bool b2)
		{
			int isMasterNodeWorkingStart = (b1 ? 1 : 0);
			int isRelatedNodeWorkingStart = (b2 ? 1 : 0);
			// Booleans need no null check, so of goes straight to the private constructor.
			return new TimeComparisonJuncture(isMasterNodeWorkingStart != 0, isRelatedNodeWorkingStart != 0);
		}

		// Builder access: forwards to the private constructor; the tag only opens it to the builder.
		internal TimeComparisonJuncture(bool b1, bool b2, BindingResourceConstraint.BuilderAccessTag accessTag) : this(b1, b2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TimeComparisonJuncture(bool b1, bool b2)
		{
			int num = (b1 ? 1 : 0);
			int num2 = (b2 ? 1 : 0);
			masterNodeWorkingStart = num != 0;
			relatedNodeWorkingStart = num2 != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		private bool equalTo(TimeComparisonJuncture another)
		{
			if (masterNodeWorkingStart == another.masterNodeWorkingStart && relatedNodeWorkingStart == another.relatedNodeWorkingStart)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeComparisonJuncture withIsMasterNodeWorkingStart(bool b)
		{
			int num = (b ? 1 : 0);
			// Returns this when the flag already matches. Otherwise it builds a new instance that
			// keeps the related flag.
			if ((masterNodeWorkingStart ? 1 : 0) == num)
			{
				return this;
			}
			return new TimeComparisonJuncture(num != 0, relatedNodeWorkingStart);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeComparisonJuncture withIsRelatedNodeWorkingStart(bool b)
		{
			int num = (b ? 1 : 0);
			if ((relatedNodeWorkingStart ? 1 : 0) == num)
			{
				return this;
			}
			return new TimeComparisonJuncture(masterNodeWorkingStart, num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			TimeComparisonJuncture other = obj as TimeComparisonJuncture;
			if (other != null && equalTo(other))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Computes h = 5381 + 172192 + hash(master) and returns h + (h << 5) + hash(related).
			// Guava hashes true as 1231 and false as 1237. With both flags false, h = 178810 and
			// the result is 178810 + 5721920 + 1237 = 5901967, so swapping the two flags usually
			// gives a different value.
			int num = 5381;
			num += 172192;
			num += HashBoolean(masterNodeWorkingStart);
			int num2 = num;
			return num + ((num2 << 5) + HashBoolean(relatedNodeWorkingStart));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text such as TimeComparisonJuncture{isMasterNodeWorkingStart=true,
			// isRelatedNodeWorkingStart=false}.
			return MoreObjects.toStringHelper("TimeComparisonJuncture").omitNullValues().@add("isMasterNodeWorkingStart", masterNodeWorkingStart)
				.@add("isRelatedNodeWorkingStart", relatedNodeWorkingStart)
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[Deprecated]
		[JsonCreator(Mode = JsonCreator.Mode.DELEGATING)]
		internal static TimeComparisonJuncture fromJson(JsonFields json)
		{
			Builder builder = TimeComparisonJuncture.builder();
			// The set flags, not the values, decide what is copied. A property absent from the
			// JSON keeps its Builder bit set, so build throws IllegalStateException instead of
			// defaulting the flag to false.
			if (json.masterNodeWorkingStartSet)
			{
				builder.isMasterNodeWorkingStart(json.masterNodeWorkingStartValue);
			}
			if (json.relatedNodeWorkingStartSet)
			{
				builder.isRelatedNodeWorkingStart(json.relatedNodeWorkingStartValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeComparisonJuncture copyOf(OptimizationConfigBase.TimeComparisonJunctureBase instance)
		{
			// An existing TimeComparisonJuncture is immutable and is returned as is. Any other
			// implementation is copied flag by flag through the Builder.
			if (instance is TimeComparisonJuncture)
			{
				return (TimeComparisonJuncture)instance;
			}
			return TimeComparisonJuncture.builder().@from(instance).build();
		}

		internal static int HashBoolean(bool value)
		{
			if (booleanHashCodeHandle == null)
			{
				booleanHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerId());
			}
			return booleanHashCodeHandle.Invoke(value);
		}

		internal static CallerID GetCallerId()
		{
			// Creates the marker once and returns that same instance on every later call.
			if (callerId == null)
			{
				callerId = new CallerIdMarker();
			}
			return callerId;
		}

		/// <summary>
		/// initBits marks the flags still missing: it starts at 3, each setter clears its own bit,
		/// and build requires 0. The mask is needed because the boolean fields default to false, so
		/// the value alone cannot show whether a flag was set.
		/// </summary>
		public sealed class Builder
		{
			private const long INIT_BIT_IS_MASTER_NODE_WORKING_START = 1L;

			private const long INIT_BIT_IS_RELATED_NODE_WORKING_START = 2L;

			private long initBits;

			private bool masterNodeWorkingStart;

			private bool relatedNodeWorkingStart;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = INIT_BIT_IS_MASTER_NODE_WORKING_START | INIT_BIT_IS_RELATED_NODE_WORKING_START;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList attributes = new ArrayList();
				if ((initBits & INIT_BIT_IS_MASTER_NODE_WORKING_START) != 0L)
				{
					attributes.@add("isMasterNodeWorkingStart");
				}
				if ((initBits & INIT_BIT_IS_RELATED_NODE_WORKING_START) != 0L)
				{
					attributes.@add("isRelatedNodeWorkingStart");
				}
				// With only the master flag set, the message ends with
				// [isRelatedNodeWorkingStart].
				return new StringBuilder("Cannot build TimeComparisonJuncture, some of required attributes are not set ").append((object)attributes).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder @from(OptimizationConfigBase.TimeComparisonJunctureBase instance)
			{
				// A null instance throws here. Copying both flags clears both bits, so build right
				// after from succeeds, unless an accessor throws, as the JsonFields accessors do.
				Objects.requireNonNull(instance, "instance");
				isMasterNodeWorkingStart(instance.isMasterNodeWorkingStart());
				isRelatedNodeWorkingStart(instance.isRelatedNodeWorkingStart());
				return this;
			}

			[JsonProperty("isMasterNodeWorkingStart")]
			public Builder isMasterNodeWorkingStart(bool b)
			{
				int num = (b ? 1 : 0);
				masterNodeWorkingStart = num != 0;
				initBits &= ~INIT_BIT_IS_MASTER_NODE_WORKING_START;
				return this;
			}

			[JsonProperty("isRelatedNodeWorkingStart")]
			public Builder isRelatedNodeWorkingStart(bool b)
			{
				int num = (b ? 1 : 0);
				relatedNodeWorkingStart = num != 0;
				initBits &= ~INIT_BIT_IS_RELATED_NODE_WORKING_START;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder @from(TimeComparisonJuncture tcj)
			{
				// The cast selects the base-type overload; without it this call would resolve to
				// itself and recurse.
				return @from((OptimizationConfigBase.TimeComparisonJunctureBase)tcj);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimeComparisonJuncture build()
			{
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
				return new TimeComparisonJuncture(masterNodeWorkingStart, relatedNodeWorkingStart, (BindingResourceConstraint.BuilderAccessTag)null);
			}
		}

		/// <summary>
		/// Mutable holder for Jackson. Each setter stores the value and marks it set, so an
		/// explicit false is told apart from a missing property. Its accessors throw
		/// UnsupportedOperationException, so fromJson reads the fields directly.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(FieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class JsonFields : OptimizationConfigBase.TimeComparisonJunctureBase
		{
			internal bool masterNodeWorkingStartValue;

			internal bool masterNodeWorkingStartSet;

			internal bool relatedNodeWorkingStartValue;

			internal bool relatedNodeWorkingStartSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal JsonFields()
			{
			}

			[JsonProperty("isMasterNodeWorkingStart")]
			private void setIsMasterNodeWorkingStart(bool b)
			{
				int num = (b ? 1 : 0);
				masterNodeWorkingStartValue = num != 0;
				masterNodeWorkingStartSet = true;
			}

			[JsonProperty("isRelatedNodeWorkingStart")]
			private void setIsRelatedNodeWorkingStart(bool b)
			{
				int num = (b ? 1 : 0);
				relatedNodeWorkingStartValue = num != 0;
				relatedNodeWorkingStartSet = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isMasterNodeWorkingStart()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isRelatedNodeWorkingStart()
			{
				throw new UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Concrete CallerID subclass, instantiated only inside GetCallerId, whose single cached
		/// instance serves as the caller identity for the lookup.
		/// </summary>
		private sealed class CallerIdMarker : CallerID
		{
			internal CallerIdMarker()
			{
			}
		}
	}
}
