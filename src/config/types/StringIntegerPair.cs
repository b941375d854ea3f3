/*
 * Holds an immutable pair of a non-null string and a non-null Integer, exposed and serialized as
 * left and right. Values enter in one of three ways: through of, which null-checks both; through
 * the nested Builder, whose setters null-check and whose build refuses to run until both are set;
 * or through Jackson, which fills a PairJsonFields holder that fromJson replays into the same
 * Builder. Every construction path shown therefore leaves both readonly fields non-null, and
 * equals, hashCode and the with-methods rely on that.
 */
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class StringIntegerPair : OptimizationConfigBase.StringIntegerPairBase
	{
		private readonly string leftValue;

		private readonly Integer rightValue;

		[JsonProperty("left")]
		public override string left()
		{
			return leftValue;
		}

		[JsonProperty("right")]
		public override Integer right()
		{
			return rightValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StringIntegerPair of(string str, Integer i)
		{
			return new StringIntegerPair(str, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal StringIntegerPair(StringIntegerPair original, string str, Integer i, BindingResourceConstraint.BuilderAccessTag accessTag)
			: this(original, str, i)
		{
		}

		/// <summary>
		/// Skips null checks, because callers pass values already checked by a with-method or by
		/// the Builder setters. The original argument is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringIntegerPair(StringIntegerPair original, string str, Integer i)
		{
			leftValue = str;
			rightValue = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringIntegerPair(string str, Integer i)
		{
			// A null value throws NullPointerException with the message left or right, so of never
			// returns a half-filled pair.
			leftValue = (string)Objects.requireNonNull(str, "left");
			rightValue = (Integer)Objects.requireNonNull(i, "right");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(StringIntegerPair another)
		{
			// The static string.Equals also tolerates nulls, but rightValue.equals needs the field
			// to be non-null.
			if (string.Equals(leftValue, another.leftValue) && rightValue.equals(another.rightValue))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringIntegerPair withLeft(string str)
		{
			str = (string)Objects.requireNonNull(str, "left");
			// Returning this when the value is unchanged avoids an allocation. Otherwise a new
			// pair keeps the current right value.
			if (string.Equals(leftValue, str))
			{
				return this;
			}
			return new StringIntegerPair(this, str, rightValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringIntegerPair withRight(Integer i)
		{
			i = (Integer)Objects.requireNonNull(i, "right");
			// Integer.equals compares by value, so an equal but distinct Integer also returns
			// this.
			if (rightValue.equals(i))
			{
				return this;
			}
			return new StringIntegerPair(this, leftValue, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			StringIntegerPair other = obj as StringIntegerPair;
			if (other != null && equalTo(other))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Computes h = 5381 + 172192 + hash(left) and returns h + (h << 5) + hash(right), so
			// both values feed the result, and overflow wraps in the default unchecked context.
			// Both hashes follow the same value equality that equals uses, so equal pairs hash
			// alike.
			int num = 5381;
			num += 172192;
			num += java.lang.String.instancehelper_hashCode(leftValue);
			int num2 = num;
			return num + ((num2 << 5) + rightValue.hashCode());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text such as StringIntegerPair{left=a, right=1}. omitNullValues removes
			// nothing here because both fields are non-null.
			return MoreObjects.toStringHelper("StringIntegerPair").omitNullValues().@add("left", (object)leftValue)
				.@add("right", (object)rightValue)
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[Deprecated]
		[JsonCreator(Mode = JsonCreator.Mode.DELEGATING)]
		internal static StringIntegerPair fromJson(PairJsonFields json)
		{
			// Only values present in the JSON reach the Builder. An absent property, or an
			// explicit null, leaves its bit set, so build throws IllegalStateException naming that
			// attribute.
			Builder builder = StringIntegerPair.builder();
			if (json.leftValue != null)
			{
				builder.left(json.leftValue);
			}
			if (json.rightValue != null)
			{
				builder.right(json.rightValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StringIntegerPair copyOf(OptimizationConfigBase.StringIntegerPairBase instance)
		{
			// An existing StringIntegerPair is immutable and is returned as is. Other
			// implementations are copied through the Builder, which rejects null values.
			if (instance is StringIntegerPair)
			{
				return (StringIntegerPair)instance;
			}
			return StringIntegerPair.builder().@from(instance).build();
		}

		/// <summary>
		/// initBits marks the attributes still missing: it starts at 3, left clears bit 1, right
		/// clears bit 2, and build requires 0. For example, after left("a") alone initBits is 2 and
		/// build fails listing [right]. Calling a setter again overwrites the value and leaves the
		/// bit cleared.
		/// </summary>
		public sealed class Builder
		{
			private const long INIT_BIT_LEFT = 1L;

			private const long INIT_BIT_RIGHT = 2L;

			private long initBits;

			[Nullable]
			private string leftValue;

			[Nullable]
			private Integer rightValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = INIT_BIT_LEFT | INIT_BIT_RIGHT;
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
				if ((initBits & INIT_BIT_LEFT) != 0L)
				{
					attributes.@add("left");
				}
				if ((initBits & INIT_BIT_RIGHT) != 0L)
				{
					attributes.@add("right");
				}
				return new StringBuilder("Cannot build StringIntegerPair, some of required attributes are not set ").append((object)attributes).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder @from(OptimizationConfigBase.StringIntegerPairBase instance)
			{
				// A null instance throws here, and a PairJsonFields instance would throw
				// UnsupportedOperationException from its accessors.
				Objects.requireNonNull(instance, "instance");
				left(instance.left());
				right(instance.right());
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("left")]
			public Builder left(string str)
			{
				leftValue = (string)Objects.requireNonNull(str, "left");
				initBits &= ~INIT_BIT_LEFT;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("right")]
			public Builder right(Integer i)
			{
				rightValue = (Integer)Objects.requireNonNull(i, "right");
				initBits &= ~INIT_BIT_RIGHT;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder @from(StringIntegerPair sip)
			{
				// The cast selects the base-type overload; without it this call would resolve to
				// itself and recurse.
				return @from((OptimizationConfigBase.StringIntegerPairBase)sip);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StringIntegerPair build()
			{
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
				return new StringIntegerPair((StringIntegerPair)null, leftValue, rightValue, (BindingResourceConstraint.BuilderAccessTag)null);
			}
		}

		/// <summary>
		/// Mutable holder that Jackson fills through the private setters before fromJson runs; a
		/// null field means the property was absent or null. Its accessors throw
		/// UnsupportedOperationException, so fromJson reads the fields directly.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(FieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class PairJsonFields : OptimizationConfigBase.StringIntegerPairBase
		{
			[Nullable]
			internal string leftValue;

			[Nullable]
			internal Integer rightValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PairJsonFields()
			{
			}

			[JsonProperty("left")]
			private void setLeft(string str)
			{
				leftValue = str;
			}

			[JsonProperty("right")]
			private void setRight(Integer i)
			{
				rightValue = i;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string left()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Integer right()
			{
				throw new UnsupportedOperationException();
			}
		}
	}
}
