/*
 * Holds an immutable load setting made of two int dimensions and an unloadAll flag, created
 * through the static of factory, the nested Builder, or Jackson deserialization. Jackson fills a
 * LoadDimensionJson through its annotated setters and then calls fromJson, which passes only the
 * properties that were present to a Builder. A missing required dimension therefore surfaces as
 * the builder's IllegalStateException. The with methods derive changed copies and return the same
 * instance when the value is unchanged. equals and hashCode both use all three fields, so two
 * instances built by different routes with the same values compare equal.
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
	public sealed class LoadDimension : global::com.draravan.jopt.config.types.OptimizationConfigBase.LoadDimensionBase
	{
		// Assigned once in a constructor and never changed afterwards; the with methods create new
		// instances instead of mutating, so an instance can be shared freely.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int unloadAllDimensionValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int totalLoadDimensionValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool unloadAllValue;
		// Cached handle to the external boolean hash function; null until the first
		// BooleanHashCode call looks it up.
		internal static global::IKVM.Runtime.MH<bool, int> BooleanHashHandle;
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"totalLoadDimension"
		})]
		public sealed override int totalLoadDimension()
		{
			return this.totalLoadDimensionValue;
		}
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAll"
		})]
		public sealed override bool unloadAll()
		{
			return this.unloadAllValue;
		}
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAllDimension"
		})]
		public sealed override int unloadAllDimension()
		{
			return this.unloadAllDimensionValue;
		}
		// Builds an instance straight from the three values, bypassing the Builder and its
		// required-field check, so the unloadAll flag here is always the caller's value rather
		// than the base-class default.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.LoadDimension of(int i1, int i2, bool b)
		{
			int i3 = b ? 1 : 0;
			return new global::com.draravan.jopt.config.types.LoadDimension(i1, i2, i3 != 0);
		}
		// Lets Builder.build reach the private builder constructor; the tag argument is ignored
		// and is passed as null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LoadDimension(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder, global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag synthetic_DefaultConstructorMarker) : this(loadDimension_Builder)
		{
		}
		// Used by of and the with methods; stores the three values as given, with no validation of
		// range or sign.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LoadDimension(int unloadAllDimension, int totalLoadDimension, bool unloadAll)
		{
			int i1 = unloadAll ? 1 : 0;
			this.unloadAllDimensionValue = unloadAllDimension;
			this.totalLoadDimensionValue = totalLoadDimension;
			this.unloadAllValue = i1 != 0;
		}
		// Reads the builder's fields through its static accessors because those fields are private
		// to the Builder.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LoadDimension(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder)
		{
			this.unloadAllDimensionValue = global::com.draravan.jopt.config.types.LoadDimension.Builder.GetUnloadAllDimension(loadDimension_Builder);
			this.totalLoadDimensionValue = global::com.draravan.jopt.config.types.LoadDimension.Builder.GetTotalLoadDimension(loadDimension_Builder);
			// When the builder never received unloadAll, the base class's unloadAll() supplies the
			// value, so an omitted flag takes that default rather than false by necessity.
			this.unloadAllValue = !global::com.draravan.jopt.config.types.LoadDimension.Builder.IsUnloadAllSet(loadDimension_Builder) ? base.unloadAll() : global::com.draravan.jopt.config.types.LoadDimension.Builder.GetUnloadAll(loadDimension_Builder);
		}
		// Each call returns a fresh Builder with both required bits still set, so builders are
		// never shared between callers.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.LoadDimension.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.LoadDimension.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
		}
		// Plain field-by-field comparison; callers must ensure the argument is a non-null
		// LoadDimension, which equals does before calling it.
		private bool equalTo(global::com.draravan.jopt.config.types.LoadDimension loadDimension1)
		{
			if (this.unloadAllDimensionValue == loadDimension1.unloadAllDimensionValue && this.totalLoadDimensionValue == loadDimension1.totalLoadDimensionValue && this.unloadAllValue == loadDimension1.unloadAllValue)
				return true;
			return false;
		}
		// Returns this when the value is unchanged, so callers can compare by reference to detect
		// a no-op; otherwise copies the other two fields into a new instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.LoadDimension withUnloadAllDimension(int i)
		{
			if (this.unloadAllDimensionValue == i)
				return this;
			return new global::com.draravan.jopt.config.types.LoadDimension(i, this.totalLoadDimensionValue, this.unloadAllValue);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.LoadDimension withTotalLoadDimension(int i)
		{
			if (this.totalLoadDimensionValue == i)
				return this;
			return new global::com.draravan.jopt.config.types.LoadDimension(this.unloadAllDimensionValue, i, this.unloadAllValue);
		}
		// Same copy-on-change rule as the other with methods, applied to the flag.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.LoadDimension withUnloadAll(bool b)
		{
			int i = b ? 1 : 0;
			if ((this.unloadAllValue ? 1 : 0) == i)
				return this;
			return new global::com.draravan.jopt.config.types.LoadDimension(this.unloadAllDimensionValue, this.totalLoadDimensionValue, i != 0);
		}
		// Reference equality short-circuits first; a null or a different type fails the type test
		// and yields false, so only another LoadDimension with equal fields returns true.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals([global::javax.annotation.Nullable(new object[] {
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})] object obj)
		{
			if ((object)this == obj)
				return true;
			if (obj is global::com.draravan.jopt.config.types.LoadDimension && this.equalTo((global::com.draravan.jopt.config.types.LoadDimension)obj))
				return true;
			return false;
		}
		// Mixes the fields in declaration order with h = h + (h << 5) + field, starting from h =
		// 5381; int arithmetic wraps silently on overflow in the default unchecked context.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// 172192 is 5381 << 5, so this is the first mixing step written out; with
			// unloadAllDimension 1, i1 is 5381 + 172192 + 1 = 177574.
			int i1 = 5381 + (172192 + this.unloadAllDimensionValue);
			int i2 = i1;
			// Continuing the example with totalLoadDimension 2, i3 is 177574 + (177574 << 5) + 2 =
			// 177574 + 5682368 + 2 = 5859944.
			int i3 = i1 + ((i2 << 5) + this.totalLoadDimensionValue);
			i2 = i3;
			// The flag enters through BooleanHashCode, which delegates to the external boolean
			// hash, so equal instances always produce equal hashes.
			return i3 + ((i2 << 5) + global::com.draravan.jopt.config.types.LoadDimension.BooleanHashCode(this.unloadAllValue));
		}
		// Produces text such as LoadDimension{unloadAllDimension=1, totalLoadDimension=2,
		// unloadAll=false}; all three values are primitives, so omitNullValues never drops one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("LoadDimension").omitNullValues().add("unloadAllDimension", this.unloadAllDimensionValue).add("totalLoadDimension", this.totalLoadDimensionValue).add("unloadAll", this.unloadAllValue).toString();
		}
		// Jackson's delegating creator: Jackson binds the incoming object to LoadDimensionJson
		// first and then hands it here to produce the immutable instance.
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
		internal static global::com.draravan.jopt.config.types.LoadDimension fromJson(global::com.draravan.jopt.config.types.LoadDimension.LoadDimensionJson loadDimension_Json)
		{
			global::com.draravan.jopt.config.types.LoadDimension.Builder builder = global::com.draravan.jopt.config.types.LoadDimension.builder();
			// Each Has flag is set only when Jackson called the matching setter, so absent
			// properties are left unset in the builder rather than being forced to zero or false.
			if (loadDimension_Json.HasUnloadAllDimension)
				builder.unloadAllDimension(loadDimension_Json.UnloadAllDimensionInput);
			if (loadDimension_Json.HasTotalLoadDimension)
				builder.totalLoadDimension(loadDimension_Json.TotalLoadDimensionInput);
			if (loadDimension_Json.HasUnloadAll)
				builder.unloadAll(loadDimension_Json.UnloadAllInput);
			// Throws IllegalStateException naming unloadAllDimension and/or totalLoadDimension if
			// either was missing from the input; a missing unloadAll is allowed and falls back to
			// the base default.
			return builder.build();
		}
		// Returns the argument itself when it is already a LoadDimension, because instances are
		// immutable; any other implementation is copied value by value through a Builder.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.LoadDimension copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.LoadDimensionBase loadDimension1)
		{
			if ((object)loadDimension1 is global::com.draravan.jopt.config.types.LoadDimension)
				return (global::com.draravan.jopt.config.types.LoadDimension)(object)loadDimension1;
			return global::com.draravan.jopt.config.types.LoadDimension.builder().from(loadDimension1).build();
		}
		// Resolves Guava's Booleans.hashCode on first use and caches the handle in
		// BooleanHashHandle; later calls reuse it.
		internal static int BooleanHashCode(bool value)
		{
			// The lookup is keyed to this class's caller identity from GetCallerId.
			if ((object)global::com.draravan.jopt.config.types.LoadDimension.BooleanHashHandle == null)
				global::com.draravan.jopt.config.types.LoadDimension.BooleanHashHandle = global::IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<global::IKVM.Runtime.MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", global::com.draravan.jopt.config.types.LoadDimension.GetCallerId());
			return global::com.draravan.jopt.config.types.LoadDimension.BooleanHashHandle.Invoke(value);
		}
		// Lazily created caller identity for the dynamic lookup; null until GetCallerId first
		// runs.
		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID callerId;
		// Creates the CallerIdToken on the first call and returns the cached one afterwards.
		internal static global::ikvm.@internal.CallerID GetCallerId()
		{
			if ((object)global::com.draravan.jopt.config.types.LoadDimension.callerId == null)
				global::com.draravan.jopt.config.types.LoadDimension.callerId = new global::com.draravan.jopt.config.types.LoadDimension.CallerIdToken();
			return global::com.draravan.jopt.config.types.LoadDimension.callerId;
		}
		// Collects values before build; required fields are tracked in initBits and the optional
		// flag in optBits, so build can tell unset from set-to-zero.
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Bit 1 marks unloadAllDimension and bit 2 marks totalLoadDimension; the optional flag
			/// uses its own mask, which is why it can share the value 1.
			/// </summary>
			private const long INIT_BIT_UNLOAD_ALL_DIMENSION = 1L;
			private const long INIT_BIT_TOTAL_LOAD_DIMENSION = 2L;
			private const long OPT_BIT_UNLOAD_ALL = 1L;
			/// <summary>
			/// Starts at 3 (both required bits set), and each required setter clears its bit; build
			/// succeeds only when this reaches 0.
			/// </summary>
			private long initBits;
			/// <summary>
			/// Bit 1 records that unloadAll was given explicitly, letting the LoadDimension
			/// constructor choose between the given value and the base default.
			/// </summary>
			private long optBits;
			private int unloadAllDimensionValue;
			private int totalLoadDimensionValue;
			private bool unloadAllValue;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.initBits = 3L;
			}
			/// <summary>
			/// Lists the names whose bits are still set; with only totalLoadDimension given,
			/// initBits is 1 and the message ends with [unloadAllDimension].
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((this.initBits & 1L) != 0L)
					((global::java.util.List)arrayList).add((object)"unloadAllDimension");
				if ((this.initBits & 2L) != 0L)
					((global::java.util.List)arrayList).add((object)"totalLoadDimension");
				return new global::java.lang.StringBuilder("Cannot build LoadDimension, some of required attributes are not set ").append((object)arrayList).toString();
			}
			/// <summary>
			/// Throws NullPointerException with the message instance for a null argument; otherwise
			/// copies all three values, which also clears both required bits and marks unloadAll as
			/// set.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.LoadDimension.Builder @from(global::com.draravan.jopt.config.types.OptimizationConfigBase.LoadDimensionBase loadDimension1)
			{
				global::java.util.Objects.requireNonNull((object)loadDimension1, "instance");
				this.unloadAllDimension(loadDimension1.unloadAllDimension());
				this.totalLoadDimension(loadDimension1.totalLoadDimension());
				this.unloadAll(loadDimension1.unloadAll());
				return this;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"totalLoadDimension"
		})]
			public global::com.draravan.jopt.config.types.LoadDimension.Builder totalLoadDimension(int i)
			{
				this.totalLoadDimensionValue = i;
				// Masking with -3 (all bits except bit 2) clears only the totalLoadDimension bit;
				// calling again keeps it cleared and overwrites the value.
				this.initBits &= -3L;
				return this;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAll"
		})]
			public global::com.draravan.jopt.config.types.LoadDimension.Builder unloadAll(bool b)
			{
				int i = b ? 1 : 0;
				this.unloadAllValue = i != 0;
				// Marks the optional flag as given, so build keeps this value even when it is
				// false.
				this.optBits |= 1L;
				return this;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAllDimension"
		})]
			public global::com.draravan.jopt.config.types.LoadDimension.Builder unloadAllDimension(int i)
			{
				this.unloadAllDimensionValue = i;
				// Masking with -2 (all bits except bit 1) clears only the unloadAllDimension bit.
				this.initBits &= -2L;
				return this;
			}
			private bool unloadAllIsSet()
			{
				if ((this.optBits & 1L) != 0L)
					return true;
				return false;
			}
			/// <summary>
			/// Overload for callers holding the concrete type; forwards to the base-typed version,
			/// so the copy rules are identical.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.LoadDimension.Builder from(global::com.draravan.jopt.config.types.LoadDimension ld)
			{
				return this.@from((global::com.draravan.jopt.config.types.OptimizationConfigBase.LoadDimensionBase)ld);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.LoadDimension build()
			{
				// Any remaining bit means a required value was never supplied; no instance is
				// created in that case.
				if (this.initBits != 0L)
				{
					string s = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(s);
				}
				// Hands the builder itself to the constructor, which reads the fields through the
				// static accessors below.
				return new global::com.draravan.jopt.config.types.LoadDimension(this, (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
			}
			/// <summary>
			/// Static accessors let the outer class read the builder's private state during
			/// construction.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static int GetUnloadAllDimension(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder)
			{
				return loadDimension_Builder.unloadAllDimensionValue;
			}
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static int GetTotalLoadDimension(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder)
			{
				return loadDimension_Builder.totalLoadDimensionValue;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static bool IsUnloadAllSet(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder)
			{
				return loadDimension_Builder.unloadAllIsSet();
			}
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static bool GetUnloadAll(global::com.draravan.jopt.config.types.LoadDimension.Builder loadDimension_Builder)
			{
				return loadDimension_Builder.unloadAllValue;
			}
			/// <summary>
			/// Lets LoadDimension.builder reach the private constructor; the tag is ignored.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag builder__DefaultConstructorMarker) : this()
			{
			}
		}
		// Deserialization target only: with field auto-detection turned off, Jackson writes
		// properties solely through the annotated setters, which also record presence in the Has
		// fields.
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
		internal sealed class LoadDimensionJson : global::com.draravan.jopt.config.types.OptimizationConfigBase.LoadDimensionBase
		{
			internal int UnloadAllDimensionInput;
			// Each Has flag distinguishes an absent property from one explicitly set to 0 or
			// false, which fromJson relies on.
			internal bool HasUnloadAllDimension;
			internal int TotalLoadDimensionInput;
			internal bool HasTotalLoadDimension;
			internal bool UnloadAllInput;
			internal bool HasUnloadAll;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal LoadDimensionJson()
			{
			}
			// Called by Jackson for the unloadAllDimension property; stores the value and marks it
			// present.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAllDimension"
		})]
			private void SetUnloadAllDimension(int i)
			{
				this.UnloadAllDimensionInput = i;
				this.HasUnloadAllDimension = true;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"totalLoadDimension"
		})]
			private void SetTotalLoadDimension(int i)
			{
				this.TotalLoadDimensionInput = i;
				this.HasTotalLoadDimension = true;
			}
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"unloadAll"
		})]
			private void SetUnloadAll(bool b)
			{
				int i = b ? 1 : 0;
				this.UnloadAllInput = i != 0;
				this.HasUnloadAll = true;
			}
			// The accessors exist only to satisfy the base type; reading values from this holder
			// throws UnsupportedOperationException, so fromJson reads the fields directly.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public sealed override int unloadAllDimension()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public sealed override int totalLoadDimension()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public sealed override bool unloadAll()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
		// Marker subclass used only as this class's caller identity for the dynamic lookup.
		private sealed class CallerIdToken : global::ikvm.@internal.CallerID
		{
			internal CallerIdToken()
			{
			}
		}
	}
}
