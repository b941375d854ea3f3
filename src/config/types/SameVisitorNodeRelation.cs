/*
 * Provides one shared SameVisitorNodeRelation that has no attributes. The static constructor
 * creates it, and the private constructor is called nowhere else in this class. GetInstance,
 * builder().build(), fromJson and copyOf all return that same object. Because every use goes
 * through this one instance, reference equality and a constant hash code agree with each other.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using javax.annotation;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

#pragma warning disable CS0626, CS1591, CS0109, CS1027

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class SameVisitorNodeRelation : OptimizationConfigBase.SameVisitorRelationBase
	{
		/// <summary>
		/// Set once by the static constructor and read by GetInstance, which Builder.build calls.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.draravan.jopt.config.types.SameVisitorNodeRelation INSTANCE;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Reset()
		{
		}

		static SameVisitorNodeRelation()
		{
			INSTANCE = new SameVisitorNodeRelation();
		}

		public static SameVisitorNodeRelation GetInstance()
		{
			return INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SameVisitorNodeRelation()
		{
		}

		// Used to find any fields / accessors that serialization library might set.
		[Obsolete]
		[SourceFile(null)]
		[Deprecated]
		[JsonDeserialize]
		[JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class SameVisitorJsonPayload : OptimizationConfigBase.SameVisitorRelationBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SameVisitorJsonPayload()
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SameVisitorNodeRelation.Builder builder()
		{
			// The access tag is null and only selects the Builder constructor reachable from here;
			// the builder keeps no state.
			return new SameVisitorNodeRelation.Builder(((BindingResourceConstraint.BuilderAccessTag) null));
		}

		/// <summary>
		/// Compares by reference only, which is enough when every caller receives the same
		/// instance.
		/// </summary>
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			if ((object) this == obj)
				return true;
			return false;
		}

		/// <summary>
		/// A constant hash stays consistent with equals, since objects that are equal here are the
		/// same object.
		/// </summary>
		public sealed override int hashCode()
		{
			return 0;
		}

		public sealed override string toString()
		{
			return "SameVisitorNodeRelation{}";
		}

		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		internal static SameVisitorNodeRelation fromJson(SameVisitorNodeRelation.SameVisitorJsonPayload json)
		{
			// The payload has no properties to read, so its content is ignored and the shared
			// instance is returned.
			return builder().build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SameVisitorNodeRelation copyOf(OptimizationConfigBase.SameVisitorRelationBase instance)
		{
			// Both branches yield the shared instance, because any other base implementation is
			// replaced by builder().build().
			if (((object) instance) is SameVisitorNodeRelation)
			{
				return ((SameVisitorNodeRelation) (object) instance);
			}
			return builder().build();
		}

		[SourceFile(null)]
		public sealed class Builder : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SameVisitorNodeRelation build()
			{
				return ((SameVisitorNodeRelation.GetInstance()));
			}

			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}
		}
	}
}
