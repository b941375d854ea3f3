/*
 * Clusters a previous DBSCAN result again at a given distance. The result's noise items and every
 * clustered item are pooled into one list and passed to GenericDBSCAN with minimum points 1 and
 * rules built from the element-distance and quantity-not-after linkage functions. The new clusters
 * and the noise cluster read from the same GenericDBSCAN instance form a fresh result. The nested
 * classes carry the stream steps: two of them flatten the members of each cluster into one list,
 * and two others wrap an element into a ClusterPair or add accumulators to a captured cluster.
 */
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.cluster.Linkage;
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.Scheduling;
using com.draravan.jopt.util.spawn;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using javax.measure;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;



namespace com.draravan.jopt.util.cluster.Runners
{
    [SourceFile("ResourceDBSCAN.java")]
    public class DbscanRunner : Object
    {
        /// <summary>
        /// These constants hold the same values as the constants of DistanceClusterer.
        /// </summary>
        private const int MinPoints = 1;

        private const double StepDistance = 10000.0;

        private const double StartDistance = 50000.0;

        private const double MaxDistance = 1000000.0;

        /// <summary>
        /// Wraps one element in a new ClusterPair; ElementSpawnMapper applies it in stream form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static ClusterPair CreatePair(IOptimizationElement e)
        {
            return new ClusterPair(e);
        }

        /// <summary>
        /// Returns the cluster's item list as GetItems gives it; ClusterMembersMapper uses it to
        /// feed the flatMap in Recluster.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetMembers(Cluster2 e)
        {
            return e.GetItems();
        }

        /// <summary>
        /// Pools noise and clustered items and clusters them again at radius g. Example: noise [n1]
        /// and clusters [[a, b], [c]] give the pool [n1, a, b, c], noise first, then the clusters
        /// in list order. Both e and f are reassigned to the new clusters and noise before the
        /// result is built, so after that point they no longer refer to the inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;>;Lcom/draravan/jopt/util/cluster/clustering/a<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;")]
        private static ClusteringResult Recluster(List e, Cluster2 f, Quantity g)
        {
            // Noise items are copied first so that they lead the pooled list.
            ArrayList h = new ArrayList((Collection)f.GetItems());
            List i = (List)e.stream().map((Function)((Function)new ClusterMembersMapper())).flatMap((Function)((Function)new ListStreamMapper())).collect(Collectors.toList());
            ArrayList j;
            ((ArrayList)(j = new ArrayList())).addAll((Collection)h);
            ((ArrayList)j).addAll((Collection)i);
            // Rules pair element distance with the not-after check on quantities, the same pair
            // that DistanceClusterer builds.
            global::com.draravan.jopt.util.Scheduling.EntityRouteRules k = new global::com.draravan.jopt.util.Scheduling.EntityRouteRules(global::com.draravan.jopt.util.cluster.Linkage.LinkageFunctions.ElementDistance, global::com.draravan.jopt.util.cluster.Linkage.LinkageFunctions.QuantityNotAfter);
            global::com.draravan.jopt.util.cluster.clustering.GenericDBSCAN l;
            // The previous cluster list is passed alongside the pooled items, with minimum points
            // fixed at 1; the returned list replaces e.
            e = (List)((global::com.draravan.jopt.util.cluster.clustering.GenericDBSCAN)(l = new global::com.draravan.jopt.util.cluster.clustering.GenericDBSCAN(g, 1, k))).Cluster(e, (Collection)j);
            // The noise cluster is read from the same GenericDBSCAN instance, so this call must
            // come after Cluster.
            f = l.GetNoiseCluster();
            return new global::com.draravan.jopt.util.cluster.clustering.ClusteringResult((List)e, (global::com.draravan.jopt.util.cluster.clustering.Cluster2)f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DbscanRunner()
        {
        }

        /// <summary>
        /// Overload that unpacks the clusters and noise from the result and reclusters them at
        /// radius f.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;")]
        private static ClusteringResult Recluster(ClusteringResult e, Quantity f)
        {
            return DbscanRunner.Recluster((List)e.GetClusters(), (Cluster2)e.GetNoise(), (Quantity)f);
        }

        /// <summary>
        /// Stream step applying CreatePair to each element.
        /// </summary>
        [SpecialName]
        private sealed class ElementSpawnMapper : Function
        {
            internal ElementSpawnMapper()
            {
            }

            public object apply(object e)
            {
                return DbscanRunner.CreatePair((IOptimizationElement)e);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Adds each accumulator it receives to the cluster captured at construction, so every
        /// accept changes that cluster.
        /// </summary>
        [SpecialName]
        private sealed class ClusterNodeConsumer : Consumer
        {
            private readonly Cluster2 cluster;

            internal ClusterNodeConsumer(Cluster2 e)
            {
                cluster = e;
            }

            public void accept(object e)
            {
                this.cluster.Add((IClusterAccumulator)e);
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Maps each cluster to its member list for the flatMap in Recluster.
        /// </summary>
        [SpecialName]
        private sealed class ClusterMembersMapper : Function
        {
            internal ClusterMembersMapper()
            {
            }

            public object apply(object e)
            {
                return DbscanRunner.GetMembers((Cluster2)e);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Turns each member list into a stream, so flatMap joins the members of all clusters in
        /// cluster order.
        /// </summary>
        [SpecialName]
        private sealed class ListStreamMapper : Function
        {
            internal ListStreamMapper()
            {
            }

            public object apply(object e)
            {
                return ((List)e).stream();
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function e)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }
    }
}
