/*
 * Holds an immutable link between two element ids and a connection type, and offers three ways to
 * create one. The checked factory `of` builds it directly. A Builder tracks which of the three
 * required values are still missing. On the JSON path, Jackson fills an ElementConnectionJsonData
 * holder through its annotated setters, and fromJson replays the non-null values into a Builder.
 * Once built, every field is non-null: the with methods null-check the new value and return either
 * the same instance, when nothing changes, or a fresh copy made through the unchecked private
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime;
using IKVM.Runtime;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Immutable value type: all three fields are set once in a constructor and read back by the
	/// overriding accessors below. Their JsonProperty names match the names used by the Builder
	/// setters and the JSON holder.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class ElementConnection : OptimizationConfigBase.ElementConnectionBase
	{
		// Each of the three fields is non-null once the object exists, because the checked
		// constructor and every Builder setter reject null, and the with methods check before
		// copying.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string fromElementIdValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string toElementIdValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::com.draravan.jopt.config.types.ElementConnectionType typeValue;

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromElementId" })]
		public sealed override string fromElementId()
		{
			return fromElementIdValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toElementId" })]
		public sealed override string toElementId()
		{
			return toElementIdValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
		public sealed override global::com.draravan.jopt.config.types.ElementConnectionType type()
		{
			return typeValue;
		}

		// Each call returns a new Builder with all three required bits set; the access-tag
		// argument is passed as null and the chained constructor never reads it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ElementConnection.Builder builder()
		{
			return new ElementConnection.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		// Entry point used by Builder.build. The access tag is ignored and the call goes straight
		// to the unchecked constructor, so the Builder's own checks are what keep the fields
		// non-null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal ElementConnection(ElementConnection original, string fromElementId, string toElementId, global::com.draravan.jopt.config.types.ElementConnectionType type, BindingResourceConstraint.BuilderAccessTag accessTag)
		    : this(original, fromElementId, toElementId, type)
		{
		}

		// Unchecked constructor: original is not read and no value is null-checked, so callers
		// must pass values that are already validated, as the with methods and build do.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ElementConnection(ElementConnection original, string fromElementId, string toElementId, global::com.draravan.jopt.config.types.ElementConnectionType type)
		{
			fromElementIdValue = fromElementId;
			toElementIdValue = toElementId;
			typeValue = type;
		}

		// Checked constructor used by `of`: a null argument throws NullPointerException carrying
		// the field name, so of(null, "b", t) fails with the message fromElementId.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ElementConnection(string fromElementId, string toElementId, global::com.draravan.jopt.config.types.ElementConnectionType type)
		{
			fromElementIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)fromElementId, "fromElementId");
			toElementIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)toElementId, "toElementId");
			typeValue = (global::com.draravan.jopt.config.types.ElementConnectionType)(object)global::java.util.Objects.requireNonNull((object)type, "type");
		}

		// Field-by-field comparison behind equals. Strings compare by content and the type through
		// its own equals; all three must match.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(ElementConnection other)
		{
			if (global::java.lang.String.instancehelper_equals(fromElementIdValue, (object)other.fromElementIdValue) && global::java.lang.String.instancehelper_equals(toElementIdValue, (object)other.toElementIdValue) && global::java.lang.Object.instancehelper_equals((object)typeValue, (object)other.typeValue))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementConnection withFromElementId(string str)
		{
			str = (string)(object)global::java.util.Objects.requireNonNull((object)str, "fromElementId");
			// An equal string returns this object unchanged, so calling withFromElementId("a") on
			// a connection already from "a" allocates nothing and keeps reference identity.
			if (global::java.lang.String.instancehelper_equals(fromElementIdValue, (object)str))
			{
				return this;
			}
			return new ElementConnection(this, str, toElementIdValue, typeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementConnection withToElementId(string str)
		{
			str = (string)(object)global::java.util.Objects.requireNonNull((object)str, "toElementId");
			if (global::java.lang.String.instancehelper_equals(toElementIdValue, (object)str))
			{
				return this;
			}
			return new ElementConnection(this, fromElementIdValue, str, typeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementConnection withType(global::com.draravan.jopt.config.types.ElementConnectionType ect)
		{
			// Compares by reference before the null check, so passing the current type returns
			// this at once; any other value is null-checked and then copied into a new instance.
			if ((object)typeValue == (object)ect)
			{
				return this;
			}
			ect = (global::com.draravan.jopt.config.types.ElementConnectionType)(object)global::java.util.Objects.requireNonNull((object)ect, "type");
			return new ElementConnection(this, fromElementIdValue, toElementIdValue, ect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			// Reference equality short-circuits. Otherwise only another ElementConnection with
			// equal fields matches, so a different implementation of the base type never equals
			// this one.
			if ((object)this == obj)
			{
				return true;
			}
			if (obj is ElementConnection && equalTo((ElementConnection)obj))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Folds each field hash into a running total h as h + (h << 5) + fieldHash, starting
			// from 5381. Since 172192 is 5381 << 5, this line is that same step applied to the
			// first field.
			int am = 5381 + (172192 + global::java.lang.String.instancehelper_hashCode(fromElementIdValue));
			int al = am;
			// al holds the total before this step, so am + (al << 5) is 33 times the previous
			// total, to which the next field hash is added; swapping the two ids therefore usually
			// changes the result.
			int an = am + ((al << 5) + global::java.lang.String.instancehelper_hashCode(toElementIdValue));
			al = an;
			return an + ((al << 5) + global::java.lang.Object.instancehelper_hashCode((object)typeValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Uses Guava's MoreObjects format, e.g. ElementConnection{fromElementId=a,
			// toElementId=b, type=...} with the type's own toString; omitNullValues drops nothing
			// here since the fields are never null.
			return global::com.google.common.@base.MoreObjects.toStringHelper("ElementConnection").omitNullValues().@add("fromElementId", (object)fromElementIdValue).@add("toElementId", (object)toElementIdValue).@add("type", (object)typeValue).toString();
		}

		// Jackson delegating creator: Jackson first binds the whole JSON value into an
		// ElementConnectionJsonData, then this method turns it into a real instance through the
		// Builder.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[]
		{
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[]
		{
		(byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING"
		}
		}) ]
		internal static ElementConnection fromJson(ElementConnection.ElementConnectionJsonData json)
		{
			ElementConnection.Builder instanceBuilder = builder();
			// Only non-null inputs are passed on, because the Builder setters throw on null; a
			// missing or null property instead leaves its init bit set.
			if (json.fromElementIdInput != null)
			{
				instanceBuilder.fromElementId(json.fromElementIdInput);
			}
			if (json.toElementIdInput != null)
			{
				instanceBuilder.toElementId(json.toElementIdInput);
			}
			if ((object)json.typeInput != null)
			{
				instanceBuilder.type(json.typeInput);
			}
			// Throws IllegalStateException naming every absent property, e.g. JSON with only
			// fromElementId lists [toElementId, type].
			return instanceBuilder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ElementConnection of(string str1, string str2, global::com.draravan.jopt.config.types.ElementConnectionType ect)
		{
			// Direct factory with no Builder; the arguments are from id, to id and type in that
			// order, each null-checked by the constructor.
			return new ElementConnection(str1, str2, ect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ElementConnection copyOf(OptimizationConfigBase.ElementConnectionBase instance)
		{
			// An ElementConnection is returned as is, since it is immutable. Any other base
			// implementation is copied field by field through the Builder, which throws if one of
			// its accessors returns null.
			if ((object)instance is ElementConnection)
			{
				return (ElementConnection)(object)instance;
			}
			return builder().@from(instance).build();
		}

		// Mutable helper that collects the three values and refuses to build until all have been
		// given. build does not reset it, so a later build yields another instance equal to the
		// first.
		public sealed class Builder : object
		{
			/// <summary>
			/// Each constant names one bit of initBits; a set bit means that value has not been
			/// supplied yet.
			/// </summary>
			private const long INIT_BIT_FROM_ELEMENT_ID = 1L;

			private const long INIT_BIT_TO_ELEMENT_ID = 2L;

			private const long INIT_BIT_TYPE = 4L;

			/// <summary>
			/// Starts at 7 (all three bits) in the constructor, and each setter clears its own bit
			/// so build can test for zero. Example: after fromElementId and type, 7 &amp; ~1 &amp;
			/// ~4 leaves 2, the toElementId bit.
			/// </summary>
			private long initBits;
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string fromElementIdValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string toElementIdValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::com.draravan.jopt.config.types.ElementConnectionType typeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ElementConnection build()
			{
				// Any remaining bit means a required value was never set; the values themselves
				// are not re-checked, because the setters already refused null.
				if (initBits != 0)
				{
					string message = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				return new ElementConnection(default, fromElementIdValue, toElementIdValue, typeValue, default);
			}

			/// <summary>
			/// Setting a value twice simply overwrites it; the bit is already clear after the first
			/// call.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromElementId" })]
			public ElementConnection.Builder fromElementId(string str)
			{
				fromElementIdValue = (string)global::java.util.Objects.requireNonNull((object)str, "fromElementId");
				// -2 is ~1 in two's complement, so this clears only the fromElementId bit; -3 and
				// -5 below clear bits 2 and 4 the same way.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toElementId" })]
			public ElementConnection.Builder toElementId(string str)
			{
				toElementIdValue = (string)global::java.util.Objects.requireNonNull((object)str, "toElementId");
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public ElementConnection.Builder type(global::com.draravan.jopt.config.types.ElementConnectionType ect)
			{
				typeValue = (global::com.draravan.jopt.config.types.ElementConnectionType)global::java.util.Objects.requireNonNull((object)ect, "type");
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 7L;
			}

			/// <summary>
			/// Lists the missing names in bit order; the list's toString supplies the bracketed,
			/// comma-separated form appended to the fixed prefix.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if ((initBits & 1) != 0)
				{
					((global::java.util.List)attributes).@add((object)"fromElementId");
				}
				if ((initBits & 2) != 0)
				{
					((global::java.util.List)attributes).@add((object)"toElementId");
				}
				if ((initBits & 4) != 0)
				{
					((global::java.util.List)attributes).@add((object)"type");
				}
				return new global::java.lang.StringBuilder("Cannot build ElementConnection, some of required attributes are not set ").append((object)attributes).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ElementConnection.Builder @from(OptimizationConfigBase.ElementConnectionBase instance)
			{
				// Calls all three setters, so a source whose accessor returns null fails with
				// NullPointerException, and any values set earlier on this Builder are
				// overwritten.
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				fromElementId(instance.fromElementId());
				toElementId(instance.toElementId());
				type(instance.type());
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ElementConnection.Builder @from(ElementConnection ec)
			{
				// Typed overload that forwards to the base-type version.
				return this.@from((OptimizationConfigBase.ElementConnectionBase)ec);
			}

			/// <summary>
			/// Access-tag constructor used by builder(); the tag is not read, and setup continues
			/// in the private constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
			    : this()
			{
			}
		}

		// Plain holder for JSON input. Automatic field detection is off, so Jackson fills it only
		// through the three annotated private setters, and any property may stay null.
		[Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[]
		{
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[]
		{
		(byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE"
		}
		}) ]
		internal sealed class ElementConnectionJsonData : OptimizationConfigBase.ElementConnectionBase
		{
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string fromElementIdInput;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string toElementIdInput;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::com.draravan.jopt.config.types.ElementConnectionType typeInput;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ElementConnectionJsonData()
			{
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromElementId" })]
			private void setFromElementId(string fromElementId)
			{
				// Stores the raw value, null included; validation happens later in fromJson and
				// the Builder.
				fromElementIdInput = fromElementId;
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toElementId" })]
			private void setToElementId(string toElementId)
			{
				toElementIdInput = toElementId;
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			private void setType(global::com.draravan.jopt.config.types.ElementConnectionType type)
			{
				typeInput = type;
			}

			// The base-type accessors are not meant to be called on this holder and always throw
			// UnsupportedOperationException; fromJson reads the input fields directly instead.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override string fromElementId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override string toElementId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override global::com.draravan.jopt.config.types.ElementConnectionType type()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
