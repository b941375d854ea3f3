/*
 * Builds a starting entity by giving each resource one round-trip route per duty-hour entry, then
 * splitting the node list into consecutive equal-sized chunks, one chunk per route in order, with
 * the remainder going to the last route. The inherited node, resource and pillar sets and the
 * duplicate-ID lists feed the build, and the optional comparators fix the resource and node order
 * before anything is assigned. After the split, pillars are dropped onto the entity and any left
 * unplaced are unassigned and reported. Constraint arrangement may then prune the inherited sets,
 * and the entity and all its routes are flagged unassessed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
namespace com.draravan.jopt.framework.firstentitycreation
{
	/// <summary>
	/// Each createEntity call builds a fresh entity, but when constraints are involved it removes
	/// elements from the inherited sets, so later calls on the same instance can see smaller
	/// inputs.
	/// </summary>
	[System.Serializable]
	public class LinearEntityArranger : AbstractEntityArranger
	{
		/// <summary>
		/// Version identifier for Java serialization; changing it makes previously serialized
		/// instances incompatible.
		/// </summary>
		private const long serialVersionUID = -7106802794299365171L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinearEntityArranger()
		{
		}

		/// <summary>
		/// o1 orders nodes and o2 orders resources, and an empty Optional keeps the sets' iteration
		/// order; io is not read here, and the entity is returned even when some pillars could not
		/// be dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/resource/IResource;>;>;Lcom/draravan/jopt/framework/body/IOptimization;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		public override IEntity createEntity(IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu, Optional o1, Optional o2, IOptimization io)
		{
			LinearEntityArranger linearEntityArranger = this;
			Entity entity = new Entity();
			PillarDroper pillarDroper = new PillarDroper();
			EntityConditionArranger entityConditionArranger = new EntityConditionArranger();
			int num = 0;
			if (ipp != null)
			{
				// Warnings are streamed only when a property provider exists; a null ipp skips all
				// three duplicate checks.
				if (!getDuplicateSubseqeuntNodeIds().isEmpty())
				{
					IWarningStreamer warningStreamer = ipp.getWarningStreamer();
					WarningCode duplicateNodesWarning = WarningCode.DuplicateNodesWarning;
					StringBuilder stringBuilder = new StringBuilder().append("Duplicate subseqeunt nodes: ");
					string delimiter = ",";
					Iterable elements = getDuplicateSubseqeuntNodeIds();
					warningStreamer.stream(duplicateNodesWarning, stringBuilder
						.append(java.lang.String.join(CharSequence.Cast(delimiter), elements))
						.toString());
				}
				if (!getDuplicateNodeIds().isEmpty())
				{
					IWarningStreamer warningStreamer2 = ipp.getWarningStreamer();
					WarningCode duplicateNodesWarning2 = WarningCode.DuplicateNodesWarning;
					StringBuilder stringBuilder2 = new StringBuilder().append("Duplicate nodes: ");
					string delimiter2 = ",";
					Iterable elements2 = getDuplicateNodeIds();
					warningStreamer2.stream(duplicateNodesWarning2, stringBuilder2
						.append(java.lang.String.join(CharSequence.Cast(delimiter2), elements2))
						.toString());
				}
				if (!getDuplicateResourceIds().isEmpty())
				{
					// Unlike the node warnings, resource duplicates are rendered through the
					// collection's own string form rather than comma-joined.
					ipp.getWarningStreamer().stream(WarningCode.DuplicateResourcesWarning, new StringBuilder().append("Duplicates: ").append((object)getDuplicateResourceIds()).toString());
				}
			}
			// Sorting works on this list copy, so the inherited resource set itself is not
			// reordered.
			List resSetInListRepresentation = linearEntityArranger.getResSetInListRepresentation(getResourcesSet());
			if (o2.isPresent())
			{
				Collections.sort(resSetInListRepresentation, (Comparator)o2.get());
			}
			Iterator enumerator = resSetInListRepresentation.iterator();
			while (true)
			{
				if (!enumerator.hasNext())
				{
					break;
				}
				IResource resource = (IResource)enumerator.next();
				// One route per duty-hour entry, so a resource with no duty hours gets no route;
				// IDs run on across resources, e.g. resources with 2 and 3 entries get IDs 0–1 and
				// 2–4.
				for (int i = 0; i < resource.getDutyHours().size(); i++)
				{
					LogicEntityRoute logicEntityRoute2 = new LogicEntityRoute();
					LogicEntityRoute logicEntityRoute3 = logicEntityRoute2;
					logicEntityRoute3.setRouteId(num++);
					// Start and end are the same resource, making each route a round trip; index i
					// selects which duty-hour entry the route uses.
					logicEntityRoute3.setRouteStart(resource);
					logicEntityRoute3.setRouteTermination(resource);
					logicEntityRoute3.setCurrentVisitingResource(resource, i);
					entity.addRoute(logicEntityRoute3);
				}
			}
			int routeCount = entity.getRouteCount();
			int num2 = getNodesSet().size();
			// With zero routes no nodes are assigned at all, yet the method still goes on to
			// pillar dropping and marking.
			if (routeCount > 0)
			{
				int num3 = num2;
				int num4 = routeCount;
				// Integer chunk size per route; routeCount is positive here, so plain division
				// applies, e.g. 10 nodes over 3 routes gives 3.
				int num5 = ((num4 != -1) ? (num3 / num4) : (-num3));
				int num6 = num5;
				// Fewer nodes than routes would give size 0, so it is raised to 1: with 2 nodes
				// and 3 routes, routes 0 and 1 get one node each, and route 2 ends the loop empty.
				if (num5 == 0 && num2 > 0)
				{
					num6 = 1;
				}
				ListIterator routeIterator = entity.getRouteIterator();
				List nodeSetInListRepresentation = linearEntityArranger.getNodeSetInListRepresentation(getNodesSet());
				if (o1.isPresent())
				{
					Collections.sort(nodeSetInListRepresentation, (Comparator)o1.get());
				}
				int i = 0;
				int i2 = 0;
				// num7 is where the next chunk starts, i2 counts nodes handed out in full chunks,
				// and i is the route index.
				int num7 = 0;
				while (routeIterator.hasNext())
				{
					ILogicEntityRoute logicEntityRoute;
					logicEntityRoute = (ILogicEntityRoute)routeIterator.next();
					int val = num7 + num6;
					// When a chunk would run past the list end, its end is pulled back, and the
					// loop stops if that leaves no forward progress.
					if (val > nodeSetInListRepresentation.size())
					{
						val = nodeSetInListRepresentation.size() - 1;
						if (val <= num7)
						{
							break;
						}
					}
					// The sub-list view is copied so the removeAll below cannot change the shared
					// node list.
					ArrayList routeElements = new ArrayList((Collection)nodeSetInListRepresentation.subList(num7, val));
					// Keeps node elements, casts them to INode and keeps those marked optional.
					Stream stream = ((Collection)routeElements).stream().filter(new NodeElementPredicate()).map(new ElementToNodeMapper()).filter(new OptionalNodePredicate());
					Collector toList = Collectors.toList();
					List list = (List)stream.collect(toList);
					List list2 = list;
					if (!list.isEmpty())
					{
						// removeAll drops every element equal to an optional node, so optional
						// nodes land only in the route's optional list.
						routeElements.removeAll(list2);
					}
					logicEntityRoute.addAllToOptimizableElements(routeElements);
					if (!list2.isEmpty())
					{
						logicEntityRoute.addAllToOptionalOptimizableElements(list2);
					}
					num7 = val;
					i2 += num6;
					// The last route also takes the remainder: with 10 nodes and 3 routes, i2 is 9
					// and num8 is 1, so subList(9,10) adds one node and the last route holds 4.
					if (i == routeCount - 1)
					{
						int num8 = num2 - i2;
						ArrayList leftoverElements = new ArrayList((Collection)nodeSetInListRepresentation.subList(num7, num7 + num8));
						List leftoverOptional = (List)((Collection)leftoverElements).stream().filter(new NodeElementPredicate()).map(new ElementToNodeMapper()).filter(new OptionalNodePredicate()).collect(Collectors.toList());
						if (!leftoverOptional.isEmpty())
						{
							leftoverElements.removeAll(leftoverOptional);
						}
						logicEntityRoute.addAllToOptimizableElements(leftoverElements);
						if (!leftoverOptional.isEmpty())
						{
							logicEntityRoute.addAllToOptionalOptimizableElements(leftoverOptional);
						}
					}
					i++;
				}
			}
			// When dropPillars reports failure, the pillars still not placed are collected from a
			// fresh copy of the pillar set.
			if (!((IPillarDropper)pillarDroper).dropPillars(entity, new ArrayList((Collection)getPillars()), ieca))
			{
				ArrayList list3 = new ArrayList((Collection)PillarDroper.getNonDroppedPillars(entity, new ArrayList((Collection)getPillars())));
				ArrayList arrayList = new ArrayList();
				arrayList.add(entity);
				// Without an unassigner the unplaced pillars are neither unassigned nor reported.
				if (inu != null)
				{
					inu.unassignNodes(arrayList, list3);
					ArrayList arrayList2 = new ArrayList();
					Iterator enumerator3 = list3.iterator();
					while (true)
					{
						if (!enumerator3.hasNext())
						{
							break;
						}
						IOptimizationElement optimizationElement = (IOptimizationElement)enumerator3.next();
						INodeFilterReason nodeFilterReason;
						nodeFilterReason = new NodeFilterReason("PILLAR_NOT_REACHABLE", optimizationElement);
						// Every unplaced pillar gets the same reason and a quotient of 1.
						nodeFilterReason.setQuotient(1f);
						arrayList2.add(nodeFilterReason);
					}
					// Unassignment has already happened; the reasons are streamed only when both
					// the provider and its auto-filter streamer exist.
					if (ipp != null && ipp.getAutoFilterStreamer() != null)
					{
						ipp.getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, arrayList2);
					}
				}
			}
			// constraintsInvolved is inherited; elements returned by arrangeConditions are removed
			// from the node, resource and pillar sets alike.
			if (constraintsInvolved)
			{
				List list4 = ((IEntityConditionArranger)entityConditionArranger).arrangeConditions(entity, ieca, inu, ipp);
				if (!list4.isEmpty())
				{
					getNodesSet().removeAll((Collection)list4);
					getResourcesSet().removeAll((Collection)list4);
					getPillars().removeAll((Collection)list4);
				}
			}
			entity.setEntityArranger(this);
			// Both the entity and every route are flagged so none of them is treated as already
			// costed.
			entity.setIsUnassessed(true);
			Stream stream2 = ((Collection)entity.getRoutes()).stream();
			Consumer forEach = new UnassessedRouteMarker();
			stream2.forEach(forEach);
			return entity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List getNodeSetInListRepresentation(Set a)
		{
			// Copies the set into a mutable list whose order is the set's iteration order until a
			// comparator sorts it.
			return new java.util.ArrayList((java.util.Collection)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private List getResSetInListRepresentation(Set a)
		{
			return new java.util.ArrayList((java.util.Collection)a);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isNode(IOptimizationElement a)
		{
			// Lets the stream skip non-node elements before toNode casts them.
			return a is INode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static INode toNode(IOptimizationElement a)
		{
			return (INode)(object)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void markUnassessed(ILogicEntityRoute route)
		{
			route.setIsUnassessed(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntity createEntity(IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu, IOptimization io)
		{
			// Convenience overload: nodes keep the set's order and resources are sorted with
			// ResourceComparators.CachedComparer.
			return createEntity(ipp, ieca, inu, Optional.empty(), Optional.of((object)ResourceComparators.CachedComparer), io);
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinearEntityArranger(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// First stage of the optional-node pipeline: passes only elements that are INode.
		/// </summary>
		private sealed class NodeElementPredicate : Predicate
		{
			[SpecialName]
			bool Predicate.test(object element)
			{
				return LinearEntityArranger.isNode((IOptimizationElement)element);
			}
			[SpecialName]
			Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.@and((Predicate)this, other);

			[SpecialName]
			Predicate Predicate.negate() => Predicate.__DefaultMethods.negate((Predicate)this);

			[SpecialName]
			Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.@or((Predicate)this, other);
		}

		/// <summary>
		/// The cast is valid only because NodeElementPredicate runs earlier in the same stream.
		/// </summary>
		private sealed class ElementToNodeMapper : Function
		{
			[SpecialName]
			object Function.apply(object element)
			{
				return LinearEntityArranger.toNode((IOptimizationElement)element);
			}
			[SpecialName]
			Function Function.compose(Function before) => Function.__DefaultMethods.compose((Function)this, before);

			[SpecialName]
			Function Function.andThen(Function after) => Function.__DefaultMethods.andThen((Function)this, after);
		}

		/// <summary>
		/// Last stage: passes the nodes whose isOptional returns true.
		/// </summary>
		private sealed class OptionalNodePredicate : Predicate
		{
			[SpecialName]
			bool Predicate.test(object node)
			{
				return ((INode)node).isOptional();
			}
			[SpecialName]
			Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.@and((Predicate)this, other);

			[SpecialName]
			Predicate Predicate.negate() => Predicate.__DefaultMethods.negate((Predicate)this);

			[SpecialName]
			Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.@or((Predicate)this, other);
		}

		/// <summary>
		/// Applied to each route of the finished entity so every route is flagged unassessed.
		/// </summary>
		private sealed class UnassessedRouteMarker : Consumer
		{
			[SpecialName]
			void Consumer.accept(object route)
			{
				LinearEntityArranger.markUnassessed((ILogicEntityRoute)route);
			}

			[SpecialName]
			Consumer Consumer.andThen(Consumer after) => Consumer.__DefaultMethods.andThen((Consumer)this, after);
		}
	}
}
