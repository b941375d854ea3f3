/*
 * Declares the node-level restriction check, which runs for a single node of a route.
 */
using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;

using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;

using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using INode = com.draravan.jopt.member.unit.node.INode;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.route;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	/// <summary>
	/// Interface for entity cost assessor restrictions on node level.
	/// 
	/// 
	/// </summary>
	public interface IEntityCostAssesorNodeRestriction : IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Receives the entity, the route, the node, two further elements, the node's evaluated
		/// data and the calling assessor, along with the restrictive-versus-parallel mode flag. It
		/// returns a restriction result that holds invalid nodes and violations.
		/// </summary>
		IEntityRestrictionResult invokeRestriction(IEntity entity, ILogicEntityRoute logicRoute, INode node, IOptimizationElement element1, IOptimizationElement element2, EvaluatedNodeDataHolder endh, IEntityCostAssessor iEntityCostAssessor, bool restrictiveRouteFilterMode);
	}

}
