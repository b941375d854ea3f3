/*
 * Groups points by density: a point whose neighbor count reaches the minimum seeds a cluster,
 * which grows through neighbors of neighbors. Cluster first marks the items of the clusters it is
 * given as clustered. It then visits each unmarked point, either extending the cluster that holds
 * its first neighbor or starting a new one, and marks the rest as noise. The status map is rebuilt
 * on every Cluster call and GetNoiseCluster reads it afterwards, so GetNoiseCluster only gives a
 * result after Cluster has run. Neighborhood uses the Score and AreEquivalent members of the base
 * class.
 */
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.Scheduling;
using java.util;
using java.util.function;
using org.apache.commons.math3.exception;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.util.cluster.clustering;

public sealed class GenericDBSCAN : ClusteringAlgorithm
{
	private readonly object epsilon;

	private readonly int minPoints;

	/// <summary>
	/// Status of each point for the current Cluster call; a point with no entry is unvisited.
	/// </summary>
	private Map statusMap;

	private void MarkAsPartOfCluster(IClusterAccumulator element)
	{
		statusMap.put(element, ClusterElementStatus.PartOfClusterStatus);
	}

	/// <summary>
	/// Compares the point with every element of points by reference identity, so the point itself
	/// is skipped. A candidate counts as a neighbor when AreEquivalent holds for its Score against
	/// the point and epsilon.
	/// </summary>
	private List GetNeighbors(IClusterAccumulator point, Collection points)
	{
		List neighbors = new ArrayList();
		Iterator iterator = points.iterator();
		while (iterator.hasNext())
		{
			IClusterAccumulator candidate = (IClusterAccumulator)iterator.next();
			if ((object)point != (object)candidate)
			{
				object distance = Score(candidate, point);
				if (AreEquivalent(distance, epsilon))
				{
					neighbors.add(candidate);
				}
			}
		}
		return neighbors;
	}

	private void MarkClusterElements(Cluster2 cluster)
	{
		((Collection)cluster.GetItems()).stream().forEach(new ElementMarker(this));
	}

	/// <summary>
	/// Breadth-first growth over a seed list that lengthens while it is walked. Only unvisited
	/// seeds get their own neighborhood computed and, if it is dense enough, merged in. Any seed
	/// not already clustered, including one marked noise earlier, is added to the cluster, marked,
	/// and given epsilon through Store. Example: point A was marked noise before B was visited;
	/// when B's expansion reaches A, A joins as a border point, but its neighbors are not added
	/// because its status was not null.
	/// </summary>
	private Cluster2 ExpandCluster(Cluster2 cluster, IClusterAccumulator point, List neighbors, Collection points, Map visited)
	{
		cluster.Add(point);
		point.Store(epsilon);
		visited.put(point, ClusterElementStatus.PartOfClusterStatus);
		// Copied so that merging further seeds does not modify the caller's neighbor list.
		List seeds = new ArrayList(neighbors);
		int index = 0;
		while (index < seeds.size())
		{
			IClusterAccumulator current = (IClusterAccumulator)seeds.get(index);
			ClusterElementStatus status;
			if ((status = (ClusterElementStatus)visited.get(current)) == null)
			{
				List currentNeighbors;
				if ((currentNeighbors = GetNeighbors(current, points)).size() >= minPoints)
				{
					seeds = Merge(seeds, currentNeighbors);
				}
			}
			if (status != ClusterElementStatus.PartOfClusterStatus)
			{
				visited.put(current, ClusterElementStatus.PartOfClusterStatus);
				current.Store(epsilon);
				cluster.Add(current);
			}
			index++;
		}
		return cluster;
	}

	/// <summary>
	/// Looks only at the first neighbor, so neighbors must not be empty.
	/// </summary>
	private static bool ContainsFirst(List neighbors, Cluster2 cluster)
	{
		return cluster.Contains((IClusterAccumulator)neighbors.get(0));
	}

	/// <summary>
	/// Appends to one, in order, each item of two that was missing from one on entry. It returns
	/// the same list so ExpandCluster keeps walking it by index.
	/// </summary>
	private static List Merge(List one, List two)
	{
		HashSet oneSet = new HashSet(one);
		Iterator iterator = two.iterator();
		while (iterator.hasNext())
		{
			IClusterAccumulator item = (IClusterAccumulator)iterator.next();
			if (!oneSet.contains(item))
			{
				one.add(item);
			}
		}
		return one;
	}

	/// <summary>
	/// Collects the elements the last Cluster call left as noise into a new cluster.
	/// </summary>
	public Cluster2 GetNoiseCluster()
	{
		// Only entries whose status is still noise are taken; points later absorbed by a cluster
		// were overwritten to clustered and are left out.
		Cluster2 noise = new Cluster2();
		((Collection)statusMap.entrySet()).stream().filter(new NoiseEntryPredicate()).map(new EntryKeyFunction()).forEach(new ClusterElementAdder(noise));
		return noise;
	}

	private static bool IsNoise(Map.Entry entry)
	{
		return ((ClusterElementStatus)entry.getValue()).equals(ClusterElementStatus.NoiseStatus);
	}

	public GenericDBSCAN(object obj, int i, EntityRouteRules distanceMeasure)
		: base(distanceMeasure)
	{
		// Zero is accepted; only a negative minimum is rejected.
		if (i < 0)
		{
			throw new NotPositiveException(java.lang.Integer.valueOf(i));
		}
		epsilon = obj;
		minPoints = i;
	}

	private object GetEpsilon()
	{
		return epsilon;
	}

	private int GetMinPoints()
	{
		return minPoints;
	}

