/*
 * Runs DBSCAN over optimization elements with a fixed list of candidate radii, and can write a
 * result out as KML. ClusterElements wraps each element in a ClusterPair, builds element-distance
 * rules and passes them, minimum points 1 and the radius list to DbscanClusterer. ExportToKml
 * turns a result into an entity through ClusterMapper.CreateEntity and exports it to a file.
 */
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.cluster.Linkage;
using com.draravan.jopt.util.cluster.Grouping;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.Scheduling;
using com.draravan.jopt.util.spawn;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using javax.measure;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;



namespace com.draravan.jopt.util.cluster.Runners
{
    /// <summary>
    /// Clusters elements by distance with DBSCAN, using minimum points 1 and radii that grow from
    /// 50000 in steps of 10000 in Units.METRE.
    /// </summary>
    [SourceFile("ResourceDBSCAN.java")]
    public class DistanceClusterer : Object
    {
        /// <summary>
        /// These constants hold the same values as the constants of DbscanRunner.
        /// </summary>
        private const int MinPoints = 1;

        private const double StepDistance = 10000.0;

        private const double StartDistance = 50000.0;

        private const double MaxDistance = 1000000.0;

        /// <summary>
        /// Example radii: index 0 gives 50000 m, index 3 gives 80000 m and the last index, 999994,
        /// gives 9999990000 m; the list of 999995 quantities is rebuilt on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;")]
        public static ClusteringResult ClusterElements(List l)
        {
            ArrayList e = new ArrayList();
            for (int i2 = 0; i2 < 999995; i2++)
            {
                ((java.util.List)e).add((object)Quantities.getQuantity((Number)Double.valueOf(50000.0 + (double)i2 * 10000.0), (global::javax.measure.Unit)Units.METRE));
            }
            // The parameter l is reassigned to the list of wrapped elements, and only that list is
            // clustered.
            l = (List)l.stream().map((Function)((Function)new DistanceClusterer.DistanceElementMapper())).collect(Collectors.toList());
            global::com.draravan.jopt.util.Scheduling.EntityRouteRules f = new global::com.draravan.jopt.util.Scheduling.EntityRouteRules(global::com.draravan.jopt.util.cluster.Linkage.LinkageFunctions.ElementDistance, global::com.draravan.jopt.util.cluster.Linkage.LinkageFunctions.QuantityNotAfter);
            // Minimum points 1, the rules and the radius list are passed together; the order in
            // which the radii are tried is left to DbscanClusterer.
            global::com.draravan.jopt.util.cluster.clustering.DbscanClusterer g = new global::com.draravan.jopt.util.cluster.clustering.DbscanClusterer(1, f, e);
            return g.Cluster(l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static ClusterPair CreatePair(IOptimizationElement e)
        {
            return new ClusterPair(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DistanceClusterer()
        {
        }

        /// <summary>
        /// Produces the same list as the loop inside ClusterElements, but the two are separate, so
        /// a change to one must also be made in the other to keep them equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
        private static List BuildDistanceSteps()
        {
            ArrayList e = new ArrayList();
            for (int i2 = 0; i2 < 999995; i2++)
            {
                ((List)e).add((object)Quantities.getQuantity((Number)Double.valueOf(50000.0 + (double)i2 * 10000.0), (global::javax.measure.Unit)Units.METRE));
            }
            return e;
        }

        /// <summary>
        /// Uses the default cost assessor by passing an empty Optional. Writes
        /// ./DistanceClusterer.kml relative to the working directory, titled with the simple class
        /// name; a FileNotFoundException is printed and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;>;)V")]
        private static void ExportToKml(ClusteringResult e)
        {
            Optional c;
            if ((c = ClusterMapper.CreateEntity(e, Optional.empty())).isPresent())
            {
                EntityKMLExporter b;
                (b = new EntityKMLExporter()).setTitle((new StringBuilder()).append(ClassLiteral<DistanceClusterer>.Value.getSimpleName()).toString());
                try
                {
                    ((EntityKMLExporter)b).export((com.draravan.jopt.member.bucket.entity.IEntity)c.get(), (OutputStream)new FileOutputStream(new File(((java.lang.StringBuilder)(new StringBuilder()).append("./").append(ClassLiteral<DistanceClusterer>.Value.getSimpleName())).append(".kml").toString())));
                }
                catch (FileNotFoundException d)
                {
                    ((Throwable)d).printStackTrace();
                }
            }
        }

        /// <summary>
        /// Stream step applying CreatePair to each element before clustering.
        /// </summary>
        [SpecialName]
        private sealed class DistanceElementMapper : Function
        {
            internal DistanceElementMapper()
            {
            }

            public object apply(object e)
            {
                return DistanceClusterer.CreatePair((IOptimizationElement)e);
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
