/*
 * Declares one repair step. TryRepairEntity takes an entity, a property provider, a cost assessor
 * and a node unassigner, and returns java.util.Optional<IEntity>, so an empty result is possible
 * and callers must check for it.
 */
namespace com.draravan.jopt.framework.inputplausibility
{
	public interface IEntityFixer
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		global::java.util.Optional TryRepairEntity(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);
	}
}
