/*
 * Declares the contract for elements that take part in an optimization. A Java-style enum tells
 * geo nodes, geo resources, event nodes and pillars apart. Elements carry an id, a location id,
 * coordinates or a position, duty hours, a preferred-hours controller, and node connections looked
 * up by the other element. The deprecated matrix id is what LegacyMatrixWrapperImpl uses to index
 * its distance and time matrices, both as source row and as target column.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.config.types;

using com.draravan.jopt.member.unit.node.controller;
using com.draravan.jopt.member.unit.nodeedge;

using IKVM.Attributes;
using ikvm.@internal;

using java.io;
using java.util;

using Enum = java.lang.Enum;


namespace com.draravan.jopt.member.unit
{
	public interface IOptimizationElement : Serializable.__Interface
	{
		[System.Serializable]
		public sealed class OptimizationElementFlavour : Enum
		{
			/// <summary>
			/// These public accessors return the shared instances created in the static
			/// constructor, so flavours can be compared by reference, as LegacyMatrixWrapperImpl
			/// does with ==.
			/// </summary>
			public static OptimizationElementFlavour GEO_NODE_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return OptimizationElementFlavour.GeoNodeInstance;
				}
			}

			public static OptimizationElementFlavour GEO_RESOURCE_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return OptimizationElementFlavour.GeoResourceInstance;
				}
			}

			public static OptimizationElementFlavour EVENT_NODE_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return OptimizationElementFlavour.EventNodeInstance;
				}
			}

			public static OptimizationElementFlavour PILLAR_FLAVOUR
			{
				[HideFromJava]
				get
				{
					return OptimizationElementFlavour.PillarInstance;
				}
			}

			/// <summary>
			/// Exactly one instance exists per flavour, assigned once in the static constructor.
			/// Creating others is blocked by the private constructor.
			/// </summary>
			internal static OptimizationElementFlavour GeoNodeInstance;

			internal static OptimizationElementFlavour GeoResourceInstance;

			internal static OptimizationElementFlavour EventNodeInstance;

			internal static OptimizationElementFlavour PillarInstance;

			/// <summary>
			/// Holds the flavours in ordinal order 0 to 3. When a flavour is added, this array and
			/// the ordinals passed to the base constructor must stay aligned.
			/// </summary>
			private static OptimizationElementFlavour[] allValues;

			static OptimizationElementFlavour()
			{
				OptimizationElementFlavour.GeoNodeInstance = new OptimizationElementFlavour("GEO_NODE_FLAVOUR", 0);
				OptimizationElementFlavour.GeoResourceInstance = new OptimizationElementFlavour("GEO_RESOURCE_FLAVOUR", 1);
				OptimizationElementFlavour.EventNodeInstance = new OptimizationElementFlavour("EVENT_NODE_FLAVOUR", 2);
				OptimizationElementFlavour.PillarInstance = new OptimizationElementFlavour("PILLAR_FLAVOUR", 3);
				// The array order matches the ordinals handed to each constructor, so values()[i]
				// has ordinal i.
				OptimizationElementFlavour.allValues = new OptimizationElementFlavour[4]
				{
					OptimizationElementFlavour.GeoNodeInstance,
					OptimizationElementFlavour.GeoResourceInstance,
					OptimizationElementFlavour.EventNodeInstance,
					OptimizationElementFlavour.PillarInstance
				};
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private OptimizationElementFlavour(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			/// <summary>
			/// Returns a copy, so callers cannot reorder or overwrite the shared array.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static OptimizationElementFlavour[] values()
			{
				return (OptimizationElementFlavour[])OptimizationElementFlavour.allValues.Clone();
			}

			/// <summary>
			/// Matches the exact constant name such as GEO_NODE_FLAVOUR, not the internal field
			/// names. Java's Enum.valueOf throws for an unknown name.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static OptimizationElementFlavour valueOf(string name)
			{
				return (OptimizationElementFlavour)Enum.valueOf(ClassLiteral<OptimizationElementFlavour>.Value, name);
			}
		}

		OptimizationElementFlavour getFlavour();

		string getId();

		bool hasRealGeoLocation();

		List getDutyHours();

		IPreferredHoursInteractionController getPreferredHoursInteractionController();

		Position getPosition();

		void putNodeConnectionFromElement(INodeConnectorItem inci);

		List getNodeConnections();

		/// <summary>
		/// Used as row and column index into the legacy matrices. A negative or out-of-range id
		/// produces zero distance and zero time there.
		/// </summary>
		[System.Obsolete]
		int getDistMatrixId();

		double getLatitude();

		double getLongitude();

		[System.Obsolete]
		void setDistMatrixId(int dmi);

		void setDutyHours(List l);

		void setId(string id);

		void forceSetId(string id);

		void setLatitude(double lat);

		void setLongitude(double lng);

		/// <summary>
		/// Takes the target element as the key, matching the connections that createConnectorItem
		/// builds with a from and to element.
		/// </summary>
		INodeConnectorItem getNodeConnection(IOptimizationElement ioe);

		[System.Obsolete]
		void putNodeConnection(IOptimizationElement ioe, INodeConnectorItem nci);

		void removeNodeConnection(IOptimizationElement ioe);

		Set getNodeConnectionKeySet();

		void setPosition(Position p);

		void setLocationId(string i);

		string getLocationId();
	}
}
