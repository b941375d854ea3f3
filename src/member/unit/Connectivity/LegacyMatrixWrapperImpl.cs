/*
 * Builds a node-edge connector holding a distance and a travel time for each ordered pair of
 * distinct optimization elements, read from matrices supplied from outside. Callers first hand in
 * the distance matrix and, if they have one, the time matrix. They then call one of the
 * CreateNodeConnector overloads, which gathers the elements and passes them to createConnector
 * together with the matrices and the average speed. createConnector walks all pairs and asks
 * createConnectorItem for each link. GetNodeConnector returns whichever connector was built last,
 * or the empty one made by the constructor.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using java.util;
using tec.units.ri.quantity;
using tec.units.ri.unit;

using java.lang;

using Double = java.lang.Double;

namespace com.draravan.jopt.member.unit.Connectivity
{
	public sealed class LegacyMatrixWrapperImpl : Object, IEntityLinker
	{
		/// <summary>
		/// Replaced as a whole by each CreateNodeConnector call that builds. It starts as an empty
		/// connector, so GetNodeConnector has a value before any build.
		/// </summary>
		private INodeEdgeConnector nodeEdgeConnector;

		/// <summary>
		/// Rows are indexed by the source element's matrix id and columns by the target's. A null
		/// matrix makes every lookup return -1.
		/// </summary>
		private double[][] distanceMatrix;

		/// <summary>
		/// Uses the same indexing as the distance matrix. Entries are read as seconds. It may stay
		/// null, in which case times are estimated from distance.
		/// </summary>
		private double[][] timeMatrix;

		/// <summary>
		/// Divisor used to estimate a time from the meter distance when no usable time entry
		/// exists.
		/// </summary>
		private double averageSpeed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LegacyMatrixWrapperImpl()
		{
			this.nodeEdgeConnector = (INodeEdgeConnector) new NodeEdgeConnector();
			this.distanceMatrix = null;
			this.timeMatrix = null;
			this.averageSpeed = 22.0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static INodeConnectorItem createConnectorItem(IOptimizationElement from, IOptimizationElement to, double speed, double[][] distances, double[][] times)
		{
			// For a geo resource with an alternate destination, the destination matrix id is used
			// as the column, so links into that resource use its destination id instead of its
			// own.
			int toMatrixId = to.getDistMatrixId();
			if (to.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
			{
				if (((IBasicResource) (IResource) to).hasAlternateDestination())
				{
					toMatrixId = ((IBasicResource) (IResource) to).getDestinationDistMatrixId();
				}
			}
			double distance = LegacyMatrixWrapperImpl.lookupValue(distances, from.getDistMatrixId(), toMatrixId);
			double time = LegacyMatrixWrapperImpl.lookupValue(times, from.getDistMatrixId(), toMatrixId);
			NodeEdgeConnectorItem nodeEdgeConnectorItem = new NodeEdgeConnectorItem();
			((INodeConnectorItem) nodeEdgeConnectorItem).setFromOptimizationElement(from);
			((INodeConnectorItem) nodeEdgeConnectorItem).setToOptimizationElement(to);
			// A negative distance, including the -1 returned for a missing matrix, drops this pair
			// entirely; createConnector skips null items.
			if (distance < 0.0)
			{
				return null;
			}
			((INodeConnectorItem) nodeEdgeConnectorItem).setDistance(Quantities.getQuantity((Number) Double.valueOf(distance), MetricPrefix.KILO(Units.METRE)));
			// With no time matrix or a negative entry, time is estimated as the meter distance
			// divided by speed, then truncated. For example, if getDistanceMeter returns 1100 at
			// speed 22, the time is 50.
			if (time < 0.0)
			{
				time = (long) (((INodeConnectorItem) nodeEdgeConnectorItem).getDistanceMeter() / speed);
			}
			((INodeConnectorItem) nodeEdgeConnectorItem).setTimeMillis((long) time * 1000L);
			return (INodeConnectorItem) nodeEdgeConnectorItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static INodeEdgeConnector createConnector(List elements, double speed, double[][] distances, double[][] times)
		{
			NodeEdgeConnector nodeEdgeConnector = new NodeEdgeConnector();
			Iterator fromIterator = elements.iterator();
			while (true)
			{
				if (!fromIterator.hasNext())
				{
					break;
				}
				IOptimizationElement from = (IOptimizationElement) fromIterator.next();
				Iterator toIterator = elements.iterator();
				while (toIterator.hasNext())
				{
					IOptimizationElement to = (IOptimizationElement) toIterator.next();
					// Reference comparison skips self-links, so n elements give at most n*(n-1)
					// connections.
					if (from == to)
					{
						continue;
					}
					INodeConnectorItem nodeConnectorItem = LegacyMatrixWrapperImpl.createConnectorItem(from, to, speed, distances, times);
					if (nodeConnectorItem == null)
					{
						continue;
					}
					((INodeEdgeConnector) nodeEdgeConnector).putNodeConnection(nodeConnectorItem);
				}
			}
			return (INodeEdgeConnector) nodeEdgeConnector;
		}

		/// <summary>
		/// Returns -1 only for a null matrix, so callers can tell a missing matrix from a missing
		/// cell. Negative ids and rows or columns past the matrix bounds yield 0, which becomes a
		/// zero distance and a zero time.
		/// </summary>
		private static double lookupValue(double[][] matrix, int row, int column)
		{
			if (matrix == null)
			{
				return -1.0;
			}
			if (row < 0 || column < 0)
			{
				return 0.0;
			}
			if (matrix.Length <= row)
			{
				return 0.0;
			}
			if (matrix[row].Length <= column)
			{
				return 0.0;
			}
			return matrix[row][column];
		}

		public INodeEdgeConnector GetNodeConnector()
		{
			return this.nodeEdgeConnector;
		}

		public void AddDistanceMatrix(double[][] f)
		{
			this.distanceMatrix = f;
		}

		public bool HasMatrix()
		{
			return this.distanceMatrix != null;
		}

		public void AddTimeMatrix(double[][] f)
		{
			this.timeMatrix = f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateNodeConnector(IEntityArranger iea)
		{
			// Resources come first, then nodes, then pillars. The connector is rebuilt even
			// without a distance matrix; in that case every pair is dropped and the result is
			// empty.
			ArrayList arrayList = new ArrayList((Collection)iea.getResourcesSet());
			ArrayList arrayList2 = new ArrayList((Collection)iea.getNodesSet());
			ArrayList arrayList3 = new ArrayList((Collection)iea.getPillars());
			ArrayList arrayList4;
			(arrayList4 = new ArrayList()).addAll((Collection)arrayList);
			arrayList4.addAll((Collection)arrayList2);
			arrayList4.addAll((Collection)arrayList3);
			this.nodeEdgeConnector = LegacyMatrixWrapperImpl.createConnector((List) arrayList4, this.averageSpeed, this.distanceMatrix, this.timeMatrix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateNodeConnector(IEntity ie)
		{
			// Unlike the arranger overload, a missing distance matrix returns early and leaves the
			// previous connector in place.
			int num = 0;
			if (this.distanceMatrix != null)
			{
				num = 1;
			}
			if (num == 0)
			{
				return;
			}
			List list = ie.getAllEntityElements();
			this.nodeEdgeConnector = LegacyMatrixWrapperImpl.createConnector(list, this.averageSpeed, this.distanceMatrix, this.timeMatrix);
		}
	}
}