	private Map GetStatusMap()
	{
		return statusMap;
	}

	public sealed override List Cluster(List clusters, Collection points)
	{
		MathUtils.checkNotNull(points);
		MathUtils.checkNotNull(clusters);
		statusMap = new HashMap();
		((Collection)clusters).stream().forEach(new ClusterMarker(this));
		Iterator iterator = points.iterator();
		while (iterator.hasNext())
		{
			IClusterAccumulator point = (IClusterAccumulator)iterator.next();
			if (statusMap.get(point) == null)
			{
				List neighbors;
				// A dense point joins the cluster holding its first neighbor if there is one, so
				// points near an earlier cluster extend it instead of forming a new one; otherwise
				// a new cluster is appended to the caller's list.
				if ((neighbors = GetNeighbors(point, points)).size() >= minPoints)
				{
					Optional existing;
					if ((existing = ((Collection)clusters).stream().filter(new ContainsFirstPredicate(neighbors)).findFirst()).isPresent())
					{
						ExpandCluster((Cluster2)existing.get(), point, neighbors, points, statusMap);
					}
					else
					{
						clusters.add(ExpandCluster(new Cluster2(), point, neighbors, points, statusMap));
					}
				}
				else
				{
					// Noise here is provisional: a later expansion can still add this point to a
					// cluster.
					statusMap.put(point, ClusterElementStatus.NoiseStatus);
				}
			}
		}
		return clusters;
	}

	[System.Serializable]
	public sealed class ClusterElementStatus : java.lang.Enum
	{
		internal static ClusterElementStatus NoiseStatus;

		internal static ClusterElementStatus PartOfClusterStatus;

		private static ClusterElementStatus[] allValues;

		public static void InitializeStatics()
		{
		}

		private ClusterElementStatus(string s, int i)
			: base(s, i)
		{
			System.GC.KeepAlive(this);
		}

		public static ClusterElementStatus[] values()
		{
			// A copy is returned so callers cannot change the shared array.
			return (ClusterElementStatus[])allValues.Clone();
		}

		public static ClusterElementStatus valueOf(string str)
		{
			return (ClusterElementStatus)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ClusterElementStatus>.Value, str);
		}

		static ClusterElementStatus()
		{
			NoiseStatus = new ClusterElementStatus("NOISE", 0);
			PartOfClusterStatus = new ClusterElementStatus("PART_OF_CLUSTER", 1);
			allValues = new ClusterElementStatus[2] { NoiseStatus, PartOfClusterStatus };
		}

		public static ClusterElementStatus NOISE
		{
			get
			{
				return NoiseStatus;
			}
		}

		public static ClusterElementStatus PART_OF_CLUSTER
		{
			get
			{
				return PartOfClusterStatus;
			}
		}

		[System.Serializable]
		public enum __Enum : int
		{
			NOISE = 0,
			PART_OF_CLUSTER = 1
		}
	}

	private sealed class NoiseEntryPredicate : Predicate
	{
		internal NoiseEntryPredicate()
		{
		}

		public bool test(object o)
		{
			return IsNoise((Map.Entry)o);
		}

		public Predicate and(Predicate predicate)
		{
			return Predicate.__DefaultMethods.@and((Predicate)this, predicate);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate((Predicate)this);
		}

		public Predicate or(Predicate predicate)
		{
			return Predicate.__DefaultMethods.@or((Predicate)this, predicate);
		}
	}

	private sealed class EntryKeyFunction : Function
	{
		internal EntryKeyFunction()
		{
		}

		public object apply(object o)
		{
			return (IClusterAccumulator)((Map.Entry)o).getKey();
		}

		public Function compose(Function function)
		{
			return Function.__DefaultMethods.compose((Function)this, function);
		}

		public Function andThen(Function function)
		{
			return Function.__DefaultMethods.andThen((Function)this, function);
		}
	}

	private sealed class ClusterElementAdder : Consumer
	{
		private readonly Cluster2 cluster;

		internal ClusterElementAdder(Cluster2 cluster)
		{
			this.cluster = cluster;
		}

		public void accept(object o)
		{
			cluster.Add((IClusterAccumulator)o);
		}

		public Consumer andThen(Consumer consumer)
		{
			return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
		}
	}

	private sealed class ClusterMarker : Consumer
	{
		private readonly GenericDBSCAN owner;

		internal ClusterMarker(GenericDBSCAN owner)
		{
			this.owner = owner;
		}

		public void accept(object o)
		{
			owner.MarkClusterElements((Cluster2)o);
		}

		public Consumer andThen(Consumer consumer)
		{
			return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
		}
	}

	private sealed class ContainsFirstPredicate : Predicate
	{
		private readonly List neighbors;

		internal ContainsFirstPredicate(List neighbors)
		{
			this.neighbors = neighbors;
		}

		public bool test(object o)
		{
			return ContainsFirst(neighbors, (Cluster2)o);
		}

		public Predicate and(Predicate predicate)
		{
			return Predicate.__DefaultMethods.@and((Predicate)this, predicate);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate((Predicate)this);
		}

		public Predicate or(Predicate predicate)
		{
			return Predicate.__DefaultMethods.@or((Predicate)this, predicate);
		}
	}

	private sealed class ElementMarker : Consumer
	{
		private readonly GenericDBSCAN owner;

		internal ElementMarker(GenericDBSCAN owner)
		{
			this.owner = owner;
		}

		public void accept(object o)
		{
			owner.MarkAsPartOfCluster((IClusterAccumulator)o);
		}

		public Consumer andThen(Consumer consumer)
		{
			return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
		}
	}
}
