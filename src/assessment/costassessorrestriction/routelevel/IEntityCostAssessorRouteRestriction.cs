using Optional = java.util.Optional;
using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
using com.draravan.jopt.assessment.costassessor;



namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	/// <summary>
	/// Interface for all entity cost assessor restrictions on route level.
	/// 
	/// 
	/// </summary>
	public interface IEntityCostAssessorRouteRestriction : IEntityCostAssessorRestriction
	{
	
		/// <summary>
		/// Constructs an entity restriction result holding the verification results for the given route.
		/// </summary>
		///  <param name="currentlyAssessedRoute"> </param>
		///  <param name="entityEnteringTheRoute"> </param>
		///  <param name="entityCostAssessor"> the entity cost assessor, that is requesting the restriction check </param>
		///  <param name="restrictiveRouteFilterMode">
		///            true if this assessment is executed in restrictive routes assessment mode, false in parallel assessment mode </param>
		///  <returns> an entity restriction result </returns>
		IEntityRestrictionResult invokeRestriction(Optional currentlyAssessedRoute, ILogicEntityRoute entityEnteringTheRoute, IEntityCostAssessor entityCostAssessor, bool restrictiveRouteFilterMode);
	
		/// <param name="route"> </param>
		void updateRoute(ILogicEntityRoute route);
	}
}
