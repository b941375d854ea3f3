/*
 * Holds an immutable pairing of an integer color code with a non-null color id. Instances come
 * from three paths: directly through of, through the nested Builder, or from JSON. JSON input is
 * first bound to the NodeColorJson holder, then fromJson replays only the fields it saw into a
 * Builder, whose build checks that both attributes were supplied. The with methods return the same
 * instance when the value is unchanged and otherwise a copy with one field replaced, so no
 * instance is changed after construction. Equality, hashing and toString all use both fields.
 */
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class NodeColor : OptimizationConfigBase.NodeColorBase
    {
        private int colorCodeValue;

        private string colorIdValue;

        [JsonProperty("colorCode")]
        public sealed override int colorCode()
        {
            return colorCodeValue;
        }

        [JsonProperty("colorId")]
        public sealed override string colorId()
        {
            return colorIdValue;
        }

        /// <summary>
        /// Validates only colorId, so of(3, null) throws a NullPointerException carrying the
        /// message "colorId", while any int code is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeColor of(int colorCode, string colorId)
        {
            return new NodeColor(colorCode, colorId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj is NodeColor && equalTo((NodeColor)obj))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Seeds 5381 and folds each field as h*33 plus the field's hash; for colorCode 1 the
            // first step gives 5381 + 172192 + 1 = 177574, and the id's string hash is then folded
            // in the same way.
            int h = 5381;
            h += (h << 5) + colorCodeValue;
            h += (h << 5) + String.instancehelper_hashCode(colorIdValue);
            return h;
        }

        /// <summary>
        /// Reached from Builder.build; the tag and the first argument are ignored and the call
        /// forwards to the constructor that assigns without checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NodeColor(NodeColor node_color, int color_code, string color_id, BindingResourceConstraint.BuilderAccessTag tag)
            : this(node_color, color_code, color_id)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeColor(int colorCode, string colorId)
        {
            this.colorCodeValue = colorCode;
            this.colorIdValue = (string)(object)(java.util.Objects.requireNonNull((object)colorId, "colorId"));
        }

        /// <summary>
        /// Assigns without a null check, so callers must supply an already validated id: the with
        /// methods pass a stored or checked value, and the builder clears its colorId bit only
        /// after a non-null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeColor(NodeColor _, int colorCode, string colorId)
        {
            this.colorCodeValue = colorCode;
            this.colorIdValue = colorId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeColor.Builder builder()
        {
            // The tag passed here is null and is never read by the Builder constructor.
            return new NodeColor.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(NodeColor another)
        {
            // Compares the code numerically and the id by string content, so two separately built
            // instances with the same values are equal.
            if (colorCodeValue == another.colorCodeValue && String.instancehelper_equals(colorIdValue, (object)another.colorIdValue))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColor withColorCode(int value)
        {
            // Returns the same instance when nothing changes, so a no-op update keeps reference
            // identity.
            if (colorCodeValue == value)
            {
                return this;
            }

            return new NodeColor(this, value, colorIdValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColor withColorId(string value)
        {
            // Null is rejected before the comparison, so withColorId(null) throws even though the
            // stored id can never match it.
            var checkedValue = (string)(object)(java.util.Objects.requireNonNull((object)value, "colorId"));
            if (String.instancehelper_equals(colorIdValue, (object)checkedValue))
            {
                return this;
            }

            return new NodeColor(this, colorCodeValue, checkedValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces Guava's usual form, for example NodeColor{colorCode=1, colorId=red}.
            return MoreObjects.toStringHelper("NodeColor").omitNullValues().@add("colorCode", colorCodeValue)
                .@add("colorId", (object)colorIdValue).toString();
        }

        /// <summary>
        /// Jackson delegates deserialization here after binding the JSON object to NodeColorJson.
        /// Only the fields it recorded are copied into a fresh Builder, so a missing colorCode or a
        /// missing or null colorId makes build throw IllegalStateException naming the absent
        /// attribute.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeColor fromJson(NodeColor.NodeColorJson json)
        {
            NodeColor.Builder result = builder();
            // An int field defaults to 0, so the separate flag tells an explicit 0 apart from an
            // absent colorCode.
            if (json.ColorCodeSet)
            {
                result.colorCode(json.ColorCodeValue);
            }

            if (json.ColorIdValue != null)
            {
                result.colorId(json.ColorIdValue);
            }

            return result.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeColor copyOf(OptimizationConfigBase.NodeColorBase instance)
        {
            // An existing NodeColor is returned as is because it cannot change; any other
            // implementation is copied by reading both of its accessors through Builder.from.
            if (instance is NodeColor)
            {
                return (NodeColor)instance;
            }

            return builder().from(instance).build();
        }

        /// <summary>
        /// Accepts the two attributes in any order and tracks which are still unset in initBits,
        /// one bit per attribute.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            private const long INIT_BIT_COLOR_CODE = 1L;

            private const long INIT_BIT_COLOR_ID = 2L;

            private long initBits;

            private int colorCodeValue;

            [Nullable]
            private string colorIdValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Value 3 has both bits set (1 for colorCode, 2 for colorId), meaning nothing has
                // been supplied yet.
                initBits = 3L;
            }

            [JsonProperty("colorCode")]
            public NodeColor.Builder colorCode(int colorCode)
            {
                this.colorCodeValue = colorCode;
                // -2 has every bit set except bit 1, so this clears only the colorCode bit;
                // setting the value again keeps it cleared and the last value wins.
                initBits &= -2L;
                return this;
            }

            [JsonProperty("colorId")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColor.Builder colorId(string colorId)
            {
                this.colorIdValue = (string)(object)(java.util.Objects.requireNonNull((object)colorId, "colorId"));
                // -3 clears only bit 2, and because this follows the null check, a cleared bit
                // guarantees a non-null colorIdValue at build time.
                initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Lists the attributes whose bits are still set; with only colorCode supplied,
                // initBits is 2 and the message ends with [colorId].
                ArrayList attributes = new ArrayList();
                if ((initBits & 1L) != 0L)
                {
                    ((List)attributes).add((object)"colorCode");
                }

                if ((initBits & 2L) != 0L)
                {
                    ((List)attributes).add((object)"colorId");
                }

                return new StringBuilder("Cannot build NodeColor, some of required attributes are not set ")
                    .append((object)attributes).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NodeColor.Builder from(OptimizationConfigBase.NodeColorBase instance)
            {
                // Overwrites both builder fields from any NodeColorBase, and a null id from the
                // source throws inside colorId.
                java.util.Objects.requireNonNull((object)instance, "instance");
                colorCode(instance.colorCode());
                colorId(instance.colorId());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColor.Builder from(NodeColor instance)
            {
                return from((OptimizationConfigBase.NodeColorBase)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColor build()
            {
                // Any remaining bit means a required attribute was never set; a fresh builder has
                // initBits 3, so its message lists both names.
                if (initBits != 0L)
                {
                    string message = formatRequiredAttributesMessage();
                    throw new IllegalStateException(message);
                }

                return new NodeColor((NodeColor)null, colorCodeValue, colorIdValue, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }
        }

        /// <summary>
        /// Mutable holder that Jackson fills through the private annotated setters; field
        /// auto-detection is turned off, so only those setters bind. Its accessors throw
        /// UnsupportedOperationException, so passing it to copyOf or Builder.from would throw; it
        /// only feeds fromJson.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class NodeColorJson : OptimizationConfigBase.NodeColorBase
        {
            internal int ColorCodeValue;

            internal bool ColorCodeSet;

            [Nullable]
            internal string ColorIdValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NodeColorJson()
            {
            }

            [JsonProperty("colorCode")]
            private void setColorCode(int value)
            {
                ColorCodeValue = value;
                this.ColorCodeSet = true;
            }

            [JsonProperty("colorId")]
            private void setColorId(string value)
            {
                // A JSON null is stored as null, and fromJson then treats it the same as an absent
                // field.
                this.ColorIdValue = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int colorCode()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override string colorId()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
