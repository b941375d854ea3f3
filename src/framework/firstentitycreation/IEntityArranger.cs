/*
 * Declares a serializable holder of the inputs an entity is created from. Nodes, pillar nodes and
 * resources can be added one at a time or replaced as whole sets, and createEntity returns an
 * IEntity given a property provider, cost assessor, node unassigner and IOptimization. reset takes
 * no arguments.
 */
using System;

namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IEntityArranger : global::java.io.Serializable.__Interface
	{
		// The node set's element type is IOptimizationElement, which is wider than INode. setNodes
		// therefore accepts any optimization element, while the single-element add takes only
		// INode.
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Set getNodesSet();

		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		global::java.util.Set getPillars();

		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.Set getResourcesSet();

		void addOptimizationElement(global::com.draravan.jopt.member.unit.node.INode @in);

		void addOptimizationElement(global::com.draravan.jopt.member.unit.node.IPillarNode ipn);

		void addOptimizationElement(global::com.draravan.jopt.member.unit.resource.IResource ir);

		// The two Optionals hold a Comparator<IOptimizationElement> and a Comparator<IResource>,
		// and either may be empty. The shorter overload below takes neither of them.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/resource/IResource;>;>;Lcom/draravan/jopt/framework/body/IOptimization;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		global::com.draravan.jopt.member.bucket.entity.IEntity createEntity(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::java.util.Optional o1, global::java.util.Optional o2, global::com.draravan.jopt.framework.body.IOptimization io);

		global::com.draravan.jopt.member.bucket.entity.IEntity createEntity(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.body.IOptimization io);

		// The argument is a java.util.Set, so elements equal under equals collapse into one entry.
		// The same holds for setResources and setPillars.
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		void setNodes(global::java.util.Set s);

		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void setResources(global::java.util.Set s);

		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		void setPillars(global::java.util.Set s);

		void reset();
	}
}
