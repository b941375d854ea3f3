/*
 * Describes a serializable link between a master node and a related node under a relation mode,
 * with two checkRelation overloads that test the link against an entity and return an
 * IEntityRestrictionResult. Both overloads take the same entity, property provider and cost
 * adjuster, but in different orders, and the longer one also takes two route detail items.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.relation.node2node
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public interface INode2NodeRelation : global::java.io.Serializable.__Interface
	{
		// The cost adjuster comes before the property provider here, while the six-argument
		// overload below takes them the other way round.
		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster ica, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool b);

		global::com.draravan.jopt.member.unit.node.INode getMasterNode();

		global::com.draravan.jopt.member.unit.node.INode getRelatedNode();

		void setMasterNode(global::com.draravan.jopt.member.unit.node.INode @in);

		void setRelatedNode(global::com.draravan.jopt.member.unit.node.INode @in);

		// The mode type is nested in AbstracNode2NodeRelation, so every implementation of this
		// interface depends on that class for its set of modes.
		void setRelationMode(global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode annrrm);

		global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode getRelationMode();

		bool needsFullJobLevelEvaluation();

		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster ica, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi1, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi2, bool b);

		bool isFilterRelatedNodes();
	}
}
