/*
 * Re-examines an entity's route detail items against the node-to-node relations between nodes, and
 * gathers violations and invalid nodes into a restriction result. invokeRestriction snapshots the
 * entity's detail map and keeps only details whose nodes carry relations. From those it follows
 * relation chains to master nodes and collects every detail it can reach. Each collected detail
 * goes back to the entity's relationship controller; for geo, event and pillar nodes, each
 * relation the node masters has its cost taken off the entity and is either rechecked or, if its
 * master is unassigned, queued. Queued relations are detached from both nodes only after every
 * detail is done.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.joblevel.JobRestriction
{
	/// <summary>
	/// Runs the job-level relation restriction for one entity per call; the methods below share the
	/// adjuster, provider and result fields, so calls are serialized through the synchronized entry
	/// point.
	/// </summary>
	[SourceFile(null)]
	[Implements(new string[]
	{
		"com.draravan.jopt.assessment.costassessorrestriction.joblevel.IEntityCostAssessorJobRestriction"
	})]
	public class JobRestrictionAssessor : java.lang.Object, IEntityCostAssessorJobRestriction, IEntityCostAssessorRestriction
	{
		// Passed unchanged into every relation check; it is created once per assessor and never
		// replaced.
		private ICostAdjuster entityCostAdjuster;

		// Never null after construction: setPropertyProvider falls back to a default provider.
		// Relation checks use it, and it also supplies the warning streamer.
		private IPropertyProvider propertyProvider;

		// Replaced at the start of every invokeRestriction call, so getRestrictionResult only
		// reflects the latest call and stays null until the first one.
		private IEntityRestrictionResult restrictionResult;

		// A null provider is allowed and is replaced by an InputPlausibilityPropertyProvider.
		public JobRestrictionAssessor(IPropertyProvider ipp)
		{
			entityCostAdjuster = new EntityCostAdjuster();
			setPropertyProvider(ipp);
		}

		// Synchronized because restrictionResult is a shared field: two overlapping calls would
		// otherwise write violations into each other's result.
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, bool b)
		{
			// Fresh result per call; the relation checks below add violations and invalid nodes to
			// it.
			restrictionResult = new EntityRestrictionResult();
			java.util.Map entityRelationShipDetailMap = ie.getRelationshipController().getRelationShipDetailMap();
			// The detail map is copied before it is used, because addRelationShipDetail later
			// writes back to the same relationship controller while the detail items are being
			// streamed.
			java.util.concurrent.ConcurrentHashMap detailMapCopy = new java.util.concurrent.ConcurrentHashMap();
			lock (this)
			{
				((java.util.Map)detailMapCopy).putAll(entityRelationShipDetailMap);
			}
			// Only the detail items (map values) matter from here on; keys are dropped.
			java.util.Collection values = ((java.util.Map)detailMapCopy).values();
			java.util.ArrayList list = new java.util.ArrayList();
			lock (this)
			{
				((java.util.List)list).addAll(values);
			}
			// Drops details whose node has no relations, so the search below starts only from
			// nodes that can link anywhere.
			java.util.List switchingRoutes = getCopyOnWriteList(list);
			// Yields the direct master-node matches plus everything reachable from them; an empty
			// input gives an empty set.
			java.util.Set affectedItems = collectMatchedItems(ie, switchingRoutes);
			// Every matched detail is handed to the entity's relationship controller before any
			// relation is checked, so getDetailForNode and the checks can see it.
			affectedItems.stream().forEach(new AddRelationShipDetailConsumer(ie));
			java.util.List restrictedItems = new java.util.ArrayList();
			// Collects relations whose master node is unassigned into restrictedItems instead of
			// removing them at once, so no node's relation collection changes while it is being
			// walked.
			affectedItems.stream().forEach(new ProcessElementRelationsConsumer(this, ie, b, restrictedItems));
			// Detaches each queued relation from both its related node and its master node.
			restrictedItems.stream().forEach(new RemoveRelationFromNodesConsumer());
			return restrictionResult;
		}

		public virtual void updateEntity(IEntity ie)
		{
		}

		public virtual IEntityRestrictionResult getRestrictionResult()
		{
			return restrictionResult;
		}

		// Filters to details with relations and collects them into a CopyOnWriteArrayList; the
		// list type comes from the supplier passed to toCollection.
		private static java.util.List getCopyOnWriteList(java.util.Collection d)
		{
			return (java.util.List)d.stream().filter(new HasRelationsFilter()).collect(java.util.stream.Collectors.toCollection(new CopyOnWriteListFactory()));
		}

		// Example: detail A on node X, where relation R1 has master P and related node X, gives
		// first matches {Dp}. If P is in turn the related node of R2 with master Q, the recursion
		// adds Dq, and the result is {Dp, Dq}.
		private java.util.Set collectMatchedItems(IEntity d, java.util.List e)
		{
			java.util.Set switchingRoutes = new java.util.HashSet(e);
			java.util.Set matchedItems = getMatchesForNode(d, switchingRoutes);
			java.util.Set resultSet = new java.util.HashSet();
			// The recursive call returns nothing useful; its findings build up in resultSet, the
			// last argument.
			findMatchedItemsRecursive(d, matchedItems, new java.util.HashSet(), resultSet);
			// Joins first-level matches with deeper ones; since both are hash sets, a detail
			// reached twice appears once.
			java.util.Set allItems = new java.util.HashSet(matchedItems);
			allItems.addAll(resultSet);
			return allItems;
		}

		// Registers the detail with the entity's relationship controller; what that does with
		// duplicates depends on the controller.
		private static void addRelationShipDetail(IEntity d, ILogicRouteElementDetailItem e)
		{
			d.getRelationshipController().addRelationShipDetails(e);
		}

		// For every relation on each detail's node, takes the master node, which can be the node
		// itself when it masters the relation. It then looks up that node's detail for the entity
		// and drops nodes with no detail.
		private static java.util.Set getMatchesForNode(IEntity d, java.util.Set e)
		{
			if (e.isEmpty())
			{
				return new java.util.HashSet();
			}
			java.util.Set masterNodes = (java.util.Set)e.stream().map(new DetailToMasterNodeFunction()).flatMap(new SetStreamFunction()).collect(java.util.stream.Collectors.toSet());
			return (java.util.Set)masterNodes.stream().map(new NodeToDetailLookupFunction(d)).filter(new NonNullDetailFilter()).collect(java.util.stream.Collectors.toSet());
		}

		// Makes one step of the chain walk: e holds the current details and f holds the previous
		// level's details, whose nodes are excluded so the walk does not step straight back.
		private static java.util.Set findNextMatches(IEntity d, java.util.Set e, java.util.Set f)
		{
			if (e.isEmpty())
			{
				return new java.util.HashSet();
			}
			// Turns the previous details into their nodes so they can be compared with the node
			// set built next.
			f = (java.util.Set)f.stream().map(new DetailElementFunction()).collect(java.util.stream.Collectors.toSet());
			// Only relations where the detail's node is the related side are followed, giving that
			// relation's master node.
			e = (java.util.Set)e.stream().map(new DetailRelationsFunction()).flatMap(new SetStreamFunction()).collect(java.util.stream.Collectors.toSet());
			e.removeAll(f);
			// Nodes that have no detail for this entity, either in the controller or found through
			// AbstracNode2NodeRelation, are dropped.
			return (java.util.Set)e.stream().map(new NodeToRouteDetailLookupFunction(d)).filter(new NonNullDetailFilter()).collect(java.util.stream.Collectors.toSet());
		}

		// Does a depth-first style walk whose output is g, the set of all details found so far;
		// the returned set is always empty. Stopping depends on g: once a step finds nothing new,
		// the recursion ends, which also ends cycles.
		private java.util.Set findMatchedItemsRecursive(IEntity d, java.util.Set e, java.util.Set f, java.util.Set g)
		{
			if (e.isEmpty())
			{
				return new java.util.HashSet();
			}
			java.util.Set set = findNextMatches(d, e, f);
			// Removing details already in g is what keeps a cyclic relation chain from recursing
			// forever.
			set.removeAll(g);
			if (!set.isEmpty())
			{
				g.addAll(set);
				// The current level becomes the previous level for the next step.
				return findMatchedItemsRecursive(d, set, e, g);
			}
			return new java.util.HashSet();
		}

		// Only geo node, event node and pillar instances are treated as INode here; details with
		// other element flavours are skipped without any effect.
		private void restrictPrevNodeByLogicElement(ILogicRouteElementDetailItem d, IEntity e, bool f, java.util.List g)
		{
			if (object.ReferenceEquals(d.getElement().getFlavour(), IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance) || object.ReferenceEquals(d.getElement().getFlavour(), IOptimizationElement.OptimizationElementFlavour.EventNodeInstance) || object.ReferenceEquals(d.getElement().getFlavour(), IOptimizationElement.OptimizationElementFlavour.PillarInstance))
			{
				INode node = (INode)d.getElement();
				((java.util.Collection)node.getNode2NodeRelations()).stream().forEach(new RelationProcessingConsumer(this, d, e, f, g));
			}
		}

		// Acts only on relations mastered by this detail's node; relations where the node is the
		// related side are left unchanged.
		private void restrictPrevNodeByLogicElementEnhanced(ILogicRouteElementDetailItem d, IEntity e, bool f, java.util.List g, INode2NodeRelation h)
		{
			bool flag = object.ReferenceEquals(h.getMasterNode(), d.getElement());
			if (flag)
			{
				// Takes the relation's recorded cost back off the entity's relationship cost; a
				// relation with no entry subtracts 0.0. For example, a stored cost of 12.5 calls
				// addRelationShipCost(-12.5).
				double relationCost = ((java.lang.Double)e.getRelationshipController().getRelation2CostItemMap().getOrDefault(h, java.lang.Double.valueOf(0.0))).doubleValue();
				e.getRelationshipController().addRelationShipCost(-relationCost);
				// The cost is removed before this branch, so an unassigned master loses its cost
				// and is also queued for removal.
				bool flag2 = !h.getMasterNode().isUnassigned();
				if (flag2)
				{
					// Rechecks the relation with the shared adjuster, provider and the caller's
					// flag; its violations and invalid nodes are merged into this call's result.
					IEntityRestrictionResult resRestr = h.checkRelation(e, entityCostAdjuster, propertyProvider, f);
					restrictionResult.addViolations(resRestr.getViolations());
					((java.lang.Iterable)resRestr.getInvalidNodes()).forEach(new InvalidNodeConsumer(this));
				}
				else
				{
					// No check runs for an unassigned master; a warning is sent and the relation
					// goes into the caller's list for removal after the pass.
					propertyProvider.getWarningStreamer().stream(WarningCode.UnassignedRelationMemberWarning, "MasterNode of relation was unassigned.");
					g.add(h);
				}
			}
		}

		// Each end is detached only if it is non-null, so a relation with one missing end is still
		// removed from the other.
		private static void removeNode2NodeRelationsInDependency(INode2NodeRelation d)
		{
			bool flag = d.getRelatedNode() != null;
			if (flag)
			{
				d.getRelatedNode().removeNode2NodeRelations(d);
			}
			bool flag2 = d.getMasterNode() != null;
			if (flag2)
			{
				d.getMasterNode().removeNode2NodeRelations(d);
			}
		}

		// Looks first in the entity's relationship controller and then through
		// AbstracNode2NodeRelation.getDetailsOfElement; null means neither source has a detail,
		// and callers filter null out.
		private static ILogicRouteElementDetailItem getDetailForNode(IEntity d, INode e)
		{
			java.util.Optional detailForNode = d.getRelationshipController().getRelationShipDetails(e);
			if (detailForNode.isPresent())
			{
				ILogicRouteElementDetailItem iLogicRouteElementDetailItem = (ILogicRouteElementDetailItem)detailForNode.get();
				return iLogicRouteElementDetailItem;
			}
			java.util.Optional relationDetailsFromElement = AbstracNode2NodeRelation.getDetailsOfElement(d, e);
			if (relationDetailsFromElement.isPresent())
			{
				ILogicRouteElementDetailItem iLogicRouteElementDetailItem2 = (ILogicRouteElementDetailItem)relationDetailsFromElement.get();
				return iLogicRouteElementDetailItem2;
			}
			return null;
		}

		// Master nodes of all relations on the detail's node, including the node itself when it is
		// master; null masters are dropped.
		private static java.util.Set getMasterNodesForItem(ILogicRouteElementDetailItem d)
		{
			return (java.util.Set)((java.util.Collection)((INode)d.getElement()).getNode2NodeRelations()).stream().map(new RelationMasterNodeFunction()).filter(new NonNullNodePredicate()).collect(java.util.stream.Collectors.toSet());
		}

		// Same walk as getMasterNodesForItem, but a relation counts only when this detail's node
		// is its related side.
		private static java.util.Set getRelatedMasterNodesForItem(ILogicRouteElementDetailItem d)
		{
			return (java.util.Set)((java.util.Collection)((INode)d.getElement()).getNode2NodeRelations()).stream().map(new RelationOppositeNodeFunction(d)).filter(new NonNullNodePredicate()).collect(java.util.stream.Collectors.toSet());
		}

		// Despite its name, this tests whether the detail's node has any relations at all.
		private static bool isNotUnassignedElement(ILogicRouteElementDetailItem d)
		{
			return ((INode)d.getElement()).hasRelations();
		}

		// Returns null when the detail's node is not the related side, so the caller's non-null
		// filter drops that relation.
		private static INode getMasterNode(ILogicRouteElementDetailItem d, INode2NodeRelation e)
		{
			bool flag = object.ReferenceEquals(e.getRelatedNode(), d.getElement());
			INode result;
			if (flag)
			{
				result = e.getMasterNode();
			}
			else
			{
				result = null;
			}
			return result;
		}

		private void addToInvalidJobElements(INode d)
		{
			restrictionResult.addInvalidNode(d);
		}

		// Keeps the non-null invariant of propertyProvider that relation checks and warnings rely
		// on.
		private void setPropertyProvider(IPropertyProvider d)
		{
			bool flag = d == null;
			if (flag)
			{
				propertyProvider = new InputPlausibilityPropertyProvider();
			}
			else
			{
				propertyProvider = d;
			}
		}

		// The nested classes below wrap single private methods as java.util.function objects for
		// the stream calls; their compose, and, or, negate and andThen members only forward to the
		// interface default methods.
		private sealed class HasRelationsFilter : java.util.function.Predicate
		{
			public bool test(object d)
			{
				return isNotUnassignedElement((ILogicRouteElementDetailItem)d);
			}

			public java.util.function.Predicate and(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, d);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, d);
			}
		}

		private sealed class CopyOnWriteListFactory : java.util.function.Supplier
		{
			public object get()
			{
				return new java.util.concurrent.CopyOnWriteArrayList();
			}
		}

		private sealed class DetailToMasterNodeFunction : java.util.function.Function
		{
			public object apply(object d)
			{
				return getMasterNodesForItem((ILogicRouteElementDetailItem)d);
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class SetStreamFunction : java.util.function.Function
		{
			public object apply(object d)
			{
				return ((java.util.Set)d).stream();
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		// Takes the entity at construction, because the stream's map step passes only the node.
		private sealed class NodeToDetailLookupFunction : java.util.function.Function
		{
			private readonly IEntity entity;

			internal NodeToDetailLookupFunction(IEntity d)
			{
				entity = d;
			}

			public object apply(object d)
			{
				return getDetailForNode(entity, (INode)d);
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class NonNullDetailFilter : java.util.function.Predicate
		{
			public bool test(object d)
			{
				return java.util.Objects.nonNull((ILogicRouteElementDetailItem)d);
			}

			public java.util.function.Predicate and(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, d);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, d);
			}
		}

		private sealed class DetailElementFunction : java.util.function.Function
		{
			public object apply(object d)
			{
				return ((ILogicRouteElementDetailItem)d).getElement();
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class DetailRelationsFunction : java.util.function.Function
		{
			public object apply(object d)
			{
				return getRelatedMasterNodesForItem((ILogicRouteElementDetailItem)d);
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		// Does the same lookup as NodeToDetailLookupFunction; findNextMatches uses it for the
		// chain walk.
		private sealed class NodeToRouteDetailLookupFunction : java.util.function.Function
		{
			private readonly IEntity entity;

			internal NodeToRouteDetailLookupFunction(IEntity d)
			{
				entity = d;
			}

			public object apply(object d)
			{
				return getDetailForNode(entity, (INode)d);
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class RelationOppositeNodeFunction : java.util.function.Function
		{
			private readonly ILogicRouteElementDetailItem routeDetail;

			internal RelationOppositeNodeFunction(ILogicRouteElementDetailItem d)
			{
				routeDetail = d;
			}

			public object apply(object d)
			{
				return getMasterNode(routeDetail, (INode2NodeRelation)d);
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class NonNullNodePredicate : java.util.function.Predicate
		{
			public bool test(object d)
			{
				return java.util.Objects.nonNull((INode)d);
			}

			public java.util.function.Predicate and(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, d);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate d)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, d);
			}
		}

		private sealed class RelationMasterNodeFunction : java.util.function.Function
		{
			public object apply(object d)
			{
				return ((INode2NodeRelation)d).getMasterNode();
			}

			public java.util.function.Function compose(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, d);
			}

			public java.util.function.Function andThen(java.util.function.Function d)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class AddRelationShipDetailConsumer : java.util.function.Consumer
		{
			private readonly IEntity entity;

			internal AddRelationShipDetailConsumer(IEntity d)
			{
				entity = d;
			}

			public void accept(object d)
			{
				addRelationShipDetail(entity, (ILogicRouteElementDetailItem)d);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer d)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, d);
			}
		}

		// Carries the call's entity, flag and removal list into restrictPrevNodeByLogicElement for
		// each matched detail.
		private sealed class ProcessElementRelationsConsumer : java.util.function.Consumer
		{
			private readonly JobRestrictionAssessor owner;

			private readonly IEntity entity;

			private readonly bool includeInvalid;

			private readonly java.util.List elements;

			internal ProcessElementRelationsConsumer(JobRestrictionAssessor d, IEntity e, bool f, java.util.List g)
			{
				owner = d;
				entity = e;
				includeInvalid = f;
				elements = g;
			}

			public void accept(object d)
			{
				owner.restrictPrevNodeByLogicElement((ILogicRouteElementDetailItem)d, entity, includeInvalid, elements);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer d)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, d);
			}
		}

		private sealed class RemoveRelationFromNodesConsumer : java.util.function.Consumer
		{
			public void accept(object d)
			{
				removeNode2NodeRelationsInDependency((INode2NodeRelation)d);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer d)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, d);
			}
		}

		// Binds one detail and the call context so that each of the node's relations reaches
		// restrictPrevNodeByLogicElementEnhanced.
		private sealed class RelationProcessingConsumer : java.util.function.Consumer
		{
			private readonly JobRestrictionAssessor owner;

			private readonly ILogicRouteElementDetailItem routeDetail;

			private readonly IEntity entity;

			private readonly bool includeInvalid;

			private readonly java.util.List elements;

			internal RelationProcessingConsumer(JobRestrictionAssessor d, ILogicRouteElementDetailItem e, IEntity f, bool g, java.util.List h)
			{
				owner = d;
				routeDetail = e;
				entity = f;
				includeInvalid = g;
				elements = h;
			}

			public void accept(object d)
			{
				owner.restrictPrevNodeByLogicElementEnhanced(routeDetail, entity, includeInvalid, elements, (INode2NodeRelation)d);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer d)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, d);
			}
		}

		// Adds each invalid node returned by a relation check to the current call's result.
		private sealed class InvalidNodeConsumer : java.util.function.Consumer
		{
			private readonly JobRestrictionAssessor owner;

			internal InvalidNodeConsumer(JobRestrictionAssessor d)
			{
				owner = d;
			}

			public void accept(object d)
			{
				owner.addToInvalidJobElements((INode)d);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer d)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, d);
			}
		}
	}
}
