/*
 * Holds an immutable, ordered list of type-name strings. There are three ways to create one: the
 * static of factories, the copy-with withTypeNames methods, and a mutable Builder whose build goes
 * through Seal. Within this class, every path that makes a new instance ends in validate, which
 * calls check() on the fresh object before returning it. Jackson reads JSON into the nested
 * ConstraintJson carrier, and fromJson then feeds the carrier's list into a Builder. Equality,
 * hashing and toString depend only on the stored list, so instances with the same names in the
 * same order are interchangeable.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types;
namespace com.draravan.jopt.config.types
{
	[javax.annotation.CheckReturnValue]
	[javax.annotation.ParametersAreNonnullByDefault]
	[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeConstraint.java")]
	public sealed partial class TypeConstraint : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeConstraintBase
	{
		/// <summary>
		/// Names kept in the order supplied, duplicates included. Within this class it is assigned
		/// only in constructors and afterwards only read.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList typeNameList;

		[global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
		public override com.google.common.collect.ImmutableList typeNames()
		{
			// Returns the stored list itself, not a copy. Because it is an ImmutableList, it
			// cannot be altered through this reference.
			return typeNameList;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public static global::com.draravan.jopt.config.types.TypeConstraint of(global::java.util.List l)
		{
			// The cast binds the call to the Iterable overload; without it the call would resolve
			// to this same method and recurse forever.
			return of((global::java.lang.Iterable)l);
		}

		/// <summary>
		/// Called by Builder.build with a null first argument and a null tag. The tag argument is
		/// not read, and the work is done by the private two-argument constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1000)]
		internal TypeConstraint(global::com.draravan.jopt.config.types.TypeConstraint al, com.google.common.collect.ImmutableList am, global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag an)
			: this(al, am)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1008)]
		internal static global::com.draravan.jopt.config.types.TypeConstraint Seal(global::com.draravan.jopt.config.types.TypeConstraint al)
		{
			// Gives Builder.build access to the private validate step, so a built instance is
			// checked the same way as one from of or withTypeNames.
			return validate(al);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/TypeConstraint;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;)V")]
		private TypeConstraint(global::com.draravan.jopt.config.types.TypeConstraint al, com.google.common.collect.ImmutableList am)
		{
			// Stores am as given, without copying. Every caller here passes a list already made
			// immutable by ImmutableList.copyOf or ImmutableList.Builder.build.
			typeNameList = am;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
		private TypeConstraint(global::java.lang.Iterable al)
		{
			// copyOf takes a snapshot, so later changes to the source iterable do not reach this
			// instance. Guava throws NullPointerException on a null element, and an empty iterable
			// gives an empty list.
			typeNameList = com.google.common.collect.ImmutableList.copyOf(al);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.TypeConstraint.Builder builder()
		{
			// Returns a fresh Builder with no names yet. The null tag only selects the internal
			// Builder constructor.
			return new global::com.draravan.jopt.config.types.TypeConstraint.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(global::com.draravan.jopt.config.types.TypeConstraint al)
		{
			// Element-by-element list equality, so order and duplicates matter: [A, B] differs
			// from [B, A], and [A, A] differs from [A].
			return typeNameList.equals((object)al.typeNameList);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public static global::com.draravan.jopt.config.types.TypeConstraint of(global::java.lang.Iterable i)
		{
			// Copies the names, then runs validate so check() sees the new instance before any
			// caller does. If check() throws, no instance is returned.
			return validate(new global::com.draravan.jopt.config.types.TypeConstraint(i));
		}

		/// <summary>
		/// Shared last step of each creation path in this class: it calls check() and hands back
		/// the same reference, so callers can write return validate(new ...).
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.config.types.TypeConstraint validate(global::com.draravan.jopt.config.types.TypeConstraint al)
		{
			al.check();
			return al;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.TypeConstraint withTypeNames(params string[] strarr)
		{
			// The array is copied, so later writes to strarr do not affect the result. An empty
			// array yields an instance with no names.
			com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf((object[])strarr);
			// This instance is left unchanged; a new one is built from al and then validated.
			return validate(new global::com.draravan.jopt.config.types.TypeConstraint(this, al));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public global::com.draravan.jopt.config.types.TypeConstraint withTypeNames(global::java.lang.Iterable i)
		{
			// This is a reference comparison only. Passing back the exact list returned by
			// typeNames() returns this and skips both copying and validation; an equal but
			// distinct list still produces a new instance.
			if ((object)typeNameList == i)
			{
				return this;
			}
			// Any other iterable is snapshotted before the new instance is built and checked.
			com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf(i);
			return validate(new global::com.draravan.jopt.config.types.TypeConstraint(this, al));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed bool equals([javax.annotation.Nullable] object obj)
		{
			// The identity shortcut avoids a list comparison when an instance is compared with
			// itself.
			if ((object)this == obj)
			{
				return true;
			}
			// The type test rejects null and objects of any other class, including other
			// TypeConstraintBase implementations, before the lists are compared.
			if (obj is global::com.draravan.jopt.config.types.TypeConstraint && equalTo((global::com.draravan.jopt.config.types.TypeConstraint)obj))
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// 172192 is 5381 times 32, so the list hash is offset by 5381 * 33. An empty list
			// hashes to 1, giving 177574. Equal lists give equal hashes, which keeps this
			// consistent with equals, and int overflow wraps.
			return 5381 + (172192 + typeNameList.hashCode());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed string toString()
		{
			// Uses Guava's helper format: names A and B print as TypeConstraint{typeNames=[A, B]}.
			return com.google.common.@base.MoreObjects.toStringHelper("TypeConstraint").omitNullValues().@add("typeNames", (object)typeNameList)
				.toString();
		}

		/// <summary>
		/// Jackson delegating creator. JSON is first bound to a ConstraintJson and then converted
		/// here, so deserialized instances also pass through build and check().
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		[global::java.lang.Deprecated]
		internal static global::com.draravan.jopt.config.types.TypeConstraint fromJson(global::com.draravan.jopt.config.types.TypeConstraint.ConstraintJson al)
		{
			global::com.draravan.jopt.config.types.TypeConstraint.Builder am = builder();
			// The carrier's list is empty by default but becomes null if the JSON value is null.
			// In either case the builder stays empty and the result has no names.
			if ((object)al.typeNameValues != null)
			{
				am.addAllTypeNames(al.typeNameValues);
			}
			return am.build();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.TypeConstraint copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeConstraintBase al)
		{
			// An existing TypeConstraint is returned as is, with no copy and no second check,
			// since its list is already immutable.
			if (al is global::com.draravan.jopt.config.types.TypeConstraint)
			{
				return (global::com.draravan.jopt.config.types.TypeConstraint)al;
			}
			// Any other implementation is read through typeNames() and rebuilt, and build
			// validates the result. A ConstraintJson cannot go this way, because its typeNames()
			// throws.
			return builder().from(al).build();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1051)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public global::java.util.List TypeNamesAsList()
		{
			// Returns the same list object as typeNames(), typed as java.util.List, and carries
			// the same JSON property annotation.
			return typeNames();
		}

		[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeConstraint.java")]
		public sealed partial class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Collects names in insertion order. typeNames(Iterable) replaces it with a fresh
			/// builder, which discards everything added before.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder typeNameBuilder = global::com.google.common.collect.ImmutableList.builder();

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				typeNameBuilder = com.google.common.collect.ImmutableList.builder();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint$Builder;")]
			public global::com.draravan.jopt.config.types.TypeConstraint.Builder addAllTypeNames(global::java.lang.Iterable i)
			{
				// Appends after any names already present. Guava rejects a null iterable or a null
				// element with NullPointerException.
				typeNameBuilder.addAll(i);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.TypeConstraint.Builder from(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeConstraintBase al)
			{
				// Fails fast with a NullPointerException whose message is instance.
				java.util.Objects.requireNonNull((object)al, "instance");
				// This appends rather than replaces, so calling from twice on an instance holding
				// [A] gives [A, A].
				addAllTypeNames(al.typeNames());
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeConstraint.Builder from(global::com.draravan.jopt.config.types.TypeConstraint tc)
			{
				// The cast routes the call to the internal base-typed overload instead of
				// recursing into this one.
				return from((global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeConstraintBase)tc);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeConstraint.Builder addTypeNames(string str)
			{
				// Appends one name; the Guava builder rejects a null str with
				// NullPointerException.
				typeNameBuilder.add((object)str);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeConstraint.Builder addTypeNames(params string[] strarr)
			{
				// Appends each array element in order; an empty array adds nothing.
				typeNameBuilder.add((object[])strarr);
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint$Builder;")]
			public global::com.draravan.jopt.config.types.TypeConstraint.Builder typeNames(global::java.lang.Iterable i)
			{
				// Unlike the add methods, this discards earlier names: addTypeNames(A) followed by
				// typeNames([B]) leaves [B].
				typeNameBuilder = com.google.common.collect.ImmutableList.builder();
				return addAllTypeNames(i);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeConstraint build()
			{
				// Freezes the collected names and passes the new instance through Seal, so check()
				// runs before the caller receives it.
				return Seal(new global::com.draravan.jopt.config.types.TypeConstraint((global::com.draravan.jopt.config.types.TypeConstraint)null, typeNameBuilder.build(), (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null));
			}

			/// <summary>
			/// Used by builder(). The tag is not read; the private constructor does the setup.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1000)]
			internal Builder(global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag al)
				: this()
			{
			}
		}

		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeConstraint.java")]
		internal sealed partial class ConstraintJson : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeConstraintBase
		{
			/// <summary>
			/// Holds whatever Jackson bound for the typeNames property. It starts as an empty list
			/// and becomes null if the JSON value is null.
			/// </summary>
			internal global::java.util.List typeNameValues;

			[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
			private void setTypeNames(global::java.util.List al)
			{
				// Stores the bound list without copying; fromJson copies it into a Builder later.
				typeNameValues = al;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override sealed global::java.util.List typeNames()
			{
				// The carrier only passes data to fromJson, which reads typeNameValues directly,
				// so this method always throws UnsupportedOperationException.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal ConstraintJson()
			{
				// Default for JSON that omits the property, so fromJson then builds an instance
				// with no names.
				typeNameValues = com.google.common.collect.ImmutableList.of();
			}
		}
	}
}
