/*
 * Builds assignment pairs from nodes and resources, writes a text report that compares the costs
 * of two jobs, and loads build properties into a report. PlacementAssessor splits the nodes into
 * pillar and non-pillar lists and sorts the resources. It then computes one RingCentroid for the
 * resources and one for all nodes with its CentroidCalculator, and passes the centroids and lists
 * to its NodeClusterer; it keeps the returned list so GetResourceList can read it. BuildInfo reads
 * a properties resource when each instance is built, drops the excluded keys and prefixes the
 * remaining keys. Small nested classes wrap the static helpers so streams can use them as
 * functions, predicates and consumers.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.framework.Assessment
{
	/// <summary>
	/// Works in two stages: a Build method first fills the assignments field, and GetResourceList
	/// reads that field afterwards. Describe is independent and reads only its argument.
	/// </summary>
	public class PlacementAssessor : global::java.lang.Object, IAssignmentPlanner, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Descriptions.IAdvantageDescriber
	{
		/// <summary>
		/// Computes the centroids in both Build methods. The public constructor always sets it to a
		/// CentroidCalculator.
		/// </summary>
		private global::com.draravan.jopt.framework.Geometry.ICandidateSelector selector;
		
		/// <summary>
		/// Produces the assignment list from the centroids and the node, pillar and resource lists.
		/// The public constructor always sets it to a NodeClusterer tied to this instance.
		/// </summary>
		private global::com.draravan.jopt.framework.Clustering.ICandidateGenerator generator;
		
		/// <summary>
		/// Holds the provider given to the constructor, or a fresh
		/// InputPlausibilityPropertyProvider when the constructor got null.
		/// </summary>
		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;
		
		/// <summary>
		/// Holds the list returned by the last call to either Build method; each new call replaces
		/// it. It stays null until one of them has run.
		/// </summary>
		private global::java.util.List assignments;
		
		/// <summary>
		/// Records whether the last Build call saw any node with an importance above 1.
		/// </summary>
		private bool hasImportantNodes;
		
		/// <summary>
		/// Gives the resource list of one assignment result. GetResourceList flattens these lists
		/// through ResourceListSelector and ResourceListStreamer.
		/// </summary>
		private static global::java.util.List SelectResources(global::com.draravan.jopt.framework.Elements.IAssignmentResult f)
		{
			return f.GetResources();
		}
		
		/// <summary>
		/// The cast to INode only succeeds because BuildAssignments runs NodeTypeElementFilter
		/// before this check. The threshold is strict, so importance 2 counts and importance 1 does
		/// not.
		/// </summary>
		private static bool IsImportantElement(global::com.draravan.jopt.member.unit.IOptimizationElement f)
		{
			return ((global::com.draravan.jopt.member.unit.node.INode)f).getImportance() > 1;
		}
		
		/// <summary>
		/// Identity mapping, used so pillars can be collected as a list of optimization elements.
		/// </summary>
		private static global::com.draravan.jopt.member.unit.IOptimizationElement SelectNodeAsElement(global::com.draravan.jopt.member.unit.node.INode f)
		{
			return f;
		}
		
		/// <summary>
		/// Identity mapping, used to widen each resource to an optimization element before the
		/// resources are collected and sorted.
		/// </summary>
		private static global::com.draravan.jopt.member.unit.resource.IResource MapResourceAsElement(global::com.draravan.jopt.member.unit.resource.IResource f)
		{
			return f;
		}
		
		/// <summary>
		/// Looks up the entry list stored under one advantage type in the result's grouped cost
		/// items, sorts it with the default entry comparator, and returns that sorted list.
		/// </summary>
		private static global::java.util.List SortedEntriesFor(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult result, string advantageType)
		{
			global::java.util.List entries;
			
			// The sort runs in place on the list taken from the map, so later readers of
			// GroupedCostItems see it in the new order.
			global::java.util.Collections.sort(entries = (global::java.util.List)((global::java.util.Map)result.GroupedCostItems().get()).get((object)advantageType), (global::java.util.Comparator)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteComparisonBase.DefaultEntryComparator);
			return entries;
		}
		
		/// <summary>
		/// Runs before the importance check in BuildAssignments, so the cast to INode in
		/// IsImportantElement succeeds.
		/// </summary>
		private static bool IsNodeTypeElement(global::com.draravan.jopt.member.unit.IOptimizationElement f)
		{
			return f is global::com.draravan.jopt.member.unit.node.INode;
		}
		
		/// <summary>
		/// Separates the pillars from the rest of the node set in BuildAssignmentsFromSets;
		/// IsNonPillarNode selects the rest.
		/// </summary>
		private static bool IsPillarNode(global::com.draravan.jopt.member.unit.node.INode f)
		{
			return f is global::com.draravan.jopt.member.unit.node.IPillarNode;
		}
		
		/// <summary>
		/// Does the same test as IsImportantElement (importance strictly above 1), but for the
		/// BuildAssignmentsFromSets path, after IsNodeElement has filtered the list.
		/// </summary>
		private static bool IsHighImportanceElement(global::com.draravan.jopt.member.unit.IOptimizationElement f)
		{
			return ((global::com.draravan.jopt.member.unit.node.INode)f).getImportance() > 1;
		}
		
		private static global::com.draravan.jopt.member.unit.IOptimizationElement MapNodeAsElement(global::com.draravan.jopt.member.unit.node.INode f)
		{
			return f;
		}
		
		private static bool IsNodeElement(global::com.draravan.jopt.member.unit.IOptimizationElement f)
		{
			return f is global::com.draravan.jopt.member.unit.node.INode;
		}
		
		/// <summary>
		/// Exact complement of IsPillarNode, so each node of the input set falls into exactly one
		/// of the two lists.
		/// </summary>
		private static bool IsNonPillarNode(global::com.draravan.jopt.member.unit.node.INode f)
		{
			return !(f is global::com.draravan.jopt.member.unit.node.IPillarNode);
		}
		
		/// <summary>
		/// A null provider is replaced by a default InputPlausibilityPropertyProvider. The selector
		/// and clusterer are always created fresh here, regardless of the argument.
		/// </summary>
		public PlacementAssessor(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			hasImportantNodes = false;
			if (ipp == null)
			{
				propertyProvider = (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
			
			// Assigned before the clusterer below is built, so propertyProvider and the selector
			// already hold values when this instance is passed on.
			selector = (global::com.draravan.jopt.framework.Geometry.ICandidateSelector)new global::com.draravan.jopt.framework.Geometry.CentroidCalculator();
			
			// Passes this assessor to the clusterer, which makes the two objects refer to each
			// other.
			generator = (global::com.draravan.jopt.framework.Clustering.ICandidateGenerator)new global::com.draravan.jopt.framework.Clustering.NodeClusterer(this);
		}
		
		/// <summary>
		/// These getters return the fields as they are. After the parameterless constructor, all
		/// three are null.
		/// </summary>
		public global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}
		
		public global::com.draravan.jopt.framework.Clustering.ICandidateGenerator GetAssessmentEngine()
		{
			return generator;
		}
		
		public global::com.draravan.jopt.framework.Geometry.ICandidateSelector GetSelector()
		{
			return selector;
		}
		
		/// <summary>
		/// Flattens the resource lists of all current assignments into one new list, keeping
		/// assignment order and then the order inside each list. This needs a prior call to
		/// BuildAssignmentsFromSets or BuildAssignments.
		/// </summary>
		public global::java.util.List GetResourceList()
		{
			return (global::java.util.List)((global::java.util.Collection)assignments).stream().map((global::java.util.function.Function)new PlacementAssessor.ResourceListSelector()).flatMap((global::java.util.function.Function)new PlacementAssessor.ResourceListStreamer()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// Takes the nodes (s1) and resources (s2) as sets. Pillars are found by type inside s1,
		/// not passed in separately. Both sets must be non-null and s2 must be non-empty; an empty
		/// s1 is allowed.
		/// </summary>
		public global::java.util.List BuildAssignmentsFromSets(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.Set s1, global::java.util.Set s2)
		{
			// Null is checked before emptiness, so a null s2 reports the null message and not the
			// empty one.
			if (s1 == null || s2 == null)
			{
				string nullMessage = "Nodes and resources cannot be null";
				throw new global::java.lang.IllegalStateException(nullMessage);
			}
			
			if (((global::java.util.Collection)s2).isEmpty())
			{
				string emptyMessage = "Resources cannot be empty";
				throw new global::java.lang.IllegalStateException(emptyMessage);
			}
			
			// Copies the resources into a new list, so sorting it later does not touch the
			// caller's set.
			global::java.util.List resources = (global::java.util.List)((global::java.util.Collection)s2).stream().map((global::java.util.function.Function)new PlacementAssessor.ResourceAsElementMapper()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList());
			
			// Non-pillar nodes go to the clusterer in their own list; pillars are passed as a
			// separate argument.
			global::java.util.List nodes = (global::java.util.List)((global::java.util.Collection)s1).stream().filter((global::java.util.function.Predicate)new PlacementAssessor.NonPillarNodeFilter()).map((global::java.util.function.Function)new PlacementAssessor.NodeAsElementMapper()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList());
			
			global::java.util.List pillars = (global::java.util.List)((global::java.util.Collection)s1).stream().filter((global::java.util.function.Predicate)new PlacementAssessor.PillarNodeFilter()).map((global::java.util.function.Function)new PlacementAssessor.NodeAsElementSelector()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList());
			
			// Resources are sorted before either centroid is computed or pairs are generated, so
			// the clusterer receives them in comparator order.
			global::java.util.Collections.sort(resources, (global::java.util.Comparator)global::com.draravan.jopt.member.unit.resource.ResourceComparators.CachedComparer);
			// Scans only the non-pillar list, so a pillar with high importance does not set the
			// flag.
			hasImportantNodes = ((global::java.util.Collection)nodes).stream().filter((global::java.util.function.Predicate)new PlacementAssessor.NodeElementFilter()).anyMatch((global::java.util.function.Predicate)new PlacementAssessor.HighImportanceElementFilter());
			global::java.util.ArrayList allNodes;
			
			((global::java.util.List)(allNodes = new global::java.util.ArrayList())).addAll((global::java.util.Collection)nodes);
			((global::java.util.List)allNodes).addAll((global::java.util.Collection)pillars);
			// Computed from the sorted resources. The node centroid below uses non-pillars
			// followed by pillars, so pillars affect the node centroid even though GeneratePairs
			// gets them as their own list.
			global::com.draravan.jopt.framework.Geometry.RingCentroid resourceCentroid = selector.SelectCandidate(resources);
			
			global::com.draravan.jopt.framework.Geometry.RingCentroid nodeCentroid = selector.SelectCandidate((global::java.util.List)allNodes);
			// Stored before it is returned, so GetResourceList later reads exactly this list.
			assignments = generator.GeneratePairs(ieca, resourceCentroid, nodeCentroid, resources, nodes, pillars);
			return assignments;
		}
		
		/// <summary>
		/// Works like BuildAssignmentsFromSets but takes its three collections from the entity's
		/// arranger. Pillars come from getPillars and are not filtered out of the node set. There
		/// is no check for empty resources here.
		/// </summary>
		public global::java.util.List BuildAssignments(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.entity.IEntity ie)
		{
			// The arranger is read four times below; this check runs once up front so all four
			// reads find a non-null arranger.
			if (ie.getEntityArranger() == null)
			{
				string message = "Arranger cannot be null";
				throw new global::java.lang.IllegalStateException(message);
			}
			
			// Each collection is copied into a new ArrayList, so the sort and later use do not
			// change the arranger's sets.
			global::java.util.ArrayList resources = new global::java.util.ArrayList((global::java.util.Collection)ie.getEntityArranger().getResourcesSet());
			
			global::java.util.ArrayList nodes = new global::java.util.ArrayList((global::java.util.Collection)ie.getEntityArranger().getNodesSet());
			
			global::java.util.ArrayList pillars = new global::java.util.ArrayList((global::java.util.Collection)ie.getEntityArranger().getPillars());
			
			// Uses the same comparator as the other Build path, so both paths give the clusterer
			// resources in the same order.
			global::java.util.Collections.sort((global::java.util.List)resources, (global::java.util.Comparator)global::com.draravan.jopt.member.unit.resource.ResourceComparators.CachedComparer);
			// Filters by INode type before the importance test, which makes the cast inside
			// IsImportantElement valid.
			hasImportantNodes = ((global::java.util.Collection)nodes).stream().filter((global::java.util.function.Predicate)new PlacementAssessor.NodeTypeElementFilter()).anyMatch((global::java.util.function.Predicate)new PlacementAssessor.ImportantElementFilter());
			global::java.util.ArrayList allNodes;
			
			((global::java.util.List)(allNodes = new global::java.util.ArrayList())).addAll((global::java.util.Collection)nodes);
			((global::java.util.List)allNodes).addAll((global::java.util.Collection)pillars);
			// The resource centroid uses only resources; the node centroid on the next line uses
			// nodes and pillars together.
			global::com.draravan.jopt.framework.Geometry.RingCentroid resourceCentroid = selector.SelectCandidate((global::java.util.List)resources);
			
			global::com.draravan.jopt.framework.Geometry.RingCentroid nodeCentroid = selector.SelectCandidate((global::java.util.List)allNodes);
			// Replaces any earlier assignments held by this instance.
			assignments = generator.GeneratePairs(ieca, resourceCentroid, nodeCentroid, (global::java.util.List)resources, (global::java.util.List)nodes, (global::java.util.List)pillars);
			return assignments;
		}
		
		/// <summary>
		/// Leaves selector, generator, propertyProvider and assignments null; only
		/// hasImportantNodes gets its default of false.
		/// </summary>
		public PlacementAssessor()
		{
		}
		
		/// <summary>
		/// Builds a report in up to five sections. Sections 1 and 2 are always written. Section 3
		/// appears only when cost items are present. Sections 4 and 5 appear only when the sorted
		/// route list is also non-empty.
		/// </summary>
		public virtual string Describe(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult result)
		{
			global::java.lang.StringBuilder builder;
			
			(builder = new global::java.lang.StringBuilder()).append("\n1) =========== JOB - RESULT ==================");
			builder.append(new global::java.lang.StringBuilder().append("\nRestrictions : ").append((object)result.Labels()).toString());
			
			builder.append(new global::java.lang.StringBuilder().append("\nCost Base    : ").append(result.BaseCost()).toString());
			
			builder.append(new global::java.lang.StringBuilder().append("\nCost Compare : ").append(result.CompareCost()).toString());
			
			builder.append(new global::java.lang.StringBuilder().append("\nCost Diff    : ").append(result.CostDifference()).toString());
			
			builder.append("\nResult       : ");
			// A negative difference picks the base text and any other value picks the compare
			// text. For example, -3.5 gives "Base job has lower cost.", while 0 and 2.0 both give
			// the compare text.
			builder.append(!(result.CostDifference() < 0f) ? "Compare job has lower cost." : "Base job has lower cost.");
			builder.append("\n\n2) =========== JOB - Violation Summaries ==================");
			// Each violation summary is written only when its optional value is present; a missing
			// one adds an empty string, so no heading is left behind.
			builder.append(!result.BaseViolation().isPresent() ? "" : new global::java.lang.StringBuilder().append("\nBase Summary: \n").append((object)result.BaseViolation().get()).toString());
			builder.append(!result.CompareViolation().isPresent() ? "" : new global::java.lang.StringBuilder().append("\n\nCompare Summary: \n").append((object)result.CompareViolation().get()).toString());
			builder.append(!result.ResultViolation().isPresent() ? "" : new global::java.lang.StringBuilder().append("\n\nDiff Summary: \n").append((object)result.ResultViolation().get()).toString());
			if (result.CostItems().isPresent())
			{
				builder.append("\n\n3) =========== ROUTES Result - Sorted by highest diff cost ==================\n");
				global::java.util.List routeResults;
				
				// Sorts the cost item list in place by descending difference, so index 0 holds the
				// largest difference and the last index the smallest.
				global::java.util.Collections.sort(routeResults = (global::java.util.List)result.CostItems().get(), (global::java.util.Comparator)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.AdvantageResult.ByDiffDescending);
				builder.append((object)routeResults);
				// Sections 4 and 5 read the first and last elements, so they are skipped when the
				// list is empty. With one route, the same element is printed twice.
				if (!((global::java.util.Collection)routeResults).isEmpty())
				{
					builder.append("\n\n4) =========== ROUTES Result - Highest (postive, negative) diff cost result ==================\n");
					// Prints the highest difference first and then the lowest. For example,
					// differences 5, 1 and -4 print the 5 route and then the -4 route.
					builder.append((object)routeResults.get(0));
					builder.append((object)routeResults.get(routeResults.size() - 1));
					builder.append("\n\n5) =========== ROUTES - Highest (postive, negative) cost influence of top result ==================" +
						"\n");
					// Casts the first and last route results to RoutesSingleAdvantageResult to
					// read their advantage type. That type is the key for the grouped entries.
					global::java.util.List topEntries = SortedEntriesFor(result, ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.RoutesSingleAdvantageResult)routeResults.get(0)).AdvantageType());
					global::java.util.List bottomEntries = SortedEntriesFor(result, ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.RoutesSingleAdvantageResult)routeResults.get(routeResults.size() - 1)).AdvantageType());
					// Takes the first entry for the top route and the last entry for the bottom
					// route, each in DefaultEntryComparator order.
					builder.append((object)topEntries.get(0));
					builder.append((object)bottomEntries.get(bottomEntries.size() - 1));
				}
			}
			
			return builder.toString();
		}

		/// <summary>
		/// Each nested class below wraps one static helper of this class, so it can be passed to
		/// stream map, flatMap, filter or anyMatch. Their compose, andThen, negate, and and or
		/// members use the standard default behaviour.
		/// </summary>
		private sealed class ResourceListSelector : global::java.util.function.Function
		{
			internal ResourceListSelector()
			{
			}

			public object apply(object f)
			{
				return PlacementAssessor.SelectResources((global::com.draravan.jopt.framework.Elements.IAssignmentResult)f);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		private sealed class ResourceListStreamer : global::java.util.function.Function
		{
			internal ResourceListStreamer()
			{
			}

			/// <summary>
			/// Turns one resource list into a stream for flatMap, which joins these streams into a
			/// single stream of resources.
			/// </summary>
			public object apply(object f)
			{
				return ((global::java.util.Collection)(global::java.util.List)f).stream();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		private sealed class ResourceAsElementMapper : global::java.util.function.Function
		{
			internal ResourceAsElementMapper()
			{
			}

			public object apply(object f)
			{
				return PlacementAssessor.MapResourceAsElement((global::com.draravan.jopt.member.unit.resource.IResource)f);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Keeps only nodes that are not IPillarNode instances. PillarNodeFilter keeps the opposite
		/// set.
		/// </summary>
		private sealed class NonPillarNodeFilter : global::java.util.function.Predicate
		{
			internal NonPillarNodeFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsNonPillarNode((global::com.draravan.jopt.member.unit.node.INode)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}

		private sealed class NodeAsElementMapper : global::java.util.function.Function
		{
			internal NodeAsElementMapper()
			{
			}

			public object apply(object f)
			{
				return PlacementAssessor.MapNodeAsElement((global::com.draravan.jopt.member.unit.node.INode)f);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		private sealed class PillarNodeFilter : global::java.util.function.Predicate
		{
			internal PillarNodeFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsPillarNode((global::com.draravan.jopt.member.unit.node.INode)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}

		private sealed class NodeAsElementSelector : global::java.util.function.Function
		{
			internal NodeAsElementSelector()
			{
			}

			public object apply(object f)
			{
				return PlacementAssessor.SelectNodeAsElement((global::com.draravan.jopt.member.unit.node.INode)f);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Type check that must come before HighImportanceElementFilter in the same stream, because
		/// that filter casts to INode.
		/// </summary>
		private sealed class NodeElementFilter : global::java.util.function.Predicate
		{
			internal NodeElementFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsNodeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}

		private sealed class HighImportanceElementFilter : global::java.util.function.Predicate
		{
			internal HighImportanceElementFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsHighImportanceElement((global::com.draravan.jopt.member.unit.IOptimizationElement)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}

		/// <summary>
		/// Same type check as NodeElementFilter, used by BuildAssignments ahead of
		/// ImportantElementFilter.
		/// </summary>
		private sealed class NodeTypeElementFilter : global::java.util.function.Predicate
		{
			internal NodeTypeElementFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsNodeTypeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}

		private sealed class ImportantElementFilter : global::java.util.function.Predicate
		{
			internal ImportantElementFilter()
			{
			}

			public bool test(object f)
			{
				return PlacementAssessor.IsImportantElement((global::com.draravan.jopt.member.unit.IOptimizationElement)f);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, f);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate f)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, f);
			}
		}
	}

}
namespace com.draravan.jopt.framework.body.buildinfo
{
	/// <summary>
	/// A list of property keys that BuildInfo removes from the loaded properties before it prefixes
	/// and stores them.
	/// </summary>
	[global::System.Serializable]
	internal sealed class ExcludedBuildInfoKeys : global::java.util.ArrayList
	{
		/// <summary>
		/// Serialization identity for this list type; it has no other use in this code.
		/// </summary>
		private const long serialVersionUID = 3990794761937862755L;
		
		/// <summary>
		/// Fills the list with the two excluded keys when it is created. IsNotExcluded compares
		/// each property key against these strings by equality.
		/// </summary>
		internal ExcludedBuildInfoKeys()
		{
			base.@add((object)"git.commit.user.email");
			base.@add((object)"git.build.user.email");
		}
	}
}
namespace com.draravan.jopt.framework.body.buildinfo
{
	/// <summary>
	/// Loads a build properties resource when an instance is created, and exposes it as prefixed
	/// Properties or as a formatted text report.
	/// </summary>
	public class BuildInfo : global::java.lang.Object
	{
		/// <summary>
		/// Set by the static constructor. The path is absolute, so getResourceAsStream looks it up
		/// from the resource root and not from the package of BuildInfo.
		/// </summary>
		private static string resourcePath;
		
		private global::java.util.Properties properties;
		
		/// <summary>
		/// The fallback value stored under VersionKey when the resource cannot be read.
		/// </summary>
		private const string DefaultVersion = "v4.2.1";
		
		private const string VersionKey = "git.commit.id.describe-short";
		
		private const string KeyPrefix = "jopt.core.";
		
		private const string ReportHeader = "JOpt.Core Build Info:\n";
		
		/// <summary>
		/// Created once by the static constructor and shared by all instances through
		/// IsNotExcluded.
		/// </summary>
		private static global::java.util.List excludedKeys;
		
		/// <summary>
		/// Reads the resource into a temporary Properties. It then copies every entry whose key is
		/// not excluded into a new Properties object, with the prefix in front of each key. For
		/// example, VersionKey ends up under KeyPrefix followed by VersionKey.
		/// </summary>
		private static global::java.util.Properties LoadProperties(string prefix, string path)
		{
			// Returns null when the resource is not found. The load call then throws
			// NullPointerException, which the second catch below handles.
			global::java.io.InputStream stream = global::ikvm.@internal.ClassLiteral<BuildInfo>.Value.getResourceAsStream(path);
			
			global::java.util.Properties loaded = new global::java.util.Properties();
			
			try
			{
				// If loading fails with an I/O error or a null stream, only the default version
				// entry is stored. It still passes through the exclusion filter and gets its
				// prefix like any other entry.
				loaded.load(stream);
			}
			catch (global::java.io.IOException)
			{
				((global::java.util.Hashtable)loaded).put((object)VersionKey, (object)DefaultVersion);
			}
			catch (global::System.Exception ex) when (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NullPointerException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) != null)
			{
				((global::java.util.Hashtable)loaded).put((object)VersionKey, (object)DefaultVersion);
			}
			
			// The result is a separate object, so callers of GetProperties never see the
			// unprefixed keys or the excluded entries.
			global::java.util.Properties prefixed = new global::java.util.Properties();
			
			((global::java.util.Collection)((global::java.util.Hashtable)loaded).entrySet()).stream().filter((global::java.util.function.Predicate)new BuildInfo.ExcludedKeyFilter()).forEach((global::java.util.function.Consumer)new BuildInfo.PrefixedEntryCopier(prefixed, prefix));
			return prefixed;
		}
		
		/// <summary>
		/// Turns one entry into a line that starts with a newline, such as "\nkey = value".
		/// </summary>
		private static string FormatEntry(global::java.util.Map.Entry h)
		{
			return new global::java.lang.StringBuilder().append("\n").append((object)h.getKey()).append(" = ").append((object)h.getValue()).toString();
		}
		
		/// <summary>
		/// Adds a newline to the header and then appends the list of formatted entries through the
		/// list's toString. The output therefore reads like "header\n\n[\nk1 = v1, \nk2 = v2]", in
		/// the Hashtable's iteration order, which is not sorted.
		/// </summary>
		private static string BuildReport(global::java.util.Properties h, string i)
		{
			i = new global::java.lang.StringBuilder().append(i).append("\n").toString();
			
			return new global::java.lang.StringBuilder().append(i).append((object)(global::java.util.List)((global::java.util.Collection)((global::java.util.Hashtable)h).entrySet()).stream().map((global::java.util.function.Function)new BuildInfo.EntryFormatter()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList())).toString();
		}
		
		/// <summary>
		/// Puts the entry into the target with the prefix joined to the front of the key; the value
		/// is stored unchanged.
		/// </summary>
		private static void CopyPrefixed(global::java.util.Properties h, string i, global::java.util.Map.Entry j)
		{
			((global::java.util.Hashtable)h).put((object)new global::java.lang.StringBuilder().append(i).append((object)j.getKey()).toString(), j.getValue());
		}
		
		private static bool IsNotExcluded(global::java.util.Map.Entry h)
		{
			// Converts the key to a string before the lookup, because the excluded list holds
			// strings and contains compares by equality.
			return !excludedKeys.contains((object)h.getKey().ToString());
		}
		
		/// <summary>
		/// Loads the properties anew in each instance; nothing is cached between instances.
		/// </summary>
		public BuildInfo()
		{
			this.properties = LoadProperties(KeyPrefix, resourcePath);
		}
		
		public global::java.util.Properties GetProperties()
		{
			return properties;
		}
		
		/// <summary>
		/// Formats the stored properties, so the report lists the prefixed keys and leaves out the
		/// excluded ones.
		/// </summary>
		public string GetReport()
		{
			return BuildReport(properties, ReportHeader);
		}
		
		/// <summary>
		/// Runs before any instance is created, so resourcePath and excludedKeys are set before the
		/// first call to LoadProperties.
		/// </summary>
		static BuildInfo()
		{
			resourcePath = "/buildinfo/joptcorebuildinfo.properties";
			excludedKeys = (global::java.util.List)new ExcludedBuildInfoKeys();
		}

		/// <summary>
		/// Keeps an entry only when its key is not in the excluded list. Despite its name, it
		/// passes the entries that are not excluded.
		/// </summary>
		private sealed class ExcludedKeyFilter : global::java.util.function.Predicate
		{
			internal ExcludedKeyFilter()
			{
			}

			public bool test(object h)
			{
				return BuildInfo.IsNotExcluded((global::java.util.Map.Entry)h);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate h)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, h);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate h)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, h);
			}
		}

		/// <summary>
		/// Holds the target Properties and the prefix, so forEach can copy every entry that passes
		/// the filter into that target.
		/// </summary>
		private sealed class PrefixedEntryCopier : global::java.util.function.Consumer
		{
			private readonly global::java.util.Properties target;
			private readonly string prefix;

			internal PrefixedEntryCopier(global::java.util.Properties h, string i)
			{
				target = h;
				prefix = i;
			}

			public void accept(object h)
			{
				BuildInfo.CopyPrefixed(target, prefix, (global::java.util.Map.Entry)h);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer h)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Maps each property entry to its formatted line for BuildReport.
		/// </summary>
		private sealed class EntryFormatter : global::java.util.function.Function
		{
			internal EntryFormatter()
			{
			}

			public object apply(object h)
			{
				return BuildInfo.FormatEntry((global::java.util.Map.Entry)h);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, h);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function h)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
	}
}
