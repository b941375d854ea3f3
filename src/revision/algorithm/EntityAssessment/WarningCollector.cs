/*
 * Builds a set of warning events from an optimization result by checking, route by route, which
 * elements carry node violations and matching those elements by id against a caller-supplied node
 * list. CollectWarnings drives the work: for each route it builds a map from element to violation
 * list, filters the entries, and hands each one to ProcessEntry, which finds the matching node and
 * adds one ActionRequired per violation. The small nested classes wrap the private static helpers
 * as Java stream predicates, functions and consumers. The only state they share is the warning set
 * and node list passed down from CollectWarnings.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.util.Scheduling.Warnings;
namespace com.draravan.jopt.revision.algorithm.EntityAssessment
{
	/// <summary>
	/// Stateless holder for the static warning pipeline; all data flows through method arguments
	/// and the per-call warning set.
	/// </summary>
	[SourceFile(null)]
	internal sealed class WarningCollector : object
	{
		/// <summary>
		/// Stream filter that keeps a route detail item only when the route controller returns a
		/// non-null violation list for its element id.
		/// </summary>
		[SpecialName]
		private sealed class ViolationFilter : object, Predicate
		{
			/// <summary>
			/// Route-specific controller; each route in CollectWarnings gets its own filter
			/// instance.
			/// </summary>
			private readonly ILogicRouteCostAndViolationController controller;

			internal ViolationFilter(ILogicRouteCostAndViolationController controller)
			{
				this.controller = controller;
			}

			public bool test(object value)
			{
				return com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.HasNodeViolations(controller, (ILogicRouteElementDetailItem)value);
			}

			/// <summary>
			/// The and, negate and or members on these nested types only forward to the interface's
			/// shared default behaviour and add no logic of their own.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Key mapper for the first toMap, turning a detail item into its optimization element.
		/// </summary>
		[SpecialName]
		private sealed class ElementKeySelector : object, Function
		{
			internal ElementKeySelector()
			{
			}

			public object apply(object value)
			{
				return com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.GetElement((ILogicRouteElementDetailItem)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		/// <summary>
		/// Value mapper for the first toMap; it asks the controller for the element's violations a
		/// second time, after ViolationFilter has already done so.
		/// </summary>
		[SpecialName]
		private sealed class ViolationSelector : object, Function
		{
			private readonly ILogicRouteCostAndViolationController controller;

			internal ViolationSelector(ILogicRouteCostAndViolationController controller)
			{
				this.controller = controller;
			}

			public object apply(object value)
			{
				return com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.GetViolations(controller, (ILogicRouteElementDetailItem)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		/// <summary>
		/// Default entry filter used when the caller passes an empty Optional; it drops elements
		/// whose violation list is empty.
		/// </summary>
		[SpecialName]
		private sealed class NonEmptyEntryFilter : object, Predicate
		{
			internal NonEmptyEntryFilter()
			{
			}

			public bool test(object value)
			{
				return com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.HasViolations((Map.Entry)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Key and value mappers (this one and EntryValueSelector) rebuild a map from the filtered
		/// entries without changing keys or values.
		/// </summary>
		[SpecialName]
		private sealed class EntryKeySelector : object, Function
		{
			internal EntryKeySelector()
			{
			}

			public object apply(object value)
			{
				return (IOptimizationElement)((Map.Entry)value).getKey();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		[SpecialName]
		private sealed class EntryValueSelector : object, Function
		{
			internal EntryValueSelector()
			{
			}

			public object apply(object value)
			{
				return (List)((Map.Entry)value).getValue();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		/// <summary>
		/// Handles one element-to-violations entry by delegating to ProcessEntry with the shared
		/// node list and warning set.
		/// </summary>
		[SpecialName]
		private sealed class EntryConsumer : object, Consumer
		{
			private readonly List nodes;

			private readonly Set warnings;

			internal EntryConsumer(List nodes, Set warnings)
			{
				this.nodes = nodes;
				this.warnings = warnings;
			}

			public void accept(object value)
			{
				com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.ProcessEntry(nodes, warnings, (Map.Entry)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, other);
			}
		}

		/// <summary>
		/// Matches a node whose id equals the element id captured at construction.
		/// </summary>
		[SpecialName]
		private sealed class NodeIdMatcher : object, Predicate
		{
			private readonly string id;

			internal NodeIdMatcher(string id)
			{
				this.id = id;
			}

			public bool test(object value)
			{
				return com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.HasId(id, (INode)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Applied to the matched node, it turns every violation in the entry's list into a warning
		/// for that node.
		/// </summary>
		[SpecialName]
		private sealed class NodeConsumer : object, Consumer
		{
			private readonly List violations;

			private readonly Set warnings;

			internal NodeConsumer(List violations, Set warnings)
			{
				this.violations = violations;
				this.warnings = warnings;
			}

			public void accept(object value)
			{
				com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.AddWarnings(violations, warnings, (INode)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, other);
			}
		}

		/// <summary>
		/// Adds one ActionRequired for the captured node and the violation it receives.
		/// </summary>
		[SpecialName]
		private sealed class ViolationConsumer : object, Consumer
		{
			private readonly Set warnings;

			private readonly INode node;

			internal ViolationConsumer(Set warnings, INode node)
			{
				this.warnings = warnings;
				this.node = node;
			}

			public void accept(object value)
			{
				com.draravan.jopt.revision.algorithm.EntityAssessment.WarningCollector.AddWarning(warnings, node, (IViolation)value);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, other);
			}
		}

		/// <summary>
		/// Example: route elements A with [v1, v2], B with an empty list, and C with null. The
		/// filter drops C, the map is {A:[v1,v2], B:[]}, the default filter drops B, and a node
		/// with id "A" in nodes yields ActionRequired(nodeA, v1) and ActionRequired(nodeA, v2).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;Ljava/util/Optional<Ljava/util/function/Predicate<Ljava/util/Map$Entry<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/node/INode;>;)Ljava/util/Collection<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;")]
		internal static Collection CollectWarnings(IOptimizationResult result, Optional entryFilter, List nodes)
		{
			// LinkedHashSet keeps warnings in insertion order across all routes and ignores any
			// warning the set already holds.
			LinkedHashSet warnings = new LinkedHashSet();
			// Routes come from the result viewed as an IOptimizationOutcome; an outcome with no
			// routes returns an empty set.
			Iterator routes = ((IOptimizationOutcome)result).getRoutes().iterator();
			while (routes.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routes.next();
				// Violations are looked up per route through that route's own controller.
				ILogicRouteCostAndViolationController controller = route.getRouteCostAndViolationController();
				// Null violation lists are removed first because Collectors.toMap rejects null
				// values. toMap also throws IllegalStateException if the same element appears
				// twice in the arrival-sorted list, and its HashMap does not keep arrival order.
				Map violationsByElement = (Map)((Collection)route.getRouteElementsDetailController().getAsSortedListByArrival()).stream().filter(new ViolationFilter(controller)).collect(Collectors.toMap(new ElementKeySelector(), new ViolationSelector(controller)));
				// A caller-supplied predicate replaces the non-empty check entirely, so empty
				// lists can pass. They still add no warnings, because iterating an empty list does
				// nothing.
				Predicate filter = entryFilter.isPresent() ? (Predicate)entryFilter.get() : new NonEmptyEntryFilter();
				((Iterable)((Map)((Collection)violationsByElement.entrySet()).stream().filter(filter).collect(Collectors.toMap(new EntryKeySelector(), new EntryValueSelector()))).entrySet()).forEach(new EntryConsumer(nodes, warnings));
			}
			// The live set is returned as the Collection.
			return warnings;
		}

		/// <summary>
		/// Returns whatever the controller holds for the element id. Within the pipeline, the
		/// earlier filter guarantees this value is non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static List GetViolations(ILogicRouteCostAndViolationController controller, ILogicRouteElementDetailItem item)
		{
			return controller.getNodeViolations(item.getElement().getId());
		}

		/// <summary>
		/// Used as the map key, so elements with equal keys collide in toMap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static IOptimizationElement GetElement(ILogicRouteElementDetailItem item)
		{
			return item.getElement();
		}

		/// <summary>
		/// Compares by string equality, calling equals on the node's id with the captured id as
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasId(string id, INode node)
		{
			return java.lang.String.instancehelper_equals(((IOptimizationElement)node).getId(), (object)id);
		}

		/// <summary>
		/// Produces one warning per violation, in list order, for the node passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void AddWarnings(List violations, Set warnings, INode node)
		{
			((Iterable)violations).forEach(new ViolationConsumer(warnings, node));
		}

		/// <summary>
		/// Only the first node in the list with a matching id is used. If no node matches, the
		/// entry's violations produce no warnings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void ProcessEntry(List nodes, Set warnings, Map.Entry entry)
		{
			// The element id is the link between route elements and the caller's nodes.
			string text = ((IOptimizationElement)entry.getKey()).getId();
			List list = (List)entry.getValue();
			((Collection)nodes).stream().filter(new NodeIdMatcher(text)).findFirst().ifPresent(new NodeConsumer(list, warnings));
		}

		/// <summary>
		/// True for a non-empty violation list and false for an empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasViolations(Map.Entry entry)
		{
			if (!((List)entry.getValue()).isEmpty())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Warnings pair the caller's node, not the route element, with the violation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void AddWarning(Set warnings, INode node, IViolation violation)
		{
			warnings.add((object)new ActionRequired(node, violation));
		}

		/// <summary>
		/// Tests only for null, so an element with an empty list still passes here and is removed
		/// later by the entry filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasNodeViolations(ILogicRouteCostAndViolationController controller, ILogicRouteElementDetailItem item)
		{
			if (controller.getNodeViolations(item.getElement().getId()) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Instances carry no state; callers use the static CollectWarnings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WarningCollector()
		{
		}
	}
}
