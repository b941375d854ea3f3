/*
 * Holds an immutable latitude/longitude pair with an optional geographic address, and offers three
 * ways to create one: the static of factories, a Builder that tracks which required coordinates
 * have been set, and a JSON path. On the JSON path, Jackson fills a PositionJsonData and fromJson
 * replays its recorded inputs into a Builder. The with methods return this when the value is
 * unchanged and a new instance otherwise, so callers must keep the returned object. Equality
 * compares coordinates by their raw bit patterns and the address by Objects.equals, and hashCode
 * mixes the same three fields.
 */
using com.draravan.jopt.config;
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.annotation;
using java;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
using Type=System.Type;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class Position : OptimizationConfigBase.PositionBase
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double latitudeValue;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double longitudeValue;

        /// <summary>
        /// Null stands for "no address"; geoAddress() turns it back into an empty Optional.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable]
        private com.draravan.jopt.config.types.GeoAddress geoAddressValue;

        /// <summary>
        /// Cached invoker for Guava's Doubles.hashCode, resolved by HashDouble on first use and
        /// reused after that.
        /// </summary>
        internal static MH<double, int> DoubleHashInvoker;

        /// <summary>
        /// Created lazily by GetCallerIdentity and passed to the member lookup that fills
        /// DoubleHashInvoker.
        /// </summary>
        [SpecialName]
        private static ikvm.@internal.CallerID callerIdentity;

        /// <summary>
        /// Hands the comparison to the base class implementation unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        public sealed override bool exactMatchesOtherPosition(Position p)
        {
            return base.exactMatchesOtherPosition(p);
        }

        [JsonProperty("latitude")]
        public sealed override double latitude()
        {
            return latitudeValue;
        }

        [JsonProperty("longitude")]
        public sealed override double longitude()
        {
            return longitudeValue;
        }

        /// <summary>
        /// Starts a Builder with no coordinates set; build throws until both latitude and longitude
        /// are supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Position.Builder builder()
        {
            return new Position.Builder(null);
        }

        /// <summary>
        /// Accepts only another Position, so a different PositionBase with the same values is not
        /// equal; a null obj fails the type test and yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else if (((obj))is Position && equalTo(((Position)obj)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each step computes h = h * 33 + field hash, starting from 5381. With all three field
        /// hashes at 0 the result is 5381*33*33*33 = 193,483,413. A null address contributes 0
        /// through Objects.hashCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int h = 5381;
            h += (h << 5) + HashDouble(latitudeValue);
            h += (h << 5) + HashDouble(longitudeValue);
            h += (h << 5) + Objects.hashCode(geoAddressValue);
            return h;
        }

        /// <summary>
        /// The tag argument only selects this overload and is not read; Builder.build passes null
        /// for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal Position(Position instance, double latitude, double longitude, com.draravan.jopt.config.types.GeoAddress geoAddress, BindingResourceConstraint.BuilderAccessTag __dummy)
            : this(instance, latitude, longitude, geoAddress)
        {
        }

        /// <summary>
        /// Used by the three-argument of: an empty Optional stores null, and a null Optional throws
        /// at orElse; the coordinates are stored without any range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(DDLjava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)V")]
        private Position(double latitude, double longitude, Optional geoAddress)
        {
            this.latitudeValue = latitude;
            this.longitudeValue = longitude;
            this.geoAddressValue = (com.draravan.jopt.config.types.GeoAddress) geoAddress.orElse(null);
        }

        /// <summary>
        /// The instance argument is not read; every field comes from the other arguments, and a
        /// null address is stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Position(Position instance, double latitude, double longitude, [Nullable] com.draravan.jopt.config.types.GeoAddress geoAddress)
        {
            this.latitudeValue = latitude;
            this.longitudeValue = longitude;
            this.geoAddressValue = geoAddress;
        }

        /// <summary>
        /// Comparing doubleToLongBits makes NaN equal to NaN but keeps 0.0 and -0.0 apart, which
        /// matches how Doubles.hashCode hashes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(Position anotherInstance)
        {
            return Double.doubleToLongBits(this.latitudeValue) == Double.doubleToLongBits(anotherInstance.latitudeValue) && Double.doubleToLongBits(this.longitudeValue) == Double.doubleToLongBits(anotherInstance.longitudeValue) && Objects.equals(this.geoAddressValue, anotherInstance.geoAddressValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
        [JsonProperty("geoAddress")]
        public sealed override Optional geoAddress()
        {
            return Optional.ofNullable(geoAddressValue);
        }

        /// <summary>
        /// The bit comparison means that passing -0.0 when the stored value is 0.0 creates a new
        /// instance, while passing NaN to a NaN value returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Position withLatitude(double d)
        {
            if (Double.doubleToLongBits(this.latitudeValue) == Double.doubleToLongBits(d))
            {
                return this;
            }
            return new Position(this, d, this.longitudeValue, this.geoAddressValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Position withLongitude(double d)
        {
            if (Double.doubleToLongBits(this.longitudeValue) == Double.doubleToLongBits(d))
            {
                return this;
            }
            return new Position(this, this.latitudeValue, d, this.geoAddressValue);
        }

        /// <summary>
        /// Rejects null with a NullPointerException; pass an empty Optional to the other overload
        /// to clear the address. Only the identical reference returns this, so an equal but
        /// distinct address still creates a new Position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Position withGeoAddress(com.draravan.jopt.config.types.GeoAddress ga)
        {
            ga = (com.draravan.jopt.config.types.GeoAddress) Objects.requireNonNull(ga, "geoAddress");
            if (this.geoAddressValue == ga)
            {
                return this;
            }
            return new Position(this, this.latitudeValue, this.longitudeValue, ga);
        }

        /// <summary>
        /// An empty Optional clears the address to null. If the stored address is already null,
        /// this is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)Lcom/draravan/jopt/config/types/Position;")]
        public Position withGeoAddress(Optional o)
        {
            com.draravan.jopt.config.types.GeoAddress value = (com.draravan.jopt.config.types.GeoAddress) o.orElse(null);
            if (this.geoAddressValue == value)
            {
                return this;
            }
            return new Position(this, this.latitudeValue, this.longitudeValue, value);
        }

        /// <summary>
        /// omitNullValues drops the address when none is set, giving for example
        /// Position{latitude=1.0, longitude=2.0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return MoreObjects.toStringHelper("Position").omitNullValues().add("latitude", this.latitudeValue).add("longitude", this.longitudeValue).add("geoAddress", this.geoAddressValue).toString();
        }

        /// <summary>
        /// Jackson first fills a PositionJsonData and then calls this. Only the fields present in
        /// the input reach the builder, so input lacking latitude or longitude makes build throw
        /// IllegalStateException naming the missing ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static Position fromJson(Position.PositionJsonData json)
        {
            Position.Builder positionBuilder = builder();
            if (json.HasLatitude)
            {
                positionBuilder.latitude(json.LatitudeInput);
            }
            if (json.HasLongitude)
            {
                positionBuilder.longitude(json.LongitudeInput);
            }
            // GeoAddressInput starts as Optional.empty(); the check skips a null that
            // deserialization may have stored, leaving the builder's address null.
            if (((object) (json.GeoAddressInput)) != null)
            {
                positionBuilder.geoAddress(json.GeoAddressInput);
            }
            return positionBuilder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(DDLjava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)Lcom/draravan/jopt/config/types/Position;")]
        public static Position of(double d1, double d2, Optional o)
        {
            return new Position(d1, d2, o);
        }

        /// <summary>
        /// A Position is returned as is, without copying; any other implementation is copied field
        /// by field through the Builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Position copyOf(OptimizationConfigBase.PositionBase instance)
        {
            if (((object) (instance))is Position)
            {
                return ((Position)instance);
            }
            return builder().from(instance).build();
        }

        /// <summary>
        /// Resolves the Guava method on the first call and stores the invoker in the static field;
        /// later calls reuse it.
        /// </summary>
        internal static int HashDouble(double value)
        {
            if (Position.DoubleHashInvoker == null)
            {
                Position.DoubleHashInvoker = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerIdentity());
            }
            return Position.DoubleHashInvoker.Invoke(value);
        }

        internal static ikvm.@internal.CallerID GetCallerIdentity()
        {
            if (Position.callerIdentity == null)
            {
                Position.callerIdentity = new Position.PositionCallerId();
            }
            return Position.callerIdentity;
        }

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        [NameSig("<accessstub>0|of", "(DD)Lcom.draravan.jopt.config.types.Position;")]
        public static Position of(double d1, double d2)
        {
            return OptimizationConfigBase.PositionBase.of(d1, d2);
        }

        /// <summary>
        /// Mutable and single-use in spirit: setters return this for chaining, and build reads the
        /// current fields, so reusing a builder after build carries the earlier values over.
        /// </summary>
        public sealed class Builder : Object
        {
            /// <summary>
            /// Bit masks for initBits: a set bit means that attribute is still missing.
            /// </summary>
            private const long INIT_BIT_LATITUDE = 1L;

            private const long INIT_BIT_LONGITUDE = 2L;

            private long initBits;

            private double latitudeValue;

            private double longitudeValue;

            [Nullable]
            private com.draravan.jopt.config.types.GeoAddress geoAddressValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Position build()
            {
                if (this.initBits != 0L)
                {
                    string msg = formatRequiredAttributesMessage();
                    throw new IllegalStateException(msg);
                }
                // Both init bits are clear here, so the coordinates were explicitly set; the
                // address may still be null.
                return new Position(null, this.latitudeValue, this.longitudeValue, this.geoAddressValue, null);
            }

            [JsonProperty("latitude")]
            public Position.Builder latitude(double d)
            {
                this.latitudeValue = d;
                // -2 is ~1, so this clears only the latitude bit; for example initBits 3 becomes
                // 2.
                this.initBits &= -2L;
                return this;
            }

            [JsonProperty("longitude")]
            public Position.Builder longitude(double d)
            {
                this.longitudeValue = d;
                // -3 is ~2, so this clears only the longitude bit; for example initBits 2 becomes
                // 0 and build may proceed.
                this.initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 3 sets both required bits, so build fails until latitude and longitude have each
                // been called.
                this.initBits = 3L;
            }

            /// <summary>
            /// Lists each attribute whose bit is still set; with only latitude given, initBits is 2
            /// and the message ends with [longitude].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                List attributes = new ArrayList();
                if ((this.initBits & 1L) != 0L)
                {
                    attributes.add("latitude");
                }
                if ((this.initBits & 2L) != 0L)
                {
                    attributes.add("longitude");
                }
                return new StringBuilder().append("Cannot build Position, some of required attributes are not set ").append(attributes).toString();
            }

            /// <summary>
            /// Copies both coordinates, which clears both init bits. The address is copied only
            /// when present, so an address already on this builder survives a source without one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Position.Builder from(OptimizationConfigBase.PositionBase instance)
            {
                Objects.requireNonNull(instance, "instance");
                this.latitude(instance.latitude());
                this.longitude(instance.longitude());
                Optional address;
                if ((address = instance.geoAddress()).isPresent())
                {
                    this.geoAddress(address);
                }
                return this;
            }

            /// <summary>
            /// An empty Optional resets the address to null, unlike the GeoAddress overload, which
            /// rejects null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)Lcom/draravan/jopt/config/types/Position$Builder;")]
            [JsonProperty("geoAddress")]
            public Position.Builder geoAddress(Optional o)
            {
                this.geoAddressValue = (com.draravan.jopt.config.types.GeoAddress) o.orElse(null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Position.Builder from(Position instance)
            {
                return this.from(((OptimizationConfigBase.PositionBase)instance));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Position.Builder geoAddress(com.draravan.jopt.config.types.GeoAddress ga)
            {
                this.geoAddressValue = (com.draravan.jopt.config.types.GeoAddress) Objects.requireNonNull(ga, "geoAddress");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag __dummy)
                : this()
            {
            }
        }

        /// <summary>
        /// Collects raw JSON input for fromJson and records which coordinates appeared; its read
        /// accessors are not meant to be called and throw UnsupportedOperationException.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class PositionJsonData : OptimizationConfigBase.PositionBase
        {
            internal double LatitudeInput;

            /// <summary>
            /// Distinguishes an absent latitude from an explicit 0.0, since LatitudeInput defaults
            /// to 0.0 either way.
            /// </summary>
            internal bool HasLatitude;

            internal double LongitudeInput;

            /// <summary>
            /// Distinguishes an absent longitude from an explicit 0.0 in the same way.
            /// </summary>
            internal bool HasLongitude;

            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
            [Nullable]
            internal Optional GeoAddressInput;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PositionJsonData()
            {
                // Starts empty so that input without geoAddress leaves the Position without an
                // address.
                this.GeoAddressInput = Optional.empty();
            }

            [JsonProperty("latitude")]
            private void latitude(double d)
            {
                LatitudeInput = d;
                HasLatitude = true;
            }

            [JsonProperty("longitude")]
            private void longitude(double d)
            {
                LongitudeInput = d;
                HasLongitude = true;
            }

            /// <summary>
            /// Stores whatever Optional it is given, including null, which fromJson then skips.
            /// </summary>
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;)V")]
            [JsonProperty("geoAddress")]
            private void geoAddress(Optional g)
            {
                GeoAddressInput = g;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override double latitude()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override double longitude()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
            public sealed override Optional geoAddress()
            {
                throw new UnsupportedOperationException();
            }
        }

        private sealed class PositionCallerId : ikvm.@internal.CallerID
        {
            internal PositionCallerId()
            {
            }
        }
    }
}
