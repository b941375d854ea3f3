/*
 * Defines an immutable value pairing a resource identifier with an integer priority, with a
 * builder for step-by-step construction and a JSON entry point. JSON input is first collected into
 * a mutable holder, then copied through the builder, which refuses to build until both attributes
 * have been supplied. Instances are compared by value, and the `with` methods return the same
 * instance when nothing changes. This makes identity a cheap first check in equals.
 */
namespace com.draravan.jopt.config.types
{
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using Modifiers = global::IKVM.Attributes.Modifiers;
using Throws = global::IKVM.Attributes.ThrowsAttribute;


    [SourceFile(null)]
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed class ResourceWithPriority : OptimizationConfigBase.ResourceWithPriorityBase
    {
        /// <summary>
        /// Never null on any construction path shown, because the builder, the factory and
        /// `withResourceId` all reject null before storing it.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string resourceIdValue;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int priorityValue;

        [global::com.fasterxml.jackson.annotation.JsonProperty("priority")]
        public sealed override int priority()
        {
            return priorityValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty("resourceId")]
        public sealed override string resourceId()
        {
            return resourceIdValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ResourceWithPriority of(string str, int i)
        {
            return new ResourceWithPriority(str, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal ResourceWithPriority(ResourceWithPriority original, string resourceId, int priority, BindingResourceConstraint.BuilderAccessTag tag)
            :
            this(original, resourceId, priority)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResourceWithPriority(ResourceWithPriority original, string resourceId, int priority)
        {
            resourceIdValue = resourceId;
            priorityValue = priority;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResourceWithPriority(string resourceId, int priority)
        {
            resourceIdValue = (string)Objects.requireNonNull(resourceId, "resourceId");
            priorityValue = priority;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            // The null argument selects the tag-taking Builder constructor, which then chains to
            // the private one.
            return new Builder(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(ResourceWithPriority other)
        {
            // Both fields must match. Calling equals on the stored id assumes it is non-null,
            // which construction guarantees.
            if (String.instancehelper_equals(resourceIdValue, other.resourceIdValue) && priorityValue == other.priorityValue)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceWithPriority withResourceId(string str)
        {
            str = (string)Objects.requireNonNull(str, "resourceId");
            // Returning this when the id is unchanged avoids an allocation and keeps reference
            // equality for no-op updates.
            if (String.instancehelper_equals(resourceIdValue, str))
            {
                return this;
            }
            return new ResourceWithPriority(this, str, priorityValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceWithPriority withPriority(int i)
        {
            if (priorityValue == i)
            {
                return this;
            }
            return new ResourceWithPriority(this, resourceIdValue, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.Nullable] object obj)
        {
            // The identity shortcut runs before the type test and field comparison. Null or a
            // foreign type falls through to false.
            if ((object)this == obj)
            {
                return true;
            }
            if (obj is ResourceWithPriority && equalTo((ResourceWithPriority)obj))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Works out to 33 * (177573 + idHash) + priority. For example, an id hash of 10 and
            // priority 4 give 33 * 177583 + 4 = 5860243. Equal objects therefore hash alike,
            // because both fields are used.
            var h = 172192 + String.instancehelper_hashCode(resourceIdValue) + 5381;
            var hashBase = h;
            return h + ((hashBase << 5) + priorityValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text such as `ResourceWithPriority{resourceId=gpu, priority=2}`.
            return global::com.google.common.@base.MoreObjects.toStringHelper("ResourceWithPriority").omitNullValues().@add("resourceId", resourceIdValue).@add("priority", priorityValue).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        [JsonCreator(mode=global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static ResourceWithPriority fromJson(ResourceJsonInput json)
        {
            // Only fields actually present in the JSON are forwarded. A missing or null
            // resourceId, or an absent priority, leaves its builder bit set, so `build` throws
            // `IllegalStateException` naming the missing attribute.
            Builder jsonBuilder = builder();
            if (json.jsonResourceId != null)
            {
                jsonBuilder.resourceId(json.jsonResourceId);
            }
            if (json.hasJsonPriority)
            {
                jsonBuilder.priority(json.jsonPriority);
            }
            return jsonBuilder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ResourceWithPriority copyOf(OptimizationConfigBase.ResourceWithPriorityBase instance)
        {
            // An instance of this type is returned as-is, since it is already immutable. Any other
            // implementation is copied through the builder. Passing a `ResourceJsonInput` would
            // throw, because its accessors are unsupported.
            if ((object)instance is ResourceWithPriority)
            {
                return (ResourceWithPriority)instance;
            }
            return builder().from(instance).build();
        }

        [SourceFile(null)]
        public sealed class Builder : Object
        {
            private const long INIT_BIT_RESOURCE_ID = 1L;

            private const long INIT_BIT_PRIORITY = 2L;

            /// <summary>
            /// One bit per required attribute that is still unset: bit 1 is resourceId and bit 2 is
            /// priority. Zero means the builder is ready to build.
            /// </summary>
            private long initBits;

            [global::javax.annotation.Nullable]
            private string resourceIdValue;

            private int priorityValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                initBits = 3L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList arrayList = new ArrayList();
                // Lists the names of the attributes whose bits are still set. For example,
                // initBits 2 yields the message ending `[priority]`.
                if ((initBits & 1L) != 0L)
                {
                    arrayList.add("resourceId");
                }
                if ((initBits & 2L) != 0L)
                {
                    arrayList.add("priority");
                }
                return new StringBuilder("Cannot build ResourceWithPriority, some of required attributes are not set ").append(arrayList).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(OptimizationConfigBase.ResourceWithPriorityBase instance)
            {
                // Reads both accessors of the source. Each setter clears its bit, so a full copy
                // leaves initBits at 0.
                Objects.requireNonNull(instance, "instance");
                resourceId(instance.resourceId());
                priority(instance.priority());
                return this;
            }
            [JsonProperty("priority")]
            public Builder priority(int i)
            {
                priorityValue = i;
                // -3 is every bit except 2, so this clears only the priority bit. Calling it again
                // is harmless and simply overwrites the value.
                initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("resourceId")]
            public Builder resourceId(string str)
            {
                resourceIdValue = (string)Objects.requireNonNull(str, "resourceId");
                // -2 clears only the resourceId bit. A null argument throws before either field
                // changes.
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(ResourceWithPriority rwp)
            {
                return from((OptimizationConfigBase.ResourceWithPriorityBase)rwp);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ResourceWithPriority build()
            {
                // Any leftover bit means a required attribute was never set, including a priority
                // of zero that was never explicitly given.
                if (initBits != 0L)
                {
                    string str = formatRequiredAttributesMessage();
                    throw new IllegalStateException(str);
                }
                // The builder has already null-checked the id, so the unchecked constructor path
                // is acceptable here.
                return new ResourceWithPriority(null, resourceIdValue, priorityValue, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
                :
                this()
            {
            }
        }

        [global::System.Obsolete]
        [SourceFile(null)]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [JsonAutoDetect(fieldVisibility=global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        internal sealed class ResourceJsonInput : OptimizationConfigBase.ResourceWithPriorityBase
        {
            [global::javax.annotation.Nullable]
            internal string jsonResourceId;

            /// <summary>
            /// Defaults to 0 when absent, so `hasJsonPriority` is what distinguishes a missing
            /// priority from an explicit 0.
            /// </summary>
            internal int jsonPriority;

            internal bool hasJsonPriority;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ResourceJsonInput()
            {
            }

            [JsonProperty("resourceId")]
            private void setResourceId(string value)
            {
                jsonResourceId = value;
            }

            [JsonProperty("priority")]
            private void setPriority(int value)
            {
                jsonPriority = value;
                // Records that priority appeared in the input, whatever its value.
                hasJsonPriority = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override string resourceId()
            {
                // This class only carries parsed values into `fromJson`. Its accessors always
                // throw, so it must not be used where a readable `ResourceWithPriorityBase` is
                // expected.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int priority()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
