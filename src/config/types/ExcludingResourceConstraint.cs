/*
 * Wraps an immutable, ordered list of ResourceWithPriority entries as an excluding resource
 * constraint and offers three ways to make one: the static of factories, the nested Builder, and
 * the with-copy methods. Each new instance these paths return has first gone through validate,
 * which calls check on it, so an instance that fails check is not handed back. JSON input is first
 * bound to the nested ResourcesJson carrier, and fromJson then feeds its list through the Builder,
 * so deserialized values are checked as well. Equality, hashing and text form depend only on the
 * list.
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
    public sealed partial class ExcludingResourceConstraint : OptimizationConfigBase.ExcludingResourceConstraintBase
    {
        /// <summary>
        /// Backing list returned by resources(); the constructors are the only code here that
        /// assigns it.
        /// </summary>
        internal global::com.google.common.collect.ImmutableList resourceList;

        [SourceFile(null)]
        public sealed partial class Builder : java.lang.Object
        {
            /// <summary>
            /// Collects entries in insertion order. build() takes a snapshot of it, so entries
            /// added after a build do not change a constraint that was already built.
            /// </summary>
            internal global::com.google.common.collect.ImmutableList.Builder resourcesBuilder = global::com.google.common.collect.ImmutableList.builder();

            /// <summary>
            /// Private, so outside code gets a Builder through
            /// ExcludingResourceConstraint.builder().
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                resourcesBuilder = ImmutableList.builder();
            }

            /// <summary>
            /// Overload reached from builder(). The tag is passed as null and only tells this
            /// constructor apart from the private one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint$Builder;")]
            [JsonPropertyAttribute("resources")]
            public Builder resources(Iterable elements)
            {
                // A fresh builder is installed before adding, so this replaces everything
                // collected so far instead of appending. For example, addResources(a) then
                // resources([b, c]) builds [b, c].
                resourcesBuilder = ImmutableList.builder();
                return this.addAllResources(elements);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint$Builder;")]
            public Builder addAllResources(Iterable elements)
            {
                // Appends every element in iteration order to what is already collected. The Guava
                // builder throws on a null element.
                resourcesBuilder.addAll(elements);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(OptimizationConfigBase.ExcludingResourceConstraintBase brc)
            {
                // A null source throws NullPointerException with the message instance. Its
                // resources are appended to, not substituted for, existing entries.
                Objects.requireNonNull(brc, "instance");
                this.addAllResources(brc.resources());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(ExcludingResourceConstraint erc)
            {
                // Public entry point that widens the argument to reach the base-typed overload.
                return this.from((OptimizationConfigBase.ExcludingResourceConstraintBase)erc);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addResources(ResourceWithPriority rwp)
            {
                // Appends one entry; a null entry is rejected by the Guava builder.
                resourcesBuilder.add(rwp);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addResources(params ResourceWithPriority[] rwparr)
            {
                // The cast to object[] selects the builder's varargs add, so each array element is
                // appended in order.
                resourcesBuilder.add((object[])rwparr);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExcludingResourceConstraint build()
            {
                // The built instance is passed through EnsureValid, so build() propagates whatever
                // check throws instead of returning the instance.
                return ExcludingResourceConstraint.EnsureValid(new ExcludingResourceConstraint((ExcludingResourceConstraint)null, this.resourcesBuilder.build(), (BindingResourceConstraint.BuilderAccessTag)null));
            }
        }

        [SourceFile(null)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        [JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
        [Obsolete]
        [JsonDeserialize]
        [Deprecated]
        internal sealed partial class ResourcesJson : OptimizationConfigBase.ExcludingResourceConstraintBase
        {
            /// <summary>
            /// Holds the list bound from JSON until fromJson reads it. It starts empty, so a
            /// missing resources property gives an empty constraint. An explicit JSON null replaces
            /// it with null, which fromJson skips.
            /// </summary>
            internal global::java.util.List resourcesValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ResourcesJson()
            {
                this.resourcesValue = ImmutableList.of();
            }

            [JsonProperty("resources")]
            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
            private void SetResources(List list)
            {
                this.resourcesValue = list;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
            public sealed override List resources()
            {
                // The carrier is only read through resourcesValue, so calling the accessor on it
                // throws.
                throw new UnsupportedOperationException();
            }
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
        [JsonProperty("resources")]
        public override ImmutableList resources()
        {
            // Returns the stored immutable list itself; callers cannot change the constraint
            // through it.
            return this.resourceList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public static ExcludingResourceConstraint of(List list)
        {
            // Widens to Iterable so both overloads share the copying and validation in
            // of(Iterable).
            return ExcludingResourceConstraint.of((Iterable)list);
        }

        /// <summary>
        /// Overload used by Builder.build, which passes a null tag; it forwards to the two-argument
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal ExcludingResourceConstraint(ExcludingResourceConstraint erc, ImmutableList immutableList, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(erc, immutableList)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static ExcludingResourceConstraint EnsureValid(ExcludingResourceConstraint erc)
        {
            // Lets the nested Builder reach the private validate.
            return ExcludingResourceConstraint.validate(erc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
        private ExcludingResourceConstraint(ExcludingResourceConstraint erc, ImmutableList immutableList)
        {
            // Stores the list as given; every caller shown hands it an ImmutableList it has just
            // built.
            this.resourceList = immutableList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
        private ExcludingResourceConstraint(Iterable elements)
        {
            // Copies the input into an ImmutableList, so later changes to the caller's collection
            // do not reach this instance. A null element makes copyOf throw.
            this.resourceList = ImmutableList.copyOf(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(ExcludingResourceConstraint erc)
        {
            // List equality compares elements pairwise in order, so [a, b] and [b, a] are
            // different constraints.
            return this.resourceList.equals(erc.resourceList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public static ExcludingResourceConstraint of(Iterable elements)
        {
            return ExcludingResourceConstraint.validate(new ExcludingResourceConstraint(elements));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExcludingResourceConstraint validate(ExcludingResourceConstraint erc)
        {
            // Runs the base-type check; the same instance is returned when check completes without
            // throwing.
            erc.check();
            return erc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcludingResourceConstraint withResources(params ResourceWithPriority[] rwparr)
        {
            // The new instance holds only the given entries, replacing the current list rather
            // than merging with it.
            ImmutableList immutableList = ImmutableList.copyOf((object[])rwparr);
            return ExcludingResourceConstraint.validate(new ExcludingResourceConstraint(this, immutableList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public ExcludingResourceConstraint withResources(Iterable elements)
        {
            // Reference test: passing back this instance's own list returns this, skipping the
            // copy and check. An equal but distinct list still produces a new validated instance.
            if ((object)this.resourceList == (object)elements)
                return this;
            ImmutableList immutableList = ImmutableList.copyOf(elements);
            return ExcludingResourceConstraint.validate(new ExcludingResourceConstraint(this, immutableList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
                return true;
            // The type test comes before the cast, so any other type, and null, fall through to
            // false.
            if (obj is ExcludingResourceConstraint && this.equalTo((ExcludingResourceConstraint)obj))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Constant offset plus the list hash: 5381 + 172192 = 177573. An empty list, whose
            // List hash is 1, therefore gives 177574. Equal lists give equal hashes, which is
            // consistent with equals.
            return 5381 + (172192 + this.resourceList.hashCode());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text such as ExcludingResourceConstraint{resources=[...]}; omitNullValues
            // drops the entry only when the list is null.
            return MoreObjects.toStringHelper("ExcludingResourceConstraint")
            .omitNullValues()
            .add("resources", this.resourceList)
            .toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static ExcludingResourceConstraint fromJson(ExcludingResourceConstraint.ResourcesJson erca)
        {
            // This is the delegating JSON creator. Jackson binds the whole JSON value into
            // ResourcesJson, and this method rebuilds the constraint through the Builder, so JSON
            // input meets the same check as build().
            Builder builder = ExcludingResourceConstraint.builder();
            // When JSON sets resources to null, skipping the add yields an empty list instead of
            // passing null to addAll.
            if (erca.resourcesValue != null)
                builder.addAllResources(erca.resourcesValue);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ExcludingResourceConstraint copyOf(OptimizationConfigBase.ExcludingResourceConstraintBase brc)
        {
            // An instance of the concrete type is returned as is, without copying or re-checking.
            if ((object)brc is ExcludingResourceConstraint)
                return (ExcludingResourceConstraint)(object)brc;
            // Any other implementation is rebuilt from its resources() and checked by build().
            return ExcludingResourceConstraint.builder().from(brc).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        [JsonProperty("resources")]
        public List ResourcesAsList()
        {
            // Exposes resources() with the plain List return type of the base signature; hidden
            // from editor completion.
            return this.resources();
        }
    }
}
