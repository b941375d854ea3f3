/*
 * Wraps an immutable, ordered list of StringIntegerPair entries and can be created through the
 * static of factories, a nested Builder, the withPairs copy methods, or JSON through the PairsJson
 * carrier. None of these creation paths runs a validation step. build(), of and withPairs
 * construct the instance directly, so any list of non-null pairs is accepted, including an empty
 * one. Equality, hashing and text output depend only on the ordered list.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;


namespace com.draravan.jopt.config.types
{
    [SourceFile(null)]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class IntegerMultiConstraintHelperItem : OptimizationConfigBase.StringIntegerPairListBase
    {
        /// <summary>
        /// Backing list returned by pairs(); the constructors are the only code here that assigns
        /// it.
        /// </summary>
        internal global::com.google.common.collect.ImmutableList pairList;

        [SourceFile(null)]
        public sealed partial class Builder : java.lang.Object
        {
            /// <summary>
            /// Gathers pairs in insertion order until build() takes an immutable snapshot; entries
            /// added later do not affect lists already built.
            /// </summary>
            internal global::com.google.common.collect.ImmutableList.Builder pairsBuilder = global::com.google.common.collect.ImmutableList.builder();

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Private, so outside callers obtain a Builder through
                // IntegerMultiConstraintHelperItem.builder().
                pairsBuilder = ImmutableList.builder();
            }

            /// <summary>
            /// Reached from builder() with a null tag; the tag only separates this constructor from
            /// the private one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem$Builder;")]
            [JsonPropertyAttribute("pairs")]
            public Builder pairs(Iterable elements)
            {
                // Discards everything collected so far before adding. For example, addPairs(p)
                // followed by pairs([q]) builds [q].
                pairsBuilder = ImmutableList.builder();
                return this.addAllPairs(elements);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem$Builder;")]
            public Builder addAllPairs(Iterable elements)
            {
                // Appends in iteration order after existing entries; the Guava builder throws on a
                // null element.
                pairsBuilder.addAll(elements);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(OptimizationConfigBase.StringIntegerPairListBase pairList)
            {
                // A null source throws NullPointerException with the message instance; its pairs
                // are appended after any already collected.
                Objects.requireNonNull(pairList, "instance");
                this.addAllPairs(pairList.pairs());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(IntegerMultiConstraintHelperItem imchi)
            {
                // Widens the argument to reach the base-typed overload.
                return this.from((OptimizationConfigBase.StringIntegerPairListBase)imchi);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addPairs(StringIntegerPair sip)
            {
                // Appends one pair; a null pair is rejected by the Guava builder.
                pairsBuilder.add(sip);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addPairs(params StringIntegerPair[] siparr)
            {
                // Casting to object[] picks the builder's varargs add, so each array element is
                // appended in order.
                pairsBuilder.add((object[])siparr);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IntegerMultiConstraintHelperItem build()
            {
                // Builds directly with no check step, so the result holds exactly the collected
                // pairs.
                return new IntegerMultiConstraintHelperItem((IntegerMultiConstraintHelperItem)null, this.pairsBuilder.build(), (BindingResourceConstraint.BuilderAccessTag)null);
            }
        }

        [SourceFile(null)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        [JsonDeserialize]
        [Obsolete]
        [Deprecated]
        internal sealed partial class PairsJson : OptimizationConfigBase.StringIntegerPairListBase
        {
            /// <summary>
            /// Carries the JSON-bound list until fromJson reads it. It starts empty, so a missing
            /// pairs property yields no pairs; an explicit JSON null sets it to null.
            /// </summary>
            internal global::java.util.List pairsValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairsJson()
            {
                this.pairsValue = ImmutableList.of();
            }

            [JsonProperty("pairs")]
            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
            private void SetPairs(List list)
            {
                this.pairsValue = list;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
            public sealed override List pairs()
            {
                // The carrier is only read through pairsValue, so the accessor throws if called.
                throw new UnsupportedOperationException();
            }
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
        [JsonProperty("pairs")]
        public override ImmutableList pairs()
        {
            // Returns the stored immutable list itself; it cannot be modified through this
            // reference.
            return this.pairList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public static IntegerMultiConstraintHelperItem of(List list)
        {
            // Forwards to the Iterable overload, which makes the defensive copy.
            return IntegerMultiConstraintHelperItem.of((Iterable)list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal IntegerMultiConstraintHelperItem(IntegerMultiConstraintHelperItem imchi, ImmutableList immutableList, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(imchi, immutableList)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
        private IntegerMultiConstraintHelperItem(IntegerMultiConstraintHelperItem imchi, ImmutableList immutableList)
        {
            // Stores the given list directly; each caller shown passes an ImmutableList it has
            // just created.
            this.pairList = immutableList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
        private IntegerMultiConstraintHelperItem(Iterable elements)
        {
            // Copies the input, so the caller's collection can change afterwards without affecting
            // this instance. A null element makes copyOf throw.
            this.pairList = ImmutableList.copyOf(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(IntegerMultiConstraintHelperItem imchi)
        {
            // Order-sensitive list equality: [("a",1), ("b",2)] differs from [("b",2), ("a",1)].
            return this.pairList.equals(imchi.pairList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public static IntegerMultiConstraintHelperItem of(Iterable elements)
        {
            return new IntegerMultiConstraintHelperItem(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntegerMultiConstraintHelperItem withPairs(params StringIntegerPair[] siparr)
        {
            ImmutableList immutableList = ImmutableList.copyOf((object[])siparr);
            // The result holds only the given pairs; the current list is replaced, not extended.
            return new IntegerMultiConstraintHelperItem(this, immutableList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public IntegerMultiConstraintHelperItem withPairs(Iterable elements)
        {
            // If the argument is this instance's own list object, this is returned and no copy is
            // made. An equal but separate list still produces a new instance.
            if ((object)this.pairList == (object)elements)
                return this;
            ImmutableList immutableList = ImmutableList.copyOf(elements);
            return new IntegerMultiConstraintHelperItem(this, immutableList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
                return true;
            // The type test guards the cast, so null or any other type gives false.
            if (obj is IntegerMultiConstraintHelperItem && this.equalTo((IntegerMultiConstraintHelperItem)obj))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // 5381 + 172192 = 177573 is added to the list hash, so an empty list, hash 1, gives
            // 177574; instances that are equal hash alike.
            return 5381 + (172192 + this.pairList.hashCode());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text like IntegerMultiConstraintHelperItem{pairs=[...]}.
            return MoreObjects.toStringHelper("IntegerMultiConstraintHelperItem")
            .omitNullValues()
            .add("pairs", this.pairList)
            .toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static IntegerMultiConstraintHelperItem fromJson(IntegerMultiConstraintHelperItem.PairsJson json)
        {
            // Delegating JSON creator: Jackson fills PairsJson from the whole JSON value, and this
            // copies its list through the Builder.
            Builder builder = IntegerMultiConstraintHelperItem.builder();
            // A JSON null for pairs leaves pairsValue null; skipping it yields an empty list
            // instead of calling addAll with null.
            if (json.pairsValue != null)
                builder.addAllPairs(json.pairsValue);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntegerMultiConstraintHelperItem copyOf(OptimizationConfigBase.StringIntegerPairListBase mchi)
        {
            // An instance of the concrete type is returned unchanged, without a copy.
            if ((object)mchi is IntegerMultiConstraintHelperItem)
                return (IntegerMultiConstraintHelperItem)(object)mchi;
            // Other implementations are rebuilt from their pairs() through the Builder.
            return IntegerMultiConstraintHelperItem.builder().from(mchi).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        [JsonProperty("pairs")]
        public List PairsAsList()
        {
            // Returns pairs() under the plain List return type of the base signature; hidden from
            // editor completion.
            return this.pairs();
        }
    }
}
