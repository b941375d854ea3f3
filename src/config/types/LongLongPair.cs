/*
 * Holds an immutable pair of boxed longs, left and right, neither of which may be null. Instances
 * come from the of factory, the nested Builder, or Jackson deserialization through
 * LongLongPairJson and fromJson. Every public entry point that accepts a value passes it through
 * requireNonNull, so a null fails with NullPointerException naming the field. The with methods
 * return the same instance for an equal value and a new one otherwise. equals compares both Longs
 * by value, and hashCode mixes their hashes in a fixed order.
 */
namespace com.draravan.jopt.config.types
{
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] {
		(byte)64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[global::javax.annotation.CheckReturnValue(new object[] {
		(byte)64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed class LongLongPair : global::com.draravan.jopt.config.types.OptimizationConfigBase.LongPairBase
	{
		// Assigned once at construction; every public route checks both for null, so equalTo and
		// hashCode can call methods on them without guarding.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.lang.Long leftValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.lang.Long rightValue;
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"left"
		})]
		public sealed override global::java.lang.Long left()
		{
			return this.leftValue;
		}
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"right"
		})]
		public sealed override global::java.lang.Long right()
		{
			return this.rightValue;
		}
		// Direct construction without the Builder; a null argument throws NullPointerException
		// naming left or right.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.LongLongPair of(global::java.lang.Long l1, global::java.lang.Long l2)
		{
			return new global::com.draravan.jopt.config.types.LongLongPair(l1, l2);
		}
		// Lets the Builder reach the private three-argument constructor; the tag argument is
		// ignored.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LongLongPair(global::com.draravan.jopt.config.types.LongLongPair original, global::java.lang.Long left, global::java.lang.Long right, global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag synthetic_DefaultConstructorMarker) : this(original, left, right)
		{
		}
		// Used by build and the with methods, whose values were already null-checked, so no second
		// check is done here; the original argument is not read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LongLongPair(global::com.draravan.jopt.config.types.LongLongPair original, global::java.lang.Long left, global::java.lang.Long right)
		{
			this.leftValue = left;
			this.rightValue = right;
		}
		// Used by of; checks each argument before storing it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LongLongPair(global::java.lang.Long left, global::java.lang.Long right)
		{
			this.leftValue = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)left, "left");
			this.rightValue = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)right, "right");
		}
		// Returns a fresh Builder with both required bits set.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.LongLongPair.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.LongLongPair.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
		}
		// Uses Long.equals, so the comparison is by numeric value rather than by reference to the
		// boxed objects.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(global::com.draravan.jopt.config.types.LongLongPair longLongPair1)
		{
			if (this.leftValue.equals((object)longLongPair1.leftValue) && this.rightValue.equals((object)longLongPair1.rightValue))
				return true;
			return false;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.LongLongPair withLeft(global::java.lang.Long l)
		{
			// Rejects null before comparing, so a null value throws rather than being treated as
			// unchanged or different.
			l = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)l, "left");
			// An equal value returns this, letting callers detect a no-op by reference.
			if (this.leftValue.equals((object)l))
				return this;
			return new global::com.draravan.jopt.config.types.LongLongPair(this, l, this.rightValue);
		}
		// Same null check and copy-on-change rule as withLeft, applied to the right value.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.LongLongPair withRight(global::java.lang.Long l)
		{
			l = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)l, "right");
			if (this.rightValue.equals((object)l))
				return this;
			return new global::com.draravan.jopt.config.types.LongLongPair(this, this.leftValue, l);
		}
		// Reference equality first; a null or a non-LongLongPair fails the type test and yields
		// false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals([global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})] object obj)
		{
			if ((object)this == obj)
				return true;
			if (obj is global::com.draravan.jopt.config.types.LongLongPair && this.equalTo((global::com.draravan.jopt.config.types.LongLongPair)obj))
				return true;
			return false;
		}
		// Same mixing as the other config types: h starts at 5381 and each field adds (h << 5)
		// plus its hash, with int overflow wrapping.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// A Long's hash folds its high and low 32 bits together, so for left 1 the hash is 1
			// and i1 is 5381 + 172192 + 1 = 177574.
			int i1 = 5381 + (172192 + this.leftValue.hashCode());
			int i2 = i1;
			// With right 2, the result is 177574 + (177574 << 5) + 2 = 177574 + 5682368 + 2 =
			// 5859944.
			return i1 + ((i2 << 5) + this.rightValue.hashCode());
		}
		// Produces text such as LongLongPair{left=1, right=2}; both values are non-null, so
		// omitNullValues drops neither.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("LongLongPair").omitNullValues().add("left", (object)this.leftValue).add("right", (object)this.rightValue).toString();
		}
		// Jackson's delegating creator: the input is bound to LongLongPairJson first, then turned
		// into the immutable pair here.
		[global::System.ObsoleteAttribute]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.Deprecated(new object[] {
		(byte)64,
		"Ljava/lang/Deprecated;"
	})]
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] {
		(byte)64,
		"Lcom/fasterxml/jackson/annotation/JsonCreator;",
		"mode",
		new object[] {
		(byte)101,
		"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
		"DELEGATING"
	}
	})]
		internal static global::com.draravan.jopt.config.types.LongLongPair fromJson(global::com.draravan.jopt.config.types.LongLongPair.LongLongPairJson longLongPair_Json)
		{
			global::com.draravan.jopt.config.types.LongLongPair.Builder builder = global::com.draravan.jopt.config.types.LongLongPair.builder();
			// A property that was absent or given as JSON null leaves its input null and is
			// skipped, so the builder keeps that required bit set.
			if ((object)longLongPair_Json.LeftInput != null)
				builder.left(longLongPair_Json.LeftInput);
			if ((object)longLongPair_Json.RightInput != null)
				builder.right(longLongPair_Json.RightInput);
			// Throws IllegalStateException naming left and/or right when either was skipped above.
			return builder.build();
		}
		// Returns the argument unchanged when it is already a LongLongPair; other implementations
		// are copied through a Builder, which null-checks both values.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.LongLongPair copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.LongPairBase longLongPair1)
		{
			if ((object)longLongPair1 is global::com.draravan.jopt.config.types.LongLongPair)
				return (global::com.draravan.jopt.config.types.LongLongPair)(object)longLongPair1;
			return global::com.draravan.jopt.config.types.LongLongPair.builder().@from(longLongPair1).build();
		}
		// Collects the two values before build; initBits records which required values are still
		// missing.
		public sealed class Builder : global::java.lang.Object
		{
			private const long INIT_BIT_LEFT = 1L;
			private const long INIT_BIT_RIGHT = 2L;
			/// <summary>
			/// Bit 1 stands for left and bit 2 for right, starting at 3 so that both are missing.
			/// </summary>
			private long initBits;
			/// <summary>
			/// Stays null until left is called; build cannot pass a null here because the left bit
			/// would still be set.
			/// </summary>
			[global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})]
			private global::java.lang.Long leftValue;
			[global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})]
			private global::java.lang.Long rightValue;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.initBits = 3L;
			}
			/// <summary>
			/// Lists the names whose bits are still set; with only left given, initBits is 2 and
			/// the message ends with [right].
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((this.initBits & 1L) != 0L)
					((global::java.util.List)arrayList).add((object)"left");
				if ((this.initBits & 2L) != 0L)
					((global::java.util.List)arrayList).add((object)"right");
				return new global::java.lang.StringBuilder("Cannot build LongLongPair, some of required attributes are not set ").append((object)arrayList).toString();
			}
			/// <summary>
			/// Throws NullPointerException with the message instance for a null argument; otherwise
			/// copies both values through the null-checking setters.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.LongLongPair.Builder @from(global::com.draravan.jopt.config.types.OptimizationConfigBase.LongPairBase longLongPair1)
			{
				global::java.util.Objects.requireNonNull((object)longLongPair1, "instance");
				this.left(longLongPair1.left());
				this.right(longLongPair1.right());
				return this;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"left"
		})]
			public global::com.draravan.jopt.config.types.LongLongPair.Builder left(global::java.lang.Long l)
			{
				// A null argument throws before anything changes, so the bit is cleared only when
				// a real value was stored.
				this.leftValue = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)l, "left");
				// Masking with -2 clears only the left bit; repeated calls overwrite the value and
				// keep the bit cleared.
				this.initBits &= -2L;
				return this;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"right"
		})]
			public global::com.draravan.jopt.config.types.LongLongPair.Builder right(global::java.lang.Long l)
			{
				this.rightValue = (global::java.lang.Long)(object)global::java.util.Objects.requireNonNull((object)l, "right");
				// Masking with -3 clears only the right bit.
				this.initBits &= -3L;
				return this;
			}
			/// <summary>
			/// Overload for the concrete type; forwards to the base-typed copy.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.LongLongPair.Builder @from(global::com.draravan.jopt.config.types.LongLongPair longLongPair1)
			{
				return this.@from((global::com.draravan.jopt.config.types.OptimizationConfigBase.LongPairBase)longLongPair1);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.LongLongPair build()
			{
				// Any remaining bit means left or right was never supplied, so no instance is
				// created.
				if (this.initBits != 0L)
				{
					string s = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(s);
				}
				// Passes null for the unused original argument and the access tag; both values
				// were checked when set.
				return new global::com.draravan.jopt.config.types.LongLongPair((global::com.draravan.jopt.config.types.LongLongPair)null, this.leftValue, this.rightValue, (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
			}
			/// <summary>
			/// Lets LongLongPair.builder reach the private constructor; the tag is ignored.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag builder__DefaultConstructorMarker) : this()
			{
			}
		}
		// Deserialization target only: with field auto-detection turned off, Jackson fills it
		// solely through the annotated setters.
		[global::System.ObsoleteAttribute]
		[global::java.lang.Deprecated(new object[] {
		(byte)64,
		"Ljava/lang/Deprecated;"
	})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
		(byte)64,
		"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
	})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {
		(byte)64,
		"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
		"fieldVisibility",
		new object[] {
		(byte)101,
		"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
		"NONE"
	}
	})]
		internal sealed class LongLongPairJson : global::com.draravan.jopt.config.types.OptimizationConfigBase.LongPairBase
		{
			// Null means the property was absent or explicitly null; fromJson treats both the same
			// way.
			[global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})]
			internal global::java.lang.Long LeftInput;
			[global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})]
			internal global::java.lang.Long RightInput;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal LongLongPairJson()
			{
			}
			// Called by Jackson for the left property; stores the value as given, including null.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"left"
		})]
			private void SetLeft(global::java.lang.Long l)
			{
				this.LeftInput = l;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"right"
		})]
			private void SetRight(global::java.lang.Long l)
			{
				this.RightInput = l;
			}
			// The accessors only satisfy the base type and throw UnsupportedOperationException;
			// fromJson reads the input fields directly instead.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public sealed override global::java.lang.Long left()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public sealed override global::java.lang.Long right()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
