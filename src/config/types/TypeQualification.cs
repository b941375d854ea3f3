/*
 * Holds an immutable, ordered list of type-name strings, created through the static of factories,
 * the copy-with withTypeNames methods, or a mutable Builder. Each of these paths constructs the
 * instance directly and returns it with no further check step. Jackson reads JSON into the nested
 * QualificationJson carrier, and fromJson feeds that carrier's list into a Builder. Equality,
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
	[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeQualification.java")]
	public sealed partial class TypeQualification : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeQualificationBase
	{
		/// <summary>
		/// Names in the order supplied, duplicates included. Within this class it is assigned only
		/// in constructors and afterwards only read.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList typeNameList;

		[global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
		public override com.google.common.collect.ImmutableList typeNames()
		{
			// Returns the stored list itself, not a copy. As an ImmutableList, it cannot be
			// changed through this reference.
			return typeNameList;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		public static global::com.draravan.jopt.config.types.TypeQualification of(global::java.util.List l)
		{
			// The cast binds the call to the Iterable overload; without it the call would resolve
			// back to this method and recurse without end.
			return of((global::java.lang.Iterable)l);
		}

		/// <summary>
		/// Called by Builder.build with a null first argument and a null tag. The tag is not read,
		/// and the private two-argument constructor does the work.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1000)]
		internal TypeQualification(global::com.draravan.jopt.config.types.TypeQualification al, com.google.common.collect.ImmutableList am, global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag an)
			: this(al, am)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/TypeQualification;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;)V")]
		private TypeQualification(global::com.draravan.jopt.config.types.TypeQualification al, com.google.common.collect.ImmutableList am)
		{
			// Stores am without copying. Every caller here passes a list already frozen by
			// ImmutableList.copyOf or ImmutableList.Builder.build.
			typeNameList = am;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
		private TypeQualification(global::java.lang.Iterable al)
		{
			// Snapshots the iterable, so later changes to the source do not reach this instance. A
			// null element makes Guava throw NullPointerException, and an empty iterable gives an
			// empty list.
			typeNameList = com.google.common.collect.ImmutableList.copyOf(al);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.TypeQualification.Builder builder()
		{
			// Returns a fresh Builder with no names. The null tag only selects the internal
			// Builder constructor.
			return new global::com.draravan.jopt.config.types.TypeQualification.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(global::com.draravan.jopt.config.types.TypeQualification al)
		{
			// Order-sensitive list equality: [A, B] and [B, A] differ, and duplicates count, so
			// [A, A] differs from [A].
			return typeNameList.equals((object)al.typeNameList);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		public static global::com.draravan.jopt.config.types.TypeQualification of(global::java.lang.Iterable i)
		{
			// The copied names become the new instance directly, with no check step before it is
			// returned.
			return new global::com.draravan.jopt.config.types.TypeQualification(i);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.TypeQualification withTypeNames(params string[] strarr)
		{
			// The array is copied, so later writes to strarr do not affect the result. An empty
			// array gives an instance with no names.
			com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf((object[])strarr);
			// This instance stays unchanged; a separate one is returned.
			return new global::com.draravan.jopt.config.types.TypeQualification(this, al);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		public global::com.draravan.jopt.config.types.TypeQualification withTypeNames(global::java.lang.Iterable i)
		{
			// This compares references only. Passing in the exact list from typeNames() returns
			// this without copying, while an equal but distinct list still yields a new instance.
			if ((object)typeNameList == i)
			{
				return this;
			}
			// Any other iterable is snapshotted before the new instance is built.
			com.google.common.collect.ImmutableList al = com.google.common.collect.ImmutableList.copyOf(i);
			return new global::com.draravan.jopt.config.types.TypeQualification(this, al);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed bool equals([javax.annotation.Nullable] object obj)
		{
			// The identity shortcut skips the list comparison when an instance is compared with
			// itself.
			if ((object)this == obj)
			{
				return true;
			}
			// The type test turns away null and any other class, including other
			// TypeQualificationBase implementations, before the lists are compared.
			if (obj is global::com.draravan.jopt.config.types.TypeQualification && equalTo((global::com.draravan.jopt.config.types.TypeQualification)obj))
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// 172192 is 5381 times 32, so the list hash is offset by 5381 * 33. An empty list
			// hashes to 1, giving 177574. Equal lists hash alike, matching equals, and overflow
			// wraps.
			return 5381 + (172192 + typeNameList.hashCode());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed string toString()
		{
			// Uses Guava's helper format: names A and B print as TypeQualification{typeNames=[A,
			// B]}.
			return com.google.common.@base.MoreObjects.toStringHelper("TypeQualification").omitNullValues().@add("typeNames", (object)typeNameList)
				.toString();
		}

		/// <summary>
		/// Jackson delegating creator. JSON is bound to a QualificationJson first and then
		/// converted here through a Builder.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		[global::java.lang.Deprecated]
		internal static global::com.draravan.jopt.config.types.TypeQualification fromJson(global::com.draravan.jopt.config.types.TypeQualification.QualificationJson al)
		{
			global::com.draravan.jopt.config.types.TypeQualification.Builder am = builder();
			// The carrier's list is empty by default and null if the JSON value is null. Either
			// way the builder stays empty, and the result has no names.
			if ((object)al.typeNameValues != null)
			{
				am.addAllTypeNames(al.typeNameValues);
			}
			return am.build();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.TypeQualification copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeQualificationBase al)
		{
			// An existing TypeQualification is returned as is, with no copy, since its list is
			// already immutable.
			if (al is global::com.draravan.jopt.config.types.TypeQualification)
			{
				return (global::com.draravan.jopt.config.types.TypeQualification)al;
			}
			// Other implementations are read through typeNames() and rebuilt. A QualificationJson
			// cannot go this way, because its typeNames() throws.
			return builder().from(al).build();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)0x1051)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public global::java.util.List TypeNamesAsList()
		{
			// Returns the same object as typeNames(), typed as java.util.List, under the same JSON
			// property annotation.
			return typeNames();
		}

		[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeQualification.java")]
		public sealed partial class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Collects names in insertion order. typeNames(Iterable) swaps in a fresh builder,
			/// which drops earlier additions.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder typeNameBuilder = global::com.google.common.collect.ImmutableList.builder();

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				typeNameBuilder = com.google.common.collect.ImmutableList.builder();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification$Builder;")]
			public global::com.draravan.jopt.config.types.TypeQualification.Builder addAllTypeNames(global::java.lang.Iterable i)
			{
				// Appends after existing names. Guava throws NullPointerException for a null
				// iterable or a null element.
				typeNameBuilder.addAll(i);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.TypeQualification.Builder from(global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeQualificationBase al)
			{
				// Fails fast with a NullPointerException whose message is instance.
				java.util.Objects.requireNonNull((object)al, "instance");
				// This appends rather than replaces: using from twice on an instance holding [A]
				// gives [A, A].
				addAllTypeNames(al.typeNames());
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeQualification.Builder from(global::com.draravan.jopt.config.types.TypeQualification tq)
			{
				// The cast sends the call to the internal base-typed overload rather than back
				// into this method.
				return from((global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeQualificationBase)tq);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeQualification.Builder addTypeNames(string str)
			{
				// Appends one name; a null str is rejected with NullPointerException.
				typeNameBuilder.add((object)str);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeQualification.Builder addTypeNames(params string[] strarr)
			{
				// Appends each element in array order; an empty array adds nothing.
				typeNameBuilder.add((object[])strarr);
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification$Builder;")]
			public global::com.draravan.jopt.config.types.TypeQualification.Builder typeNames(global::java.lang.Iterable i)
			{
				// This resets the list first: addTypeNames(A) followed by typeNames([B]) leaves
				// only [B].
				typeNameBuilder = com.google.common.collect.ImmutableList.builder();
				return addAllTypeNames(i);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.TypeQualification build()
			{
				// Freezes the collected names into a new instance that is returned directly, with
				// no separate check.
				return new global::com.draravan.jopt.config.types.TypeQualification((global::com.draravan.jopt.config.types.TypeQualification)null, typeNameBuilder.build(), (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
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
		[global::IKVM.Attributes.SourceFile("com/draravan/jopt/config/types/TypeQualification.java")]
		internal sealed partial class QualificationJson : global::com.draravan.jopt.config.types.OptimizationConfigBase.TypeQualificationBase
		{
			/// <summary>
			/// Holds what Jackson bound for the typeNames property. It starts as an empty list and
			/// becomes null if the JSON value is null.
			/// </summary>
			internal global::java.util.List typeNameValues;

			[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty("value", "typeNames")]
			private void setTypeNames(global::java.util.List al)
			{
				// Keeps the bound list without copying; fromJson copies it into a Builder
				// afterwards.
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
			internal QualificationJson()
			{
				// Default for JSON that omits the property, which makes fromJson build an instance
				// with no names.
				typeNameValues = com.google.common.collect.ImmutableList.of();
			}
		}
	}
}
