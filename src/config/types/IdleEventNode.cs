/*
 * Holds an immutable record of four optional values (a pillar node, two string ids and a creation
 * time stamp), each kept in a nullable field and exposed as an Optional. Instances come from of,
 * the builder, copyOf, JSON via fromJson, or the with methods, and each new instance passes
 * through validate, which swaps any instance whose four fields are all null for the shared empty
 * INSTANCE. Nothing here changes an instance's fields after construction. The with methods return
 * this when the value would not change and otherwise a new instance. JSON input is first bound
 * into IdleEventNodeData and then copied through a Builder.
 */
namespace com.draravan.jopt.config.types {
    using System;
    using System.Runtime.CompilerServices;
    using javax.annotation;
    using NullableAttribute = javax.annotation.NullableAttribute;
    using java.lang;
    using java.util;
    using com.fasterxml.jackson.annotation;
    using com.fasterxml.jackson.databind.annotation;
    using com.google.common.@base;

    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class IdleEventNode : OptimizationConfigBase.IdleEventNodeBase
    {
        /// <summary>
        /// The shared all-empty instance, set once by the static constructor. Because validate
        /// compares against it, of() and any all-null result return this same reference.
        /// </summary>
        private static IdleEventNode INSTANCE;

        /// <summary>
        /// A null field means the value is absent. The accessors wrap fields with
        /// Optional.ofNullable, so null here reads as Optional.empty() to callers.
        /// </summary>
        [NullableAttribute]
        private EventPillarNode pillarNodeValue;

        [NullableAttribute]
        private string masterIdValue;

        [NullableAttribute]
        private string relatedIdValue;

        [NullableAttribute]
        private Long creationTimeStampValue;

        /// <summary>
        /// Each accessor builds a new Optional from the stored field on every call. The
        /// JsonProperty names are the property names used in JSON.
        /// </summary>
        [JsonPropertyAttribute("creationTimeStamp"), MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Optional creationTimeStamp() => Optional.ofNullable(this.creationTimeStampValue);

        [JsonPropertyAttribute("masterId"), MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Optional masterId() => Optional.ofNullable(this.masterIdValue);

        [JsonPropertyAttribute("pillarNode"), MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Optional pillarNode() => Optional.ofNullable(this.pillarNodeValue);

        [JsonPropertyAttribute("relatedId"), MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override Optional relatedId() => Optional.ofNullable(this.relatedIdValue);

        /// <summary>
        /// Unwraps each Optional with orElse(null) through the private constructor, then hands the
        /// result to validate. So of(empty, empty, empty, empty) returns INSTANCE rather than a
        /// fresh object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IdleEventNode of(Optional pillarNode, Optional masterId, Optional relatedId, Optional creationTimeStamp) => IdleEventNode.validate(new IdleEventNode(pillarNode, masterId, relatedId, creationTimeStamp));

        /// <summary>
        /// Builder.build uses this constructor. The copy and accessTag arguments are not stored,
        /// and the four values go straight into the fields through the private five-argument
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IdleEventNode(IdleEventNode copy, EventPillarNode pillarNode, string masterId, string relatedId, Long creationTimeStamp, BindingResourceConstraint.BuilderAccessTag accessTag) : this(copy, pillarNode, masterId, relatedId, creationTimeStamp)
        {
        }

        /// <summary>
        /// The route Builder.build takes into validate, so built instances are matched against
        /// INSTANCE the same way as those from of.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IdleEventNode Canonicalize(IdleEventNode instance) => IdleEventNode.validate(instance);

        /// <summary>
        /// Jackson creates the instance in delegating mode. It first binds the whole JSON value
        /// into IdleEventNodeData, then this method copies each property into a fresh Builder and
        /// builds it.
        /// </summary>
        [Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IdleEventNode fromJson(IdleEventNode.IdleEventNodeData json)
        {
            IdleEventNode.Builder builder = new IdleEventNode.Builder(null);
            // The data fields start as Optional.empty(), but a setter stores whatever it is
            // handed. A field left null is skipped, so the builder keeps its null default. An
            // empty Optional passes the check and sets the builder field to null, which has the
            // same effect.
            if (json.pillarNodeOptional != null)
            {
                builder.pillarNode(json.pillarNodeOptional);
            }

            if (json.masterIdOptional != null)
            {
                builder.masterId(json.masterIdOptional);
            }

            if (json.relatedIdOptional != null)
            {
                builder.relatedId(json.relatedIdOptional);
            }

            if (json.creationTimeStampOptional != null)
            {
                builder.creationTimeStamp(json.creationTimeStampOptional);
            }
            return builder.build();
        }

        /// <summary>
        /// Returns the shared empty instance without allocating.
        /// </summary>
        public static IdleEventNode of() => INSTANCE;

        /// <summary>
        /// Returns the argument unchanged when it is already an IdleEventNode. Any other
        /// IdleEventNodeBase is read through its four accessors into a new Builder, so an
        /// IdleEventNodeData passed here throws UnsupportedOperationException from those accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IdleEventNode copyOf(OptimizationConfigBase.IdleEventNodeBase instance) => instance is IdleEventNode ? (IdleEventNode) instance : new IdleEventNode.Builder((BindingResourceConstraint.BuilderAccessTag) null).from(instance).build();

        /// <summary>
        /// Used only by the static constructor to create INSTANCE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdleEventNode()
        {
            this.pillarNodeValue = (EventPillarNode) null;
            this.masterIdValue = (string) null;
            this.relatedIdValue = (string) null;
            this.creationTimeStampValue = (Long) null;
        }

        /// <summary>
        /// Stores the four values as given, nulls included; the copy argument is not read. Every
        /// caller in this class passes the result to validate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdleEventNode(IdleEventNode copy, [NullableAttribute] EventPillarNode pillarNode, [NullableAttribute] string masterId, [NullableAttribute] string relatedId, [NullableAttribute] Long creationTimeStamp)
        {
            this.pillarNodeValue = pillarNode;
            this.masterIdValue = masterId;
            this.relatedIdValue = relatedId;
            this.creationTimeStampValue = creationTimeStamp;
        }

        /// <summary>
        /// Used by of. Each empty Optional becomes a null field, and a present value must match the
        /// field's type or the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdleEventNode(Optional optional, Optional optional2, Optional optional3, Optional optional4)
        {
            this.pillarNodeValue = (EventPillarNode)optional.orElse((object)null);
            this.masterIdValue = (string)optional2.orElse((object)null);
            this.relatedIdValue = (string)optional3.orElse((object)null);
            this.creationTimeStampValue = (Long)optional4.orElse((object)null);
        }

        /// <summary>
        /// Starts a builder with all four values null; the access tag is passed as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder() => new Builder((BindingResourceConstraint.BuilderAccessTag)null);

        /// <summary>
        /// Compares field by field with Objects.equals, so two nulls count as equal. equals and
        /// validate both rely on it, and hashCode reads the same four fields, so equal instances
        /// get equal hashes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(IdleEventNode that)
        {
            return (Objects.equals(this.pillarNodeValue, that.pillarNodeValue) && Objects.equals(this.masterIdValue, that.masterIdValue) && Objects.equals(this.relatedIdValue, that.relatedIdValue) && Objects.equals(this.creationTimeStampValue, that.creationTimeStampValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IdleEventNode validate(IdleEventNode instance)
        {
            // While the static constructor is creating INSTANCE, INSTANCE is still null, so the
            // short circuit returns that first instance itself. After that, any instance whose
            // four fields are all null is replaced by INSTANCE, and every other instance is
            // returned unchanged. For example, builder().build() with nothing set returns the same
            // reference as of().
            bool opConditionResult = IdleEventNode.INSTANCE != null && IdleEventNode.INSTANCE.equalTo(instance);
            return (opConditionResult ? ((IdleEventNode)IdleEventNode.INSTANCE) : ((IdleEventNode)instance));
        }

        /// <summary>
        /// Rejects null with NullPointerException from requireNonNull; the Optional overload is the
        /// way to clear the field. The change check is a reference comparison, so an equal but
        /// distinct pillar node still yields a new instance. The other with methods compare with
        /// Objects.equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withPillarNode(EventPillarNode pillarNode)
        {
            EventPillarNode value = (EventPillarNode)java.util.Objects.requireNonNull((object)pillarNode, "pillarNode");
            IdleEventNode idleEventNode;
            if (this.pillarNodeValue != value)
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, value, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        /// <summary>
        /// Optional.empty() clears the pillar node. Clearing the last non-null field makes validate
        /// return INSTANCE. This overload uses the same reference comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withPillarNode(Optional optional)
        {
            EventPillarNode value = (EventPillarNode)optional.orElse((object)null);
            IdleEventNode idleEventNode;
            if (this.pillarNodeValue != value)
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, value, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withMasterId(string masterId)
        {
            string value = (string)java.util.Objects.requireNonNull((object)masterId, "masterId");
            IdleEventNode idleEventNode;
            // If the value is unchanged by Objects.equals, the method returns this, so setting the
            // same id again allocates nothing. Otherwise a new instance copies the other three
            // fields.
            if (!Objects.equals(this.masterIdValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, value, this.relatedIdValue, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        /// <summary>
        /// An empty Optional sets masterId to null. Null compared with a null field counts as
        /// equal, so clearing an already absent id returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withMasterId(Optional optional)
        {
            string value = (string)optional.orElse((object)null);
            IdleEventNode idleEventNode;
            if (!Objects.equals(this.masterIdValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, value, this.relatedIdValue, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        /// <summary>
        /// Follows the withMasterId pattern for the related id: a non-null value is required here,
        /// and clearing goes through the Optional overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withRelatedId(string relatedId)
        {
            string value = (string)java.util.Objects.requireNonNull((object)relatedId, "relatedId");
            IdleEventNode idleEventNode;
            if (!Objects.equals(this.relatedIdValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, this.masterIdValue, value, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withRelatedId(Optional optional)
        {
            string value = (string)optional.orElse((object)null);
            IdleEventNode idleEventNode;
            if (!Objects.equals(this.relatedIdValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, this.masterIdValue, value, this.creationTimeStampValue));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withCreationTimeStamp(long creationTimeStamp)
        {
            // Boxes the primitive so it can be compared with Objects.equals. Long equality is by
            // value, so withCreationTimeStamp(5) on an instance already holding 5 returns this.
            Long value = Long.valueOf(creationTimeStamp);
            IdleEventNode idleEventNode;
            if (!Objects.equals(this.creationTimeStampValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, value));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdleEventNode withCreationTimeStamp(Optional optional)
        {
            // An empty Optional clears the time stamp, and the cast expects a Long inside.
            Long value = (Long)optional.orElse((object)null);
            IdleEventNode idleEventNode;
            if (!Objects.equals(this.creationTimeStampValue, value))
            {
                idleEventNode = IdleEventNode.validate(new IdleEventNode(this, this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, value));
            }
            else
            {
                idleEventNode = this;
            }
            return idleEventNode;
        }

        /// <summary>
        /// True for the same reference or for another IdleEventNode with equal fields. An
        /// IdleEventNodeData or any other IdleEventNodeBase implementation is never equal, even
        /// with the same values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([NullableAttribute] object another) => ((ReferenceEquals(this, another)) || (another is IdleEventNode && this.equalTo((IdleEventNode)another)));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Each step computes h*33 plus the field's hash, because h + (h << 5) equals h*33.
            // Fields are folded in the fixed order pillarNode, masterId, relatedId,
            // creationTimeStamp, and a null field adds 0. For example, the first step with a null
            // pillar node gives 5381*33 = 177573.
            int h = 5381;
            h += (h << 5) + Objects.hashCode(this.pillarNodeValue);
            h += (h << 5) + Objects.hashCode(this.masterIdValue);
            h += (h << 5) + Objects.hashCode(this.relatedIdValue);
            h += (h << 5) + Objects.hashCode(this.creationTimeStampValue);
            return h;
        }

        /// <summary>
        /// omitNullValues leaves out null fields. So INSTANCE prints as IdleEventNode{}, and an
        /// instance with only masterId "a" prints as IdleEventNode{masterId=a}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString() => MoreObjects.toStringHelper("IdleEventNode").omitNullValues().add("pillarNode", this.pillarNodeValue).add("masterId", this.masterIdValue).add("relatedId", this.relatedIdValue).add("creationTimeStamp", this.creationTimeStampValue).toString();

        static IdleEventNode()
        {
            // Runs before any static member is used, so callers of of() always get a non-null
            // INSTANCE.
            INSTANCE = IdleEventNode.validate(new IdleEventNode());
        }

        /// <summary>
        /// A mutable collector for the four values, all null at start. Setters return this for
        /// chaining. build can be called more than once, and each call creates an instance from the
        /// current values.
        /// </summary>
        public sealed class Builder
        {
            [NullableAttribute]
            private EventPillarNode pillarNodeValue;

            [NullableAttribute]
            private string masterIdValue;

            [NullableAttribute]
            private string relatedIdValue;

            [NullableAttribute]
            private Long creationTimeStampValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            /// <summary>
            /// The access tag is accepted but not stored; callers in this file pass null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag) : this()
            {
            }

            /// <summary>
            /// An empty Optional resets the value to null, which the long overload cannot do.
            /// </summary>
            [JsonPropertyAttribute("creationTimeStamp"), MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder creationTimeStamp(Optional optional)
            {
                this.creationTimeStampValue = (Long)optional.orElse((object)null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IdleEventNode.Builder from(OptimizationConfigBase.IdleEventNodeBase instance)
            {
                // Throws NullPointerException for a null instance. Only present values are copied,
                // so an absent value leaves whatever the builder already held. Calling from on two
                // sources in turn overlays the second on the first.
                java.util.Objects.requireNonNull((object)instance, "instance");
                Optional value;
                if ((value = instance.pillarNode()).isPresent())
                {
                    this.pillarNode(value);
                }
                if ((value = instance.masterId()).isPresent())
                {
                    this.masterId(value);
                }
                if ((value = instance.relatedId()).isPresent())
                {
                    this.relatedId(value);
                }
                Optional timeStamp;
                if ((timeStamp = instance.creationTimeStamp()).isPresent())
                {
                    this.creationTimeStamp(timeStamp);
                }
                return this;
            }

            [JsonPropertyAttribute("masterId"), MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder masterId(Optional optional)
            {
                this.masterIdValue = (string)optional.orElse((object)null);
                return this;
            }

            [JsonPropertyAttribute("pillarNode"), MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder pillarNode(Optional optional)
            {
                this.pillarNodeValue = (EventPillarNode)optional.orElse((object)null);
                return this;
            }

            [JsonPropertyAttribute("relatedId"), MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder relatedId(Optional optional)
            {
                this.relatedIdValue = (string)optional.orElse((object)null);
                return this;
            }

            /// <summary>
            /// A public overload for seeding a builder from an existing instance; it forwards to
            /// the internal base-type version.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder from(IdleEventNode instance)
            {
                return this.from((OptimizationConfigBase.IdleEventNodeBase)instance);
            }

            /// <summary>
            /// The plain-value setters reject null with NullPointerException; clearing a value goes
            /// through the Optional overloads.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder pillarNode(EventPillarNode pillarNode)
            {
                this.pillarNodeValue = (EventPillarNode)java.util.Objects.requireNonNull((object)pillarNode, "pillarNode");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder masterId(string masterId)
            {
                this.masterIdValue = (string)java.util.Objects.requireNonNull((object)masterId, "masterId");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder relatedId(string relatedId)
            {
                this.relatedIdValue = (string)java.util.Objects.requireNonNull((object)relatedId, "relatedId");
                return this;
            }

            /// <summary>
            /// Boxes the primitive with Long.valueOf; there is no null to reject here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode.Builder creationTimeStamp(long creationTimeStamp)
            {
                this.creationTimeStampValue = Long.valueOf(creationTimeStamp);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IdleEventNode build()
            {
                // Passes null for both the copy and the access tag, then canonicalizes, so a
                // builder with nothing set returns INSTANCE.
                return IdleEventNode.Canonicalize(new IdleEventNode(null, this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue, null));
            }
        }

        /// <summary>
        /// A binding target for JSON only. Field auto-detection is off, so Jackson fills it solely
        /// through the annotated private setters, and fromJson then copies it into an
        /// IdleEventNode. It implements IdleEventNodeBase, but its accessors throw, so it cannot
        /// stand in for a value.
        /// </summary>
        [Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class IdleEventNodeData : OptimizationConfigBase.IdleEventNodeBase
        {
            /// <summary>
            /// Holds the Optional exactly as the setter received it; fromJson treats null here as
            /// not set.
            /// </summary>
            [NullableAttribute]
            internal Optional pillarNodeOptional;

            [NullableAttribute]
            internal Optional masterIdOptional;

            [NullableAttribute]
            internal Optional relatedIdOptional;

            [NullableAttribute]
            internal Optional creationTimeStampOptional;

            /// <summary>
            /// Every property starts as Optional.empty(), so properties missing from the JSON reach
            /// fromJson as empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IdleEventNodeData()
            {
                this.pillarNodeOptional = Optional.empty();
                this.masterIdOptional = Optional.empty();
                this.relatedIdOptional = Optional.empty();
                this.creationTimeStampOptional = Optional.empty();
            }

            [JsonPropertyAttribute("pillarNode")]
            private void setPillarNode(Optional pillarNode)
            {
                // Stores the Optional without unwrapping it; any null it receives is handled by
                // the checks in fromJson.
                this.pillarNodeOptional = pillarNode;
            }

            [JsonPropertyAttribute("masterId")]
            private void setMasterId(Optional masterId)
            {
                this.masterIdOptional = masterId;
            }

            [JsonPropertyAttribute("relatedId")]
            private void setRelatedId(Optional relatedId)
            {
                this.relatedIdOptional = relatedId;
            }

            [JsonPropertyAttribute("creationTimeStamp")]
            private void setCreationTimeStamp(Optional creationTimeStamp)
            {
                this.creationTimeStampOptional = creationTimeStamp;
            }

            /// <summary>
            /// The base-type accessors throw on this type; its values are read from the fields by
            /// fromJson instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override Optional pillarNode()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override Optional masterId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override Optional relatedId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override Optional creationTimeStamp()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
