/*
 * Declares a serializable source of connections between optimization elements. A single lookup
 * takes two elements and a resource and returns an Optional item. A batch lookup takes a map from
 * source elements to lists of target elements and returns a list of items. Each provider also
 * reports a JSON serialization mode. The nested mode type is a Java-style enum whose four
 * constants the static constructor creates with ordinals 0 to 3. The nested __Enum repeats the
 * same names and numbers for .NET code.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent.atomic;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Enum = java.lang.Enum;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider
{
	[Implements(new string[] {"java.io.Serializable"})]
	[SourceFile(null)]
	public interface IExternalConnectionProvider : java.io.Serializable.__Interface
	{
		IExternalConnectionProvider.JSONConnectionSerializationMode getJSONConnectionSerializationMode();

		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		Optional getConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, com.draravan.jopt.member.unit.resource.IResource ir);

		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		List getConnections(Map m);

		[Serializable]
		[SourceFile(null)]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Super | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider$JSONConnectionSerializationMode;>;")]
		public sealed class JSONConnectionSerializationMode : Enum
		{
			/// <summary>
			/// Each of these four fields holds one constant, and the public properties below return
			/// these same objects, so constants can be compared by reference.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static IExternalConnectionProvider.JSONConnectionSerializationMode SkipInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static IExternalConnectionProvider.JSONConnectionSerializationMode HybridRouteBasedInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static IExternalConnectionProvider.JSONConnectionSerializationMode HybridSeenInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static IExternalConnectionProvider.JSONConnectionSerializationMode FullInstance;

			[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
			private static IExternalConnectionProvider.JSONConnectionSerializationMode[] allModes;

			[SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void InitializeModes()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()V")]
			private JSONConnectionSerializationMode(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode[] values()
			{
				// Clone gives each caller a new array, so reordering the result cannot change the
				// shared order.
				return (IExternalConnectionProvider.JSONConnectionSerializationMode[])allModes.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode valueOf(string str)
			{
				// The name must match a constant exactly: "FULL" gives FULL, while "full" or an
				// unknown name throws IllegalArgumentException.
				return (IExternalConnectionProvider.JSONConnectionSerializationMode)Enum.valueOf(ClassLiteral<IExternalConnectionProvider.JSONConnectionSerializationMode>.Value, str);
			}

			static JSONConnectionSerializationMode()
			{
				// Names and ordinals are fixed here, and each ordinal matches the constant's
				// position in allModes and its __Enum value.
				SkipInstance = new IExternalConnectionProvider.JSONConnectionSerializationMode(("SKIP"), 0);
				HybridRouteBasedInstance = new IExternalConnectionProvider.JSONConnectionSerializationMode(("HYBRID_ROUTE_BASED"), 1);
				HybridSeenInstance = new IExternalConnectionProvider.JSONConnectionSerializationMode(("HYBRID_SEEN"), 2);
				FullInstance = new IExternalConnectionProvider.JSONConnectionSerializationMode(("FULL"), 3);
				allModes = new IExternalConnectionProvider.JSONConnectionSerializationMode[4] { SkipInstance, HybridRouteBasedInstance, HybridSeenInstance, FullInstance };
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode SKIP
			{
				[HideFromJava]
				get
				{
					return SkipInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode HYBRID_ROUTE_BASED
			{
				[HideFromJava]
				get
				{
					return HybridRouteBasedInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode HYBRID_SEEN
			{
				[HideFromJava]
				get
				{
					return HybridSeenInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static IExternalConnectionProvider.JSONConnectionSerializationMode FULL
			{
				[HideFromJava]
				get
				{
					return FullInstance;
				}
			}

			/// <summary>
			/// These numbers must stay equal to the ordinals given in the static constructor.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				SKIP = 0,
				HYBRID_ROUTE_BASED = 1,
				HYBRID_SEEN = 2,
				FULL = 3
			}
		}
	}
}
