/*
 * Collects the nodes, resources and pillar nodes of an optimization into insertion-ordered sets
 * and records the ids of elements added twice, leaving the building of the entity to subclasses.
 * Nodes arrive either all at once through setNodes or one at a time through
 * addOptimizationElement, and in both paths each node's subsequent slave nodes are gathered into a
 * separate set. getNodesSet finishes the bookkeeping lazily. It notes whether any node carries
 * constraints, and once slave nodes exist it removes from the node set every slave that was also
 * listed as a normal node and records that slave's id as a duplicate. reset empties the
 * collections for reuse, and the state is serialized through IKVM's serialization helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.framework.firstentitycreation
{
	/// <summary>
	/// Duplicates are found by the Java sets' equals and hashCode contract, so what counts as a
	/// duplicate depends on how the element types define equality.
	/// </summary>
	[Implements(new string[] { "com.draravan.jopt.framework.firstentitycreation.IEntityArranger" })]
	[Serializable]
	[SourceFile(null)]
	public abstract class AbstractEntityArranger : java.lang.Object, IEntityArranger, java.io.Serializable.__Interface, ISerializable
	{
		// Subclasses build the entity; nothing in this class calls either overload, so the
		// collected sets reach them only through the getters.
		public abstract IEntity createEntity(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, INodeUnassigner nodeUnassigner, Optional firstOption, Optional secondOption, IOptimization optimization);

		public abstract IEntity createEntity(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, INodeUnassigner nodeUnassigner, IOptimization optimization);

		// Used by NodeTypeFilter; the is test yields false for null, so null elements drop out of
		// the constraint scan.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isNode(IOptimizationElement ioptimizationElement)
		{
			return ioptimizationElement is INode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static INode toNode(IOptimizationElement ioptimizationElement)
		{
			return (INode)ioptimizationElement;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool hasConstraints(INode inode)
		{
			if (!inode.getConstraints().isEmpty())
			{
				return true;
			}
			return false;
		}

		// Returns whether the element was present, so as a stream predicate it both removes the
		// slave from nodesSet and keeps only the slaves that were actually removed.
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private bool removeFromNodesSet(IOptimizationElement ioptimizationElement)
		{
			return nodesSet.remove(ioptimizationElement);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static string getElementId(IOptimizationElement ioptimizationElement)
		{
			return ioptimizationElement.getId();
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isNodeElement(IOptimizationElement ioptimizationElement)
		{
			return ioptimizationElement is INode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static INode toNodeElement(IOptimizationElement ioptimizationElement)
		{
			return (INode)ioptimizationElement;
		}

		// Called by setNodes for each non-null node. When a slave is already in
		// subsequentNodesSet, the id recorded is that of the node being registered, not the slave.
		// For example, if nodes A and C both list slave B, then processing C fails to add B and
		// C's id is recorded.
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void registerSubsequentNodes(INode inode)
		{
			if (!inode.getSubsequentSlaveNodes().isEmpty())
			{
				// Once raised, this enables the slave-versus-node check in getNodesSet.
				subsequentNodesInvolved = true;
				java.util.List subsequentSlaveNodes = inode.getSubsequentSlaveNodes();
				for (int i = 0; i < subsequentSlaveNodes.size(); i++)
				{
					if (!subsequentNodesSet.add(subsequentSlaveNodes.get(i)))
					{
						IOptimizationElement element = inode;
						this.getDuplicateSubseqeuntNodeIds().add(element.getId());
					}
				}
			}
		}

		// Returns the live set, not a copy, so changes made by callers affect later checks.
		[Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual Set getNodesSet()
		{
			// The constraint scan runs once, on the first call after construction or reset. A node
			// added with constraints after that leaves constraintsInvolved unchanged.
			if (!hasConstraintsWasChecked)
			{
				hasConstraintsWasChecked = true;
				constraintsInvolved = nodesSet.stream().filter(new AbstractEntityArranger.NodeTypeFilter()).map(new AbstractEntityArranger.NodeCaster()).anyMatch(new AbstractEntityArranger.ConstrainedNodeFilter());
			}
			// Example: nodes {A, B} where A lists slave B give subsequentNodesSet {B}. The first
			// call removes B from nodesSet, adds B's id to duplicateNodes and returns {A}, and
			// later calls do nothing more here.
			if (subsequentNodesInvolved && !subsequentNodesWereCheckedAgainstNormalNodes)
			{
				subsequentNodesWereCheckedAgainstNormalNodes = true;
				// The removing filter runs as a side effect driven by collect, so each slave is
				// tested once, and only slaves that were present in nodesSet reach the id mapper.
				List another = (List)subsequentNodesSet.stream().filter(new AbstractEntityArranger.NodeSetRemover(this)).map(new AbstractEntityArranger.ElementIdMapper()).collect(Collectors.toList());
				duplicateNodes.addAll(another);
			}
			return nodesSet;
		}

		[Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		public virtual Set getPillars()
		{
			return pillars;
		}

		// Linked hash sets keep insertion order, so iteration over nodes, resources and pillars
		// follows the order in which they were added.
		public AbstractEntityArranger()
		{
			resourcesSet = new LinkedHashSet();
			nodesSet = new LinkedHashSet();
			subsequentNodesSet = new LinkedHashSet();
			pillars = new LinkedHashSet();
			hasConstraintsWasChecked = false;
			constraintsInvolved = false;
			subsequentNodesInvolved = false;
			subsequentNodesWereCheckedAgainstNormalNodes = false;
			duplicateNodes = new ArrayList();
			duplicateSubsequentNodes = new ArrayList();
			duplicateResources = new ArrayList();
		}

		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		public virtual void setNodes(Set s)
		{
			// The input is copied, so later changes to the caller's set don't reach this one.
			// subsequentNodesSet and the check flags are left as they are, so slaves from earlier
			// calls still count as duplicates, and a scan already done by getNodesSet is not
			// repeated until reset.
			nodesSet = new LinkedHashSet(s);
			// Nulls and non-node elements are skipped before slaves are registered.
			nodesSet.stream().filter(new AbstractEntityArranger.NonNullElementFilter()).filter(new AbstractEntityArranger.NodeElementFilter()).map(new AbstractEntityArranger.NodeElementMapper()).forEach(new AbstractEntityArranger.SubsequentNodeCollector(this));
		}

		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		public virtual void setResources(Set s)
		{
			resourcesSet = new LinkedHashSet(s);
		}

		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		public virtual void setPillars(Set s)
		{
			pillars = new LinkedHashSet(s);
		}

		public virtual void addOptimizationElement(INode iin)
		{
			if (iin == null)
			{
				throw new IllegalArgumentException("Node can't be empty or null!");
			}
			else
			{
				// Slaves are registered before the node itself. A node added a second time
				// registers its slaves again, so each of its slaves puts this node's id into the
				// duplicate slave list, and its own id also goes to duplicateNodes.
				if (!iin.getSubsequentSlaveNodes().isEmpty())
				{
					subsequentNodesInvolved = true;
					java.util.List subsequentSlaveNodes = iin.getSubsequentSlaveNodes();
					for (int i = 0; i < subsequentSlaveNodes.size(); i++)
					{
						if (!subsequentNodesSet.add(subsequentSlaveNodes.get(i)))
						{
							IOptimizationElement iioptimizationElement = iin;
							this.getDuplicateSubseqeuntNodeIds().add(iioptimizationElement.getId());
						}
					}
				}
				// A rejected add means an equal node is already present; the set is unchanged and
				// only the id is recorded.
				if (!nodesSet.add(iin))
				{
					IOptimizationElement iioptimizationElement = iin;
					duplicateNodes.add(iioptimizationElement.getId());
				}
			}
		}

		// Unlike the node overload there is no null check. A duplicate's id is appended through
		// the getter, which returns the live list.
		public virtual void addOptimizationElement(IResource iir)
		{
			if (!resourcesSet.add(iir))
			{
				this.getDuplicateResourceIds().add(iir.getId());
			}
		}

		[Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		public virtual Set getResourcesSet()
		{
			return resourcesSet;
		}

		// Pillars are kept in their own set, and a duplicate pillar is dropped without any id
		// being recorded.
		public virtual void addOptimizationElement(IPillarNode ipn)
		{
			this.getPillars().add(ipn);
		}

		// The four collections and the three duplicate lists are replaced, and the two check
		// flags are cleared, so the next run is checked afresh.
		public virtual void reset()
		{
			resourcesSet = new LinkedHashSet();
			nodesSet = new LinkedHashSet();
			subsequentNodesSet = new LinkedHashSet();
			pillars = new LinkedHashSet();
			hasConstraintsWasChecked = false;
			subsequentNodesWereCheckedAgainstNormalNodes = false;
			duplicateNodes = new ArrayList();
			duplicateSubsequentNodes = new ArrayList();
			duplicateResources = new ArrayList();
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getDuplicateNodeIds()
		{
			// Called first so that slaves also listed as normal nodes are included; as a side
			// effect it also runs the constraint scan and removes those slaves from nodesSet.
			this.getNodesSet();
			return duplicateNodes;
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setDuplicateNodeIds(List l)
		{
			// Stores the given list itself, so later duplicate detections append to it.
			duplicateNodes = l;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getDuplicateResourceIds()
		{
			return duplicateResources;
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setDuplicateResourceIds(List l)
		{
			duplicateResources = l;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getDuplicateSubseqeuntNodeIds()
		{
			return duplicateSubsequentNodes;
		}

		// Writes the fields through IKVM's Java-style serialization; the explicit interface member
		// below forwards here so subclasses can override it.
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor; reads the fields back through the matching IKVM call.
		[HideFromJava]
		protected AbstractEntityArranger(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// Identifies the serialized form; changing it makes data serialized earlier unreadable.
		private const long serialVersionUID = -7534145434127091179L;

		[Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private Set resourcesSet;

		[Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private Set nodesSet;

		// Slave nodes of every registered node, gathered across setNodes and
		// addOptimizationElement calls until reset.
		[Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private Set subsequentNodesSet;

		[Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private Set pillars;

		// Set on the first getNodesSet call and cleared by reset.
		protected internal bool hasConstraintsWasChecked;

		// True when at least one INode in nodesSet had a non-empty constraint collection at the
		// time of the scan in getNodesSet.
		protected internal bool constraintsInvolved;

		protected internal bool subsequentNodesInvolved;

		// Makes the slave-versus-node removal in getNodesSet run once until reset.
		protected internal bool subsequentNodesWereCheckedAgainstNormalNodes;

		// Holds ids from two sources: nodes added twice, and slaves that were also present as
		// normal nodes.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List duplicateNodes;

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List duplicateSubsequentNodes;

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List duplicateResources;

		// First step of the constraint scan; with NodeCaster and ConstrainedNodeFilter it narrows
		// the elements to INode before checking their constraints.
		[SpecialName]
		private sealed class NodeTypeFilter : Predicate
		{
			internal NodeTypeFilter()
			{
			}

			public bool test(object element)
			{
				return AbstractEntityArranger.isNode((IOptimizationElement)element);
			}

			/// <summary>
			/// The and, negate and or members here and in the other predicates delegate to the
			/// Predicate interface's default implementations.
			/// </summary>
			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		[SpecialName]
		private sealed class NodeCaster : Function
		{
			internal NodeCaster()
			{
			}

			public object apply(object element)
			{
				return AbstractEntityArranger.toNode((IOptimizationElement)element);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class ConstrainedNodeFilter : Predicate
		{
			internal ConstrainedNodeFilter()
			{
			}

			public bool test(object node)
			{
				return AbstractEntityArranger.hasConstraints((INode)node);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Keeps a reference to the arranger so the predicate can change its nodesSet. Because test
		// removes elements, using it on another stream would remove elements again.
		[SpecialName]
		private sealed class NodeSetRemover : Predicate
		{
			private readonly AbstractEntityArranger arranger;

			internal NodeSetRemover(AbstractEntityArranger arranger)
			{
				this.arranger = arranger;
			}

			public bool test(object element)
			{
				return this.arranger.removeFromNodesSet((IOptimizationElement)element);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Turns the removed slaves into the id strings stored in duplicateNodes.
		[SpecialName]
		private sealed class ElementIdMapper : Function
		{
			internal ElementIdMapper()
			{
			}

			public object apply(object element)
			{
				return AbstractEntityArranger.getElementId((IOptimizationElement)element);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Terminal action of the setNodes pipeline, forwarding each node to
		// registerSubsequentNodes.
		[SpecialName]
		private sealed class SubsequentNodeCollector : Consumer
		{
			private readonly AbstractEntityArranger arranger;

			internal SubsequentNodeCollector(AbstractEntityArranger arranger)
			{
				this.arranger = arranger;
			}

			public void accept(object node)
			{
				this.arranger.registerSubsequentNodes((INode)node);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class NodeElementMapper : Function
		{
			internal NodeElementMapper()
			{
			}

			public object apply(object element)
			{
				return AbstractEntityArranger.toNodeElement((IOptimizationElement)element);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Guards the setNodes pipeline against null elements before the type check and cast.
		[SpecialName]
		private sealed class NonNullElementFilter : Predicate
		{
			internal NonNullElementFilter()
			{
			}

			public bool test(object element)
			{
				return Objects.nonNull((IOptimizationElement)element);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Applies the same test as NodeTypeFilter, here in the setNodes pipeline.
		[SpecialName]
		private sealed class NodeElementFilter : Predicate
		{
			internal NodeElementFilter()
			{
			}

			public bool test(object element)
			{
				return AbstractEntityArranger.isNodeElement((IOptimizationElement)element);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
