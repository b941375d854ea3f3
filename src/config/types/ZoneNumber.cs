/*
 * Holds one integer zone number as an immutable value that is compared by that number. It can be
 * created three ways: of(int) directly, a Builder that refuses to build until the number has been
 * set, or fromJson. Jackson calls fromJson with a ZoneNumberJson holder that its property setters
 * have filled, and fromJson passes those values through the Builder. copyOf hands back an existing
 * ZoneNumber unchanged and rebuilds any other ZoneNumberBase through Builder.from. Instances never
 * change after construction, so withZoneNumber returns either a new instance or the same one.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using java.lang;
using javax.annotation;
using Objects = java.util.Objects;
using Modifiers = IKVM.Attributes.Modifiers;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class ZoneNumber : OptimizationConfigBase.ZoneNumberBase
    {
        private readonly int zoneNumberValue;

        [JsonProperty("zoneNumber")]
        public sealed override int zoneNumber()
        {
            return this.zoneNumberValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZoneNumber of(int i)
        {
            return new ZoneNumber(i);
        }

        [Modifiers(Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ZoneNumber(int value, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZoneNumber(int value)
        {
            this.zoneNumberValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZoneNumber.Builder builder()
        {
            return new ZoneNumber.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        private bool equalTo(ZoneNumber another)
        {
            if (this.zoneNumberValue == another.zoneNumberValue)
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZoneNumber withZoneNumber(int i)
        {
            // Returning this when the number is unchanged avoids an allocation. Because equality
            // depends only on the number, callers see no difference.
            if (this.zoneNumberValue == i)
                return this;
            return new ZoneNumber(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
                return true;
            // Only another ZoneNumber can be equal, so a different ZoneNumberBase with the same
            // number compares false. Null fails the type test and gives false.
            if (obj is ZoneNumber && this.equalTo((ZoneNumber)obj))
                return true;
            return false;
        }

        /// <summary>
        /// This agrees with equals because it depends only on the number. For 7 the result is 5381
        /// + 172192 + 7 = 177580.
        /// </summary>
        public sealed override int hashCode() => 5381 + (172192 + this.zoneNumberValue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return MoreObjects.toStringHelper(ZoneNumber.TYPE_NAME).omitNullValues().add("zoneNumber", this.zoneNumberValue).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static ZoneNumber fromJson(ZoneNumber.ZoneNumberJson json)
        {
            ZoneNumber.Builder builder = ZoneNumber.builder();
            // A JSON object without a zoneNumber property leaves the builder's required bit set,
            // so build throws IllegalStateException instead of defaulting to 0.
            if (json.zoneNumberSet)
                builder.zoneNumber(json.zoneNumberValue);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZoneNumber copyOf(OptimizationConfigBase.ZoneNumberBase instance)
        {
            // An existing ZoneNumber is returned as is, which is sound because instances never
            // change. Passing a ZoneNumberJson would reach its throwing accessor through
            // Builder.from.
            if (instance is ZoneNumber)
                return (ZoneNumber)(object)instance;
            return ZoneNumber.builder().from(instance).build();
        }

        /// <summary>
        /// Collects the zone number before construction, with initBits tracking the required value;
        /// build fails while that value is still missing. A builder can be reused, and each build
        /// yields a new ZoneNumber carrying the latest number.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            private int zoneNumberValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Bit 1 (INIT_BIT_ZONE_NUMBER) starts set and means the number has not been given
                // yet.
                this.initBits = 1L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                java.util.ArrayList attributes = new java.util.ArrayList();
                // With the bit still set, the message ends in the list text, for example "... not
                // set [zoneNumber]".
                if ((this.initBits & 1L) != 0L)
                    ((java.util.List)attributes).add((object)"zoneNumber");
                return new java.lang.StringBuilder("Cannot build ZoneNumber, some of required attributes are not set ").append((object)attributes).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ZoneNumber.Builder from(OptimizationConfigBase.ZoneNumberBase instance)
            {
                Objects.requireNonNull((object)instance, "instance");
                this.zoneNumber(instance.zoneNumber());
                return this;
            }

            [JsonProperty("zoneNumber")]
            public ZoneNumber.Builder zoneNumber(int i)
            {
                this.zoneNumberValue = i;
                // -2 has every bit set except the lowest, so this clears bit 1: 1 & -2 = 0, which
                // lets build succeed. Setting the number again leaves the bit cleared and
                // overwrites the value.
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumber.Builder from(ZoneNumber zn)
            {
                return this.from((OptimizationConfigBase.ZoneNumberBase)zn);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumber build()
            {
                // Any nonzero initBits means a required value is missing.
                if (this.initBits != 0L)
                {
                    string text = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(text);
                }
                else
                    return new ZoneNumber(this.zoneNumberValue, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [Modifiers(Modifiers.Synthetic)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }

            private const long INIT_BIT_ZONE_NUMBER = 1;
            private long initBits;
        }

        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class ZoneNumberJson : OptimizationConfigBase.ZoneNumberBase
        {
            internal int zoneNumberValue;
            /// <summary>
            /// Records whether the property appeared at all, so fromJson can tell an absent number
            /// from an explicit 0.
            /// </summary>
            internal bool zoneNumberSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ZoneNumberJson()
            {
            }

            [JsonProperty("zoneNumber")]
            private void setZoneNumber(int value)
            {
                this.zoneNumberValue = value;
                this.zoneNumberSet = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int zoneNumber()
            {
                // The holder only carries parsed values into fromJson through its fields. Asking
                // it for the number throws UnsupportedOperationException.
                throw new UnsupportedOperationException();
            }
        }
    }
}
