/*
 * Holds an immutable postcode value with one required string part (areaIdent) and three optional
 * parts: two integers and one string. It can be created in three ways: the static of factory, the
 * nested Builder, or Jackson deserialization, which fills the UKPostCodeJson holder and then calls
 * fromJson. Optional parts are stored as nullable fields and wrapped back into java.util.Optional
 * on each read, so a null field and an absent part mean the same thing. Every path that yields a
 * new instance (of, build and the with methods) passes it through validate, which calls the
 * inherited check before returning it. equals, hashCode and toString all work on exactly the four
 * stored fields.
 */
using System;

#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Each field is assigned only in the two private constructors, so an instance's values never
	/// change after construction; the with methods return new instances instead.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class UKPostCode : OptimizationConfigBase.UKPostCodeBase
	{
		// Never null when reached through of, withAreaIdent or Builder.build, since each of them
		// rejects a null or missing area before construction.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string areaIdentValue;
		// Null stands for an absent district; districtIdentOpt wraps it back into an Optional, so
		// callers of the accessor never see the null.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private global::java.lang.Integer districtIdentValue;
		// Null stands for an absent sector, wrapped by sectorIdentOpt in the same way as the
		// district.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private global::java.lang.Integer sectorIdentValue;
		// Null stands for an absent unit string; unitIdentOpt wraps it into an Optional on read.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private string unitIdentValue;
		
		// Returns the stored string directly; its JsonProperty name matches the one on
		// UKPostCodeJson.setAreaIdent and Builder.areaIdent.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
		public override sealed string areaIdent()
		{
			return areaIdentValue;
		}
		
		// Builds a new Optional on every call via ofNullable: a postcode without a district
		// returns Optional.empty(), while one built with districtIdentOpt(7) returns an Optional
		// holding 7.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
		public override sealed global::java.util.Optional districtIdentOpt()
		{
			return global::java.util.Optional.ofNullable(districtIdentValue);
		}
		
		// Same wrapping as districtIdentOpt, applied to the sector field.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
		public override sealed global::java.util.Optional sectorIdentOpt()
		{
			return global::java.util.Optional.ofNullable(sectorIdentValue);
		}
		
		// Same wrapping as districtIdentOpt, applied to the nullable unit string.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
		public override sealed global::java.util.Optional unitIdentOpt()
		{
			return global::java.util.Optional.ofNullable(unitIdentValue);
		}

		// Static factory taking the area plus each optional part as an Optional. A null area fails
		// with a NullPointerException in the Optional-unwrapping constructor, and the result then
		// goes through validate. The three Optional arguments must themselves be non-null, because
		// orElse is called on each.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
		public static global::com.draravan.jopt.config.types.UKPostCode of(string str, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3)
		{
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(str, o1, o2, o3));
		}

		// Lets Builder.build reach the private field-copying constructor; it forwards the area and
		// the three part values unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal UKPostCode(com.draravan.jopt.config.types.UKPostCode original, string areaIdent, global::java.lang.Integer districtIdent, global::java.lang.Integer sectorIdent, string unitIdent, BindingResourceConstraint.BuilderAccessTag accessTag) : this(original, areaIdent, districtIdent, sectorIdent, unitIdent)
		{
		}

		// Exposes the private validate step to Builder, so instances from build get the same check
		// as those from of and the with methods.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static com.draravan.jopt.config.types.UKPostCode ValidateInstance(com.draravan.jopt.config.types.UKPostCode instance)
		{
			return validate(instance);
		}

		// Stores the four values as given, without null checks. Callers reject a null area
		// beforehand (withAreaIdent and Builder.build both do), and null in the other three
		// parameters means absent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private UKPostCode(com.draravan.jopt.config.types.UKPostCode original, string areaIdent, 
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.lang.Integer districtIdent, 
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.lang.Integer sectorIdent, 
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string unitIdent)
		{
			areaIdentValue = areaIdent;
			districtIdentValue = districtIdent;
			sectorIdentValue = sectorIdent;
			unitIdentValue = unitIdent;
		}

		// Unwraps each Optional with orElse(null) so the fields keep the nullable form used
		// everywhere else. A null area fails here with a NullPointerException whose message is
		// areaIdent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
		private UKPostCode(string areaIdent, global::java.util.Optional districtIdent, global::java.util.Optional sectorIdent, global::java.util.Optional unitIdent)
		{
			areaIdentValue = ((string)global::java.util.Objects.requireNonNull(areaIdent, "areaIdent"));
			districtIdentValue = ((global::java.lang.Integer)districtIdent.orElse(null));
			sectorIdentValue = ((global::java.lang.Integer)sectorIdent.orElse(null));
			unitIdentValue = ((string)unitIdent.orElse(null));
		}

		// Returns a new Builder whose area bit is still set, so build fails until areaIdent has
		// been supplied.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.UKPostCode.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.UKPostCode.Builder(null);
		}

		// Compares field by field. Objects.equals makes two absent optional parts (both null)
		// count as equal. It is only called from equals, after the type check has ruled out null
		// and other types.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(com.draravan.jopt.config.types.UKPostCode another)
		{
			if (global::java.lang.String.instancehelper_equals(areaIdentValue, another.areaIdentValue) && global::java.util.Objects.equals(districtIdentValue, another.districtIdentValue) && global::java.util.Objects.equals(sectorIdentValue, another.sectorIdentValue) && global::java.util.Objects.equals(unitIdentValue, another.unitIdentValue))
			{
				return true;
			}
			return false;
		}

		// Runs the inherited check on the new instance and returns that same object, so any
		// exception from check reaches the caller of of, build or a with method and the instance
		// is never returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.config.types.UKPostCode validate(com.draravan.jopt.config.types.UKPostCode instance)
		{
			instance.check();
			return instance;
		}

		// Copy-on-write setter. A null argument throws before any comparison. An equal value
		// returns this unchanged, with no new object and no new check. Any other value produces a
		// validated copy with only the area replaced.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode withAreaIdent(string str)
		{
			str = ((string)global::java.util.Objects.requireNonNull(str, "areaIdent"));
			if (global::java.lang.String.instancehelper_equals(areaIdentValue, str))
			{
				return this;
			}
			// The other three parts are passed as their raw nullable values, so parts that are
			// absent stay absent in the copy.
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, str, districtIdentValue, sectorIdentValue, unitIdentValue));
		}

		// Boxes the int so the comparison with the stored Integer is by value. For example, with
		// district 4 stored, an argument of 4 returns this, while 5 yields a new validated copy
		// whose district is 5.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode withDistrictIdentOpt(int i)
		{
			global::java.lang.Integer value = global::java.lang.Integer.valueOf(i);
			if (global::java.util.Objects.equals(districtIdentValue, value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, value, sectorIdentValue, unitIdentValue));
		}

		// Unlike the int overload, this one can clear the district: an empty Optional unwraps to
		// null. That returns this when no district is stored, and otherwise produces a copy with
		// the district absent. The Optional itself must not be null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
		public global::com.draravan.jopt.config.types.UKPostCode withDistrictIdentOpt(global::java.util.Optional o)
		{
			global::java.lang.Integer value = ((global::java.lang.Integer)o.orElse(null));
			if (global::java.util.Objects.equals(districtIdentValue, value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, value, sectorIdentValue, unitIdentValue));
		}

		// Same pattern as the int district overload, applied to the sector part.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode withSectorIdentOpt(int i)
		{
			global::java.lang.Integer value = global::java.lang.Integer.valueOf(i);
			if (global::java.util.Objects.equals(sectorIdentValue, value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, districtIdentValue, value, unitIdentValue));
		}

		// An empty Optional clears the sector; a present value replaces it, unless it equals the
		// stored one, in which case this is returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
		public global::com.draravan.jopt.config.types.UKPostCode withSectorIdentOpt(global::java.util.Optional o)
		{
			global::java.lang.Integer value = ((global::java.lang.Integer)o.orElse(null));
			if (global::java.util.Objects.equals(sectorIdentValue, value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, districtIdentValue, value, unitIdentValue));
		}

		// This string overload cannot clear the unit, because null is rejected with the message
		// unitIdentOpt; clearing goes through the Optional overload with an empty value.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode withUnitIdentOpt(string str)
		{
			str = ((string)global::java.util.Objects.requireNonNull(str, "unitIdentOpt"));
			if (global::java.util.Objects.equals(unitIdentValue, str))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, districtIdentValue, sectorIdentValue, str));
		}

		// An empty Optional clears the unit, and a present string replaces it. Equal values,
		// including absent to absent, return this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
		public global::com.draravan.jopt.config.types.UKPostCode withUnitIdentOpt(global::java.util.Optional o)
		{
			string value = ((string)o.orElse(null));
			if (global::java.util.Objects.equals(unitIdentValue, value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.UKPostCode(this, areaIdentValue, districtIdentValue, sectorIdentValue, value));
		}

		// The reference check handles the identical case cheaply. Any other UKPostCode is compared
		// by its four fields, and null or any other type, UKPostCodeJson included, gives false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
				return true;
			if (obj is com.draravan.jopt.config.types.UKPostCode && equalTo((com.draravan.jopt.config.types.UKPostCode)obj))
			{
				return true;
			}

			return false;
		}

		// Accumulates h = h + (h << 5) + hash(field) over area, district, sector and unit in that
		// order, starting from 5381. Absent parts add Objects.hashCode(null), which is 0.
		// Instances that are equal under equals get equal hashes, because both methods use the
		// same four fields.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// The first step is folded into constants, since 5381 << 5 is 172192. For an area with
			// hash 65, am = 5381 + 172192 + 65 = 177638.
			int am = 5381 + (172192 + global::java.lang.String.instancehelper_hashCode(areaIdentValue));
			int al = am;
			// al carries the running total so that each step shifts the value reached so far.
			// Because of this, field order matters: swapping the district and sector values
			// changes the hash.
			int an = am + ((al << 5) + global::java.util.Objects.hashCode(districtIdentValue));
			al = an;
			int ao = an + ((al << 5) + global::java.util.Objects.hashCode(sectorIdentValue));
			al = ao;
			return ao + ((al << 5) + global::java.util.Objects.hashCode(unitIdentValue));
		}

		// omitNullValues drops absent parts, so a postcode with only an area lists just the
		// areaIdent key. The optional keys show the raw values, not Optional wrappers.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed string toString()
		{
			return ((global::com.google.common.@base.MoreObjects.ToStringHelper)global::com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues()).@add("areaIdent", areaIdentValue).@add("districtIdentOpt", districtIdentValue).@add("sectorIdentOpt", sectorIdentValue).@add("unitIdentOpt", unitIdentValue).toString();
		}

		// Jackson delegating creator. Jackson first fills a UKPostCodeJson from the input, then
		// this method copies each non-null holder field into a Builder. build therefore still
		// requires areaIdent and runs validate, so input without an areaIdent ends in an
		// IllegalStateException.
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static com.draravan.jopt.config.types.UKPostCode fromJson(com.draravan.jopt.config.types.UKPostCode.UKPostCodeJson json)
		{
			com.draravan.jopt.config.types.UKPostCode.Builder am = builder();
			if (json.areaIdentValue != null)
			{
				am.areaIdent(json.areaIdentValue);
			}
			// The holder starts each optional field as Optional.empty(), so these null tests skip
			// only a field whose setter was called with null. An empty Optional is passed on and
			// leaves that builder field null.
			if (((global::java.util.Optional)json.districtIdentValue) != null)
			{
				am.districtIdentOpt(json.districtIdentValue);
			}
			if (((global::java.util.Optional)json.sectorIdentValue) != null)
			{
				am.sectorIdentOpt(json.sectorIdentValue);
			}
			if (((global::java.util.Optional)json.unitIdentValue) != null)
			{
				am.unitIdentOpt(json.unitIdentValue);
			}
			return am.build();
		}

		// Returns the argument itself when it already has this concrete type, so no copy is made.
		// Any other UKPostCodeBase implementation is read through its accessors into a Builder and
		// rebuilt, which runs validate.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static com.draravan.jopt.config.types.UKPostCode copyOf(OptimizationConfigBase.UKPostCodeBase instance)
		{
			if (instance is com.draravan.jopt.config.types.UKPostCode)
			{
				return (com.draravan.jopt.config.types.UKPostCode)instance;
			}
			return builder().from(instance).build();
		}

		// Mutable accumulator whose setters may be called in any order and more than once, with
		// the last value winning. Only areaIdent is tracked as required, through initBits, and
		// build refuses to run while that bit is still set.
		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// Bit for the one required part. initBits starts with this bit set, and areaIdent
			/// clears it.
			/// </summary>
			private const long INIT_BIT_AREA_IDENT = 1L;
			/// <summary>
			/// Set bits mark required parts not yet supplied; zero means build may proceed.
			/// </summary>
			private long initBits;
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string areaIdentValue;
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::java.lang.Integer districtIdentValue;
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::java.lang.Integer sectorIdentValue;
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string unitIdentValue;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				// Same value as INIT_BIT_AREA_IDENT: a new builder starts with the area missing.
				initBits = 1L;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
			public com.draravan.jopt.config.types.UKPostCode.Builder areaIdent(string str)
			{
				areaIdentValue = ((string)global::java.util.Objects.requireNonNull(str, "areaIdent"));
				initBits = (initBits & -2L);
				return this;
			}

			/// <summary>
			/// An empty Optional resets the district to absent, even if the int overload set it
			/// earlier.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
			public com.draravan.jopt.config.types.UKPostCode.Builder districtIdentOpt(global::java.util.Optional o)
			{
				districtIdentValue = ((global::java.lang.Integer)o.orElse(null));
				return this;
			}

			/// <summary>
			/// Lists the names of required parts still missing, which here can only be areaIdent.
			/// ArrayList.toString renders the list as [areaIdent] after the fixed message text.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if ((initBits & 1L) != 0L)
				{
					((global::java.util.List)attributes).@add("areaIdent");
				}
				return new global::java.lang.StringBuilder("Cannot build UKPostCode, some of required attributes are not set ").append(attributes).toString();
			}

			/// <summary>
			/// Copies the source's values through its public accessors. Optional parts are copied
			/// only when present, so a part absent in the source leaves whatever this builder
			/// already held. A null source throws NullPointerException, and so does a null area
			/// returned by the source, through areaIdent.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal com.draravan.jopt.config.types.UKPostCode.Builder from(OptimizationConfigBase.UKPostCodeBase instance)
			{
				global::java.util.Objects.requireNonNull(instance, "instance");
				areaIdent(instance.areaIdent());
				global::java.util.Optional obj;
				if ((obj = instance.districtIdentOpt()).isPresent())
				{
					districtIdentOpt(obj);
				}
				if ((obj = instance.sectorIdentOpt()).isPresent())
				{
					sectorIdentOpt(obj);
				}
				global::java.util.Optional obj2;
				if ((obj2 = instance.unitIdentOpt()).isPresent())
				{
					unitIdentOpt(obj2);
				}
				return this;
			}

			/// <summary>
			/// An empty Optional resets the sector to absent; a present value overwrites any
			/// earlier one.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
			public com.draravan.jopt.config.types.UKPostCode.Builder sectorIdentOpt(global::java.util.Optional o)
			{
				sectorIdentValue = ((global::java.lang.Integer)o.orElse(null));
				return this;
			}

			/// <summary>
			/// An empty Optional resets the unit to absent. A present value needs no null check,
			/// since an Optional cannot hold null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
			public com.draravan.jopt.config.types.UKPostCode.Builder unitIdentOpt(global::java.util.Optional o)
			{
				unitIdentValue = ((string)o.orElse(null));
				return this;
			}

			/// <summary>
			/// Typed overload that upcasts and defers to the base-type from, so both follow the
			/// same copying rules.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.UKPostCode.Builder from(com.draravan.jopt.config.types.UKPostCode ukpc)
			{
				return from((OptimizationConfigBase.UKPostCodeBase)ukpc);
			}

			/// <summary>
			/// Boxes the int via Integer.valueOf and stores it; no range check is made here.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.UKPostCode.Builder districtIdentOpt(int i)
			{
				districtIdentValue = global::java.lang.Integer.valueOf(i);
				return this;
			}

			/// <summary>
			/// Boxes and stores the sector value with no range check, the same as the district int
			/// overload.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.UKPostCode.Builder sectorIdentOpt(int i)
			{
				sectorIdentValue = global::java.lang.Integer.valueOf(i);
				return this;
			}

			/// <summary>
			/// Rejects null with the message unitIdentOpt; clearing the unit goes through the
			/// Optional overload instead.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.UKPostCode.Builder unitIdentOpt(string str)
			{
				unitIdentValue = ((string)global::java.util.Objects.requireNonNull(str, "unitIdentOpt"));
				return this;
			}

			/// <summary>
			/// Throws IllegalStateException naming the missing parts while initBits is non-zero.
			/// Otherwise it constructs through the internal bridge constructor and runs validate.
			/// The builder is not reset, so calling build again gives another instance with the
			/// same values.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.UKPostCode build()
			{
				if (initBits != 0L)
				{
					string cause = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(cause);
				}
				return global::com.draravan.jopt.config.types.UKPostCode.ValidateInstance(new global::com.draravan.jopt.config.types.UKPostCode(null, areaIdentValue, districtIdentValue, sectorIdentValue, unitIdentValue, null));
			}

			/// <summary>
			/// Entry used by UKPostCode.builder(), which passes null; it delegates to the private
			/// constructor that sets initBits.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag) : this()
			{
			}
		}

		// Holder that Jackson fills through the private annotated setters. Field auto-detection is
		// off, so only those setters bind properties, and no type id is read. Its accessors throw,
		// so it only serves as input to fromJson, which reads its fields directly.
		[global::System.Obsolete]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class UKPostCodeJson : OptimizationConfigBase.UKPostCodeBase
		{
			// Stays null when the input has no areaIdent; fromJson then leaves the builder's area
			// unset, and build rejects it.
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string areaIdentValue;
			// Starts as Optional.empty(); it is null only if its setter was called with null.
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional districtIdentValue;
			// Starts as Optional.empty(), with the same null rule as the district field.
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional sectorIdentValue;
			// Starts as Optional.empty(), with the same null rule as the district field.
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional unitIdentValue;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal UKPostCodeJson()
			{
				// Pre-sets the three optional parts to empty, so a key missing from the input
				// reaches fromJson as empty rather than null; the area is left null.
				districtIdentValue = global::java.util.Optional.empty();
				sectorIdentValue = global::java.util.Optional.empty();
				unitIdentValue = global::java.util.Optional.empty();
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
			private void setAreaIdent(string value)
			{
				// Stores the value unchecked, null included; the null check and required-part
				// check happen later in the builder.
				areaIdentValue = value;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
			private void setDistrictIdentOpt(global::java.util.Optional value)
			{
				// Replaces the default empty Optional with the one received, without unwrapping
				// it.
				districtIdentValue = value;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
			private void setSectorIdentOpt(global::java.util.Optional value)
			{
				// Replaces the default empty Optional with the one received, without unwrapping
				// it.
				sectorIdentValue = value;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
			private void setUnitIdentOpt(global::java.util.Optional value)
			{
				// Replaces the default empty Optional with the one received, without unwrapping
				// it.
				unitIdentValue = value;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed string areaIdent()
			{
				// All four accessors required by the base type throw
				// UnsupportedOperationException; code that needs the values reads the fields, as
				// fromJson does.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
			public override sealed global::java.util.Optional districtIdentOpt()
			{
				// Throws for the same reason as areaIdent on this holder.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
			public override sealed global::java.util.Optional sectorIdentOpt()
			{
				// Throws for the same reason as areaIdent on this holder.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override sealed global::java.util.Optional unitIdentOpt()
			{
				// Throws for the same reason as areaIdent on this holder.
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
