/*
 * Declares a serializable component that works on entities, cost assessment and node filtering.
 * reArrangeHardConditions takes a list of entities and returns nothing. arrangeConditions returns
 * a List<IOptimizationElement> for one entity. Two overloads of extractHardViolatingNodes return
 * INodeFilterReason lists, one for a whole entity and one for a list of routes.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IEntityConditionArranger : global::java.io.Serializable.__Interface
	{
		// Returns nothing, so any outcome shows only as changes to the passed entities or the
		// other arguments.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;)V")]
		void reArrangeHardConditions(global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);

		// Takes the same assessor, unassigner and property provider as the list form, but for a
		// single entity, and returns List<IOptimizationElement>.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List arrangeConditions(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		global::java.util.List extractHardViolatingNodes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);

		// The list holds ILogicEntityRoute objects. This overload adds a bool argument that the
		// entity overload lacks, and it takes no entity.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		global::java.util.List extractHardViolatingNodes(global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b);
	}
}
