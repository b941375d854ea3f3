/*
 * Represents a value with no attributes, so only one instance is ever created. The static
 * constructor creates it, and of(), the builder, fromJson and copyOf all return that same object.
 * Because of this, equality is identity, the hash is the constant 0 and the string form is fixed,
 * which keeps all three consistent. JSON input is received into the nested holder type and then
 * discarded.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109

namespace com.draravan.jopt.config.types
{
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	[SourceFile("CapacityResource.java")]
	public sealed class CapacityResource : OptimizationConfigBase.CapacityResourceBase
	{
		static CapacityResource()
		{
			// Created once when the type initializes; every path in this type that returns a
			// CapacityResource returns this reference.
			INSTANCE = new CapacityResource();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		static CapacityResource INSTANCE;
		
		public static CapacityResource of()
		{
			return INSTANCE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		CapacityResource()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CapacityResource.Builder builder()
		{
			return new CapacityResource.Builder(null);
		}
		
		/// <summary>
		/// Reference comparison is enough because no other CapacityResource is constructed here
		/// besides the one in the static constructor. Any other object, including the JSON holder,
		/// compares unequal.
		/// </summary>
		public override sealed bool equals([global::javax.annotation.Nullable] object obj)
		{
			if (((object) this) == obj)
			{
				return true;
			}
			return false;
		}
		
		bool equalTo(CapacityResource other)
		{
			return true;
		}
		
		/// <summary>
		/// A constant hash is consistent with identity equality, since only one instance exists.
		/// </summary>
		public override sealed int hashCode()
		{
			return 0;
		}
		
		public override sealed string toString()
		{
			return "CapacityResource{}";
		}
		
		/// <summary>
		/// The JSON holder carries no data, so its content is ignored and the singleton is
		/// returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode=global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		internal static CapacityResource fromJson(CapacityResource.CapacityResourceJson json)
		{
			return CapacityResource.builder().build();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CapacityResource copyOf(OptimizationConfigBase.CapacityResourceBase instance)
		{
			// An existing CapacityResource can only be the singleton itself. Any other
			// implementation of the base is replaced by the singleton, because there are no
			// attributes to copy.
			if (instance is CapacityResource)
			{
				return ((CapacityResource) instance);
			}
			return CapacityResource.builder().build();
		}
		
		[SourceFile("CapacityResource.java")]
		public sealed class Builder : global::java.lang.Object
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			Builder()
			{
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CapacityResource build()
			{
				return CapacityResource.of();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : 
					this()
			{
			}
		}
		
		[Obsolete]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(use=global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility=global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		[global::java.lang.Deprecated]
		[SourceFile("CapacityResource.java")]
		internal sealed class CapacityResourceJson : OptimizationConfigBase.CapacityResourceBase
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CapacityResourceJson()
			{
			}
		}
	}
}
