/*
 * Declares a helper paired with an entity cost assessor. It holds that assessor and an optional
 * optimization, evaluates one node of a route at a time, records node evaluations and scales
 * millisecond times. Node evaluation takes the latest evaluated holder along with the new node and
 * returns a holder for that node.
 */
using Optional = java.util.Optional;

using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.assessment.costassessor
{
	public interface ICostAssessorHelper
	{
	
		void SetCostAssessor(IEntityCostAssessor ieca);
	
		/// <summary>
		/// routeBeginningFlag marks a node at the start of a route, and
		/// latestEvaluatedNodeDataHolder carries the state from earlier evaluation.
		/// </summary>
		EvaluatedNodeDataHolder EvaluateNode(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider properties, com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicRoute, double latestTime, long elapsedTime, com.draravan.jopt.member.unit.node.INode node, EvaluatedNodeDataHolder latestEvaluatedNodeDataHolder, long entityInstanceCount, bool routeBeginningFlag);
	
		void RecordNodeEvaluation(com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicRoute, com.draravan.jopt.member.unit.node.INode node, EvaluatedNodeDataHolder latestEvaluatedNodeDataHolder);

		IEntityCostAssessor GetCostAssessor();
	
		void SetOptimization(IOptimization optimization);
	
		/// <summary>
		/// The result is wrapped in a java.util.Optional, so callers must handle the case where no
		/// optimization is present.
		/// </summary>
		Optional GetOptionalOptimization();
	
		long ComputeScaledValue(long timeInMs);
	}
}
