/*
 * Base for clustering algorithms. Subclasses implement Cluster, which takes a list and a
 * collection of items and returns a list. They can use Score and AreEquivalent, which both pass
 * straight to the rules object fixed at construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.util.cluster.clustering;

[Signature("<T::Lcom/draravan/jopt/util/cluster/b/b<*TR;>;R:Ljava/lang/Object;>Ljava/lang/Object;")]
[SourceFile(null)]
public abstract class ClusteringAlgorithm : global::java.lang.Object
{
	/// <summary>
	/// Set once by the constructor. Every Score and AreEquivalent call depends on it being
	/// non-null.
	/// </summary>
	[Signature("Lcom/draravan/jopt/util/b/a<TT;TR;>;")]
	private global::com.draravan.jopt.util.Scheduling.EntityRouteRules rules;

	[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;>;Ljava/util/Collection<TT;>;)Ljava/util/List<+Lcom/draravan/jopt/util/cluster/clustering/a<TT;>;>;")]
	public abstract global::java.util.List Cluster(global::java.util.List l, global::java.util.Collection c);

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/util/b/a<TT;TR;>;)V")]
	protected internal ClusteringAlgorithm(global::com.draravan.jopt.util.Scheduling.EntityRouteRules e)
	{
		rules = e;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(TT;TT;)TR;")]
	protected internal object Score(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator first, global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator second)
	{
		return rules.CombineValues(first, second);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(TR;TR;)Z")]
	public bool AreEquivalent(object obj1, object obj2)
	{
		return rules.AreEquivalent(obj1, obj2);
	}
}
