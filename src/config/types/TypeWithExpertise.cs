/*
 * Holds an immutable triple of a type string, a numeric level and a min flag, and provides the
 * ways to create, copy and compare it. Instances come from three places: of, which null-checks the
 * type; the nested Builder, which tracks unset attributes in a bit mask and refuses to build until
 * all three are given; and JSON, where Jackson fills a JsonDraft and fromJson replays only the
 * fields that were present into a Builder. The with methods return the same instance when the
 * value is unchanged and a new one otherwise. Equality and hashing use all three fields, with the
 * level compared by its bit pattern.
 */
namespace com.draravan.jopt.config.types
{
    [global::IKVM.Attributes.SourceFile(null)]
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed partial class TypeWithExpertise : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeLevelBase
    {
        /// <summary>
        /// Set once by a constructor. The of path rejects null directly, while the builder path
        /// relies on Builder.type having already rejected it.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string typeValue;

        /// <summary>
        /// Compared through its raw bits, so a NaN level matches another NaN level while 0.0 and
        /// -0.0 count as different.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private double levelValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private bool isMinValue;

        /// <summary>
        /// Created on first need by resolveCallerId and then reused by both hash lookups.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private static global::ikvm.@internal.CallerID callerId;

        /// <summary>
        /// Stays null until the first hashDouble call binds it, then cached for every later call.
        /// </summary>
        internal static global::IKVM.Runtime.MH<double, int> doubleHashHandle;
        /// <summary>
        /// Stays null until the first hashBoolean call binds it, then cached like doubleHashHandle.
        /// </summary>
        internal static global::IKVM.Runtime.MH<bool, int> booleanHashHandle;

        [global::com.fasterxml.jackson.annotation.JsonProperty("isMin")]
        public sealed override bool isMin()
        {
            return this.isMinValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty("level")]
        public sealed override double level()
        {
            return this.levelValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty("type")]
        public sealed override string type()
        {
            return this.typeValue;
        }

        /// <summary>
        /// The public direct factory: the type is null-checked by the constructor, while level and
        /// flag accept any value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.TypeWithExpertise of(string str, double d, bool b)
        {
            return new global::com.draravan.jopt.config.types.TypeWithExpertise(str, d, b);
        }

        // Builder access: forwards to the copying constructor; the tag only opens it to the builder.
        internal TypeWithExpertise(global::com.draravan.jopt.config.types.TypeWithExpertise original, string type, double level, bool isMin, global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag accessTag) : this(original, type, level, isMin)
        {
        }

        /// <summary>
        /// Copying constructor used by build and by the with methods. It stores the three values as
        /// given with no null check, so callers must pass a non-null type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TypeWithExpertise(global::com.draravan.jopt.config.types.TypeWithExpertise original, string type, double level, bool isMin)
        {
            this.typeValue = type;
            this.levelValue = level;
            this.isMinValue = isMin;
        }

        /// <summary>
        /// Backs of; it stores level and flag first, then throws NullPointerException with message
        /// "type" if the type is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TypeWithExpertise(string str, double d, bool b)
        {
            this.levelValue = d;
            this.isMinValue = b;
            this.typeValue = (string)global::java.util.Objects.requireNonNull((object)str, "type");
        }

        /// <summary>
        /// Passes a null tag, which only serves to reach the builder's non-private constructor; the
        /// tag's value is never read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.TypeWithExpertise.Builder builder()
        {
            return new global::com.draravan.jopt.config.types.TypeWithExpertise.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
        }

        /// <summary>
        /// Field-by-field comparison behind equals. The level goes through doubleToLongBits rather
        /// than ==, so two NaN levels are equal, but a 0.0 level differs from -0.0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(global::com.draravan.jopt.config.types.TypeWithExpertise twe)
        {
            if (global::java.lang.String.instancehelper_equals(this.typeValue, (object)twe.typeValue) && global::java.lang.Double.doubleToLongBits(this.levelValue) == global::java.lang.Double.doubleToLongBits(twe.levelValue) && this.isMinValue == twe.isMinValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null-checks first, so withType(null) throws even before any comparison. An equal text
        /// returns this, keeping identity; otherwise level and flag are carried into a new
        /// instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.TypeWithExpertise withType(string str)
        {
            var obj = (string)global::java.util.Objects.requireNonNull((object)str, "type");
            if (global::java.lang.String.instancehelper_equals(this.typeValue, (object)obj))
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.TypeWithExpertise(this, obj, this.levelValue, this.isMinValue);
        }

        /// <summary>
        /// Example: on a level of 0.0, withLevel(-0.0) builds a new instance because the bit
        /// patterns differ, while withLevel(NaN) on a NaN level returns this.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.TypeWithExpertise withLevel(double d)
        {
            if (global::java.lang.Double.doubleToLongBits(this.levelValue) == global::java.lang.Double.doubleToLongBits(d))
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.TypeWithExpertise(this, this.typeValue, d, this.isMinValue);
        }

        /// <summary>
        /// Returns this when the flag already matches, otherwise a new instance with the other two
        /// fields kept.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.TypeWithExpertise withIsMin(bool b)
        {
            if (this.isMinValue == b)
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.TypeWithExpertise(this, this.typeValue, this.levelValue, b);
        }

        /// <summary>
        /// The reference check is a shortcut. Any object that is not a TypeWithExpertise, including
        /// null and a JsonDraft, is unequal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            var obj2 = obj as global::com.draravan.jopt.config.types.TypeWithExpertise;
            var twe = obj2;
            if (obj2 != null && this.equalTo(twe))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts from the type's hash plus two constants, then folds in each further field as h*33
        /// + x, written as h + (h &lt;&lt; 5) + x. Example: a type hash of 1 gives 177574; adding
        /// the level, 177574*33 = 5859942 plus the level's hash; that sum times 33 plus the flag's
        /// hash is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            var obj = global::java.lang.String.instancehelper_hashCode(this.typeValue) + 5381 + 172192;

            var obj2 = obj;
            var num = obj + ((obj2 << 5) + global::com.draravan.jopt.config.types.TypeWithExpertise.hashDouble(this.levelValue));

            var obj3 = num;
            obj = num + ((obj3 << 5) + global::com.draravan.jopt.config.types.TypeWithExpertise.hashBoolean(this.isMinValue));
            return obj;
        }

        /// <summary>
        /// Uses Guava's MoreObjects form, for example TypeWithExpertise{type=cost, level=2.5,
        /// isMin=true}. omitNullValues could only ever drop type, since the other two are
        /// primitives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return global::com.google.common.@base.MoreObjects.toStringHelper("TypeWithExpertise").omitNullValues().@add("type", (object)this.typeValue)
                .add("level", this.levelValue)
                .add("isMin", this.isMinValue).toString();
        }

        /// <summary>
        /// Jackson hands the whole JSON object to this delegating creator as a JsonDraft, and only
        /// the fields that appeared are copied into a fresh Builder. A missing level or isMin, or a
        /// missing or null type, leaves its builder bit set. build then throws
        /// IllegalStateException naming those attributes instead of defaulting them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
        internal static global::com.draravan.jopt.config.types.TypeWithExpertise fromJson(global::com.draravan.jopt.config.types.TypeWithExpertise.JsonDraft stwe)
        {
            var builder1 = global::com.draravan.jopt.config.types.TypeWithExpertise.builder();
            if (stwe.typeName != null)
            {
                builder1.type(stwe.typeName);
            }

            if (stwe.hasLevel)
            {
                builder1.level(stwe.levelValue);
            }

            if (stwe.hasIsMin)
            {
                builder1.isMin(stwe.isMinFlag);
            }

            return builder1.build();
        }

        /// <summary>
        /// Returns the argument itself when it already is a TypeWithExpertise, since its fields are
        /// only ever assigned in constructors. Any other TypeLevelBase is read through its three
        /// getters into a new instance. A null argument reaches Builder.from and throws
        /// NullPointerException with message "instance".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.TypeWithExpertise copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeLevelBase ax)
        {
            if (ax as global::com.draravan.jopt.config.types.TypeWithExpertise != null)
            {
                return (global::com.draravan.jopt.config.types.TypeWithExpertise)ax;
            }

            return global::com.draravan.jopt.config.types.TypeWithExpertise.builder().@from(ax).build();
        }

        /// <summary>
        /// On first call, looks up Guava's Doubles.hashCode(double) by class name, method name and
        /// signature, and caches the handle in doubleHashHandle; each call then invokes that
        /// handle.
        /// </summary>
        internal static int hashDouble(double d)
        {
            if (global::com.draravan.jopt.config.types.TypeWithExpertise.doubleHashHandle == null)
            {
                global::com.draravan.jopt.config.types.TypeWithExpertise.doubleHashHandle = global::IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<global::IKVM.Runtime.MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", global::com.draravan.jopt.config.types.TypeWithExpertise.resolveCallerId());
            }

            return global::com.draravan.jopt.config.types.TypeWithExpertise.doubleHashHandle.Invoke(d);
        }

        /// <summary>
        /// Lazily creates one DefaultCallerId and returns that same object to both member lookups.
        /// </summary>
        internal static global::ikvm.@internal.CallerID resolveCallerId()
        {
            if (global::com.draravan.jopt.config.types.TypeWithExpertise.callerId == null)
            {
                global::com.draravan.jopt.config.types.TypeWithExpertise.callerId = new global::com.draravan.jopt.config.types.TypeWithExpertise.DefaultCallerId();
            }

            return global::com.draravan.jopt.config.types.TypeWithExpertise.callerId;
        }

        /// <summary>
        /// Same lazy lookup as hashDouble, but binding Guava's Booleans.hashCode(boolean) into
        /// booleanHashHandle.
        /// </summary>
        internal static int hashBoolean(bool flag)
        {
            if (global::com.draravan.jopt.config.types.TypeWithExpertise.booleanHashHandle == null)
            {
                global::com.draravan.jopt.config.types.TypeWithExpertise.booleanHashHandle = global::IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<global::IKVM.Runtime.MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", global::com.draravan.jopt.config.types.TypeWithExpertise.resolveCallerId());
            }

            return global::com.draravan.jopt.config.types.TypeWithExpertise.booleanHashHandle.Invoke(flag);
        }

        /// <summary>
        /// Collects the three attributes in any order and builds once all are set. A setter may be
        /// called again, and the last value wins.
        /// </summary>
        [global::IKVM.Attributes.SourceFile(null)]
        public sealed class Builder : global::java.lang.Object
        {
            /// <summary>
            /// Each required attribute owns one bit. initBits starts with all three set and each
            /// setter clears its own bit, so build succeeds only once initBits reaches zero.
            /// </summary>
            private const long INIT_BIT_TYPE = 1L;
            private const long INIT_BIT_LEVEL = 2L;
            private const long INIT_BIT_IS_MIN = 4L;
            private long initBits;

            [global::javax.annotation.Nullable]
            private string typeValue;

            private double levelValue;

            private bool isMinValue;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 7 is 1 | 2 | 4, meaning no attribute has been set yet.
                this.initBits = 7L;
            }

            /// <summary>
            /// Lists the names whose bit is still set, always in the order type, level, isMin.
            /// Example: after type and isMin were set, initBits is 2 and the message ends with
            /// [level].
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                var arraylist = new global::java.util.ArrayList();
                if ((this.initBits & 1L) != 0)
                {
                    ((global::java.util.List)arraylist).add((object)"type");
                }

                if ((this.initBits & 2L) != 0)
                {
                    ((global::java.util.List)arraylist).add((object)"level");
                }

                if ((this.initBits & 4L) != 0)
                {
                    ((global::java.util.List)arraylist).add((object)"isMin");
                }

                return new global::java.lang.StringBuilder("Cannot build TypeWithExpertise, some of required attributes are not set ").append(
                    (object)arraylist).toString();
            }

