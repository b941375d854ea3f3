/*
 * Holds an immutable pairing of a required Position and an optional GeoPillarNode, and offers
 * three ways to create one: the static of factories, a Builder, and JSON binding. For JSON, a
 * delegating creator lets Jackson fill a mutable GeoNodeJson holder, then passes the fields that
 * were set through the Builder. The with methods return a new instance only when the new value
 * differs by reference from the stored one; otherwise they return this. The Builder keeps the
 * still-missing required position as a bit in a mask, and build throws IllegalStateException while
 * that bit is set.
 */
using java.lang;
using java.util;
using javax.annotation;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using Mode_e = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum;
using Visibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility;
using Id = com.fasterxml.jackson.annotation.JsonTypeInfo.Id;

namespace com.draravan.jopt.config.types
{
    [global::IKVM.Attributes.SourceFile("GeoNode.java")]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class GeoNode : OptimizationConfigBase.GeoNodeBase
    {
        /// <summary>
        /// Non-null on every construction path that checks its input; equalTo and hashCode call
        /// methods on it without a null guard.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly Position positionValue;

        /// <summary>
        /// Null stands for an absent pillar node; pillarNode() wraps it back with
        /// Optional.ofNullable.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable]
        private readonly GeoPillarNode pillarNodeValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("position")]
        public sealed override Position position()
        {
            return positionValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("pillarNode")]
        public sealed override Optional pillarNode()
        {
            return Optional.ofNullable(pillarNodeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonCreator(Mode_e.DELEGATING)]
        [Deprecated]
        [global::System.Obsolete]
        internal static GeoNode fromJson(GeoNodeJson json)
        {
            // A missing position leaves the builder's required bit set, so build throws
            // IllegalStateException naming "position" rather than producing a node without one.
            var builder = GeoNode.builder();
            if (json.jsonPosition != null)
            {
                builder.position(json.jsonPosition);
            }
            // The setter can store a null Optional if it receives one, so this check keeps
            // builder.pillarNode from being called on null; the field's default Optional.empty()
            // sets the pillar to null.
            if (json.jsonPillarNode != null)
            {
                builder.pillarNode(json.jsonPillarNode);
            }
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GeoNode of(Position position, Optional pillarNode)
        {
            return new GeoNode(position, pillarNode);
        }

        /// <summary>
        /// Forwards to the unchecked constructor and ignores the tag; Builder.build reaches
        /// construction through here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(Modifiers.Synthetic)]
        internal GeoNode(GeoNode geoNode, Position position, GeoPillarNode pillarNode, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(geoNode, position, pillarNode)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/Position;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoPillarNode;>;)V")]
        private GeoNode(Position position, Optional pillarNode)
        {
            // Throws NullPointerException with message "position" on null input; an empty Optional
            // for the pillar becomes a null field.
            this.positionValue = (Position)Objects.requireNonNull(position, "position");
            this.pillarNodeValue = (GeoPillarNode)pillarNode.orElse(null);
        }

        /// <summary>
        /// Stores both values without checks, so callers must pass an already validated position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeoNode(GeoNode geoNode, Position position, [Nullable] GeoPillarNode pillarNode)
        {
            this.positionValue = position;
            this.pillarNodeValue = pillarNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(GeoNode another)
        {
            // Position uses equals while the pillar uses the null-tolerant Objects.equals, because
            // only the pillar may be null.
            return positionValue.equals(another.positionValue) && Objects.equals(pillarNodeValue, another.pillarNodeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoNode withPosition(Position position)
        {
            // Reference comparison, not equals: an equal but distinct Position still yields a new
            // instance. A null argument fails this test and is then rejected by requireNonNull.
            if (this.positionValue == position)
            {
                return this;
            }
            position = (Position)Objects.requireNonNull(position, "position");
            return new GeoNode(this, position, pillarNodeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoNode withPillarNode(GeoPillarNode pillarNode)
        {
            // Unlike withPosition, the null check runs before the identity test, so null always
            // throws.
            pillarNode = (GeoPillarNode)Objects.requireNonNull(pillarNode, "pillarNode");
            if (this.pillarNodeValue == pillarNode)
            {
                return this;
            }
            return new GeoNode(this, positionValue, pillarNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoNode withPillarNode(Optional optional)
        {
            // The Optional overload is the only with method that can clear the pillar: an empty
            // Optional maps to null and gives a copy without one, or this if none was set.
            var geoPillarNode = (GeoPillarNode)optional.orElse(null);
            if (pillarNodeValue == geoPillarNode)
            {
                return this;
            }
            return new GeoNode(this, positionValue, geoPillarNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GeoNode copyOf(OptimizationConfigBase.GeoNodeBase instance)
        {
            // An existing GeoNode is returned as is because it is immutable; other implementations
            // are copied by reading position() and pillarNode() through the Builder.
            if (instance is GeoNode)
            {
                return (GeoNode)instance;
            }
            return GeoNode.builder().from(instance).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj is GeoNode && equalTo((GeoNode)obj))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // 172192 is 5381 shifted left by 5, so h = 5381*33 + positionHash and the result is
            // 33*h + pillarHash, with int overflow wrapping. Example: positionHash 0 and no pillar
            // gives h = 177573 and result 5859909.
            var value = 5381 + (172192 + positionValue.hashCode());
            var value2 = value;
            return value + (value2 << 5) + Objects.hashCode(pillarNodeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // omitNullValues drops the pillarNode entry when none is set, so the output lists only
            // position.
            return MoreObjects.toStringHelper("GeoNode").omitNullValues().add("position", positionValue).add("pillarNode", pillarNodeValue).toString();
        }

        public static GeoNode of(Position position)
        {
            // Delegates to the base type's static factory for the single-position case.
            return OptimizationConfigBase.GeoNodeBase.of(position);
        }

        /// <summary>
        /// Jackson fills this holder through the private setters only. Its accessors throw
        /// UnsupportedOperationException, so fromJson must read the fields directly.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("GeoNode.java")]
        [global::java.lang.Deprecated]
        [JsonDeserialize()]
        [JsonAutoDetect(fieldVisibility = Visibility.NONE)]
        [JsonTypeInfo(use = Id.NONE)]
        [global::System.Obsolete]
        internal sealed class GeoNodeJson : OptimizationConfigBase.GeoNodeBase
        {
            [Nullable]
            internal Position jsonPosition;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoPillarNode;>;")]
            [Nullable]
            internal Optional jsonPillarNode = Optional.empty();

            [JsonProperty("position")]
            private void setPosition(Position position)
            {
                this.jsonPosition = position;
            }

            [JsonProperty("pillarNode")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoPillarNode;>;)V")]
            private void setPillarNode(Optional optional)
            {
                jsonPillarNode = optional;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override Position position()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoPillarNode;>;")]
            public sealed override Optional pillarNode()
            {
                throw new UnsupportedOperationException();
            }
        }

        [global::IKVM.Attributes.SourceFile("GeoNode.java")]
        public sealed class Builder : Object
        {
            /// <summary>
            /// Bit 0 of initBits; the methods below use the literal 1L in its place.
            /// </summary>
            private const long INIT_BIT_POSITION = 1L;

            /// <summary>
            /// A set bit 0 means position has not yet been supplied; it starts set in the
            /// constructor.
            /// </summary>
            private long initBits;

            [Nullable]
            private Position positionValue;

            [Nullable]
            private GeoPillarNode pillarNodeValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                initBits = 1L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                var arrayList = new ArrayList();
                if ((initBits & 1L) != 0L)
                {
                    arrayList.add("position");
                }
                // With position missing, the message ends with "[position]".
                return new StringBuilder().append("Cannot build GeoNode, some of required attributes are not set ").append(arrayList).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GeoNode.Builder from(OptimizationConfigBase.GeoNodeBase instance)
            {
                Objects.requireNonNull(instance, "instance");
                // Copying position clears its required bit; a source returning null position
                // throws here.
                position(instance.position());
                var pillarNodeOptional = instance.pillarNode();
                // The pillar is copied only when present, so a pillar already in this builder
                // survives copying from a source that has none.
                if (pillarNodeOptional.isPresent())
                {
                    pillarNode(pillarNodeOptional);
                }
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("position")]
            public GeoNode.Builder position(Position position)
            {
                this.positionValue = (Position)Objects.requireNonNull(position, "position");
                // -2L has every bit set except bit 0, so for example 1 & -2 = 0 marks position as
                // supplied.
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeoNode.Builder from(GeoNode instance)
            {
                return from((OptimizationConfigBase.GeoNodeBase)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeoNode.Builder pillarNode(GeoPillarNode pillarNode)
            {
                // Rejects null; use the Optional overload to clear a previously set pillar.
                this.pillarNodeValue = (GeoPillarNode)Objects.requireNonNull(pillarNode, "pillarNode");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("pillarNode")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoPillarNode;>;)Lcom/draravan/jopt/config/types/GeoNode$Builder;")]
            public GeoNode.Builder pillarNode(Optional optional)
            {
                // An empty Optional resets the pillar to null, unlike the overload that takes a
                // plain value.
                pillarNodeValue = (GeoPillarNode)optional.orElse(null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeoNode build()
            {
                // Position is the only tracked bit, so a non-zero mask means position is still
                // missing.
                if (initBits != 0L)
                {
                    var message = formatRequiredAttributesMessage();
                    throw new IllegalStateException(message);
                }

                // Passes null for both the source node and the tag; the forwarding constructor
                // ignores both.
                return new GeoNode(null, positionValue, pillarNodeValue, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            /// <summary>
            /// builder() reaches this with a null tag; the chained private constructor sets the
            /// required position bit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }
        }
    }
}
