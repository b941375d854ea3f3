/*
 * Holds an immutable limit pairing a NodeColor with a double maxUsage, built through the same
 * three paths as NodeColor. Those paths are of, a Builder with one init bit per attribute, and
 * JSON input collected in NodeColorCapacityJson and replayed through fromJson. Doubles are
 * compared by their bit patterns, both in equality and in the with methods. For hashing, Guava's
 * Doubles.hashCode is looked up by name on first use and cached in a static handle, together with
 * a lazily created caller identity. The nested NodeColor contributes its own equals and hashCode.
 */
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class NodeColorCapacity : OptimizationConfigBase.NodeColorCapacityBase
    {
        private NodeColor nodeColorValue;

        private double maxUsageValue;

        /// <summary>
        /// Stays null until DoubleHashCode first runs and holds the looked-up handle from then on.
        /// </summary>
        internal static MH<double, int> DoublesHashCodeHandle;

        /// <summary>
        /// Created on the first call to GetCallerIdentity and reused by every later call.
        /// </summary>
        [SpecialName]
        private static CallerID callerIdentity;

        [JsonProperty("maxUsage")]
        public sealed override double maxUsage()
        {
            return maxUsageValue;
        }

        [JsonProperty("nodeColor")]
        public sealed override NodeColor nodeColor()
        {
            return nodeColorValue;
        }

        /// <summary>
        /// Rejects a null nodeColor but accepts any maxUsage, including negative, NaN or infinite
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeColorCapacity of(NodeColor nodeColor, double maxUsage)
        {
            return new NodeColorCapacity(nodeColor, maxUsage);
        }

        /// <summary>
        /// Reached from Builder.build; the tag and the first argument are ignored, and the call
        /// forwards to the constructor that assigns without checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NodeColorCapacity(NodeColorCapacity n_c_c, NodeColor node_color, double max_usage, BindingResourceConstraint.BuilderAccessTag tag)
            : this(n_c_c, node_color, max_usage)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeColorCapacity(NodeColor nodeColor, double maxUsage)
        {
            this.nodeColorValue = (NodeColor)(object)(java.util.Objects.requireNonNull((object)nodeColor,
                "nodeColor"));
            this.maxUsageValue = maxUsage;
        }

        /// <summary>
        /// Assigns without a null check, so callers must pass a node color that is already known to
        /// be non-null: a stored value, one checked by withNodeColor, or one checked by the
        /// builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeColorCapacity(NodeColorCapacity _, NodeColor nodeColor, double maxUsage)
        {
            this.nodeColorValue = nodeColor;
            this.maxUsageValue = maxUsage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeColorCapacity.Builder builder()
        {
            return new NodeColorCapacity.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(NodeColorCapacity another)
        {
            // doubleToLongBits makes NaN equal to NaN and makes 0.0 differ from -0.0, unlike the
            // == operator.
            if (nodeColorValue.equals((object)another.nodeColorValue) && java.lang.Double.doubleToLongBits(this.maxUsageValue) ==
                java.lang.Double.doubleToLongBits(another.maxUsageValue))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColorCapacity withNodeColor(NodeColor value)
        {
            // Compares by reference, not by equals, so an equal but distinct NodeColor still
            // yields a new instance. The stored value is never null, so a null argument always
            // gets past this test and is rejected by requireNonNull.
            if ((object)nodeColorValue == (object)value)
            {
                return this;
            }

            var checkedValue = (NodeColor)(object)(java.util.Objects.requireNonNull((object)value, "nodeColor"));
            return new NodeColorCapacity(this, checkedValue, maxUsageValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColorCapacity withMaxUsage(double value)
        {
            // Because bits are compared, replacing 0.0 with -0.0 returns a new instance, while
            // passing the same NaN again returns this.
            if (java.lang.Double.doubleToLongBits(this.maxUsageValue) == java.lang.Double.doubleToLongBits(value))
            {
                return this;
            }

            return new NodeColorCapacity(this, nodeColorValue, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj is NodeColorCapacity && equalTo((NodeColorCapacity)obj))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Uses the same fold as NodeColor: 5381 + 172192 + the node color's hash gives 177573
            // plus that hash, then h*33 plus the double's hash.
            int h = 5381;
            h += (h << 5) + nodeColorValue.hashCode();
            h += (h << 5) + DoubleHashCode(this.maxUsageValue);
            return h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Renders the nested color through its own toString, for example
            // NodeColorCapacity{nodeColor=NodeColor{...}, maxUsage=0.5}.
            return MoreObjects.toStringHelper("NodeColorCapacity").omitNullValues().@add("nodeColor",
                    (object)nodeColorValue)
                .@add("maxUsage", this.maxUsageValue).toString();
        }

        /// <summary>
        /// Jackson binds the JSON object to NodeColorCapacityJson and delegates here. Only the
        /// recorded fields reach the Builder, so a missing or null nodeColor, or a missing
        /// maxUsage, makes build throw IllegalStateException.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeColorCapacity fromJson(NodeColorCapacity.NodeColorCapacityJson json)
        {
            NodeColorCapacity.Builder result = builder();
            if (json.NodeColorValue != null)
            {
                result.nodeColor(json.NodeColorValue);
            }

            // A double defaults to 0.0, so the flag tells an explicit 0.0 apart from an absent
            // maxUsage.
            if (json.MaxUsageSet)
            {
                result.maxUsage(json.MaxUsageValue);
            }

            return result.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeColorCapacity copyOf(OptimizationConfigBase.NodeColorCapacityBase instance)
        {
            // Returns an existing NodeColorCapacity unchanged; other implementations are copied by
            // reading both accessors through Builder.from.
            if (instance is NodeColorCapacity)
            {
                return (NodeColorCapacity)instance;
            }

            return builder().from(instance).build();
        }

        /// <summary>
        /// The first call looks up com.google.common.primitives.Doubles.hashCode by name and the
        /// descriptor (D)I, passing this class's caller identity, and stores the handle; later
        /// calls go straight to Invoke.
        /// </summary>
        internal static int DoubleHashCode(double value)
        {
            if (DoublesHashCodeHandle == null)
            {
                DoublesHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>((short)6,
                    "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerIdentity());
            }

            return DoublesHashCodeHandle.Invoke(value);
        }

        internal static CallerID GetCallerIdentity()
        {
            // Reads the static field once into a local, so the null test and the returned value
            // refer to the same object.
            CallerID identity = callerIdentity;
            if (identity == null)
            {
                identity = callerIdentity = new NodeColorCapacity.CallerIdentity();
            }

            return identity;
        }

        /// <summary>
        /// Collects nodeColor and maxUsage in any order and uses initBits to record which are still
        /// missing.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            private const long INIT_BIT_NODE_COLOR = 1L;

            private const long INIT_BIT_MAX_USAGE = 2L;

            private long initBits;

            [Nullable]
            private NodeColor nodeColorValue;

            private double maxUsageValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Value 3 has both bits set (1 for nodeColor, 2 for maxUsage), meaning nothing has
                // been supplied yet.
                initBits = 3L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Lists the names whose bits remain set; with only nodeColor supplied, initBits is
                // 2 and the message ends with [maxUsage].
                ArrayList attributes = new ArrayList();
                if ((initBits & 1L) != 0L)
                {
                    ((List)attributes).add((object)"nodeColor");
                }

                if ((initBits & 2L) != 0L)
                {
                    ((List)attributes).add((object)"maxUsage");
                }

                return new StringBuilder("Cannot build NodeColorCapacity, some of required attributes are not set ")
                    .append((object)attributes).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NodeColorCapacity.Builder from(OptimizationConfigBase.NodeColorCapacityBase instance)
            {
                // Overwrites both fields from any NodeColorCapacityBase, and a null node color
                // from the source throws inside nodeColor.
                java.util.Objects.requireNonNull((object)instance, "instance");
                nodeColor(instance.nodeColor());
                maxUsage(instance.maxUsage());
                return this;
            }

            [JsonProperty("maxUsage")]
            public NodeColorCapacity.Builder maxUsage(double maxUsage)
            {
                this.maxUsageValue = maxUsage;
                // -3 clears only bit 2, the maxUsage bit; the value itself is not range-checked.
                initBits &= -3L;
                return this;
            }

            [JsonProperty("nodeColor")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColorCapacity.Builder nodeColor(NodeColor nodeColor)
            {
                this.nodeColorValue = (NodeColor)(object)(java.util.Objects.requireNonNull((object)nodeColor,
                    "nodeColor"));
                // -2 clears only bit 1 and runs after the null check, so a cleared bit guarantees
                // a non-null node color at build time.
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColorCapacity.Builder from(NodeColorCapacity instance)
            {
                return from((OptimizationConfigBase.NodeColorCapacityBase)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColorCapacity build()
            {
                // If only maxUsage was set, initBits is 1 and the exception lists [nodeColor].
                if (initBits != 0L)
                {
                    string message = formatRequiredAttributesMessage();
                    throw new IllegalStateException(message);
                }

                return new NodeColorCapacity((NodeColorCapacity)null, nodeColorValue, maxUsageValue,
                    (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }
        }

        /// <summary>
        /// Mutable holder filled by Jackson through the private annotated setters, with field
        /// auto-detection off. Its accessors throw UnsupportedOperationException, so it only feeds
        /// fromJson.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class NodeColorCapacityJson : OptimizationConfigBase.NodeColorCapacityBase
        {
            [Nullable]
            internal NodeColor NodeColorValue;

            internal double MaxUsageValue;

            /// <summary>
            /// Set only by setMaxUsage, so it stays false when the JSON has no maxUsage property.
            /// </summary>
            internal bool MaxUsageSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NodeColorCapacityJson()
            {
            }

            [JsonProperty("nodeColor")]
            private void setNodeColor(NodeColor value)
            {
                NodeColorValue = value;
            }

            [JsonProperty("maxUsage")]
            private void setMaxUsage(double value)
            {
                this.MaxUsageValue = value;
                this.MaxUsageSet = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override NodeColor nodeColor()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override double maxUsage()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Empty subclass whose only role here is to supply the CallerID instance passed to the
        /// Doubles.hashCode lookup.
        /// </summary>
        private sealed class CallerIdentity : CallerID
        {
            internal CallerIdentity()
            {
            }
        }
    }
}
