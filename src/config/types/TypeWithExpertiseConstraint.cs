using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using javax.annotation;
using SkillWithExpertiseCostModel = com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel;

#pragma warning disable CS1693

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Unmodifiable representation of {@code TypeWithExpertiseConstraint}.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class TypeWithExpertiseConstraint : OptimizationConfigBase.TypeWithExpertiseConstraintBase
    {
        internal global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModelValue;
        internal global::com.google.common.collect.ImmutableList typesList;

        /// <returns>The value of the {@code costModel} attribute</returns>
        [JsonProperty("costModel")]
        public sealed override SkillWithExpertiseCostModel costModel()
        {
            return costModelValue;
        }

        /// <returns>The value of the {@code typesWithExpertise} attribute</returns>
        [JsonProperty("typesWithExpertise")]
        public override ImmutableList typesWithExpertise()
        {
            return typesList;
        }

        /// <summary>
        /// Creates a builder for {@code TypeWithExpertiseConstraint}. </summary>
        /// <seealso cref= TypeWithExpertiseConstraint.Builder#from(TypeWithExpertiseConstraint) </seealso>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TypeWithExpertiseConstraint.Builder builder()
        {
            // The access tag is always passed as null and only selects the constructor overload.
            return new TypeWithExpertiseConstraint.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [Modifiers(Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.Builder builder, BindingResourceConstraint.BuilderAccessTag be) : this(builder)
        {
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TypeWithExpertiseConstraint ValidateBuilt(TypeWithExpertiseConstraint twec)
        {
            return validate(twec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.Builder builder)
        {
            typesList = TypeWithExpertiseConstraint.Builder.GetTypesBuilder(builder).build();
            // A cost model left unset on the builder falls back to the base type's default; if
            // that default is also null, requireNonNull throws, so a built instance never holds a
            // null cost model.
            costModelValue = object.ReferenceEquals(TypeWithExpertiseConstraint.Builder.GetCostModelValue(builder), null) ? (SkillWithExpertiseCostModel)java.util.Objects.requireNonNull(base.costModel(), "costModel") : TypeWithExpertiseConstraint.Builder.GetCostModelValue(builder);
        }

        /// <summary>
        /// This constructor stores its arguments without copying or null checks. Callers must pass
        /// an already immutable list and a non-null cost model. The first parameter only keeps its
        /// signature apart from the other constructors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TypeWithExpertiseConstraint(TypeWithExpertiseConstraint static_this, ImmutableList typesWithExpertise, SkillWithExpertiseCostModel costModel)
        {
            typesList = typesWithExpertise;
            costModelValue = costModel;
        }

        /// <summary>
        /// Unlike the copy constructor above, this one copies the input and null-checks the cost
        /// model. Of() relies on both steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TypeWithExpertiseConstraint(java.lang.Iterable typesWithExpertise, SkillWithExpertiseCostModel costModel)
        {
            typesList = ImmutableList.copyOf(typesWithExpertise);
            costModelValue = (SkillWithExpertiseCostModel)java.util.Objects.requireNonNull(costModel, "costModel");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(TypeWithExpertiseConstraint another)
        {
            // List equality is ordered, so the same types in a different order do not compare
            // equal. Hashing follows the same rule, which keeps equals and hashCode consistent.
            if (typesList.equals((object)another.typesList) && costModelValue.equals((object)another.costModelValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Construct a new immutable {@code TypeWithExpertiseConstraint} instance.
        /// @param typesWithExpertise The value for the {@code typesWithExpertise} attribute
        /// @param costModel The value for the {@code costModel} attribute
        /// @return An immutable TypeWithExpertiseConstraint instance </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TypeWithExpertiseConstraint of(java.lang.Iterable typesWithExpertise, SkillWithExpertiseCostModel costModel)
        {
            return validate(new TypeWithExpertiseConstraint(typesWithExpertise, costModel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TypeWithExpertiseConstraint validate(TypeWithExpertiseConstraint twec)
        {
            // Every public creation path (of, build and the with-methods) goes through here, so
            // whatever check() enforces holds for every instance handed out.
            twec.check();
            return twec;
        }

        /// <summary>
        /// Produces an updated immutable copy of this TypeWithExpertiseConstraint with the <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase#typesWithExpertise() typesWithExpertise"/>.
        /// @param typesWithExpertise The value for the {@code typesWithExpertise} attribute
        /// @return A modified copy of the {@code this} object
        /// @throws NullPointerException if {@code typesWithExpertise} is null
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint withTypesWithExpertise(params TypeWithExpertise[] typesWithExpertise)
        {
            // The array is copied, so later changes to the caller's array do not affect this
            // instance. A null element throws here, as in the Iterable overload.
            ImmutableList newValue = ImmutableList.copyOf((object[])typesWithExpertise);
            return validate(new TypeWithExpertiseConstraint(this, newValue, costModelValue));
        }

        /// <summary>
        /// Produces an updated immutable copy of this TypeWithExpertiseConstraint with the <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase#typesWithExpertise() typesWithExpertise"/>.
        /// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// @param typesWithExpertise The value for the {@code typesWithExpertise} attribute
        /// @return A modified copy of the {@code this} object
        /// @throws NullPointerException if {@code typesWithExpertise} is null
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint withTypesWithExpertise(java.lang.Iterable typesWithExpertise)
        {
            // Only the identical list reference short-circuits. An equal list in a different
            // instance is still copied and validated again.
            if (object.ReferenceEquals(typesList, typesWithExpertise))
            {
                return this;
            }
            // ImmutableList.copyOf throws on null elements, so the stored list never contains
            // nulls.
            ImmutableList newValue = ImmutableList.copyOf(typesWithExpertise);
            return validate(new TypeWithExpertiseConstraint(this, newValue, costModelValue));
        }

        /// <summary>
        /// Produces an updated immutable copy of this TypeWithExpertiseConstraint with the <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase#costModel() costModel"/> set.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// @param costModel The value for costModel
        /// @return A modified copy of {@code this} object
        /// @throws NullPointerException if {@code costModel} is null
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint withCostModel(SkillWithExpertiseCostModel costModel)
        {
            // The reference check runs before the null check, so a cheap same-instance call
            // returns early. When the stored model is non-null, a null argument can never match
            // it, so it still reaches requireNonNull and throws.
            if (object.ReferenceEquals(costModelValue, costModel))
            {
                return this;
            }
            SkillWithExpertiseCostModel newValue = (SkillWithExpertiseCostModel)java.util.Objects.requireNonNull(costModel, "costModel");
            // An argument that is value-equal but a different instance also returns this, which
            // skips building and validating a new copy.
            if (costModelValue.equals((object)newValue))
            {
                return this;
            }
            return validate(new TypeWithExpertiseConstraint(this, typesList, newValue));
        }

        /// <summary>
        /// This instance is equal to all instances of {@code TypeWithExpertiseConstraint} that have equal attribute values.
        /// @return {@code true} if {@code this} is equal to {@code another} instance
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object another)
        {
            if (this == another)
            {
                return true;
            }
            // Instances of other TypeWithExpertiseConstraintBase implementations never compare
            // equal, even when their attributes match.
            if (!(another is TypeWithExpertiseConstraint))
            {
                return false;
            }
            return equalTo((TypeWithExpertiseConstraint)another);
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code typesWithExpertise}, {@code costModel}.
        /// @return hashCode value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // This is a djb2-style hash: each step multiplies by 33 and adds the next hash,
            // because h + (h << 5) equals h * 33. For example, if both attribute hashes are 0, the
            // first step gives 5381 * 33 = 177573 and the second gives 177573 * 33 = 5859909.
            // Larger values wrap around silently on int overflow.
            int h = 5381;
            h += (h << 5) + typesList.hashCode();
            h += (h << 5) + costModelValue.hashCode();
            return h;
        }

        /// <summary>
        /// Prints the immutable value {@code TypeWithExpertiseConstraint} with attribute values.
        /// @return A string representation of the value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // omitNullValues has no effect on the current fields, because both are non-null after
            // construction.
            return MoreObjects.toStringHelper("TypeWithExpertiseConstraint").omitNullValues().add("typesWithExpertise", (object)typesList).add("costModel", (object)costModelValue).toString();
        }

        [Obsolete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonCreator(Mode=JsonCreator.Mode.DELEGATING)]
        [java.lang.Deprecated]
        internal static TypeWithExpertiseConstraint fromJson(TypeWithExpertiseConstraint.ConstraintJson json)
        {
            TypeWithExpertiseConstraint.Builder builder = TypeWithExpertiseConstraint.builder();
            // pendingTypes starts as an empty list, so it is null only when the JSON sets it to
            // null explicitly. In that case the builder keeps its empty list.
            if (!object.ReferenceEquals(json.pendingTypes, null))
            {
                builder.addAllTypesWithExpertise(json.pendingTypes);
            }
            // A missing or null costModel in the JSON leaves the builder unset, so the base
            // default from the builder constructor applies.
            if (!object.ReferenceEquals(json.pendingCostModel, null))
            {
                builder.costModel(json.pendingCostModel);
            }
            // JSON input is validated through the same build path as builder input.
            return builder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code TypeWithExpertiseConstraint} instance.
        /// @param typesWithExpertise The value for the {@code typesWithExpertise} attribute
        /// @param costModel The value for the {@code costModel} attribute
        /// @return An immutable TypeWithExpertiseConstraint instance
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TypeWithExpertiseConstraint of(java.util.List typesWithExpertise, SkillWithExpertiseCostModel costModel)
        {
            return of((java.lang.Iterable)typesWithExpertise, costModel);
        }

        /// <summary>
        /// Creates an immutable copy of a <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase"/> value.
        /// Uses accessors to get values to initialize the new immutable TypeWithExpertiseConstraint instance.
        /// If an instance is already immutable, it is returned as is.
        /// @param instance The instance to copy
        /// @return A copied immutable TypeWithExpertiseConstraint instance
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TypeWithExpertiseConstraint copyOf(OptimizationConfigBase.TypeWithExpertiseConstraintBase instance)
        {
            // An existing instance is returned as is because it is already immutable and
            // validated.
            if (instance is TypeWithExpertiseConstraint)
            {
                return (TypeWithExpertiseConstraint)instance;
            }
            // Any other implementation is read through its accessors and then validated.
            return TypeWithExpertiseConstraint.builder().from(instance).build();
        }

        /// <summary>
        /// This bridge exposes the same list under the java.util.List return type and returns no
        /// copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Final | Modifiers.Public)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("typesWithExpertise")]
        public java.util.List TypesWithExpertiseAsList()
        {
            return typesWithExpertise();
        }

        public sealed partial class Builder : java.lang.Object
        {
            internal global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModelValue;
            internal global::com.google.common.collect.ImmutableList.Builder typesBuilder = global::com.google.common.collect.ImmutableList.builder();

            /// <summary>
            /// Adds the elements of {@code elements} to {@code typesWithExpertise} list.
            /// @param elements An iterable of typesWithExpertise elements
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseConstraint.Builder addAllTypesWithExpertise(java.lang.Iterable elements)
            {
                // Elements are appended in iteration order. That order is the one equals and
                // hashCode later depend on.
                typesBuilder.addAll(elements);
                return this;
            }

            /// <summary>
            /// Builds an immutable {@link TypeWithExpertiseConstraint TypeWithExpertiseConstraint} using the current builder state.
            /// @return An immutable instance of TypeWithExpertiseConstraint
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseConstraint build()
            {
                // Build does not reset the builder. Building twice gives equal instances, and
                // later adds carry over into the next build.
                return TypeWithExpertiseConstraint.ValidateBuilt(new TypeWithExpertiseConstraint(this, (BindingResourceConstraint.BuilderAccessTag)null));
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase#costModel() costModel"/> attribute.
            /// @param costModel The value for costModel 
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("costModel")]
            public TypeWithExpertiseConstraint.Builder costModel(SkillWithExpertiseCostModel costModel)
            {
                // The cost model cannot be cleared once set, because null is rejected here.
                costModelValue = (SkillWithExpertiseCostModel)java.util.Objects.requireNonNull(costModel, "costModel");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                typesBuilder = ImmutableList.builder();
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code TypeWithExpertiseConstraintBase} instance.
            /// Regular attribute values will be replaced with those from the given instance.
            /// Absent optional values will not replace present values.
            /// Collection elements and entries will be added, not replaced.
            /// @param instance The instance from which to copy values 
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeWithExpertiseConstraint.Builder @from(OptimizationConfigBase.TypeWithExpertiseConstraintBase instance)
            {
                java.util.Objects.requireNonNull(instance, "instance");
                // The source's elements are appended to any already added, so calling from twice
                // duplicates them. The cost model, by contrast, is replaced.
                addAllTypesWithExpertise(instance.typesWithExpertise());
                // A null cost model on the source throws here, after its types have already been
                // added to this builder.
                costModel(instance.costModel());
                return this;
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code TypeWithExpertiseConstraint} instance.
            /// Regular attribute values will be replaced with those from the given instance.
            /// Absent optional values will not replace present values.
            /// Collection elements and entries will be added, not replaced.
            /// @param instance The instance from which to copy values 
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseConstraint.Builder @from(TypeWithExpertiseConstraint instance)
            {
                return @from((OptimizationConfigBase.TypeWithExpertiseConstraintBase)instance);
            }

            /// <summary>
            /// Adds an element to {@code typesWithExpertise} list.
            /// @param element A typesWithExpertise element
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseConstraint.Builder addTypesWithExpertise(TypeWithExpertise typesWithExpertise)
            {
                // The Guava builder rejects a null element immediately, so nulls fail here instead
                // of at build.
                typesBuilder.add((object)typesWithExpertise);
                return this;
            }

            /// <summary>
            /// Adds elements to {@code typesWithExpertise} list.
            /// @param elements An array of typesWithExpertise elements
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeWithExpertiseConstraint.Builder addTypesWithExpertise(params TypeWithExpertise[] typesWithExpertise)
            {
                // Each array element is null-checked as it is added, and a null array throws.
                typesBuilder.add((object[])typesWithExpertise);
                return this;
            }

            /// <summary>
            /// Sets or replaces all elements for <seealso cref="OptimizationConfigBase.TypeWithExpertiseConstraintBase#typesWithExpertise() typesWithExpertise"/> list.
            /// @param elements An iterable of typesWithExpertise elements
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("typesWithExpertise")]
            public TypeWithExpertiseConstraint.Builder typesWithExpertise(java.lang.Iterable typesWithExpertise)
            {
                // A fresh builder replaces the old one, so elements added earlier are dropped.
                // This makes the call a set rather than an append.
                typesBuilder = ImmutableList.builder();
                return addAllTypesWithExpertise(typesWithExpertise);
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static ImmutableList.Builder GetTypesBuilder(TypeWithExpertiseConstraint.Builder builder)
            {
                return builder.typesBuilder;
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static SkillWithExpertiseCostModel GetCostModelValue(TypeWithExpertiseConstraint.Builder builder)
            {
                return builder.costModelValue;
            }

            [Modifiers(Modifiers.Synthetic)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag be) : this()
            {
            }
        }

        /// <summary>
        /// Utility type used to correctly read immutable object from JSON representation.
        /// @deprecated Do not use this type directly, it exists only for the <em>Jackson</em>-binding infrastructure
        /// </summary>
        [Obsolete]
        [java.lang.Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility=JsonAutoDetect.Visibility.NONE)]
        [JsonTypeInfo(use=JsonTypeInfo.Id.NONE)]
        internal sealed partial class ConstraintJson : OptimizationConfigBase.TypeWithExpertiseConstraintBase
        {
            internal global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel pendingCostModel;
            internal global::java.util.List pendingTypes;

            /// <summary>
            /// Empty by default, so JSON without typesWithExpertise yields an empty list, not null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstraintJson()
            {
                pendingTypes = ImmutableList.of();
            }

            [JsonProperty("typesWithExpertise")]
            private void setTypesWithExpertise(java.util.List typesWithExpertise)
            {
                // The list Jackson provides is kept as is, and fromJson copies it into the
                // builder.
                pendingTypes = typesWithExpertise;
            }

            [JsonProperty("costModel")]
            private void setCostModel(SkillWithExpertiseCostModel costModel)
            {
                pendingCostModel = costModel;
            }

            /// <summary>
            /// This holder only collects raw JSON values for fromJson. Reading it through the base
            /// accessors always throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.List typesWithExpertise()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override SkillWithExpertiseCostModel costModel()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
