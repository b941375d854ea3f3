/*
 * Holds an immutable pair of minimum and maximum time deviations plus a TimeComparisonJuncture.
 * These are exposed through accessors that override
 * OptimizationConfigBase.TimeWindowNodeRelationBase, and Jackson reads and writes them as
 * minTimeDeviation, maxTimeDeviation and timeComparisonJuncture. Instances are made by the
 * three-argument of, by the nested Builder, by copyOf, or by Jackson, which fills a
 * TimeWindowNodeRelationJson holder that fromJson replays into a Builder. Those paths finish in
 * validate, which runs the inherited check() on the new object before handing it out. The with
 * methods never change an instance; they return this for the same reference, or a new validated
 * instance with one field replaced.
 */
namespace com.draravan.jopt.config.types
{
    using global::System;

    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed class TimeWindowNodeRelation : OptimizationConfigBase.TimeWindowNodeRelationBase
    {
        /// <summary>
        /// Never null once constructed: every constructor that takes its values from arguments or
        /// the builder either null-checks them or copies them from an existing instance.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly global::java.time.Duration minDeviation;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly global::java.time.Duration maxDeviation;

        /// <summary>
        /// Unlike the two durations, this value may be left unset on the builder; the builder
        /// constructor then fills it from the inherited default accessor.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly TimeComparisonJuncture juncture;

        /// <summary>
        /// The Duration is written as a string, in java.time's ISO-8601 form such as PT15M, because
        /// of the STRING shape.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonProperty("maxTimeDeviation")]
        [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override global::java.time.Duration maxTimeDeviation()
        {
            return maxDeviation;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty("minTimeDeviation")]
        [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override global::java.time.Duration minTimeDeviation()
        {
            return minDeviation;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty("timeComparisonJuncture")]
        public sealed override TimeComparisonJuncture timeComparisonJuncture()
        {
            return juncture;
        }

        /// <summary>
        /// Strict factory: all three arguments go through the null-checking constructor, so a null
        /// argument throws NullPointerException naming the property, before check() runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation of(global::java.time.Duration d1, global::java.time.Duration d2, TimeComparisonJuncture tcj)
        {
            return validate(new TimeWindowNodeRelation(d1, d2, tcj));
        }

        /// <summary>
        /// The builder starts with both duration bits set in initBits, so build() fails until
        /// minTimeDeviation and maxTimeDeviation are both supplied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder()
        {
            return new TimeWindowNodeRelation.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        /// <summary>
        /// Entry point that lets the nested Builder reach the private builder constructor; the tag
        /// argument is ignored and the Builder passes null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal TimeWindowNodeRelation(TimeWindowNodeRelation.Builder builder, BindingResourceConstraint.BuilderAccessTag tag) : this(builder)
        {
        }

        /// <summary>
        /// Lets the Builder run the private validate step on the instance it has just built.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation Revalidate(TimeWindowNodeRelation relation)
        {
            return validate(relation);
        }

        /// <summary>
        /// Takes the durations from the builder without checking them again, which relies on
        /// build() having confirmed through initBits that both were set by the null-checking
        /// setters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TimeWindowNodeRelation(TimeWindowNodeRelation.Builder builder)
        {
            minDeviation = TimeWindowNodeRelation.Builder.GetMinDeviation(builder);
            maxDeviation = TimeWindowNodeRelation.Builder.GetMaxDeviation(builder);
            // When the builder has no juncture, the inherited timeComparisonJuncture() supplies
            // the default, and requireNonNull makes a null default fail with NullPointerException
            // instead of storing null.
            juncture = (object)TimeWindowNodeRelation.Builder.GetJuncture(builder) == null ? (TimeComparisonJuncture)(object)global::java.util.Objects.requireNonNull((object)base.timeComparisonJuncture(), "timeComparisonJuncture") : TimeWindowNodeRelation.Builder.GetJuncture(builder);
        }

        /// <summary>
        /// Copy constructor for the with methods: it does no null checks of its own because the
        /// callers pass either existing non-null fields or an argument they have already checked.
        /// The original parameter is not read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TimeWindowNodeRelation(TimeWindowNodeRelation original, global::java.time.Duration min, global::java.time.Duration max, TimeComparisonJuncture comparisonJuncture)
        {
            minDeviation = min;
            maxDeviation = max;
            juncture = comparisonJuncture;
        }

        /// <summary>
        /// Used only by the three-argument of; each value must be non-null and the
        /// NullPointerException message names the missing property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TimeWindowNodeRelation(global::java.time.Duration min, global::java.time.Duration max, TimeComparisonJuncture comparisonJuncture)
        {
            minDeviation = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)min, "minTimeDeviation");
            maxDeviation = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)max, "maxTimeDeviation");
            juncture = (TimeComparisonJuncture)(object)global::java.util.Objects.requireNonNull((object)comparisonJuncture, "timeComparisonJuncture");
        }

