/*
 * Wraps a single required QualificationType in an immutable value object. It is created through
 * of, through a Builder that refuses to build until the type is set, or from JSON, where Jackson
 * fills a QualificationJsonData that fromJson passes to the Builder. withType returns this for the
 * same reference and a new instance otherwise. equals uses the type's Equals, and hashCode mixes
 * the type's hash into a fixed seed.
 */
using Type=System.Type;
using java;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using com.draravan.jopt;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.annotation;
using com.google.common.@base;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.fasterxml.jackson.core;
using com.draravan.jopt.config;
using com.draravan.jopt.config.types;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class Qualification : OptimizationConfigBase.QualificationBase
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private QualificationType typeValue;

        [JsonProperty("type")]
        public sealed override QualificationType type()
        {
            return typeValue;
        }

        /// <summary>
        /// Rejects a null type through the private constructor's requireNonNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Qualification of(QualificationType qt)
        {
            return new Qualification(qt);
        }

        /// <summary>
        /// The tag argument only selects this overload and is not read; Builder.build passes null
        /// for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal Qualification(Qualification instance, QualificationType type, BindingResourceConstraint.BuilderAccessTag __dummy)
            : this(instance, type)
        {
        }

        /// <summary>
        /// The instance argument is not read, and type is stored without a null check; callers
        /// check it beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Qualification(Qualification instance, QualificationType type)
        {
            this.typeValue = type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Qualification(QualificationType type)
        {
            this.typeValue = (QualificationType) Objects.requireNonNull(type, "type");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Qualification.Builder builder()
        {
            return new Qualification.Builder(null);
        }

        /// <summary>
        /// typeValue is non-null after every construction path shown, so calling Equals on it does
        /// not fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(Qualification anotherInstance)
        {
            return typeValue.Equals(anotherInstance.typeValue);
        }

        /// <summary>
        /// The reference check comes first. A null qt can never match the non-null stored type, so
        /// it reaches requireNonNull and throws NullPointerException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Qualification withType(QualificationType qt)
        {
            if (this.typeValue == qt)
            {
                return this;
            }
            qt = (QualificationType) Objects.requireNonNull(qt, "type");
            return new Qualification(this, qt);
        }

        /// <summary>
        /// Only another Qualification can be equal; a null obj fails the type test and yields
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else if (((obj))is Qualification && equalTo(((Qualification)obj)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Computes 5381 * 33 + type hash, that is 177573 plus the type's hash code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int h = 5381;
            h += (h << 5) + this.typeValue.GetHashCode();
            return h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return MoreObjects.toStringHelper("Qualification").omitNullValues().add("type", this.typeValue).toString();
        }

        /// <summary>
        /// Jackson fills a QualificationJsonData and then calls this. When the input has no type,
        /// TypeInput stays null, the builder's type bit stays set, and build throws
        /// IllegalStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static Qualification fromJson(Qualification.QualificationJsonData json)
        {
            Qualification.Builder qualificationBuilder = builder();
            if (((object) (json.TypeInput)) != null)
            {
                qualificationBuilder.type(json.TypeInput);
            }
            return qualificationBuilder.build();
        }

        /// <summary>
        /// An existing Qualification is returned as is; any other implementation is rebuilt through
        /// the Builder, which rejects a null type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Qualification copyOf(OptimizationConfigBase.QualificationBase instance)
        {
            if (((object) (instance))is Qualification)
            {
                return ((Qualification)instance);
            }
            return builder().from(instance).build();
        }

        public sealed class Builder : java.lang.Object
        {
            private const long INIT_BIT_TYPE = 1L;

            private long initBits;

            [Nullable]
            private QualificationType typeValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Bit 1 marks the type as missing until type() clears it.
                this.initBits = 1L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                List attributes = new ArrayList();
                if ((this.initBits & 1L) != 0L)
                {
                    attributes.add("type");
                }
                // With the type unset, the message ends with [type].
                return new StringBuilder().append("Cannot build Qualification, some of required attributes are not set ").append(attributes).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Qualification.Builder from(OptimizationConfigBase.QualificationBase instance)
            {
                Objects.requireNonNull(instance, "instance");
                this.type(instance.type());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("type")]
            public Qualification.Builder type(QualificationType qt)
            {
                this.typeValue = (QualificationType) Objects.requireNonNull(qt, "type");
                // -2 is ~1, so this clears the type bit, taking initBits from 1 to 0.
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Qualification.Builder from(Qualification q)
            {
                return this.from(((OptimizationConfigBase.QualificationBase)q));
            }

            /// <summary>
            /// Throws IllegalStateException listing the missing attribute until type has been set;
            /// afterwards typeValue is non-null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Qualification build()
            {
                if (this.initBits != 0L)
                {
                    string msg = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(msg);
                }
                return new Qualification(null, this.typeValue, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag __dummy)
                : this()
            {
            }
        }

        /// <summary>
        /// Only records the incoming type for fromJson; its type() accessor throws
        /// UnsupportedOperationException.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class QualificationJsonData : OptimizationConfigBase.QualificationBase
        {
            /// <summary>
            /// Left null when the JSON has no type property, which fromJson uses to skip the
            /// builder call.
            /// </summary>
            [Nullable]
            internal QualificationType TypeInput;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal QualificationJsonData()
            {
            }

            [JsonProperty("type")]
            private void type(QualificationType qt)
            {
                TypeInput = qt;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override QualificationType type()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
