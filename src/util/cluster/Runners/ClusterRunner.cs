/*
 * Clusters a list of optimization elements with a density-based clusterer. Cluster builds a list
 * of Long values from the static Start, Step and End fields. It wraps every input element in a
 * ClusterPair through ElementMapper and hands both lists to a DbscanClusterer with route rules
 * built from two linkage functions. CreateRange computes the same value list on its own, and
 * ExportKml writes a clustering result to a KML file named after the class. The range fields are
 * set once by the static constructor and are only read afterwards.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.cluster.Grouping;
using com.draravan.jopt.util.cluster.Linkage;
using com.draravan.jopt.util.Scheduling;
using com.draravan.jopt.util.spawn;
using ikvm.@internal;
using IKVM.Attributes;
using global::java.io;
using global::java.lang;
using global::java.util;
using global::java.util.function;
using global::java.util.stream;

namespace com.draravan.jopt.util.cluster.Runners
{
    [SourceFile(null)]
    public class ClusterRunner : Object
    {
        /// <summary>
        /// Minimum point count passed to the DbscanClusterer in Cluster.
        /// </summary>
        private const int MinPoints = 1;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Long Step;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Long Start;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Long End;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Lcom/draravan/jopt/ut" +
                  "il/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/" +
                  "IOptimizationElement;Ljava/lang/Long;>;>;")]
        public static ClusteringResult Cluster(List l)
        {
            var list = new ArrayList();
            var end = End.longValue();
            var start = Start.longValue();
            var step = Step.longValue();
            // With step 10 and start 2, step is not -1, so offset is 2 / 10 = 0 under integer
            // division. The count is then 1000 - 0 = 1000, and the loop yields 2, 12, 22, up to 2
            // + 999 * 10 = 9992.
            var offset = -1L == step ? -start : start / step;
            var count = (int)(end - offset);
            for (var index = 0; index < count; ++index)
                ((List)list).add(Long.valueOf(Start.longValue() + index * Step.longValue()));
            // The parameter is replaced by a new list holding one ClusterPair per element in the
            // same order, and the caller's list is not modified.
            l = (List)((Collection)l).stream().map((Function)new ElementMapper()).collect(Collectors.toList());
            var rules = new EntityRouteRules(LinkageFunctions.DutyOverlap, LinkageFunctions.LongNotAfter);
            var clusterer = new DbscanClusterer(MinPoints, rules, list);
            return clusterer.Cluster(l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static ClusterPair ToClusterPair(IOptimizationElement optimizationElement)
        {
            // Called by ElementMapper for each stream element, with the element as the single
            // constructor argument.
            return new ClusterPair((object)optimizationElement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ClusterRunner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
        private static List CreateRange()
        {
            var list = new ArrayList();
            var end = End.longValue();
            var start = Start.longValue();
            var step = Step.longValue();
            // Same computation as in Cluster: with start 2, step 10 and end 1000, this returns
            // 1000 values from 2 to 9992 in steps of 10.
            var offset = -1L == step ? -start : start / step;
            var count = (int)(end - offset);
            for (var index = 0; index < count; ++index)
                ((List)list).add(Long.valueOf(Start.longValue() + index * Step.longValue()));
            return (List)list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan" +
                  "/jopt/member/unit/IOptimizationElement;Ljavax/measure/Quantity<Ljavax/measure/qu" +
                  "antity/Length;>;>;>;)V")]
        private static void ExportKml(ClusteringResult clusters)
        {
            // An empty Optional is passed as the second argument, and when no entity comes back no
            // file is written.
            var entity = ClusterMapper.CreateEntity(clusters, Optional.empty());
            if (!entity.isPresent())
                return;
            var entityKmlExporter = new EntityKMLExporter();
            entityKmlExporter.setTitle(ClassLiteral<ClusterRunner>.Value.getSimpleName());
            try
            {
                var entityKmlExporter2 = entityKmlExporter;
                var ientity = (IEntity)entity.get();
                // The file is ./ClusterRunner.kml relative to the working directory, and the
                // exporter's title is the same simple class name.
                entityKmlExporter2.export(ientity,
                    new FileOutputStream(new File("./" + ClassLiteral<ClusterRunner>.Value.getSimpleName() + ".kml")));
            }
            catch (FileNotFoundException ex)
            {
                // A file that cannot be opened is only reported through the stack trace, and the
                // method then returns normally.
                ex.printStackTrace();
            }
        }

        static ClusterRunner()
        {
            // These values fix the range read by Cluster and CreateRange: start 2, step 10 and end
            // 1000.
            Step = Long.valueOf(10L);
            Start = Long.valueOf(2L);
            End = Long.valueOf(1000L);
        }

        [SpecialName]
        private sealed class ElementMapper : Function
        {
            internal ElementMapper()
            {
            }

            public object apply(object e)
            {
                return ClusterRunner.ToClusterPair((IOptimizationElement)e);
            }

            [SpecialName]
            public Function compose(Function e)
            {
                return Function.__DefaultMethods.compose(this, e);
            }

            [SpecialName]
            public Function andThen(Function e)
            {
                return Function.__DefaultMethods.andThen(this, e);
            }
        }
    }
}
