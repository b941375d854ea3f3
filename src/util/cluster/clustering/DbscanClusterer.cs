/*
 * Clusters items by running density-based clustering repeatedly with a list of thresholds, from
 * first to last. Cluster puts all items into one noise cluster. For each threshold it hands the
 * current clusters and noise to ClusterWithEpsilon, which builds a fresh GenericDBSCAN over every
 * point while keeping the clusters found so far. Each pass can grow existing clusters or start new
 * ones from leftover noise, and its noise becomes the input of the next pass.
 */
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.Scheduling;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.exception;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.util.cluster.clustering;

public sealed class DbscanClusterer : java.lang.Object
{
	private readonly int minPoints;

	private readonly EntityRouteRules distanceMeasure;

	/// <summary>
	/// Thresholds tried in list order; each element is passed unchanged to GenericDBSCAN as its
	/// epsilon. The list must hold at least one element, or construction fails.
	/// </summary>
	private readonly List epsilons;

	/// <summary>
	/// Both noise and already clustered items go into the point set, noise first, so noise points
	/// can join existing clusters. GenericDBSCAN marks the clustered items beforehand, so they are
	/// not expanded again. The returned cluster list is the one passed in, with any new clusters
	/// appended.
	/// </summary>
	private ClusteringResult ClusterWithEpsilon(List clusters, Cluster2 noise, object epsilon)
	{
		ArrayList noisePoints = new ArrayList((Collection)noise.GetItems());
		List clusteredPoints = (List)((Collection)clusters).stream().map(new ClusterItemsFunction()).flatMap(new StreamFunction())
			.collect(Collectors.toList());
		ArrayList allPoints;
		(allPoints = new ArrayList()).addAll(noisePoints);
		allPoints.addAll(clusteredPoints);
		GenericDBSCAN dbscan;
		clusters = (dbscan = new GenericDBSCAN(epsilon, minPoints, distanceMeasure)).Cluster(clusters, allPoints);
		noise = dbscan.GetNoiseCluster();
		return new ClusteringResult(clusters, noise);
	}

	public DbscanClusterer(int i, EntityRouteRules distanceMeasure, List epsilons)
		: base()
	{
		if (epsilons.isEmpty())
		{
			throw new InsufficientDataException();
		}
		MathUtils.checkNotNull(distanceMeasure);
		MathUtils.checkNotNull(epsilons);
		minPoints = 1;
		this.distanceMeasure = distanceMeasure;
		this.epsilons = epsilons;
	}

	/// <summary>
	/// Starts with every item as noise and re-clusters at each threshold in list order until no
	/// noise is left, since a run without noise changes nothing.
	/// </summary>
	public ClusteringResult Cluster(List items)
	{
		Cluster2 noise = new Cluster2();
		((java.lang.Iterable)items).forEach(new ItemAdder(noise));
		ClusteringResult result = new ClusteringResult(new ArrayList(), noise);
		Iterator iterator = epsilons.iterator();
		// Example: with thresholds a, b, c, if the pass at a leaves no noise, then b and c are
		// never tried; if noise remains after c, it is returned as the result's noise.
		while (iterator.hasNext() && !result.GetNoise().GetItems().isEmpty())
		{
			result = Recluster(result, iterator.next());
		}
		return result;
	}

	private ClusteringResult Recluster(ClusteringResult result, object epsilon)
	{
		return ClusterWithEpsilon(result.GetClusters(), result.GetNoise(), epsilon);
	}

	private sealed class ItemAdder : Consumer
	{
		private readonly Cluster2 cluster;

		internal ItemAdder(Cluster2 cluster)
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

	private sealed class ClusterItemsFunction : Function
	{
		internal ClusterItemsFunction()
		{
		}

		public object apply(object o)
		{
			return ((Cluster2)o).GetItems();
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

	private sealed class StreamFunction : Function
	{
		internal StreamFunction()
		{
		}

		public object apply(object o)
		{
			return ((Collection)(List)o).stream();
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
}
