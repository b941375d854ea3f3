/*
 * Builds one assessed entity of routes from a clustering result. CreateEntity appends the noise
 * cluster to the clusters and hands the list to BuildEntity, which streams every cluster through
 * the nested predicate and function classes. ToResourceNodesPair splits a cluster's accumulators
 * by key type and pairs its first resource with all of its nodes, making a placeholder capacity
 * resource when a cluster holds nodes only. The pairs become a map from resource to nodes, and
 * each resource yields one route per duty-hours entry, with its nodes on the first. The entity is
 * flagged unassessed, then assessed by the given or a default cost assessor.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.cluster.clustering;
using IKVM.Attributes;
using org.apache.commons.lang3.tuple;
using Pair = org.apache.commons.lang3.tuple.Pair;
using System.Runtime.CompilerServices;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using java.lang;
using java.time;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;



namespace com.draravan.jopt.util.cluster.Grouping
{
    [SourceFile("ResourceClustering.java")]
    public class ClusterMapper : Object
    {
        /// <summary>
        /// First of the two indices handed to the public constructor; FirstIndex returns it as
        /// stored.
        /// </summary>
        private int firstIndex;

        /// <summary>
        /// Second index from the public constructor; SecondIndex returns it as stored.
        /// </summary>
        private int secondIndex;

        /// <summary>
        /// Stores both indices exactly as passed, with no range or order check between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClusterMapper(int i1, int i2)
        {
            firstIndex = (i1);
            secondIndex = (i2);
        }

        public virtual int FirstIndex()
        {
            return firstIndex;
        }

        public virtual int SecondIndex()
        {
            return secondIndex;
        }

        /// <summary>
        /// Casts the accumulator's key to INode; in the stream of ToResourceNodesPair it runs
        /// through NodeMapper only after NodeFilter has accepted the same accumulator, so the cast
        /// matches the key's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToNode(IClusterAccumulator e)
        {
            return (INode)e.GetKey();
        }

        /// <summary>
        /// Splits one cluster by the runtime type of each accumulator's key: IResource keys go to
        /// f, INode keys to g, a key that is neither is dropped and a key that implements both
        /// lands in both lists. Returns empty when both lists are empty, which
        /// PresentOptionalFilter then removes. Only the first resource is kept. Example: keys [R1,
        /// N1, R2, N2] give the pair (R1, [N1, N2]) and R2 is not carried forward; keys [R1] alone
        /// give (R1, []).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional ToResourceNodesPair(Cluster2 e)
        {
            List f = (List)e.GetItems().stream().filter(((Predicate)new ResourceFilter())).map(((Function)new ResourceMapper())).collect(Collectors.toList());
            List g = (List)e.GetItems().stream().filter(((Predicate)new NodeFilter())).map(((Function)new NodeMapper())).collect(Collectors.toList());
            if (f.isEmpty() && g.isEmpty())
            {
                return Optional.empty();
            }
            // Nodes but no resource: a placeholder capacity resource is built from the first node
            // so this cluster still yields a pair and its nodes still reach a route.
            if (f.isEmpty() && (!g.isEmpty()))
            {
                // A fixed duration of 13 hours and a quantity of 1200 kilometres go to the
                // CapacityResource constructor; the working hours copy the time window of the
                // first node's first duty-hours entry, so that node must have at least one entry
                // or get(0) throws.
                Duration h = Duration.ofHours(13L);
                global::javax.measure.Quantity i = Quantities.getQuantity((Number)Double.valueOf(1200.0), ((global::javax.measure.Unit)MetricPrefix.KILO(global::tec.units.ri.unit.Units.METRE)));
                global::com.draravan.jopt.member.unit.hours.TimeWindow j = ((IDutyHours)((INode)g.get(0)).getDutyHours().get(0)).getTimeWindow();
                ArrayList k = new ArrayList();
                ((List)k).add((object)(new global::com.draravan.jopt.member.unit.hours.WorkingHours(j)));
                // The placeholder is placed at the first node's latitude and longitude.
                double l = (double)((IOptimizationElement)((INode)g.get(0))).getLatitude();
                double m = (double)((IOptimizationElement)((INode)g.get(0))).getLongitude();
                // Waits at least 2 ms before the clock is read for the placeholder's name; an
                // InterruptedException during the wait is printed and the method goes on.
                try
                {
                    global::java.util.concurrent.TimeUnit.MILLISECONDS.sleep(2L);
                }
                catch (InterruptedException n)
                {
                    ((Throwable)n).printStackTrace();
                }
                // CapacityResource static setup runs before the constructor below.
                CapacityResource.InitializeStatics();
                // The placeholder is named "DummyRes" plus the current epoch milliseconds, gets
                // cost values 0, 1 and 1 through setCost, and is added to f so that f.get(0) below
                // finds it.
                global::com.draravan.jopt.member.unit.resource.CapacityResource o;
                ((global::com.draravan.jopt.member.unit.resource.IBasicResource)(o = new global::com.draravan.jopt.member.unit.resource.CapacityResource((new StringBuilder()).append("DummyRes").append(java.lang.System.currentTimeMillis()).toString(), l, m, h, i, (List)k))).setCost(0f, 1.0f, 1.0f);
                ((List)f).add((object)o);
            }
            // Pairs the first resource with the node list g itself; this pair becomes one map
            // entry in BuildEntity.
            return Optional.of((object)Pair.of((global::com.draravan.jopt.member.unit.resource.IResource)((List)f).get(0), g));

        }

        /// <summary>
        /// Casts the unwrapped Optional content back to Pair so that the key and value selectors
        /// can read its left and right sides.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Pair ToPair(object e)
        {
            return (Pair)e;
        }

        /// <summary>
        /// Turns the list of clusters into one entity and always returns a present Optional. An
        /// empty assessor Optional falls back to a new CostAssessor; because orElse evaluates its
        /// argument first, that fallback and its property provider, edge connector and unassigner
        /// are constructed even when an assessor is supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<R:Ljava/lang/Object;>(Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;TR;>;>;>;Ljava/util/Optional<Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional BuildEntity(List e, Optional f)
        {
            Optional o = f;
            // CostAssessor statics are set up before the fallback instance is built on the next
            // line.
            CostAssessor.InitializeStatics();
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor g = (global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor)((object)o.orElse((object)(new global::com.draravan.jopt.assessment.costassessor.CostAssessor((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider(), (global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector)new global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(), (global::com.draravan.jopt.member.unit.unassign.INodeUnassigner)new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner()))));
            // Clusters that yield no pair are dropped and the rest become resource-to-nodes
            // entries. Collectors.toMap throws IllegalStateException when two clusters keep the
            // same first resource, so each resource may head at most one cluster, the noise
            // cluster included.
            Map h = (Map)e.stream().map(((global::java.util.function.Function)(object)new ClusterToPairFunction())).filter(((global::java.util.function.Predicate)(object)new PresentOptionalFilter())).map(((global::java.util.function.Function)(object)new OptionalUnwrapper())).map(((global::java.util.function.Function)(object)new PairCaster())).collect(Collectors.toMap(((global::java.util.function.Function)(object)new PairLeftSelector()), ((global::java.util.function.Function)(object)new PairRightSelector())));
            global::com.draravan.jopt.member.bucket.entity.Entity i = new global::com.draravan.jopt.member.bucket.entity.Entity();
            // Route ids continue across all resources instead of restarting per resource. Example:
            // resource A with two duty-hours entries and B with one give A routes 0 and 1 and B
            // route 2, taken in the map's key order, which need not match the cluster order.
            int j = 0;
            Iterator k = h.keySet().iterator();
            while (k.hasNext())
            {
                global::com.draravan.jopt.member.unit.resource.IResource l = (global::com.draravan.jopt.member.unit.resource.IResource)k.next();
                // One route per duty-hours entry of the resource; a resource with no entries
                // yields no route, and its nodes then reach no route at all.
                for (int m = 0; m < l.getDutyHours().size(); m++)
                {
                    // Each route starts and ends at its resource and visits it through duty-hours
                    // index m.
                    global::com.draravan.jopt.member.bucket.route.LogicEntityRoute p = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                    global::com.draravan.jopt.member.bucket.route.LogicEntityRoute n = p;
                    int q = j;
                    j++;
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)p).setRouteId(q);
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)n).setRouteStart(l);
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)n).setRouteTermination(l);
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)n).setCurrentVisitingResource(l, m);
                    // Only the route for entry 0 receives the cluster's nodes; the routes for
                    // later entries start empty and share the same resource through their own
                    // index m.
                    if (m == 0)
                    {
                        ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)n).addAllToOptimizableElements((List)(object)h.get((object)l));
                    }
                    ((global::com.draravan.jopt.member.bucket.entity.IEntity)i).addRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)n);
                }
            }
            ((global::com.draravan.jopt.member.bucket.entity.IEntity)i).setIsUnassessed(true);
            // Assessment runs only after every route has been added and the entity has been
            // flagged unassessed; the true argument is passed straight through to the assessor.
            g.assess((global::com.draravan.jopt.member.bucket.entity.IEntity)i, true);
            return Optional.of((object)i);
        }

        /// <summary>
        /// True when the accumulator's key implements INode; a null key gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNode(IClusterAccumulator e)
        {
            return e.GetKey() is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Casts the key to IResource; in the stream it runs through ResourceMapper only after
        /// ResourceFilter has accepted the same accumulator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.resource.IResource ToResource(IClusterAccumulator e)
        {
            return (global::com.draravan.jopt.member.unit.resource.IResource)e.GetKey();
        }

        /// <summary>
        /// True when the accumulator's key implements IResource; a null key gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsResource(IClusterAccumulator e)
        {
            return e.GetKey() is global::com.draravan.jopt.member.unit.resource.IResource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ClusterMapper()
        {
        }

        /// <summary>
        /// Entry point: copies the result's cluster list into a new ArrayList so the result's own
        /// list gains no entry, appends the noise cluster last, and builds the entity with the
        /// given or default assessor. Noise is handled like any other cluster, so noise nodes go to
        /// the first resource among the noise accumulators, or to a placeholder when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<R:Ljava/lang/Object;>(Lcom/draravan/jopt/util/cluster/clustering/c<Lcom/draravan/jopt/util/cluster/b/b<Lcom/draravan/jopt/member/unit/IOptimizationElement;TR;>;>;Ljava/util/Optional<Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public static Optional CreateEntity(global::com.draravan.jopt.util.cluster.clustering.ClusteringResult e, Optional o)
        {
            ArrayList f = new ArrayList((Collection)e.GetClusters());
            ((List)f).add((object)e.GetNoise());
            return BuildEntity((List)f, o);
        }

        /// <summary>
        /// First stream step in BuildEntity, mapping each cluster to the optional resource-nodes
        /// pair from ToResourceNodesPair.
        /// </summary>
        [SpecialName]
        private sealed class ClusterToPairFunction : Function
        {
            internal ClusterToPairFunction()
            {
            }

            public object apply(object e)
            {
                return ClusterMapper.ToResourceNodesPair((global::com.draravan.jopt.util.cluster.clustering.Cluster2)e);
            }

            /// <summary>
            /// compose and andThen delegate to the default methods of java.util.function.Function,
            /// as in every function class here.
            /// </summary>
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
        /// Keeps only present Optionals, so clusters with neither resources nor nodes are dropped
        /// before OptionalUnwrapper calls get.
        /// </summary>
        [SpecialName]
        private sealed class PresentOptionalFilter : Predicate
        {
            internal PresentOptionalFilter()
            {
            }

            public bool test(object e)
            {
                return ((Optional)e).isPresent();
            }

            /// <summary>
            /// and, negate and or delegate to the default methods of java.util.function.Predicate,
            /// as in every predicate class here.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Takes the pair out of its Optional; get throws on an empty Optional, and the preceding
        /// filter lets only present ones through.
        /// </summary>
        [SpecialName]
        private sealed class OptionalUnwrapper : Function
        {
            internal OptionalUnwrapper()
            {
            }

            public object apply(object e)
            {
                return ((Optional)e).get();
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
        /// Stream step that applies ToPair to each unwrapped value.
        /// </summary>
        [SpecialName]
        private sealed class PairCaster : Function
        {
            internal PairCaster()
            {
            }

            public object apply(object e)
            {
                return ClusterMapper.ToPair(e);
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
        /// Key selector for toMap: the pair's resource.
        /// </summary>
        [SpecialName]
        private sealed class PairLeftSelector : Function
        {
            internal PairLeftSelector()
            {
            }

            public object apply(object e)
            {
                return (global::com.draravan.jopt.member.unit.resource.IResource)((Pair)e).getLeft();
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
        /// Value selector for toMap: the pair's node list.
        /// </summary>
        [SpecialName]
        private sealed class PairRightSelector : Function
        {
            internal PairRightSelector()
            {
            }

            public object apply(object e)
            {
                return (List)((Pair)e).getRight();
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
        /// Stream filter that keeps accumulators whose key is a resource, through IsResource.
        /// </summary>
        [SpecialName]
        private sealed class ResourceFilter : Predicate
        {
            internal ResourceFilter()
            {
            }

            public bool test(object e)
            {
                return ClusterMapper.IsResource((IClusterAccumulator)e);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Stream step that turns an accepted accumulator into its resource key, through
        /// ToResource.
        /// </summary>
        [SpecialName]
        private sealed class ResourceMapper : Function
        {
            internal ResourceMapper()
            {
            }

            public object apply(object e)
            {
                return ClusterMapper.ToResource((IClusterAccumulator)e);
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
        /// Stream filter that keeps accumulators whose key is a node, through IsNode.
        /// </summary>
        [SpecialName]
        private sealed class NodeFilter : Predicate
        {
            internal NodeFilter()
            {
            }

            public bool test(object e)
            {
                return ClusterMapper.IsNode((IClusterAccumulator)e);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate e)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Stream step that turns an accepted accumulator into its node key, through ToNode.
        /// </summary>
        [SpecialName]
        private sealed class NodeMapper : Function
        {
            internal NodeMapper()
            {
            }

            public object apply(object e)
            {
                return ClusterMapper.ToNode((IClusterAccumulator)e);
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
