/*
 * Holds an immutable build version number and creates it through a strict one-field builder. The
 * builder rejects a second assignment and will not build until the version is set. Jackson
 * deserialization binds the JSON into VersionLimitationValues, whose HasVersion flag records
 * whether a version arrived, because a long field cannot be null. FromJson then copies the version
 * into a builder, so a missing version surfaces as the builder's missing-attribute exception.
 * Equality, hashing and the string form use only the version.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.framework.VersionLimitation
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class BuildVersionLimitation : VersionLimitationBase
    {
        /// <summary>
        /// Any long value is accepted here; the range comparison happens in
        /// VersionLimitationBase.MapOptimization.
        /// </summary>
        private readonly long version;

        private BuildVersionLimitation(long version)
        {
            this.version = version;
        }

        private static IVersionLimitationVersionStep Builder()
        {
            return new VersionLimitationBuilder();
        }

        [JsonProperty("version")]
        public sealed override long Version()
        {
            return version;
        }

        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            return obj is BuildVersionLimitation && EqualTo((BuildVersionLimitation)obj);
        }

        private bool EqualTo(BuildVersionLimitation another)
        {
            return version == another.version;
        }

        public sealed override int hashCode()
        {
            // Uses the same 33*h mix as the date limitation, so the result is 177573 plus
            // HashVersion(version), with unchecked overflow wrapping.
            int h = 5381;
            h += (h << 5) + HashVersion(version);
            return h;
        }

        public sealed override string toString()
        {
            return MoreObjects.toStringHelper("BuildVersionLimitationLicenseModule").omitNullValues().add("version", version).toString();
        }

        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        private static BuildVersionLimitation FromJson(VersionLimitationValues json)
        {
            // The cast back from the staged interface is what allows AssignVersion to be called
            // conditionally.
            VersionLimitationBuilder builder = (VersionLimitationBuilder)Builder();
            // HasVersion decides this, not VersionNumber, so a JSON version of 0 still counts as
            // set.
            if (json.HasVersion)
            {
                builder.AssignVersion(json.VersionNumber);
            }
            return builder.Build();
        }

        internal static int HashVersion(long value)
        {
            // Guava folds the 64-bit value into an int by XORing its high and low 32-bit halves.
            return Longs.hashCode(value);
        }

        public class VersionLimitationBuilder : java.lang.Object, IVersionLimitationBuild, IVersionLimitationVersionStep
        {
            private const long InitBitVersion = 1L;
            /// <summary>
            /// Bit 1 set means the version is still missing; Build requires initBits to be 0.
            /// </summary>
            private long initBits;
            /// <summary>
            /// Stays 0 until assigned; that default cannot be built because Build checks initBits,
            /// not this value.
            /// </summary>
            private long version;

            internal VersionLimitationBuilder()
            {
                initBits = InitBitVersion;
            }

            [JsonProperty("version")]
            public VersionLimitationBuilder AssignVersion(long value)
            {
                // A second call throws IllegalStateException before the stored version is
                // overwritten.
                CheckNotIsSet(VersionIsSet(), "version");
                version = value;
                initBits &= ~InitBitVersion;
                return this;
            }

            private bool VersionIsSet()
            {
                return (initBits & InitBitVersion) == 0L;
            }

            private string FormatRequiredAttributesMessage()
            {
                ArrayList attributes = new ArrayList();
                // This method only runs when initBits is nonzero, which means the version is
                // unset, so the list it returns from Build is [version].
                if (!VersionIsSet())
                {
                    attributes.add("version");
                }
                return new StringBuilder("Cannot build BuildVersionLimitationLicenseModule, some of required attributes are not set ").append(attributes).toString();
            }

            /// <summary>
            /// Build does not change initBits, so calling it again returns a new, equal instance.
            /// </summary>
            public BuildVersionLimitation Build()
            {
                CheckRequiredAttributes();
                return new BuildVersionLimitation(version);
            }

            private static void CheckNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new IllegalStateException("Builder of BuildVersionLimitationLicenseModule is strict, attribute is already set: " + name);
                }
            }

            private void CheckRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    throw new IllegalStateException(FormatRequiredAttributesMessage());
                }
            }

            /// <summary>
            /// Forwards to AssignVersion and narrows the return type to the build stage.
            /// </summary>
            [JsonProperty("version")]
            public IVersionLimitationBuild SetVersion(long value)
            {
                return AssignVersion(value);
            }
        }

        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class VersionLimitationValues : VersionLimitationBase
        {
            /// <summary>
            /// Set only through the private Jackson setter; HasVersion distinguishes an explicit 0
            /// from an absent version.
            /// </summary>
            internal long VersionNumber;
            internal bool HasVersion;

            [JsonProperty("version")]
            private void SetVersion(long value)
            {
                VersionNumber = value;
                HasVersion = true;
            }

            /// <summary>
            /// Instances exist only as a binding target for FromJson, so reading the version from
            /// them throws.
            /// </summary>
            public sealed override long Version()
            {
                throw new UnsupportedOperationException();
            }
        }

        public interface IVersionLimitationBuild
        {
            BuildVersionLimitation Build();
        }

        public interface IVersionLimitationVersionStep
        {
            IVersionLimitationBuild SetVersion(long version);
        }
    }
}
