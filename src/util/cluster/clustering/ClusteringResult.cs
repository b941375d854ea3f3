/*
 * Pairs the list of clusters found with a separate noise cluster and renders both as text. The
 * constructor rejects a null list or a null noise cluster and then keeps both by reference, so
 * later changes to the caller's list show up here. toString frames each cluster between banner
 * lines in list order. It adds a noise section only when the noise cluster has items.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.util.cluster.clustering;

[Signature("<T::Lcom/draravan/jopt/util/cluster/b/b<**>;>Ljava/lang/Object;")]
[SourceFile(null)]
public sealed class ClusteringResult : global::java.lang.Object
{
	[Signature("Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;>;")]
	private global::java.util.List clusters;

	[Signature("Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;")]
	private global::com.draravan.jopt.util.cluster.clustering.Cluster2 noise;

	/// <summary>
	/// Output for one cluster is the banner, the cluster's own toString, then a closing line. Each
	/// element of the clusters list is cast to Cluster2, so the list must hold only those.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static void AppendCluster(global::java.lang.StringBuilder sb, global::com.draravan.jopt.util.cluster.clustering.Cluster2 cluster)
	{
		sb.append("\n================= CLUSTER ================\n");
		sb.append(cluster);
		sb.append("\n=========================================\n");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;>;Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;)V")]
	public ClusteringResult(global::java.util.List l, global::com.draravan.jopt.util.cluster.clustering.Cluster2 noiseCluster)
	{
		clusters = new global::java.util.ArrayList();
		// MathUtils.checkNotNull throws NullArgumentException on null, before either argument is
		// stored.
		global::org.apache.commons.math3.util.MathUtils.checkNotNull((object)l);
		global::org.apache.commons.math3.util.MathUtils.checkNotNull((object)noiseCluster);
		clusters = l;
		noise = noiseCluster;
	}

	[Signature("()Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;")]
	public global::com.draravan.jopt.util.cluster.clustering.Cluster2 GetNoise()
	{
		return noise;
	}

	[Signature("()Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;>;")]
	public global::java.util.List GetClusters()
	{
		return clusters;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override string toString()
	{
		global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
		clusters.stream().forEach(new AppendClusterConsumer(sb));
		// An empty noise cluster adds nothing, so a result with no clusters and no noise prints an
		// empty string.
		if (!noise.GetItems().isEmpty())
		{
			sb.append("\n================= NOISE ================\n");
			sb.append(noise);
			sb.append("\n=========================================\n");
		}
		return sb.toString();
	}

	private sealed class AppendClusterConsumer : global::java.util.function.Consumer
	{
		private readonly global::java.lang.StringBuilder sb;

		internal AppendClusterConsumer(global::java.lang.StringBuilder sb)
		{
			this.sb = sb;
		}

		public void accept(object obj)
		{
			AppendCluster(sb, (global::com.draravan.jopt.util.cluster.clustering.Cluster2)obj);
		}

		public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
		{
			return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
		}
	}
}
