/*
 * Holds an immutable, ordered list of resources with priorities. Instances are created through the
 * static of overloads, the Builder, copyOf, or Jackson by way of JsonCarrier and fromJson. Each of
 * these paths ends in validate, which runs the inherited check before the instance is returned, so
 * an instance that fails check is not handed out. The withResources methods return a new validated
 * instance instead of changing this one. Equality, hashing and the string form depend only on the
 * resource list.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using System.ComponentModel;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using java.lang;
using java.util;
using javax.annotation;

#pragma warning disable 1591

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class BindingResourceConstraint : OptimizationConfigBase.BindingResourceConstraintBase
	{
		/// <summary>
		/// The only state of the instance, set once by a constructor; equals, hashCode and toString
		/// read only this list.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList resourceItems;

		/// <summary>
		/// Delegates to the Iterable overload, so a List input is copied and validated in the same
		/// way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/BindingResourceConstraint;")]
        public static BindingResourceConstraint of(List l)
        {
            return of((Iterable)l);
        }

        /// <summary>
        /// Stores the given list as it is, without copying; callers pass a list they have already
        /// built as an ImmutableList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/BindingResourceConstraint;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
        private BindingResourceConstraint(BindingResourceConstraint al, ImmutableList am)
        {
            resourceItems = am;
        }

        /// <summary>
        /// Copying into an ImmutableList means later changes to the caller's iterable do not reach
        /// this instance; Guava rejects null elements during the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
        private BindingResourceConstraint(Iterable al)
        {
            resourceItems = ImmutableList.copyOf(al);
        }
        
        /// <summary>
        /// Passes a null access tag only to select the synthetic Builder constructor; the tag's
        /// value is never read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
        {
            return new Builder((BuilderAccessTag)null);
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
        [JsonPropertyAttribute("resources")]
        public override ImmutableList resources()
        {
            return resourceItems;
        }

        /// <summary>
        /// Compares the two lists element by element in order, so the same resources in a different
        /// order are not equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(BindingResourceConstraint al)
        {
            return resourceItems.equals((object)al.resourceItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/BindingResourceConstraint;")]
        public static BindingResourceConstraint of(Iterable i)
        {
            return validate(new BindingResourceConstraint(i));
        }

        /// <summary>
        /// The check call comes before the return, so an exception from check propagates and the
        /// new instance never escapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BindingResourceConstraint validate(BindingResourceConstraint al)
        {
            al.check();
            return al;
        }

        /// <summary>
        /// Always copies the array and builds a new validated instance, even when its contents
        /// match the current list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BindingResourceConstraint withResources(params ResourceWithPriority[] rwparr)
        {
            ImmutableList al = ImmutableList.copyOf((object[])rwparr);
            return validate(new BindingResourceConstraint(this, al));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/BindingResourceConstraint;")]
        public BindingResourceConstraint withResources(Iterable i)
        {
            // This is a reference check only: passing the list already held returns this with no
            // copy and no validation, while an equal but distinct list still builds a new
            // instance.
            if ((object)resourceItems == (object)i)
            {
                return this;
            }
            ImmutableList al = ImmutableList.copyOf(i);
            return validate(new BindingResourceConstraint(this, al));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(
			[Nullable]
			object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj is BindingResourceConstraint && equalTo((BindingResourceConstraint)obj))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For an empty list, whose hash is 1, the result is 5381 + 172192 + 1 = 177574; larger
        /// list hashes wrap around on int overflow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
        {
            return 5381 + (172192 + resourceItems.hashCode());
        }

        /// <summary>
        /// Produces text of the form BindingResourceConstraint{resources=[...]}; omitNullValues
        /// drops the field if the list is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
        {
            return MoreObjects.toStringHelper("BindingResourceConstraint").omitNullValues().@add("resources", (object)resourceItems).toString();
        }

        /// <summary>
        /// Jackson first binds the JSON into a JsonCarrier and then calls this method, which copies
        /// the carrier's list through a Builder. A JSON null for resources leaves the builder
        /// empty, which yields an empty constraint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static BindingResourceConstraint fromJson(JsonCarrier al)
        {
            Builder am = builder();
            if (al.resourceValues != null)
            {
                am.addAllResources((Iterable)al.resourceValues);
            }
            return am.build();
        }

        /// <summary>
        /// An existing instance of this class is returned as is; any other implementation of the
        /// base is copied through the builder and validated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static BindingResourceConstraint copyOf(OptimizationConfigBase.BindingResourceConstraintBase al)
        {
            if ((object)al is BindingResourceConstraint)
            {
                return (BindingResourceConstraint)(object)al;
            }
            return builder().@from(al).build();
        }


        /// <summary>
        /// Returns the same list object as resources, typed as List.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonPropertyAttribute("resources")]
        public List ResourcesList()
        {
            return resources();
        }

        /// <summary>
        /// Lets the Builder reach the private validate step, so built instances pass the same check
        /// as those from of.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static BindingResourceConstraint Finish(BindingResourceConstraint al)
        {
            return validate(al);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
        internal BindingResourceConstraint(BindingResourceConstraint al, ImmutableList am, BuilderAccessTag an) : this(al, am)
        {
        }
        
	    /// <summary>
	    /// Serves only as a marker type that gates the synthetic constructors; its constructor
	    /// throws, so callers always pass null.
	    /// </summary>
	    [SpecialName]
	    [SourceFile(null)]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		internal class BuilderAccessTag : java.lang.Object
		{
			internal BuilderAccessTag()
			{
				throw null;
			}
		}

		[SourceFile(null)]
		public sealed partial class Builder : java.lang.Object
		{
			/// <summary>
			/// Collects items in insertion order across calls until build, which takes a snapshot
			/// of them.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder resourcesBuilder = global::com.google.common.collect.ImmutableList.builder();

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BuilderAccessTag al) : this()
			{
			}

			/// <summary>
			/// Appends to the items already collected and does not replace them.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/BindingResourceConstraint$Builder;")]
			public Builder addAllResources(Iterable i)
			{
				resourcesBuilder.addAll(i);
				return this;
			}

			/// <summary>
			/// Takes a snapshot of the collected items as an ImmutableList and routes it through
			/// Finish, so built instances are checked like any other.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BindingResourceConstraint build()
			{
				return Finish(new BindingResourceConstraint((BindingResourceConstraint)null, resourcesBuilder.build(), (BuilderAccessTag)null));
			}

			/// <summary>
			/// Appends the instance's resources after any items already added. For example,
			/// addResources(a) followed by from an instance holding [b] gives [a, b].
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(OptimizationConfigBase.BindingResourceConstraintBase al)
			{
				Objects.requireNonNull((object)al, "instance");
				addAllResources((Iterable)al.resources());
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				resourcesBuilder = ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(com.draravan.jopt.config.types.BindingResourceConstraint brc)
			{
			    return from((OptimizationConfigBase.BindingResourceConstraintBase)brc);
			}

			/// <summary>
			/// Appends a single item at the end of the list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addResources(com.draravan.jopt.config.types.ResourceWithPriority rwp)
			{
			    resourcesBuilder.add((object)rwp);
			    return this;
			}

			/// <summary>
			/// Appends all array elements in array order.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addResources(params com.draravan.jopt.config.types.ResourceWithPriority[] rwparr)
			{
			    resourcesBuilder.add((object[])rwparr);
			    return this;
			}

			/// <summary>
			/// Replaces the item list: a fresh builder discards earlier items before appending. For
			/// example, addResources(a) followed by resources([b, c]) leaves [b, c].
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/BindingResourceConstraint$Builder;")]
			[JsonPropertyAttribute("resources")]
			public Builder resources(Iterable i)
			{
				resourcesBuilder = ImmutableList.builder();
				return addAllResources(i);
			}
		}

		[Obsolete]
		[SourceFile(null)]
		[Deprecated]
		[JsonDeserialize]
		[JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NONE)]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed partial class JsonCarrier : OptimizationConfigBase.BindingResourceConstraintBase
		{
			/// <summary>
			/// Starts as an empty list from the constructor and is replaced only when the JSON has
			/// a resources property; an explicit JSON null makes it null, which fromJson handles.
			/// </summary>
			internal global::java.util.List resourceValues;

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
			[JsonPropertyAttribute("resources")]
			private void setResources(List al)
			{
				resourceValues = al;
			}

			/// <summary>
			/// The carrier is only a staging object read through its field, so the accessor
			/// required by the base class throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
			public sealed override List resources()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal JsonCarrier()
			{
				resourceValues = ImmutableList.of();
			}
		}
	}
}
