/*
 * Declares a scheme bundling what an optimization uses: an auto filter runner, a cost assessor and
 * a list of IOptimizationAlgorithm, each with a setter and a getter. create and postCreate take no
 * arguments and return nothing. initAssessor receives a property provider, a node connector and a
 * node unassigner. Four getters build optional restriction lists from a property provider and a
 * node connector, and separate attach methods add custom node-level and route-level restrictions.
 */
using System.Collections.Generic;

namespace com.draravan.jopt.framework.body.scheme
{
	public interface IOptimizationScheme
	{
		void create();

		global::com.draravan.jopt.member.unit.filter.auto.IAutoFilterRunner getAutoFilter();

		global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getCostAssessor();

		/// <summary>
		/// Returns List&lt;IOptimizationAlgorithm&gt;. setOptimizationAlgorithms takes a list of
		/// the same type.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		global::java.util.List getOptimizationAlgorithms();

		/// <summary>
		/// The property provider and node connector passed here are the same kinds of arguments the
		/// restriction getters take.
		/// </summary>
		void initAssessor(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);

		/// <summary>
		/// Returns the IOptimization that the scheme is linked to. No setter for it is declared
		/// here.
		/// </summary>
		global::com.draravan.jopt.framework.body.IOptimization getOptimization();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
		void setOptimizationAlgorithms(global::java.util.List l);

		void setCostAssessor(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);

		void postCreate();

		void attachCustomNodeLevelRestriction(global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction icnlr);

		void attachCustomRouteLevelRestriction(global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction icrlr);

		/// <summary>
		/// Returns Optional&lt;List&lt;IEntityCostAssesorNodeRestriction&gt;&gt;. An empty Optional
		/// and a present but empty list are different results, and callers need to test both. The
		/// route, job and multi-route getters follow the same shape.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/nodelevel/IEntityCostAssesorNodeRestriction;>;>;")]
		global::java.util.Optional getAssessorNodeRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/routelevel/IEntityCostAssessorRouteRestriction;>;>;")]
		global::java.util.Optional getAssessorRouteRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/joblevel/IEntityCostAssessorJobRestriction;>;>;")]
		global::java.util.Optional getAssessorJobRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);

		/// <summary>
		/// The element type of the list is the class a in the b package under
		/// costassessorrestriction.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/b/a;>;>;")]
		global::java.util.Optional getAssessorMultiRouteRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);

		void setAutoFilter(global::com.draravan.jopt.member.unit.filter.auto.IAutoFilterRunner iafr);
	}
}
