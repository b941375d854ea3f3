/*
 * Holds an immutable pairing of one required mirror item with an ordered list of node color
 * capacities, created through the static of factories, the nested Builder, or Jackson
 * deserialization. Jackson fills the nested JSON holder through its private setters, then fromJson
 * copies whatever was set into a Builder, whose build checks that the mirror item was supplied
 * before calling the internal constructor. The with methods return new instances that reuse the
 * unchanged field of the current one, or return the current instance when handed the exact object
 * already stored. Equality, hashing and the string form all depend on the two fields alone.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using IKVM.Attributes;
using java.util;
using javax.annotation;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static com.google.common.@base.MoreObjects;
using Iterable = java.lang.Iterable;
using Object = java.lang.Object;

namespace com.draravan.jopt.config.types {
    [SourceFile(null)]
    [ParametersAreNonnullByDefault(new object[] {64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [CheckReturnValue(new object[] {64, "Ljavax/annotation/CheckReturnValue;"})]
    public sealed partial class NodeColorMultiRouteConstraint : OptimizationConfigBase.NodeColorMultiRouteConstraintBase {
        // The mirror item; every construction path either checks it with requireNonNull or takes
        // it from a Builder whose build refuses to run until it was set, so it is non-null here.
        internal global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem fpw;
        // The capacities as a Guava ImmutableList, which may be empty but holds no null elements
        // because Guava's copyOf and builder reject nulls.
        internal global::com.google.common.collect.ImmutableList fpx;

        // Returns the stored reference; Jackson serializes it under the property name mirrorItem.
        [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem"})]
        public sealed override IntegerMultiConstraintHelperItem mirrorItem() => fpw;

        // Returns the stored immutable list itself, so callers cannot change this instance through
        // it.
        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
        [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities"})]
        public override ImmutableList nodeColorCapacities() => fpx;

        // Overload for a java.util.List that only casts to Iterable so the single Iterable factory
        // does the validation and copying.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public static NodeColorMultiRouteConstraint of(IntegerMultiConstraintHelperItem imchi, List l)
        {
            return of(imchi, (Iterable) l);
        }

        // Entry point used by Builder.build; it forwards to the private unchecked constructor, so
        // the builder must pass already validated values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal NodeColorMultiRouteConstraint(NodeColorMultiRouteConstraint original, IntegerMultiConstraintHelperItem mirrorItem, ImmutableList nodeColorCapacities, BindingResourceConstraint.BuilderAccessTag accessTag) : this(original, mirrorItem, nodeColorCapacities)
        {
        }

        // Checked constructor behind the of factories: a null mirror item throws with the message
        // mirrorItem, and copyOf throws if the iterable is null or holds a null element.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)V")]
        private NodeColorMultiRouteConstraint(IntegerMultiConstraintHelperItem mirrorItem, Iterable nodeColorCapacities)
        {
            fpw = (IntegerMultiConstraintHelperItem) Objects.requireNonNull((Object) mirrorItem, "mirrorItem");
            fpx = ImmutableList.copyOf(nodeColorCapacities);
        }

        // Stores both values as given with no checks; each caller passes a mirror item it has
        // already checked and a list that is already an ImmutableList.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)V")]
        private NodeColorMultiRouteConstraint(NodeColorMultiRouteConstraint original, IntegerMultiConstraintHelperItem mirrorItem, ImmutableList nodeColorCapacities)
        {
            fpw = mirrorItem;
            fpx = nodeColorCapacities;
        }

        // The access tag is passed as null; it serves only to pick the internal Builder
        // constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder() => new Builder((BindingResourceConstraint.BuilderAccessTag) null);

        // Compares both fields by value equality; it relies on fpw being non-null, which every
        // construction path ensures.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(NodeColorMultiRouteConstraint another)
        {
            if (fpw.equals((object) another.fpw) && fpx.equals((object) another.fpx)) {
                return true;
            }

            return false;
        }

        // Main factory; for example of(item, emptyList) yields an instance with that item and an
        // empty capacity list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public static NodeColorMultiRouteConstraint of(IntegerMultiConstraintHelperItem imchi, Iterable i) => new NodeColorMultiRouteConstraint(imchi, i);

        // Returns a copy with a new mirror item and the same capacity list reference.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColorMultiRouteConstraint withMirrorItem(IntegerMultiConstraintHelperItem imchi)
        {
            // The reference check runs first, so passing the very object already stored returns
            // this without allocating.
            if ((object) fpw == (object) imchi) {
                return this;
            }

            // Reached with null only when the stored item is non-null, so a null argument always
            // throws here.
            imchi = (IntegerMultiConstraintHelperItem) Objects.requireNonNull((Object) imchi, "mirrorItem");
            return new NodeColorMultiRouteConstraint(this, imchi, fpx);
        }

        // Always allocates a new instance, even for an identical array; Guava's copyOf throws on a
        // null element.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeColorMultiRouteConstraint withNodeColorCapacities(params NodeColorCapacity[] nccarr)
        {
            var capacities = ImmutableList.copyOf((object[]) nccarr);
            return new NodeColorMultiRouteConstraint(this, fpw, capacities);
        }

        // Replaces the capacities and keeps the current mirror item.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public NodeColorMultiRouteConstraint withNodeColorCapacities(Iterable i)
        {
            // Only the exact stored list object short-circuits; an equal but different list still
            // produces a new instance.
            if ((object) fpx == (object) i) {
                return this;
            }

            var capacities = ImmutableList.copyOf(i);
            return new NodeColorMultiRouteConstraint(this, fpw, capacities);
        }

        // Value equality: identical references, or another instance of this exact sealed type
        // whose two fields are equal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.Nullable(new object[] {64, "Ljavax/annotation/Nullable;"})] object obj)
        {
            if ((object) this == obj) {
                return true;
            }

            if (obj is NodeColorMultiRouteConstraint && equalTo((NodeColorMultiRouteConstraint) obj)) {
                return true;
            }

            return false;
        }

        // Combines both field hashes so that instances that are equal by equals also get equal
        // hash codes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Starts from 5381 plus 172192 plus the mirror item's hash; with a zero item hash this
            // gives 177573.
            int hash = 5381 + (172192 + fpw.hashCode());
            int previous = hash;
            // Adds the running hash times 32 plus the list hash; with both component hashes zero
            // the result is 177573 + 5682336 = 5859909.
            return hash + ((previous << 5) + fpx.hashCode());
        }

        // Builds a string like TYPE_NAME{mirrorItem=..., nodeColorCapacities=[...]};
        // omitNullValues drops null entries, though neither field is null in practice.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString() => toStringHelper(TYPE_NAME)
            .omitNullValues()
            .add("mirrorItem", (object) fpw)
            .add("nodeColorCapacities", (object) fpx)
            .toString();

        // Jackson delegating creator: Jackson first binds the JSON into the holder class, then
        // this method turns it into a built instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [java.lang.Deprecated(new object[] {64, "Ljava/lang/Deprecated;"})]
        [JsonCreator(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING"}})]
        internal static NodeColorMultiRouteConstraint fromJson(NodeColorMultiRouteConstraintJson json)
        {
            // Going through the builder means a missing mirrorItem in the JSON ends in build
            // throwing IllegalStateException.
            var builder = NodeColorMultiRouteConstraint.builder();
            // A null item is skipped rather than passed on, because Builder.mirrorItem would throw
            // NullPointerException for it.
            if ((object) json.fqa != null) {
                builder.mirrorItem(json.fqa);
            }

            // The holder starts with an empty list, so this is null only when the JSON sets the
            // property to null, and then the capacities stay empty.
            if ((object) json.b != null) {
                builder.addAllNodeColorCapacities(json.b);
            }

            return builder.build();
        }

        // Returns the argument unchanged when it already has this type, since instances are
        // immutable.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeColorMultiRouteConstraint copyOf(OptimizationConfigBase.NodeColorMultiRouteConstraintBase instance)
        {
            if ((object) instance is NodeColorMultiRouteConstraint) {
                return (NodeColorMultiRouteConstraint) (object) instance;
            }

            // Any other implementation is rebuilt by reading its two accessors into a fresh
            // builder.
            return builder().@from(instance).build();
        }

        // Bridge that exposes the same immutable list typed as a java.util.List for callers that
        // expect that return type.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities"})]
        public List NodeColorCapacitiesAsList() => nodeColorCapacities();

        [SourceFile(null)]
        public sealed partial class Builder : Object
        {
            /// <summary>
            /// Mirror item gathered so far; it stays null until mirrorItem is called.
            /// </summary>
            internal global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem fpy;
            internal global::com.google.common.collect.ImmutableList.Builder fpz = global::com.google.common.collect.ImmutableList.builder();
            /// <summary>
            /// Bit mask of required attributes still missing: bit 1 stands for the mirror item, and
            /// build needs the mask to be zero.
            /// </summary>
            internal long initBits;

            /// <summary>
            /// Starts with bit 1 set because the mirror item has not been given yet, and with an
            /// empty capacities builder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                initBits = 1L;
                fpz = ImmutableList.builder();
            }

            /// <summary>
            /// Appends to the capacities gathered so far instead of replacing them; Guava throws on
            /// a null element.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint$Builder;")]
            public Builder addAllNodeColorCapacities(Iterable i)
            {
                fpz.addAll(i);
                return this;
            }

            /// <summary>
            /// Lists the name of each required attribute whose bit in initBits is still set; only
            /// mirrorItem is tracked here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList attributes = new ArrayList();
                if ((initBits & 1L) != 0L) {
                    ((List) attributes).add((object) "mirrorItem");
                }

                return new java.lang.StringBuilder("Cannot build NodeColorMultiRouteConstraint, some of required attributes are not set ").append((object) attributes).toString();
            }

            /// <summary>
            /// Copies both attributes from any implementation; the capacities are appended after
            /// whatever the builder already holds.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder @from(OptimizationConfigBase.NodeColorMultiRouteConstraintBase instance)
            {
                Objects.requireNonNull((object) instance, "instance");
                mirrorItem(instance.mirrorItem());
                addAllNodeColorCapacities(instance.nodeColorCapacities());
                return this;
            }

            /// <summary>
            /// Rejects null with the message mirrorItem, and calling it again overwrites the
            /// earlier value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem"})]
            public Builder mirrorItem(IntegerMultiConstraintHelperItem imchi)
            {
                fpy = (IntegerMultiConstraintHelperItem) Objects.requireNonNull((Object) imchi, "mirrorItem");
                // Clears bit 1, since -2 has every bit set except the lowest: a mask of 1 becomes
                // 1 & -2 = 0.
                initBits &= -2L;
                return this;
            }

            /// <summary>
            /// Public overload that widens the argument so the same copy logic handles both kinds
            /// of input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder @from(NodeColorMultiRouteConstraint ncmrc) => @from((OptimizationConfigBase.NodeColorMultiRouteConstraintBase) ncmrc);

            /// <summary>
            /// Appends one capacity at the end, keeping insertion order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addNodeColorCapacities(NodeColorCapacity ncc)
            {
                fpz.add((object) ncc);
                return this;
            }

            /// <summary>
            /// Appends all array elements in order; a null element makes Guava throw.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addNodeColorCapacities(params NodeColorCapacity[] nccarr)
            {
                fpz.add((object[]) nccarr);
                return this;
            }

            /// <summary>
            /// Unlike addAllNodeColorCapacities, this drops any capacities added earlier and starts
            /// a new list before adding the given ones.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint$Builder;")]
            [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities"})]
            public Builder nodeColorCapacities(Iterable i)
            {
                fpz = ImmutableList.builder();
                return addAllNodeColorCapacities(i);
            }

            /// <summary>
            /// Produces the immutable instance; the capacities may be empty, but the mirror item
            /// must be set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeColorMultiRouteConstraint build()
            {
                // A non-zero mask means mirrorItem was never called, so the error message names
                // that attribute.
                if (initBits != 0L) {
                    var message = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }

                // fpz.build() takes a snapshot, so capacities added to the builder later do not
                // change the returned instance.
                return new NodeColorMultiRouteConstraint((NodeColorMultiRouteConstraint) null, fpy, fpz.build(), (BindingResourceConstraint.BuilderAccessTag) null);
            }

            /// <summary>
            /// The tag-taking constructor lets builder() reach the private parameterless
            /// constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag) : this()
            {
            }
        }

        [Obsolete]
        [SourceFile(null)]
        [java.lang.Deprecated(new object[] {64, "Ljava/lang/Deprecated;"})]
        [JsonDeserialize(new object[] {64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [JsonTypeInfo(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
        [JsonAutoDetect(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
        internal sealed partial class NodeColorMultiRouteConstraintJson : OptimizationConfigBase.NodeColorMultiRouteConstraintBase
        {
            // Raw capacity list read from JSON, which the holder's constructor sets to an empty
            // list.
            internal global::java.util.List b;
            internal global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem fqa;

            // Sets the empty default so a JSON object without nodeColorCapacities still yields an
            // empty list.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NodeColorMultiRouteConstraintJson()
            {
                this.b = ImmutableList.of();
            }

            // Called by Jackson for the mirrorItem property; a JSON null is stored as null and
            // then skipped by fromJson.
            [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem"})]
            private void setMirrorItem(IntegerMultiConstraintHelperItem mirrorItem) => fqa = mirrorItem;

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)V")]
            [JsonProperty(new object[] {64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities"})]
            private void setNodeColorCapacities(List nodeColorCapacities) => this.b = nodeColorCapacities;

            // The holder only carries parsed values to fromJson, so both accessors throw
            // UnsupportedOperationException and must not be read, for example by copyOf or
            // Builder.from.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override IntegerMultiConstraintHelperItem mirrorItem()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
            public sealed override List nodeColorCapacities()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
