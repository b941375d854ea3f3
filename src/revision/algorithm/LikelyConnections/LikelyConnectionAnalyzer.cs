/*
 * Builds a map of likely connections for each cluster result and passes it to an external
 * connection provider; the node connections the provider returns go to the cost assessor's node
 * connector. Analyze runs only when the node connector has a provider, and then makes two passes
 * over the clusters in list order. In the first pass, CreateLikelyConnectionsMap stores a map on
 * every cluster through SetElementMap. In the second pass, ApplyExternalConnections reads that map
 * back, adds resources to it and hands it to the provider. The map has mixed keys: each element
 * maps to the elements it links to, and the constraint's resource maps to every link target. The
 * nested classes are small function objects that carry captured arguments into forEach,
 * computeIfPresent and computeIfAbsent, then call back into the static helpers.
 */
using ikvm.runtime;

using global::com.draravan.jopt.assessment.costassessor;
using global::com.draravan.jopt.framework.Elements;
using global::com.draravan.jopt.member.unit;
using global::com.draravan.jopt.member.unit.hours;
using global::com.draravan.jopt.member.unit.node;
using global::com.draravan.jopt.member.unit.nodeedge;
using global::com.draravan.jopt.member.unit.nodeedge.externalprovider;
using global::com.draravan.jopt.member.unit.resource;
using global::java.lang;
using global::java.util;
using global::java.util.function;
using global::org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.LikelyConnections
{
	/// <summary>
	/// Has only static members, and its private constructor prevents instances, so its only state
	/// is the shared logger plus the maps it stores on each result.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public class LikelyConnectionAnalyzer : global::java.lang.Object
	{
		/// <summary>
		/// Shared log4j logger, set once by the static constructor and used only by Analyze for
		/// debug messages.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		private static global::org.apache.logging.log4j.Logger logger;

		/// <summary>
		/// Prepares one cluster's map and sends it to the provider. When the result already has a
		/// stored map, the HashMap copy is a new map but its list values are the same objects, so
		/// the resource additions below also appear in the lists of the stored map. provider must
		/// hold a value, which Analyze checks before calling this.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void ApplyExternalConnections(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Optional provider, global::com.draravan.jopt.framework.Elements.IAssignmentResult result)
		{
			// Read again here rather than passed in; in Analyze it holds the map stored by the
			// first pass.
			global::java.util.Optional elementMap = result.GetOptionalElementMap();
			global::java.util.HashMap connections;
			// The order of the two loops matters. Every existing value list first gets resources
			// appended, and only then is each cluster resource key overwritten with GetElements().
			// In the reverse order, the element lists just put would also get resources appended.
			if (elementMap.isPresent())
			{
				// Example: stored map {A:[B], R:[B]}, constraint resource R, GetResources() =
				// [R2]. The value loop gives A:[B,R,R2] and R:[B,R,R2], then the put adds R2
				// mapped to the cluster's elements. If R were also in GetResources(), its
				// accumulated list would be replaced by the put.
				connections = new global::java.util.HashMap((global::java.util.Map)elementMap.@get());
				((global::java.lang.Iterable)((global::java.util.Map)connections).values()).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.ClusterElementConsumer(result));
				((global::java.lang.Iterable)result.GetResources()).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.ResourceValueConsumer(connections, result));
			}
			else
			{
				// With no stored map the provider still gets called, with an empty map, and
				// whatever it returns is still registered.
				connections = new global::java.util.HashMap();
			}
			// get() is not checked here; the provider turns the mixed element/resource map into
			// node connections, which go to the same assessor's node connector.
			global::java.util.List nodeConnections = ((global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider)provider.@get()).getConnections(connections);
			costAssessor.getNodeConnector().putNodeConnections(nodeConnections);
		}

		/// <summary>
		/// Pairs each element with itself and with every later element in list order, records
		/// accepted links in both directions, then stores the map on the result and returns it. For
		/// [A, B, C] the pairs are (A,A), (A,B), (A,C), (B,B), (B,C), (C,C). The self pairs fail
		/// the id check in IsLikelyConnected, so n elements cost n(n+1)/2 calls per direction. An
		/// empty element list yields an empty map, which is still stored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/Elements/IAssignmentResult;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;")]
		public static global::java.util.Map CreateLikelyConnectionsMap(global::com.draravan.jopt.framework.Elements.IAssignmentResult result)
		{
			global::java.util.HashMap connections = new global::java.util.HashMap();
			// start is the index of the current element. The sublist begins there, so it includes
			// the current element and skips earlier ones, which were already paired as sources.
			int start = 0;
			global::java.util.List elements = result.GetElements();
			// end is fixed at the size read before the loop, so each sublist runs to the last
			// element.
			int end = elements.size();
			for (global::java.util.Iterator iterator = elements.iterator(); iterator.hasNext(); )
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
				((global::java.lang.Iterable)elements.subList(start, end)).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.ElementPairConsumer(element, result, connections));
				start++;
			}
			// Stored only after the loop. During the loop, IsLikelyConnected reads
			// GetOptionalElementMap, so if the result already has a map from an earlier call, that
			// map decides the links. On a first call, the time and distance checks decide them.
			result.SetElementMap(connections);
			return connections;
		}

		/// <summary>
		/// Appends to one map value list the constraint's resource, then each of the cluster's
		/// resources in order. Each list grows by 1 + GetResources().size() entries, and the
		/// constraint resource appears twice if it is also in GetResources().
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void AddClusterResources(global::com.draravan.jopt.framework.Elements.IAssignmentResult result, global::java.util.List resources)
		{
			resources.@add(result.GetConstraint().GetResource());
			((global::java.lang.Iterable)result.GetResources()).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.ResourceCollector(resources));
		}

		/// <summary>
		/// Records up to two directed links for a pair. For each direction IsLikelyConnected
		/// accepts, the receiving element's list and the constraint resource's list both get the
		/// other element. computeIfPresent runs before computeIfAbsent, so exactly one of them
		/// acts: a present key gets an append and a missing key gets a new one-entry list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void RegisterConnectionPair(global::com.draravan.jopt.member.unit.IOptimizationElement source, global::com.draravan.jopt.framework.Elements.IAssignmentResult result, global::java.util.Map connections, global::com.draravan.jopt.member.unit.IOptimizationElement target)
		{
			// Forward direction. Example: if A→B passes and A has no entry yet, A:[B] is created
			// and the resource key R gains B.
			if (global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.IsLikelyConnected(source, target, result))
			{
				connections.computeIfPresent(source, new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.MergeSourceBiFunction(target));
				connections.computeIfAbsent(source, new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.SourceListFunction(target));
				connections.computeIfPresent(result.GetConstraint().GetResource(), new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.MergeTargetBiFunction(target));
				connections.computeIfAbsent(result.GetConstraint().GetResource(), new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.TargetListFunction(target));
			}
			// The reverse direction is checked on its own, because a stored map can list B under A
			// without listing A under B. If both directions pass, the result is A:[B], B:[A] and
			// R:[B, A]. R gets one entry per accepted link, so an element that is the target of
			// two links appears in it twice.
			if (global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.IsLikelyConnected(target, source, result))
			{
				connections.computeIfPresent(target, new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.MergePairBiFunction(source));
				connections.computeIfAbsent(target, new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.PairListFunction(source));
				connections.computeIfPresent(result.GetConstraint().GetResource(), new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendPairBiFunction(source));
				connections.computeIfAbsent(result.GetConstraint().GetResource(), new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendPairFunction(source));
			}
		}

		/// <summary>
		/// Creates the constraint resource's first list in the reverse direction, holding the
		/// source element; key is unused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List CreateReversePairList(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			global::java.util.ArrayList list = new global::java.util.ArrayList();
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Decides whether ioe1 links to ioe2. A shared id never counts as a link. If the result
		/// has a stored map, the answer is whether ioe1's list contains ioe2, and a missing or
		/// empty list means no. Otherwise the two elements must overlap in time and lie no more
		/// than twice the secondary candidate's radius apart.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsLikelyConnected(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.framework.Elements.IAssignmentResult result)
		{
			// Compared by id, so two distinct objects that share an id are treated as one element
			// and never linked.
			if (ioe1.getId().Equals(ioe2.getId()))
			{
				return false;
			}
			global::java.util.Optional elementMap = result.GetOptionalElementMap();
			if (elementMap.isPresent())
			{
				// Looks up ioe1 directly as a key, so the answer depends on how the map's keys
				// compare with the given element.
				global::java.util.List connected = (global::java.util.List)((global::java.util.Map)elementMap.@get()).@get(ioe1);
				if (connected == null || connected.isEmpty())
				{
					return false;
				}
				return connected.contains(ioe2);
			}
			if ((object)ioe1 == (object)ioe2)
			{
				return false;
			}
			// Each element's span runs from the begin of its first duty-hours entry to the end of
			// its last. Both lists need at least one entry, and list order sets which entries
			// bound the span.
			global::com.draravan.jopt.member.unit.hours.IDutyHours h = (global::com.draravan.jopt.member.unit.hours.IDutyHours)ioe1.getDutyHours().@get(0);
			global::com.draravan.jopt.member.unit.hours.IDutyHours i = (global::com.draravan.jopt.member.unit.hours.IDutyHours)ioe2.getDutyHours().@get(0);
			global::com.draravan.jopt.member.unit.hours.IDutyHours j = (global::com.draravan.jopt.member.unit.hours.IDutyHours)ioe1.getDutyHours().@get(ioe1.getDutyHours().size() - 1);
			global::com.draravan.jopt.member.unit.hours.IDutyHours k = (global::com.draravan.jopt.member.unit.hours.IDutyHours)ioe2.getDutyHours().@get(ioe2.getDutyHours().size() - 1);
			// Rejects when ioe1 ends at or before the time ioe2 begins, so touching spans count as
			// apart. Example: ioe1 08:00–12:00 and ioe2 12:00–16:00 give 12:00 <= 12:00, so the
			// result is false.
			if (j.getTimeWindow().getHoursEndInMillis() <= i.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// Mirror test for ioe2 ending before ioe1 begins. Together the two tests keep only
			// strictly overlapping spans and give the same answer with the arguments swapped.
			if (k.getTimeWindow().getHoursEndInMillis() <= h.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// The distance limit is twice the radius: with radius 5, a distance of 10 passes and
			// 10.5 fails. Distance is computed only after both time tests pass.
			if (global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(ioe1, ioe2) > result.GetSecondaryCandidate().GetRadius() * 2.0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Remapper for the constraint resource key in the reverse direction. It appends to the
		/// existing list in place and returns it non-null, because computeIfPresent would remove
		/// the key if null came back; key is unused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List AppendReversePair(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key, global::java.util.List list)
		{
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Appends one cluster resource to a map value list; ResourceCollector calls it once per
		/// resource.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void AddResource(global::java.util.List resources, global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			resources.@add(resource);
		}

		/// <summary>
		/// Replaces whatever the map held for this resource with the list from
		/// result.GetElements(), so each cluster resource maps to all of the cluster's elements.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void PutResourceElements(global::java.util.Map connections, global::com.draravan.jopt.framework.Elements.IAssignmentResult result, global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			connections.put(resource, result.GetElements());
		}

		/// <summary>
		/// Creates the first list for an element that receives its first reverse-direction link,
		/// holding the source; key is unused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List CreatePairList(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			global::java.util.ArrayList list = new global::java.util.ArrayList();
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Appends the source to the target element's existing list in place and returns that same
		/// list, so the entry is kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List AppendPair(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key, global::java.util.List list)
		{
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Creates the constraint resource's first list in the forward direction, holding the
		/// target; key is unused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List CreateTargetList(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			global::java.util.ArrayList list = new global::java.util.ArrayList();
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Adds a forward-direction target to the constraint resource's existing list in place.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List AppendTarget(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key, global::java.util.List list)
		{
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Creates the list for a source element's first forward link, holding the target; key is
		/// unused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List CreateSourceList(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			global::java.util.ArrayList list = new global::java.util.ArrayList();
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Adds a further forward target to a source element's existing list in place.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List AppendSource(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.IOptimizationElement key, global::java.util.List list)
		{
			list.@add(element);
			return list;
		}

		/// <summary>
		/// Private, so the class is used only through its static methods.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LikelyConnectionAnalyzer()
		{
		}

		/// <summary>
		/// Entry point. When the node connector has no external provider, it only writes a debug
		/// log. Otherwise every cluster's map is built before any cluster is sent to the provider,
		/// and both passes visit the clusters in list order. Each entry in clusters must be an
		/// IAssignmentResult, because the consumers cast it without checking.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/framework/Elements/IAssignmentResult;>;)V")]
		public static void Analyze(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List clusters)
		{
			global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.logger.debug("Invoking likely connections analysis");
			// The Optional is passed as is to each LikelyConnectionsConsumer, which later calls
			// get() on it, so this presence test guards every one of those calls.
			global::java.util.Optional provider = ieca.getNodeConnector().getExternalConnectionProvider();
			if (provider.isPresent())
			{
				((global::java.lang.Iterable)clusters).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.InitClusterConsumer());
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.logger.debug("Creating likely connections map for each cluster");
				((global::java.lang.Iterable)clusters).forEach(new global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.LikelyConnectionsConsumer(ieca, provider));
			}
		}

		/// <summary>
		/// Creates the logger, named after this class, before any static member is used.
		/// </summary>
		static LikelyConnectionAnalyzer()
		{
			global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer>.Value);
		}

		/// <summary>
		/// Used as a forEach action over map values: it appends the captured cluster's constraint
		/// resource and resources to each value list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterElementConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.framework.Elements.IAssignmentResult result;

			internal ClusterElementConsumer(global::com.draravan.jopt.framework.Elements.IAssignmentResult result)
			{
				this.result = result;
			}

			public void accept(object e)
			{
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AddClusterResources(result, (global::java.util.List)e);
			}

			/// <summary>
			/// Chaining uses the Consumer interface's default behavior: this action runs first,
			/// then e.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Used as a forEach action over cluster resources: it maps each resource to the cluster's
		/// element list in the captured map.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ResourceValueConsumer : global::java.util.function.Consumer
		{
			private readonly global::java.util.Map connections;

			private readonly global::com.draravan.jopt.framework.Elements.IAssignmentResult result;

			internal ResourceValueConsumer(global::java.util.Map connections, global::com.draravan.jopt.framework.Elements.IAssignmentResult result)
			{
				this.connections = connections;
				this.result = result;
			}

			public void accept(object e)
			{
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.PutResourceElements(connections, result, (global::com.draravan.jopt.member.unit.resource.IResource)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Holds the outer loop's source element and registers a link pair with each sublist
		/// element it receives.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementPairConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			private readonly global::com.draravan.jopt.framework.Elements.IAssignmentResult result;

			private readonly global::java.util.Map connections;

			internal ElementPairConsumer(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.framework.Elements.IAssignmentResult result, global::java.util.Map connections)
			{
				this.element = element;
				this.result = result;
				this.connections = connections;
			}

			public void accept(object e)
			{
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.RegisterConnectionPair(element, result, connections, (global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Remapper for computeIfPresent on a source element key; it receives the key and current
		/// list and appends the captured target.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MergeSourceBiFunction : global::java.util.function.BiFunction
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal MergeSourceBiFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e, object f)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendSource(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e, (global::java.util.List)f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiFunction andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Mapper for computeIfAbsent that creates a source element's first list with the captured
		/// target.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SourceListFunction : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal SourceListFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.CreateSourceList(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Remapper for computeIfPresent on the constraint resource key in the forward direction;
		/// it appends the captured target.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MergeTargetBiFunction : global::java.util.function.BiFunction
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal MergeTargetBiFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e, object f)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendTarget(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e, (global::java.util.List)f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiFunction andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Mapper for computeIfAbsent that creates the constraint resource's first list with the
		/// captured target.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class TargetListFunction : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal TargetListFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.CreateTargetList(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Remapper for computeIfPresent on a target element key in the reverse direction; it
		/// appends the captured source.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MergePairBiFunction : global::java.util.function.BiFunction
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal MergePairBiFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e, object f)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendPair(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e, (global::java.util.List)f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiFunction andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Mapper for computeIfAbsent that creates a target element's first list with the captured
		/// source.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PairListFunction : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal PairListFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.CreatePairList(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Remapper for computeIfPresent on the constraint resource key in the reverse direction;
		/// it appends the captured source.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AppendPairBiFunction : global::java.util.function.BiFunction
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal AppendPairBiFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e, object f)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AppendReversePair(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e, (global::java.util.List)f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiFunction andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Mapper for computeIfAbsent that creates the constraint resource's first list with the
		/// captured source.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AppendPairFunction : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal AppendPairFunction(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.CreateReversePairList(element, (global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Collects each cluster resource it receives into the captured list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ResourceCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List resources;

			internal ResourceCollector(global::java.util.List resources)
			{
				this.resources = resources;
			}

			public void accept(object e)
			{
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.AddResource(resources, (global::com.draravan.jopt.member.unit.resource.IResource)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// First-pass action: it builds and stores one cluster's map.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class InitClusterConsumer : global::java.util.function.Consumer
		{
			internal InitClusterConsumer()
			{
			}

			public void accept(object e)
			{
				// The returned map is dropped; it reaches the second pass only through
				// SetElementMap on the result.
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.CreateLikelyConnectionsMap((global::com.draravan.jopt.framework.Elements.IAssignmentResult)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Second-pass action: it carries the assessor and the provider Optional into
		/// ApplyExternalConnections for each cluster.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class LikelyConnectionsConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			private readonly global::java.util.Optional provider;

			internal LikelyConnectionsConsumer(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Optional provider)
			{
				this.costAssessor = costAssessor;
				this.provider = provider;
			}

			public void accept(object e)
			{
				global::com.draravan.jopt.revision.algorithm.LikelyConnections.LikelyConnectionAnalyzer.ApplyExternalConnections(costAssessor, provider, (global::com.draravan.jopt.framework.Elements.IAssignmentResult)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer e)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, e);
			}
		}
	}
}