        /// <summary>
        /// Value comparison of all three fields through their own equals methods, so two durations
        /// of equal length with different references still count as equal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(TimeWindowNodeRelation other)
        {
            if (minDeviation.equals((object)other.minDeviation) && maxDeviation.equals((object)other.maxDeviation) && juncture.equals((object)other.juncture))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the inherited check() on the instance and returns the same object. Any exception
        /// check() throws reaches the caller, and the instance is then never returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static TimeWindowNodeRelation validate(TimeWindowNodeRelation relation)
        {
            relation.check();
            return relation;
        }

        /// <summary>
        /// Identity shortcut: passing the very same Duration object returns this. An equal but
        /// different Duration still builds and validates a new instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.TimeWindowNodeRelation withMinTimeDeviation(global::java.time.Duration d)
        {
            if ((object)minDeviation == (object)d)
            {
                return this;
            }

            // Reached for a null d only when the current value is non-null, which it always is, so
            // a null argument throws NullPointerException here.
            d = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)d, "minTimeDeviation");
            return validate(new TimeWindowNodeRelation(this, d, maxDeviation, juncture));
        }

        /// <summary>
        /// Same shape as withMinTimeDeviation: reference shortcut, null check, then a validated
        /// copy that keeps the other two fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.TimeWindowNodeRelation withMaxTimeDeviation(global::java.time.Duration d)
        {
            if ((object)maxDeviation == (object)d)
            {
                return this;
            }

            d = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)d, "maxTimeDeviation");
            return validate(new TimeWindowNodeRelation(this, minDeviation, d, juncture));
        }

        /// <summary>
        /// Same shape as the duration withers; the replacement juncture is checked with the same
        /// check() as every other new instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.TimeWindowNodeRelation withTimeComparisonJuncture(TimeComparisonJuncture tcj)
        {
            if ((object)juncture == (object)tcj)
            {
                return this;
            }

            tcj = (TimeComparisonJuncture)(object)global::java.util.Objects.requireNonNull((object)tcj, "timeComparisonJuncture");
            return validate(new TimeWindowNodeRelation(this, minDeviation, maxDeviation, tcj));
        }

        /// <summary>
        /// Reference equality is tried first. Otherwise obj must be a TimeWindowNodeRelation whose
        /// three fields compare equal; null or any other type gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj is com.draravan.jopt.config.types.TimeWindowNodeRelation && equalTo((global::com.draravan.jopt.config.types.TimeWindowNodeRelation)obj))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hash in the djb2 style: h += (h &lt;&lt; 5) + x is h = 33 * h + x, applied once per
        /// field in the order min, max, juncture. For example, the first step gives 5381 * 33 +
        /// minHash = 177573 + minHash, and that result is multiplied by 33 again before maxHash is
        /// added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Fields combined here must stay the same as the ones compared in equalTo, so that
            // equal instances hash alike.
            int h = 5381;
            h += (h << 5) + minDeviation.hashCode();
            h += (h << 5) + maxDeviation.hashCode();
            h += (h << 5) + juncture.hashCode();
            return h;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text such as TimeWindowNodeRelation{minTimeDeviation=PT5M,
            // maxTimeDeviation=PT10M, timeComparisonJuncture=...}. omitNullValues has no effect in
            // practice because no field can be null.
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper = global::com.google.common.@base.MoreObjects.toStringHelper("TimeWindowNodeRelation").omitNullValues();
            toStringHelper.add("minTimeDeviation", (object)minDeviation);
            toStringHelper.add("maxTimeDeviation", (object)maxDeviation);
            toStringHelper.add("timeComparisonJuncture", (object)juncture);
            return toStringHelper.toString();
        }

        /// <summary>
        /// Jackson's delegating creator: Jackson first binds the whole JSON object into a
        /// TimeWindowNodeRelationJson through its setters, then calls this method to turn that
        /// holder into a real instance.
        /// </summary>
        [global::System.Obsolete]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        [global::java.lang.Deprecated]
        internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation fromJson(TimeWindowNodeRelation.TimeWindowNodeRelationJson json)
        {
            // Only properties present and non-null in the JSON are passed on. A missing duration
            // leaves its init bit set, so build() throws IllegalStateException naming it, while a
            // missing juncture falls back to the inherited default.
            TimeWindowNodeRelation.Builder builder = TimeWindowNodeRelation.builder();
            if ((object)json.minDeviation != null)
            {
                builder.minTimeDeviation(json.minDeviation);
            }

            if ((object)json.maxDeviation != null)
            {
                builder.maxTimeDeviation(json.maxDeviation);
            }

            if ((object)json.juncture != null)
            {
                builder.timeComparisonJuncture(json.juncture);
            }

            return builder.build();
        }

        /// <summary>
        /// Returns the argument unchanged when it is already this concrete type, so no copy or new
        /// validation happens. Any other implementation is read through its three accessors into a
        /// builder and built, which null-checks and validates it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation copyOf(OptimizationConfigBase.TimeWindowNodeRelationBase instance)
        {
            object obj = instance;
            if ((object)(obj as com.draravan.jopt.config.types.TimeWindowNodeRelation) != null)
            {
                return (global::com.draravan.jopt.config.types.TimeWindowNodeRelation)obj;
            }

            // A null instance fails inside Builder.from with NullPointerException whose message is
            // instance.
            return builder().@from(instance).build();
        }

        /// <summary>
        /// Two-argument overload that hands both durations to the inherited static of and casts its
        /// result to this type, so that result must be a TimeWindowNodeRelation or the cast throws
        /// InvalidCastException.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        [global::IKVM.Attributes.NameSig("<accessstub>0|of", "(Ljava.time.Duration;Ljava.time.Duration;)Lcom.draravan.jopt.config.types.TimeWindowNodeRelation;")]
        public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation of(global::java.time.Duration min, global::java.time.Duration max)
        {
            return (global::com.draravan.jopt.config.types.TimeWindowNodeRelation)OptimizationConfigBase.TimeWindowNodeRelationBase.of(min, max);
        }

        /// <summary>
        /// Mutable collector of the three values. It is not thread-safe, and it can build more than
        /// once because build() reads its fields without clearing them.
        /// </summary>
        public sealed class Builder : global::java.lang.Object
        {
            /// <summary>
            /// One bit per required duration; a set bit in initBits means that value has not been
            /// supplied yet. The juncture has no bit because it is optional.
            /// </summary>
            private const long INIT_BIT_MIN_TIME_DEVIATION = 1L;

            private const long INIT_BIT_MAX_TIME_DEVIATION = 2L;

            /// <summary>
            /// Starts at 3 with both bits set. Each duration setter clears its bit, and build()
            /// succeeds only when the value reaches 0.
            /// </summary>
            private long initBits;

            [global::javax.annotation.Nullable]
            private global::java.time.Duration minDeviation;

            [global::javax.annotation.Nullable]
            private global::java.time.Duration maxDeviation;

            [global::javax.annotation.Nullable]
            private TimeComparisonJuncture juncture;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.TimeWindowNodeRelation build()
            {
                // Any remaining bit means a required duration is missing. Example: after only
                // minTimeDeviation, initBits is 2, and the message lists [maxTimeDeviation].
                if (initBits != 0L)
                {
                    string text = formatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(text);
                }

                // The instance goes through the same validate step as the of factory, so
                // builder-made and factory-made instances obey the same rules.
                return TimeWindowNodeRelation.Revalidate(new TimeWindowNodeRelation(this, (BindingResourceConstraint.BuilderAccessTag)null));
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("maxTimeDeviation")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder maxTimeDeviation(global::java.time.Duration d)
            {
                maxDeviation = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)d, "maxTimeDeviation");
                // ANDing with -3, binary ...11111101, clears only bit 2, the maxTimeDeviation
                // flag, and leaves bit 1 as it was; setting the same value twice is harmless.
                initBits &= -3L;
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("minTimeDeviation")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder minTimeDeviation(global::java.time.Duration d)
            {
                minDeviation = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)d, "minTimeDeviation");
                // ANDing with -2, binary ...11111110, clears only bit 1, the minTimeDeviation
                // flag.
                initBits &= -2L;
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                initBits = 3L;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Lists the names of the missing durations in bit order. Both appear when neither
                // was set, giving [minTimeDeviation, maxTimeDeviation].
                global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
                if ((initBits & 1L) != 0L)
                {
                    arrayList.add((object)"minTimeDeviation");
                }

                if ((initBits & 2L) != 0L)
                {
                    arrayList.add((object)"maxTimeDeviation");
                }

                return new global::java.lang.StringBuilder().append("Cannot build TimeWindowNodeRelation, some of required attributes are not set ").append((object)arrayList).toString();
            }

            /// <summary>
            /// Copies all three values through the public setters, so each is null-checked and both
            /// init bits are cleared. A later setter call on this builder can then override one
            /// value.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder @from(OptimizationConfigBase.TimeWindowNodeRelationBase instance)
            {
                global::java.util.Objects.requireNonNull((object)instance, "instance");
                minTimeDeviation(instance.minTimeDeviation());
                maxTimeDeviation(instance.maxTimeDeviation());
                // This passes the source's juncture explicitly, which is required to be non-null,
                // so copying never falls back to the default the builder constructor would use.
                timeComparisonJuncture(instance.timeComparisonJuncture());
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("timeComparisonJuncture")]
            public com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder timeComparisonJuncture(TimeComparisonJuncture tcj)
            {
                juncture = (TimeComparisonJuncture)(object)global::java.util.Objects.requireNonNull((object)tcj, "timeComparisonJuncture");
                return this;
            }

            /// <summary>
            /// Typed overload that forwards to the base-typed from, so copying an existing
            /// TimeWindowNodeRelation follows the same path as copying any other implementation.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder @from(global::com.draravan.jopt.config.types.TimeWindowNodeRelation twnr)
            {
                return @from((OptimizationConfigBase.TimeWindowNodeRelationBase)twnr);
            }

            /// <summary>
            /// Accessor the outer class uses to read the builder's private duration; it returns
            /// null if the setter was never called.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
            internal static global::java.time.Duration GetMinDeviation(TimeWindowNodeRelation.Builder builder)
            {
                return builder.minDeviation;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
            internal static global::java.time.Duration GetMaxDeviation(TimeWindowNodeRelation.Builder builder)
            {
                return builder.maxDeviation;
            }

            /// <summary>
            /// Returns null when no juncture was set, which is the signal the builder constructor
            /// uses to apply the inherited default.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
            internal static TimeComparisonJuncture GetJuncture(TimeWindowNodeRelation.Builder builder)
            {
                return builder.juncture;
            }

            /// <summary>
            /// Constructor reachable from builder(); the tag is ignored, and it delegates to the
            /// private constructor that sets initBits to 3.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
                : this()
            {
            }
        }

        /// <summary>
        /// Holder used only during deserialization. Field auto-detection is turned off, so Jackson
        /// fills it only through the annotated setters below, and JsonTypeInfo NONE keeps type
        /// metadata out of this JSON.
        /// </summary>
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::System.Obsolete]
        internal sealed class TimeWindowNodeRelationJson : OptimizationConfigBase.TimeWindowNodeRelationBase
        {
            /// <summary>
            /// Left null when the property is absent or null in the JSON; fromJson treats null as
            /// not supplied.
            /// </summary>
            [global::javax.annotation.Nullable]
            internal global::java.time.Duration minDeviation;

            [global::javax.annotation.Nullable]
            internal global::java.time.Duration maxDeviation;

            [global::javax.annotation.Nullable]
            internal TimeComparisonJuncture juncture;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TimeWindowNodeRelationJson()
            {
            }

            /// <summary>
            /// Jackson calls these private setters by property name; they store the value as given,
            /// with no null check, and fromJson does the filtering.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minTimeDeviation")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setMinTimeDeviation(global::java.time.Duration value)
            {
                minDeviation = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty("maxTimeDeviation")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setMaxTimeDeviation(global::java.time.Duration value)
            {
                maxDeviation = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("timeComparisonJuncture")]
            private void setTimeComparisonJuncture(TimeComparisonJuncture value)
            {
                juncture = value;
            }

            /// <summary>
            /// This holder never acts as a real relation: reading any accessor throws
            /// UnsupportedOperationException. Code must read the fields, as fromJson does.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override global::java.time.Duration minTimeDeviation()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override global::java.time.Duration maxTimeDeviation()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override TimeComparisonJuncture timeComparisonJuncture()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
    }
}
