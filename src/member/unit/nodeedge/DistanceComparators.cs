/*
 * Orders NodeEdgeConnectorItem values by their stored distance in meters. One static IComparer is
 * built in the static constructor, and its Compare forwards each pair to CompareByDistance.
 */
using System.Collections.Generic;

namespace com.draravan.jopt.member.unit.nodeedge
{

	public sealed class DistanceComparators
	{
		private static IComparer<NodeEdgeConnectorItem> distanceComparator;

		static DistanceComparators()
		{
			distanceComparator = new DistanceComparerAdapter();
		}

		private DistanceComparators()
		{
		}

		private static int CompareByDistance(NodeEdgeConnectorItem first, NodeEdgeConnectorItem second)
		{
			// Java's Double.compare gives a total order: NaN sorts above every number, and -0.0
			// sorts below 0.0.
			return java.lang.Double.compare(first.getDistanceMeter(), second.getDistanceMeter());
		}

		private sealed class DistanceComparerAdapter : IComparer<NodeEdgeConnectorItem>
		{
			internal DistanceComparerAdapter()
			{
			}

			public int Compare(NodeEdgeConnectorItem first, NodeEdgeConnectorItem second)
			{
				return CompareByDistance(first, second);
			}
		}
	}

}
