/*
 * Holds an immutable, ordered list of TypeWithExpertise items, created through the static of
 * factories, the nested Builder, or JSON binding, where Jackson fills TypeWithExpertiseJsonModel
 * and fromJson replays it into a Builder. Each path copies the items into an ImmutableList, and
 * validate then runs check before the instance is returned. The with methods leave the receiver
 * unchanged and return a new instance around a fresh copy. Equality, hashing and the string form
 * depend only on the list, so two instances with the same items in the same order are
 * interchangeable.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.types
{
    [javax.annotation.ParametersAreNonnullByDefault]
    [javax.annotation.CheckReturnValue]
    public sealed partial class TypeWithExpertiseQualification : OptimizationConfigBase.TypeWithExpertiseQualificationBase
    {
        /// <summary>
        /// Ordered items as an ImmutableList, assigned only in constructors, so the accessor can
        /// hand the field out directly.
        /// </summary>
        internal global::com.google.common.collect.ImmutableList typeWithExpertiseItems;

        [com.fasterxml.jackson.annotation.JsonProperty("typesWithExpertise")]
        [IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
        public override com.google.common.collect.ImmutableList typesWithExpertise()
        {
            // Returns the stored list itself rather than a copy; it cannot be modified through
            // this reference because it is an ImmutableList.
            return this.typeWithExpertiseItems;
        }

        [IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.types.TypeWithExpertiseQualification of(java.util.List list)
        {
            // The cast routes the call to the Iterable overload, so lists get the same copy and
            // validate steps; without the cast, overload resolution would pick this method again.
            return TypeWithExpertiseQualification.of((java.lang.Iterable)list);
        }

        /// <summary>
        /// Builder.build calls this with null for both original and tag; it only forwards to the
        /// two-argument constructor.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TypeWithExpertiseQualification(com.draravan.jopt.config.types.TypeWithExpertiseQualification original, com.google.common.collect.ImmutableList items, BindingResourceConstraint.BuilderAccessTag tag) : this(original, items)
        {
        }

        /// <summary>
        /// Gives the nested Builder a route into validate, so build goes through the same check as
        /// the static factories.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TypeWithExpertiseQualification RequireValid(com.draravan.jopt.config.types.TypeWithExpertiseQualification instance)
        {
            return validate(instance);
        }

        [IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TypeWithExpertiseQualification(TypeWithExpertiseQualification original, com.google.common.collect.ImmutableList items)
        {
            // Stores items as given, without copying, so callers pass a list they have just made
            // with ImmutableList.copyOf or a Builder.
            this.typeWithExpertiseItems = items;
        }

        [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TypeWithExpertiseQualification(java.lang.Iterable items)
        {
            // Copies any Iterable into an ImmutableList; ImmutableList.copyOf throws
            // NullPointerException if the source or any element is null, so no null item reaches
            // the field.
            this.typeWithExpertiseItems = com.google.common.collect.ImmutableList.copyOf(items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TypeWithExpertiseQualification.Builder builder()
        {
            // Passing null selects the constructor that takes an access tag, which chains to the
            // parameterless Builder constructor that is private to Builder.
            return new TypeWithExpertiseQualification.Builder(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(TypeWithExpertiseQualification that)
        {
            // Element-wise comparison under the List contract, so order and count matter: [a, b]
            // differs from [b, a], and [a] differs from [a, a].
            return this.typeWithExpertiseItems.equals(that.typeWithExpertiseItems);
        }

        [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.types.TypeWithExpertiseQualification of(java.lang.Iterable items)
        {
            // Builds from a copy, then validate runs check; if check throws, the caller gets the
            // exception and no instance.
            return validate(new TypeWithExpertiseQualification(items));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TypeWithExpertiseQualification validate(TypeWithExpertiseQualification instance)
        {
            // Runs on every new instance from of, the with methods and Builder.build before it is
            // returned; returning the same reference lets callers use the result directly.
            instance.check();
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseQualification withTypesWithExpertise(params TypeWithExpertise[] items)
        {
            // The array is copied, so later writes to the caller's array do not reach the new
            // instance.
            com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf((object[])items);
            return validate(new TypeWithExpertiseQualification(this, al));
        }

        [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseQualification withTypesWithExpertise(java.lang.Iterable items)
        {
            // Reference test only: passing back the exact list from typesWithExpertise returns
            // this with no copy and no check, while an equal but different list takes the copy
            // path.
            if (this.typeWithExpertiseItems == items)
                return this;
            com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf(items);
            return validate(new TypeWithExpertiseQualification(this, al));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.Nullable] object other)
        {
            // The same reference short-cuts to true; otherwise only another
            // TypeWithExpertiseQualification can be equal, and null gives false because the is
            // test fails.
            if (this == (object)other)
                return true;
            if (other is TypeWithExpertiseQualification && equalTo((TypeWithExpertiseQualification)other))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Equal lists give equal hashes, as equals requires; an empty list hashes to 1 under
            // the List contract, so the result is 172192 + 1 + 5381 = 177574.
            return (172192 + this.typeWithExpertiseItems.hashCode()) + 5381;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text such as TypeWithExpertiseQualification{typesWithExpertise=[]} for an
            // empty list, with each item shown by its own toString.
            return com.google.common.@base.MoreObjects.toStringHelper("TypeWithExpertiseQualification").omitNullValues().@add("typesWithExpertise", (object)typeWithExpertiseItems).toString();
        }

        [System.Obsolete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        [java.lang.Deprecated]
        internal static TypeWithExpertiseQualification fromJson(com.draravan.jopt.config.types.TypeWithExpertiseQualification.TypeWithExpertiseJsonModel json)
        {
            // Jackson first binds the JSON object into TypeWithExpertiseJsonModel through the
            // delegating creator; this then replays that model into a fresh Builder, so the result
            // passes through build and its check.
            TypeWithExpertiseQualification.Builder al = TypeWithExpertiseQualification.builder();
            // An explicit JSON null for typesWithExpertise arrives here as null and yields an
            // empty list; an absent property keeps the model's empty default.
            if (json.typesWithExpertiseValue != null)
            {
                al.addAllTypesWithExpertise(json.typesWithExpertiseValue);
            }

            return al.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TypeWithExpertiseQualification copyOf(OptimizationConfigBase.TypeWithExpertiseQualificationBase instance)
        {
            // Already the concrete immutable type, so it is returned unchanged.
            if (instance is TypeWithExpertiseQualification)
            {
                return (TypeWithExpertiseQualification)instance;
            }

            // Any other implementation is copied through the Builder, which reads its
            // typesWithExpertise and runs check on the result.
            return TypeWithExpertiseQualification.builder().from(instance).build();
        }

        [com.fasterxml.jackson.annotation.JsonProperty("typesWithExpertise")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public java.util.List TypesWithExpertiseList()
        {
            // Returns the same list as typesWithExpertise, typed as java.util.List and hidden from
            // editor completion by EditorBrowsable.
            return this.typesWithExpertise();
        }

        public sealed partial class Builder : java.lang.Object
        {
            /// <summary>
            /// Collects items in insertion order and keeps duplicates; Guava's builder throws
            /// NullPointerException on a null item.
            /// </summary>
            internal global::com.google.common.collect.ImmutableList.Builder typesWithExpertiseBuilder = global::com.google.common.collect.ImmutableList.builder();

            [MethodImpl(MethodImplOptions.NoInlining)]
            Builder()
            {
                this.typesWithExpertiseBuilder = com.google.common.collect.ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification$Builder;")]
            public com.draravan.jopt.config.types.TypeWithExpertiseQualification.Builder addAllTypesWithExpertise(java.lang.Iterable items)
            {
                // Appends to the items already collected; typesWithExpertise replaces them
                // instead.
                this.typesWithExpertiseBuilder.addAll(items);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeWithExpertiseQualification.Builder from(OptimizationConfigBase.TypeWithExpertiseQualificationBase instance)
            {
                // Fails fast with a NullPointerException whose message is instance; items are
                // appended, so calling from twice collects each list twice.
                java.util.Objects.requireNonNull((object)instance, "instance");
                addAllTypesWithExpertise(instance.typesWithExpertise());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseQualification.Builder from(com.draravan.jopt.config.types.TypeWithExpertiseQualification instance)
            {
                // The cast selects the internal overload above; without it, this call would
                // resolve to itself.
                return this.from((OptimizationConfigBase.TypeWithExpertiseQualificationBase)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseQualification.Builder addTypesWithExpertise(TypeWithExpertise item)
            {
                this.typesWithExpertiseBuilder.add((object)item);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseQualification.Builder addTypesWithExpertise(params TypeWithExpertise[] items)
            {
                // Appends the array's elements in array order.
                this.typesWithExpertiseBuilder.add((object[])items);
                return this;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("typesWithExpertise")]
            [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification$Builder;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseQualification.Builder typesWithExpertise(java.lang.Iterable items)
            {
                // Replaces rather than appends: after addTypesWithExpertise(a) then
                // typesWithExpertise([b, c]), the builder holds [b, c]. Jackson calls it for the
                // typesWithExpertise property.
                this.typesWithExpertiseBuilder = com.google.common.collect.ImmutableList.builder();
                return this.addAllTypesWithExpertise(items);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseQualification build()
            {
                // ImmutableList.Builder.build takes a snapshot, so the Builder can keep adding
                // without affecting instances already built; RequireValid then runs check before
                // returning.
                return TypeWithExpertiseQualification.RequireValid(new TypeWithExpertiseQualification(null, this.typesWithExpertiseBuilder.build(), null));
            }

            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }
        }

        [com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        [com.fasterxml.jackson.annotation.JsonTypeInfo(use = com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
        [java.lang.Deprecated]
        [System.Obsolete]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed partial class TypeWithExpertiseJsonModel : OptimizationConfigBase.TypeWithExpertiseQualificationBase
        {
            /// <summary>
            /// Filled by setTypesWithExpertise during binding; field auto-detection is NONE, so
            /// Jackson writes it only through that setter.
            /// </summary>
            internal global::java.util.List typesWithExpertiseValue;

            [IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
            [com.fasterxml.jackson.annotation.JsonProperty("typesWithExpertise")]
            private void setTypesWithExpertise(java.util.List items)
            {
                this.typesWithExpertiseValue = items;
            }

            [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.List typesWithExpertise()
            {
                // Throws UnsupportedOperationException, so code that converts the model reads
                // typesWithExpertiseValue directly, as fromJson does.
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeWithExpertiseJsonModel()
            {
                // Default for JSON with no typesWithExpertise property, which makes fromJson build
                // an empty list.
                this.typesWithExpertiseValue = com.google.common.collect.ImmutableList.of();
            }
        }
    }
}
