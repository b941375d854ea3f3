/*
 * Holds an immutable, ordered list of UKPostCode zone codes, created through the static of
 * factories, the nested Builder, or JSON binding through UKPostCodeJsonModel and fromJson. Each
 * path copies the codes into an ImmutableList and hands it to a constructor that stores it as-is.
 * The withZoneCodes methods leave the receiver unchanged and return a new instance. Equality,
 * hashing and the string form all come from the list, so instances with the same codes in the same
 * order compare equal.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;

namespace com.draravan.jopt.config.types
{
	[javax.annotation.ParametersAreNonnullByDefault]
	[javax.annotation.CheckReturnValue]
	public sealed partial class UKPostCodeConstraint : OptimizationConfigBase.UKPostCodeConstraintBase
	{
		/// <summary>
		/// Zone codes in their given order, assigned only in constructors.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList zoneCodeItems;

		[com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
		[IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
		public override com.google.common.collect.ImmutableList zoneCodes()
		{
			// Returns the stored ImmutableList itself, without copying.
			return this.zoneCodeItems;
		}
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeConstraint;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static com.draravan.jopt.config.types.UKPostCodeConstraint of(java.util.List list)
		{
			// The cast sends the call to the Iterable overload; without it, overload resolution
			// would pick this method again.
			return UKPostCodeConstraint.of((java.lang.Iterable)list);
		}

		/// <summary>
		/// Builder.build calls this with null for original and tag; it only forwards to the
		/// two-argument constructor.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UKPostCodeConstraint(UKPostCodeConstraint original, com.google.common.collect.ImmutableList codes, BindingResourceConstraint.BuilderAccessTag tag) : this(original, codes)
		{
		}

		[IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/UKPostCodeConstraint;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/UKPostCode;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private UKPostCodeConstraint(UKPostCodeConstraint original, com.google.common.collect.ImmutableList codes)
		{
			// Stores codes without copying, so callers pass a list already made by
			// ImmutableList.copyOf or a Builder.
			this.zoneCodeItems = codes;
		}
		[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private UKPostCodeConstraint(java.lang.Iterable codes)
		{
			// ImmutableList.copyOf throws NullPointerException for a null source or a null
			// element.
			this.zoneCodeItems = com.google.common.collect.ImmutableList.copyOf(codes);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static UKPostCodeConstraint.Builder builder()
		{
			// The cast selects the constructor taking an access tag, which chains to the
			// parameterless constructor that is private to Builder.
			return new UKPostCodeConstraint.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(UKPostCodeConstraint other)
		{
			// List equality means the same size and equal codes at each position, so [A, B] and
			// [B, A] differ.
			return this.zoneCodeItems.equals((object)other.zoneCodeItems);
		}
		[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeConstraint;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static com.draravan.jopt.config.types.UKPostCodeConstraint of(java.lang.Iterable i)
		{
			// Copies the codes and returns the new instance directly.
			return new UKPostCodeConstraint(i);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeConstraint withZoneCodes(params UKPostCode[] ukpcarr)
		{
			// The array is copied, so later changes to it do not reach the result.
			com.google.common.collect.ImmutableList codes = com.google.common.collect.ImmutableList.copyOf((object[])ukpcarr);
			return new UKPostCodeConstraint(this, codes);
		}
		[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeConstraint;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeConstraint withZoneCodes(java.lang.Iterable i)
		{
			// Reference test only: passing back the list from zoneCodes returns this, while an
			// equal but different list is copied into a new instance.
			if (this.zoneCodeItems == i)
				return this;
			com.google.common.collect.ImmutableList codes = com.google.common.collect.ImmutableList.copyOf(i);
			return new UKPostCodeConstraint(this, codes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			// Compares references because obj is typed object; null fails the is test below and
			// gives false.
			if (this == obj)
				return true;
			if (obj is UKPostCodeConstraint && this.equalTo((UKPostCodeConstraint)obj))
				return true;
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Equal lists give equal hashes; an empty list hashes to 1 under the List contract,
			// giving 172192 + 1 + 5381 = 177574.
			return (172192 + this.zoneCodeItems.hashCode()) + 5381;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Prints the name held in TYPE_NAME, followed by the zoneCodes list in braces.
			return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("zoneCodes", (object)zoneCodeItems).toString();
		}
		[System.Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		[java.lang.Deprecated]
		internal static com.draravan.jopt.config.types.UKPostCodeConstraint fromJson(UKPostCodeConstraint.UKPostCodeJsonModel json)
		{
			// Jackson binds the JSON into UKPostCodeJsonModel first; this replays its list into a
			// fresh Builder.
			com.draravan.jopt.config.types.UKPostCodeConstraint.Builder builder = com.draravan.jopt.config.types.UKPostCodeConstraint.builder();
			// A JSON null for zoneCodes leaves the list empty; an absent property keeps the
			// model's empty default.
			if (json.zoneCodeValues != null)
				builder.addAllZoneCodes(json.zoneCodeValues);
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UKPostCodeConstraint copyOf(OptimizationConfigBase.UKPostCodeConstraintBase instance)
		{
			// Already the concrete immutable type, so it is returned unchanged.
			if (instance is UKPostCodeConstraint)
				return (UKPostCodeConstraint)instance;
			// Other implementations are copied through the Builder by reading their zoneCodes.
			return UKPostCodeConstraint.builder().from(instance).build();
		}
		[com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List ZoneCodeList()
		{
			// Returns the same list as zoneCodes, typed as java.util.List and hidden from editor
			// completion.
			return this.zoneCodes();
		}
		public sealed partial class Builder : java.lang.Object
		{
			/// <summary>
			/// Collects codes in insertion order and keeps duplicates; a null code throws
			/// NullPointerException.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder zoneCodesBuilder = global::com.google.common.collect.ImmutableList.builder();

			[MethodImpl(MethodImplOptions.NoInlining)]
			Builder()
			{
				this.zoneCodesBuilder = com.google.common.collect.ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeConstraint$Builder;")]
			public com.draravan.jopt.config.types.UKPostCodeConstraint.Builder addAllZoneCodes(java.lang.Iterable i)
			{
				// Appends to the codes already collected; zoneCodes replaces them instead.
				zoneCodesBuilder.addAll(i);
				return this;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal UKPostCodeConstraint.Builder from(OptimizationConfigBase.UKPostCodeConstraintBase instance)
			{
				// A null instance throws NullPointerException with the message instance; its codes
				// are appended to any already collected.
				java.util.Objects.requireNonNull((object)instance, "instance");
				addAllZoneCodes(instance.zoneCodes());
				return this;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeConstraint.Builder from(UKPostCodeConstraint ukpcc)
			{
				// The cast reaches the internal overload; without it, the call would resolve to
				// itself.
				return this.from((OptimizationConfigBase.UKPostCodeConstraintBase)ukpcc);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeConstraint.Builder addZoneCodes(UKPostCode ukpc)
			{
				zoneCodesBuilder.add((object)ukpc);
				return this;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeConstraint.Builder addZoneCodes(params UKPostCode[] ukpcarr)
			{
				// Appends the array's elements in order.
				zoneCodesBuilder.add((object[])ukpcarr);
				return this;
			}
			[com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
			[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/UKPostCode;>;)Lcom/draravan/jopt/config/types/UKPostCodeConstraint$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeConstraint.Builder zoneCodes(java.lang.Iterable i)
			{
				// Discards the collected codes before adding, so this replaces them:
				// addZoneCodes(A) then zoneCodes([B]) leaves [B]. Jackson calls it for the
				// zoneCodes property.
				zoneCodesBuilder = com.google.common.collect.ImmutableList.builder();
				return addAllZoneCodes(i);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeConstraint build()
			{
				// Snapshots the collected codes, so later adds do not change instances already
				// built.
				return new UKPostCodeConstraint(null, this.zoneCodesBuilder.build(), (BindingResourceConstraint.BuilderAccessTag)null);
			}

			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}
		}

		[com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		[com.fasterxml.jackson.annotation.JsonTypeInfo(use = com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
		[java.lang.Deprecated]
		[System.Obsolete]
		[com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		internal sealed partial class UKPostCodeJsonModel : OptimizationConfigBase.UKPostCodeConstraintBase
		{
			/// <summary>
			/// Written only through setZoneCodes, since field auto-detection is NONE.
			/// </summary>
			internal global::java.util.List zoneCodeValues;

			[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;)V")]
			[com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
			private void setZoneCodes(java.util.List values)
			{
				this.zoneCodeValues = values;
			}
			[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override java.util.List zoneCodes()
			{
				// Throws UnsupportedOperationException, so fromJson reads zoneCodeValues directly
				// instead of this accessor.
				throw new java.lang.UnsupportedOperationException();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal UKPostCodeJsonModel()
			{
				// Empty default used when the JSON omits zoneCodes.
				this.zoneCodeValues = com.google.common.collect.ImmutableList.of();
			}
		}
	}
}
