/*
 * Pairs a required main ZoneNumber (myCode) with an ordered, immutable list of further ZoneNumbers
 * (myExtraCodes), and compares, hashes and prints instances by both. Values come from one of three
 * places. of null-checks the main code and copies the iterable. The Builder demands myCode and, if
 * no extra codes were ever given, takes the list from the base type's myExtraCodes default.
 * fromJson moves the ZoneNumberQualificationJson holder's fields through the Builder. The with
 * methods let the new instance share the unchanged field, and copyOf returns an existing
 * ZoneNumberQualification unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;
using Objects = java.util.Objects;
using Modifiers = IKVM.Attributes.Modifiers;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class ZoneNumberQualification : OptimizationConfigBase.ZoneNumberQualificationBase
    {
        /// <summary>
        /// Never null: of and withMyCode null-check it, and the Builder refuses to build until
        /// myCode has been given a non-null value.
        /// </summary>
        private readonly ZoneNumber myCodeValue;
        [Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
        private readonly ImmutableList myExtraCodesValue;

        [JsonProperty("myCode")]
        public sealed override ZoneNumber myCode()
        {
            return this.myCodeValue;
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
        [JsonProperty("myExtraCodes")]
        public override ImmutableList myExtraCodes()
        {
            return this.myExtraCodesValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/ZoneNumber;Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberQualification;")]
        public static ZoneNumberQualification of(ZoneNumber zn, List l)
        {
            // A List is an Iterable, so this overload only forwards to the Iterable form.
            return ZoneNumberQualification.of(zn, (Iterable)l);
        }

        [Modifiers(Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ZoneNumberQualification(ZoneNumberQualification.Builder builder, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(builder)
        {
        }

        [Signature("(Lcom/draravan/jopt/config/types/ZoneNumber;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZoneNumberQualification(ZoneNumber myCode, Iterable myExtraCodes)
        {
            this.myCodeValue = (ZoneNumber)(object)Objects.requireNonNull((object)myCode, "myCode");
            // ImmutableList.copyOf takes a snapshot, so later changes to the caller's iterable do
            // not show. Guava rejects null elements here with NullPointerException.
            this.myExtraCodesValue = com.google.common.collect.ImmutableList.copyOf(myExtraCodes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZoneNumberQualification(ZoneNumberQualification.Builder builder)
        {
            this.myCodeValue = ZoneNumberQualification.Builder.GetMyCodeValue(builder);
            // If neither an add method nor myExtraCodes was called on the builder, the list is
            // copied from the base type's myExtraCodes default. Otherwise the builder's
            // accumulated elements are used, so an explicitly given empty list stays empty.
            this.myExtraCodesValue = !ZoneNumberQualification.Builder.IsMyExtraCodesSet(builder) ? com.google.common.collect.ImmutableList.copyOf((java.util.Collection)base.myExtraCodes()) : ZoneNumberQualification.Builder.GetExtraCodesBuilder(builder).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/ZoneNumberQualification;Lcom/draravan/jopt/config/types/ZoneNumber;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
        private ZoneNumberQualification(ZoneNumberQualification original, ZoneNumber myCode, ImmutableList myExtraCodes)
        {
            // There are no checks here because both callers pass a code that is already non-null,
            // together with an ImmutableList.
            this.myCodeValue = myCode;
            this.myExtraCodesValue = myExtraCodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZoneNumberQualification.Builder builder()
        {
            return new ZoneNumberQualification.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(ZoneNumberQualification another)
        {
            // Element order matters because ImmutableList equality is list equality, so [a, b] and
            // [b, a] differ.
            if (this.myCodeValue.equals((object)another.myCodeValue) && this.myExtraCodesValue.equals((object)another.myExtraCodesValue))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/ZoneNumber;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberQualification;")]
        public static ZoneNumberQualification of(ZoneNumber zn, Iterable i)
        {
            return new ZoneNumberQualification(zn, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZoneNumberQualification withMyCode(ZoneNumber zn)
        {
            // This is a reference comparison, not equals, so an equal but distinct code still
            // produces a new instance. The null check comes after it, so since the stored code is
            // never null, passing null always throws.
            if ((object)this.myCodeValue == (object)zn)
                return this;
            zn = (ZoneNumber)(object)Objects.requireNonNull((object)zn, "myCode");
            return new ZoneNumberQualification(this, zn, this.myExtraCodesValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZoneNumberQualification withMyExtraCodes(params ZoneNumber[] znarr)
        {
            // This array overload has no identity shortcut, so it always allocates a new instance.
            // Null elements make copyOf throw.
            ImmutableList immutableList = com.google.common.collect.ImmutableList.copyOf((object[])znarr);
            return new ZoneNumberQualification(this, this.myCodeValue, immutableList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberQualification;")]
        public ZoneNumberQualification withMyExtraCodes(Iterable i)
        {
            // Passing the exact list returned by myExtraCodes gives back this without copying.
            if ((object)this.myExtraCodesValue == (object)i)
                return this;
            ImmutableList immutableList = com.google.common.collect.ImmutableList.copyOf(i);
            return new ZoneNumberQualification(this, this.myCodeValue, immutableList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
                return true;
            if (obj is ZoneNumberQualification && this.equalTo((ZoneNumberQualification)obj))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int num = 5381 + (172192 + this.myCodeValue.hashCode());
            int num2 = num;
            // (num2 << 5) + num equals num * 33, so the result is 33 * h plus the list's hash. For
            // example, a code hashing to 177580 gives h = 355153. With an empty list, whose hash
            // is 1, the result is 11720049 + 1 = 11720050.
            return num + ((num2 << 5) + this.myExtraCodesValue.hashCode());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return MoreObjects.toStringHelper(ZoneNumberQualification.TYPE_NAME).omitNullValues().add("myCode", (object)this.myCodeValue).add("myExtraCodes", (object)this.myExtraCodesValue).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static ZoneNumberQualification fromJson(ZoneNumberQualification.ZoneNumberQualificationJson json)
        {
            ZoneNumberQualification.Builder builder = ZoneNumberQualification.builder();
            // A missing myCode leaves the builder's required bit set, so build throws
            // IllegalStateException naming myCode.
            if ((object)json.myCodeValue != null)
                builder.myCode(json.myCodeValue);
            // Extra codes are added only when the property was present. Otherwise the builder
            // stays unset and the base default applies.
            if (json.extraCodesSet)
                builder.addAllMyExtraCodes(json.extraCodes);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZoneNumberQualification copyOf(OptimizationConfigBase.ZoneNumberQualificationBase instance)
        {
            // Returning an existing instance unchanged is sound because it is immutable. Other
            // implementations are copied field by field through the builder.
            if (instance is ZoneNumberQualification)
                return (ZoneNumberQualification)(object)instance;
            return ZoneNumberQualification.builder().from(instance).build();
        }

        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Final)]
        [JsonProperty("myExtraCodes")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List MyExtraCodesAsList()
        {
            // Exposes the same list under the List type. It returns the stored ImmutableList
            // itself, not a copy.
            return this.myExtraCodes();
        }

        public sealed partial class Builder : java.lang.Object
        {
            /// <summary>
            /// Accumulates extra codes in insertion order and keeps duplicates. The constructor
            /// replaces this initial builder, and myExtraCodes(Iterable) swaps in a fresh one to
            /// discard earlier additions.
            /// </summary>
            internal global::com.google.common.collect.ImmutableList.Builder gwy = global::com.google.common.collect.ImmutableList.builder();

            [Nullable]
            private ZoneNumber myCodeValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Bit 1 of initBits (INIT_BIT_MY_CODE) marks myCode as still missing. optBits
                // starts at 0, meaning no extra codes were given.
                this.initBits = 1L;
                this.gwy = com.google.common.collect.ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberQualification$Builder;")]
            public ZoneNumberQualification.Builder addAllMyExtraCodes(Iterable i)
            {
                this.gwy.addAll(i);
                // Setting bit 1 of optBits (OPT_BIT_MY_EXTRA_CODES) records that the list was
                // given, even when the iterable is empty. build then uses this builder's list
                // instead of the base default.
                this.optBits |= 1L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                java.util.ArrayList attributes = new java.util.ArrayList();
                if ((this.initBits & 1L) != 0L)
                    ((java.util.List)attributes).add((object)"myCode");
                return new java.lang.StringBuilder("Cannot build ZoneNumberQualification, some of required attributes are not set ").append((object)attributes).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ZoneNumberQualification.Builder from(OptimizationConfigBase.ZoneNumberQualificationBase instance)
            {
                Objects.requireNonNull((object)instance, "instance");
                this.myCode(instance.myCode());
                // Extra codes are appended, not replaced, whereas myCode is simply overwritten. So
                // calling from on a builder that already holds codes, or calling it twice,
                // concatenates the lists.
                this.addAllMyExtraCodes(instance.myExtraCodes());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("myCode")]
            public ZoneNumberQualification.Builder myCode(ZoneNumber zn)
            {
                this.myCodeValue = (ZoneNumber)(object)Objects.requireNonNull((object)zn, "myCode");
                // Clears bit 1 (1 & -2 = 0). The null check above runs first, so a rejected null
                // leaves the bit set.
                this.initBits &= -2L;
                return this;
            }

            private bool myExtraCodesIsSet()
            {
                if ((this.optBits & 1) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumberQualification.Builder from(ZoneNumberQualification znq)
            {
                return this.from((OptimizationConfigBase.ZoneNumberQualificationBase)znq);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumberQualification.Builder addMyExtraCodes(ZoneNumber zn)
            {
                // Guava's ImmutableList.Builder throws NullPointerException for a null element.
                this.gwy.add((object)zn);
                this.optBits |= 1L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumberQualification.Builder addMyExtraCodes(params ZoneNumber[] znarr)
            {
                this.gwy.add((object[])znarr);
                this.optBits |= 1L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberQualification$Builder;")]
            [JsonProperty("myExtraCodes")]
            public ZoneNumberQualification.Builder myExtraCodes(Iterable i)
            {
                // Starting a fresh list makes this a replacement: after addMyExtraCodes(a) and
                // then myExtraCodes([b]), the built list is [b].
                this.gwy = com.google.common.collect.ImmutableList.builder();
                return this.addAllMyExtraCodes(i);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumberQualification build()
            {
                // Only myCode is required; the extra codes are optional.
                if (this.initBits != 0L)
                {
                    string text = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(text);
                }
                else
                    return new ZoneNumberQualification(this, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [Modifiers(Modifiers.Synthetic)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }

            private const long INIT_BIT_MY_CODE = 1;

            private const long OPT_BIT_MY_EXTRA_CODES = 1;

            private long initBits;

            private long optBits;

            /// <summary>
            /// These static accessors let the outer class's constructor read the builder's private
            /// state.
            /// </summary>
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static ZoneNumber GetMyCodeValue(ZoneNumberQualification.Builder builder)
            {
                return builder.myCodeValue;
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsMyExtraCodesSet(ZoneNumberQualification.Builder builder)
            {
                return builder.myExtraCodesIsSet();
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static ImmutableList.Builder GetExtraCodesBuilder(ZoneNumberQualification.Builder builder)
            {
                return builder.gwy;
            }
        }

        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class ZoneNumberQualificationJson : OptimizationConfigBase.ZoneNumberQualificationBase
        {
            [Nullable]
            internal ZoneNumber myCodeValue;
            [Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
            [Nullable]
            internal List extraCodes;
            /// <summary>
            /// Distinguishes an absent myExtraCodes property from one given as an empty array. Only
            /// a present property is forwarded to the builder.
            /// </summary>
            internal bool extraCodesSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ZoneNumberQualificationJson()
            {
                // Starts as an empty list so the field is non-null even when the property never
                // appears.
                this.extraCodes = com.google.common.collect.ImmutableList.of();
            }

            [JsonProperty("myCode")]
            private void setMyCode(ZoneNumber value)
            {
                this.myCodeValue = value;
            }

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
            [JsonProperty("myExtraCodes")]
            private void setMyExtraCodes(List value)
            {
                this.extraCodes = value;
                this.extraCodesSet = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override ZoneNumber myCode()
            {
                // Like myExtraCodes below, this accessor throws, so fromJson reads the holder only
                // through its fields.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
            public sealed override List myExtraCodes()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