            /// <summary>
            /// Copies all three values through the instance's getters, which clears every bit. A
            /// null instance throws NullPointerException with message "instance", and a null type
            /// from the getter throws inside type().
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::com.draravan.jopt.config.types.TypeWithExpertise.Builder from(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeLevelBase ax)
            {
                global::java.util.Objects.requireNonNull((object)ax, "instance");
                this.type(ax.type());
                this.level(ax.level());
                this.isMin(ax.isMin());
                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty("isMin")]
            public global::com.draravan.jopt.config.types.TypeWithExpertise.Builder isMin(bool flag)
            {
                this.isMinValue = flag;
                this.initBits &= ~4L;

                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty("level")]
            public global::com.draravan.jopt.config.types.TypeWithExpertise.Builder level(double d)
            {
                this.levelValue = d;
                this.initBits &= ~2L;

                return this;
            }

            /// <summary>
            /// Rejects null before storing, which is why build and the copying constructor can skip
            /// their own null check.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("type")]
            public global::com.draravan.jopt.config.types.TypeWithExpertise.Builder type(string str)
            {
                this.typeValue = (string)global::java.util.Objects.requireNonNull((object)str, "type");
                this.initBits &= ~1L;
                return this;
            }

            /// <summary>
            /// Casts to the base type so the call resolves to the internal overload instead of
            /// recursing into this one.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.TypeWithExpertise.Builder from(global::com.draravan.jopt.config.types.TypeWithExpertise twe)
            {
                return this.@from((global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeLevelBase)twe);
            }

