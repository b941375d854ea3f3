/*
 * Holds an immutable value made of one required UKPostCode and an ordered, immutable list of
 * further codes, and offers several ways to create it: static of factories, a mutable Builder,
 * copying with-methods and a Jackson creator fed by the JsonPayload holder. The Builder uses two
 * bit fields to record whether the code was given and whether any extra-code method ran. build
 * refuses to finish while the code is missing and, when no extra codes were given, takes the list
 * the base class returns. Equality and hash cover both fields, so the same codes in a different
 * order make a different value.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using com.google.common.collect;

namespace com.draravan.jopt.config.types {
  /// <summary>
  /// Both fields are assigned once in a constructor, and the list is a Guava ImmutableList, so an
  /// instance cannot be changed after it is created.
  /// </summary>
  [SourceFile(null)]
[javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
[javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
public sealed class UKPostCodeQualification : OptimizationConfigBase.UKPostCodeQualificationBase {
		// Not null on any instance created here: the factory path and withMyCode check it with
		// requireNonNull, and the Builder path reaches the constructor only after build has seen
		// the code set.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
private UKPostCode code;
		// Ordered list of additional codes. It may be empty, but Guava's ImmutableList holds no
		// null elements, so copying a source that contains a null element throws.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
private com.google.common.collect.ImmutableList extraCodes;
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myCode" })]
public sealed override UKPostCode myCode() {
			return code;
		}

		// Returns the stored list itself, not a copy. It cannot be changed through this reference
		// because it is an ImmutableList.
		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/UKPostCode;>;"), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myExtraCodes" })]
public override com.google.common.collect.ImmutableList myExtraCodes() {
			return extraCodes;
		}

		// The cast to Iterable makes the call pick the Iterable overload, so both factories share
		// one constructor and its checks.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/config/types/UKPostCode;Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification;")]
public static com.draravan.jopt.config.types.UKPostCodeQualification of(UKPostCode ukpc, java.util.List l) {
			return of(ukpc, (java.lang.Iterable)l);
		}

		// Entry point used by Builder.build. The tag argument is ignored, and build passes null
		// for it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
internal UKPostCodeQualification(UKPostCodeQualification.Builder source, BindingResourceConstraint.BuilderAccessTag accessTag) : this(source) {
		}

		// Used by the of factories. A null myCode throws NullPointerException with the message
		// "myCode". The extra codes are copied, so later changes to the caller's collection do not
		// reach this instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/config/types/UKPostCode;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)V")]
private UKPostCodeQualification(UKPostCode myCode, java.lang.Iterable myExtraCodes) {
			code = (UKPostCode)java.util.Objects.requireNonNull(myCode, "myCode");
			extraCodes = com.google.common.collect.ImmutableList.copyOf(myExtraCodes);
		}

		// Reads the builder's state through its static accessors. The code is not checked here
		// because build has already refused any builder whose myCode bit is still set. When no
		// extra-code method was called, the list comes from the base class's myExtraCodes, copied
		// into an ImmutableList; otherwise the builder's accumulated list is built.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private UKPostCodeQualification(UKPostCodeQualification.Builder source) {
			code = com.draravan.jopt.config.types.UKPostCodeQualification.Builder.PostCodeOf(source);
			extraCodes = !com.draravan.jopt.config.types.UKPostCodeQualification.Builder.ExtraCodesSet(source) ? com.google.common.collect.ImmutableList.copyOf((java.util.Collection)base.myExtraCodes()) : com.draravan.jopt.config.types.UKPostCodeQualification.Builder.ExtraCodesBuilder(source).build();
		}

		// Used by the with-methods. The values arrive already checked and copied, so they are
		// stored as given; the original argument is not read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/config/types/UKPostCodeQualification;Lcom/draravan/jopt/config/types/UKPostCode;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/UKPostCode;>;)V")]
private UKPostCodeQualification(com.draravan.jopt.config.types.UKPostCodeQualification original, UKPostCode myCode, com.google.common.collect.ImmutableList myExtraCodes) {
			code = myCode;
			extraCodes = myExtraCodes;
		}

		// Each call returns a fresh Builder with myCode unset and no extra codes.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static com.draravan.jopt.config.types.UKPostCodeQualification.Builder builder() {
			return new com.draravan.jopt.config.types.UKPostCodeQualification.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		// Compares the code and the list with their own equals. List equality depends on order, so
		// [A, B] and [B, A] are unequal.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private bool equalTo(com.draravan.jopt.config.types.UKPostCodeQualification another) {
			if (code.equals((object)another.code) && extraCodes.equals((object)another.extraCodes))
				return true;
			return false;
		}

		// Throws NullPointerException for a null code. An empty iterable gives an empty extra
		// list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/config/types/UKPostCode;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification;")]
public static com.draravan.jopt.config.types.UKPostCodeQualification of(UKPostCode ukpc, java.lang.Iterable i) {
			return new UKPostCodeQualification(ukpc, i);
		}

		// Returns this unchanged when the same code object is passed. Otherwise a null code
		// throws, and the new instance shares the existing extra list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public UKPostCodeQualification withMyCode(UKPostCode ukpc) {
			if (object.ReferenceEquals(code, ukpc))
				return this;
			ukpc = (UKPostCode)java.util.Objects.requireNonNull(ukpc, "myCode");
			return new UKPostCodeQualification(this, ukpc, extraCodes);
		}

		// Always builds a new instance, even for an identical array. The array is copied, so later
		// writes to it have no effect.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public UKPostCodeQualification withMyExtraCodes(params UKPostCode[] ukpcarr) {
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf((object[])ukpcarr);
			return new UKPostCodeQualification(this, code, newValue);
		}

		// Returns this when the very same list object is passed back, as in
		// x.withMyExtraCodes(x.myExtraCodes()). Any other iterable is copied into a new list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification;")]
public UKPostCodeQualification withMyExtraCodes(java.lang.Iterable i) {
			if (object.ReferenceEquals(extraCodes, i))
				return this;
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(i);
			return new UKPostCodeQualification(this, code, newValue);
		}

		// Only another UKPostCodeQualification with equal fields compares equal. A JsonPayload or
		// any other subtype of the base class never does, even with the same data.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override bool equals([javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			if (obj is com.draravan.jopt.config.types.UKPostCodeQualification && equalTo((UKPostCodeQualification)obj))
				return true;
			return false;
		}

		// Combines the code hash and the list hash in a fixed order. Worked case: a code hash of 0
		// and an empty list (hash 1) give hash = 5381 + 172192 + 0 = 177573, then 177573 + (177573
		// << 5) + 1 = 177573 + 5682336 + 1 = 5859910.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override int hashCode() {
			int hash = 5381 + (172192 + code.hashCode());
			int previous = hash;
			return hash + ((previous << 5) + extraCodes.hashCode());
		}

		// Produces text that starts with the TYPE_NAME value, followed by {myCode=...,
		// myExtraCodes=[...]}. omitNullValues drops a null field from the output.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override string toString() {
			return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("myCode", (object)code).@add("myExtraCodes", (object)extraCodes).toString();
		}

		// In delegating mode, Jackson first binds the whole JSON object into a JsonPayload and
		// passes that here. A missing or null myCode leaves the builder's code unset, so build
		// throws IllegalStateException. A missing myExtraCodes leaves HasExtraCodes false, so the
		// base-class default list is used; an explicit empty array gives an empty list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Obsolete, java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" }), com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"DELEGATING"
			} })]
internal static com.draravan.jopt.config.types.UKPostCodeQualification fromJson(UKPostCodeQualification.JsonPayload json) {
			com.draravan.jopt.config.types.UKPostCodeQualification.Builder result = builder();
			if (json.PostCodeValue != null)
				result.myCode(json.PostCodeValue);
			if (json.HasExtraCodes)
				result.addAllMyExtraCodes(json.ExtraCodeList);
			return result.build();
		}

		// Returns the argument itself when it already is this type, so no copy is made. Any other
		// implementation is read through its accessors into a new instance. A null argument fails
		// with NullPointerException in Builder.from.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static com.draravan.jopt.config.types.UKPostCodeQualification copyOf(OptimizationConfigBase.UKPostCodeQualificationBase instance) {
			if (instance is com.draravan.jopt.config.types.UKPostCodeQualification)
				return (UKPostCodeQualification)instance;
			return builder().@from(instance).build();
		}

		// Returns the same list as myExtraCodes, typed as java.util.List, and is bound to the same
		// JSON property name.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myExtraCodes" })]
public java.util.List MyExtraCodesAsList() {
			return myExtraCodes();
		}

		[SourceFile(null)]
public sealed class Builder : java.lang.Object {
/// <summary>
/// Both masks are 1 because they sit in separate fields: initBits tracks required values still
/// missing, and optBits tracks optional values that were touched.
/// </summary>
private const long INIT_BIT_MY_CODE = 1L;
private const long OPT_BIT_MY_EXTRA_CODES = 1L;
/// <summary>
/// Bit 0 set means myCode has not been supplied yet. build requires this whole field to be zero.
/// </summary>
private long initBits;
/// <summary>
/// Bit 0 set means at least one extra-code method ran. That makes the built instance use this
/// builder's list instead of the base-class default.
/// </summary>
private long optBits;
			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
private UKPostCode code;
			[Modifiers(Modifiers.Private)]
private com.google.common.collect.ImmutableList.Builder extraCodesBuilder;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Builder() {
				// Starts with myCode marked missing and an empty list accumulator.
				initBits = 1L;
				extraCodesBuilder = com.google.common.collect.ImmutableList.builder();
			}

			/// <summary>
			/// Appends rather than replaces, so repeated calls accumulate. Null elements are
			/// rejected by the Guava builder.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification$Builder;")]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder addAllMyExtraCodes(java.lang.Iterable i) {
				extraCodesBuilder.addAll(i);
				optBits |= 1L;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private string formatRequiredAttributesMessage() {
				// There is only one required attribute, so the list is either empty or [myCode],
				// and the message ends with "[myCode]".
				java.util.ArrayList attributes = new java.util.ArrayList();
				if ((initBits & 1L) != 0L)
					((java.util.List)attributes).@add((object)"myCode");
				return new java.lang.StringBuilder("Cannot build UKPostCodeQualification, some of required attributes are not set ").append((object)attributes).toString();
			}

			/// <summary>
			/// Copies the code and the extras from any base implementation. The extras are appended
			/// to whatever this builder already holds, and a null code from the source throws in
			/// myCode.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal com.draravan.jopt.config.types.UKPostCodeQualification.Builder @from(OptimizationConfigBase.UKPostCodeQualificationBase instance) {
				java.util.Objects.requireNonNull(instance, "instance");
				myCode(instance.myCode());
				addAllMyExtraCodes(instance.myExtraCodes());
				return this;
			}

			/// <summary>
			/// Clears bit 0 of initBits, because -2 has every bit set except the lowest: 1 &amp; -2
			/// = 0, which lets build proceed. Calling it again replaces the code.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myCode" })]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder myCode(UKPostCode ukpc) {
				code = (UKPostCode)java.util.Objects.requireNonNull(ukpc, "myCode");
				initBits &= -2L;
				return this;
			}

private bool myExtraCodesIsSet() {
				if ((optBits & 1L) != 0L)
					return true;
				return false;
			}

			/// <summary>
			/// Typed overload that forwards to the base-class version, so both share its null check
			/// and its append behaviour.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder @from(UKPostCodeQualification ukpcq) {
				return @from((OptimizationConfigBase.UKPostCodeQualificationBase)ukpcq);
			}

			/// <summary>
			/// Appends one code. A null code throws NullPointerException from the Guava builder.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder addMyExtraCodes(UKPostCode ukpc) {
				extraCodesBuilder.@add(ukpc);
				optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Appends the elements in array order. Passing no arguments still marks the extra
			/// codes as set, so the result gets an empty list instead of the base-class default.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder addMyExtraCodes(params UKPostCode[] ukpcarr) {
				extraCodesBuilder.@add((object[])ukpcarr);
				optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Unlike addAllMyExtraCodes, this first swaps in a fresh accumulator, so it discards
			/// codes added earlier and replaces the list. Jackson binds the myExtraCodes property
			/// here.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification$Builder;"), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myExtraCodes" })]
public com.draravan.jopt.config.types.UKPostCodeQualification.Builder myExtraCodes(java.lang.Iterable i) {
				extraCodesBuilder = com.google.common.collect.ImmutableList.builder();
				return addAllMyExtraCodes(i);
			}

			/// <summary>
			/// Throws IllegalStateException naming the missing attribute when myCode was never set.
			/// Otherwise it passes itself to the outer constructor, which reads its state through
			/// the static accessors below.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public UKPostCodeQualification build() {
				if (initBits != 0L) {
					string message = formatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
				return new UKPostCodeQualification(this, (BindingResourceConstraint.BuilderAccessTag)null);
			}

			/// <summary>
			/// These static accessors give the outer class read access to the builder's private
			/// state during construction.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
internal static UKPostCode PostCodeOf(com.draravan.jopt.config.types.UKPostCodeQualification.Builder source) {
				return source.code;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
internal static bool ExtraCodesSet(com.draravan.jopt.config.types.UKPostCodeQualification.Builder source) {
				return source.myExtraCodesIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
internal static com.google.common.collect.ImmutableList.Builder ExtraCodesBuilder(com.draravan.jopt.config.types.UKPostCodeQualification.Builder source) {
				return source.extraCodesBuilder;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag) : this() {
			}
		}

		// Holder that Jackson fills before fromJson runs. Field auto-detection is off, so only the
		// annotated setters receive values.
		[global::System.Obsolete, SourceFile(null), java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" }), com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" }), com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"NONE"
			} }), com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"NONE"
			} })]
internal sealed class JsonPayload : OptimizationConfigBase.UKPostCodeQualificationBase {
			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
internal UKPostCode PostCodeValue;
			[Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;"), javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
internal java.util.List ExtraCodeList;
			// Records whether the JSON contained myExtraCodes at all, which separates an absent
			// property from an empty array.
			internal bool HasExtraCodes;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal JsonPayload() {
				// Defaults to an empty list for the case where the property is absent.
				ExtraCodeList = com.google.common.collect.ImmutableList.@of();
			}

			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myCode" })]
private void setMyCode(UKPostCode myCode) {
				PostCodeValue = myCode;
			}

			// Marks the property as present, so fromJson adds these codes to the builder.
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;)V"), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "myExtraCodes" })]
private void setMyExtraCodes(java.util.List myExtraCodes) {
				ExtraCodeList = myExtraCodes;
				HasExtraCodes = true;
			}

			// The holder only carries raw values for fromJson, which reads its fields directly.
			// These accessors from the base type throw UnsupportedOperationException.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override UKPostCode myCode() {
				throw new java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
public sealed override java.util.List myExtraCodes() {
				throw new java.lang.UnsupportedOperationException();
			}
		}
	}
}