            /// <summary>
            /// Throws IllegalStateException with the missing-attribute list while any bit remains
            /// set. Otherwise it passes null for both the original and the access tag.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.TypeWithExpertise build()
            {
                if (this.initBits != 0)
                {
                    string text = this.formatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(text);
                }

                return new global::com.draravan.jopt.config.types.TypeWithExpertise((global::com.draravan.jopt.config.types.TypeWithExpertise)null, this.typeValue, this.levelValue, this.isMinValue, (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
            }

            /// <summary>
            /// The only non-private way into the private constructor. The tag argument is ignored,
            /// so null is accepted.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }
        }

        /// <summary>
        /// Mutable holder that Jackson fills only through the private annotated setters, because
        /// field auto-detection is turned off. The has flags record whether level and isMin
        /// appeared, since their primitive defaults cannot tell absence apart from 0.0 or false.
        /// </summary>
        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(
            fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class JsonDraft : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeLevelBase
        {
            [global::javax.annotation.Nullable]
            internal string typeName;

            internal double levelValue;

            internal bool hasLevel;

            internal bool isMinFlag;

            internal bool hasIsMin;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal JsonDraft()
            {
            }

            /// <summary>
            /// An explicit JSON null is stored as null, which fromJson treats the same as an absent
            /// type.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty("type")]
            private void setType(string text)
            {
                this.typeName = text;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty("level")]
            private void setLevel(double d)
            {
                this.levelValue = d;
                this.hasLevel = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty("isMin")]
            private void setIsMin(bool flag)
            {
                this.isMinFlag = flag;
                this.hasIsMin = true;
            }

            /// <summary>
            /// fromJson reads the draft only through its fields. These getters throw
            /// UnsupportedOperationException, so handing a draft to copyOf or Builder.from fails.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override string type()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override double level()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override bool isMin()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Empty subclass whose only use here is as the caller identity passed to both member
        /// lookups.
        /// </summary>
        private sealed class DefaultCallerId : global::ikvm.@internal.CallerID
        {
            internal DefaultCallerId()
            {
            }
        }
    }
}
