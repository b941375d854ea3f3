using System.Collections.Generic;


using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;
using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;


namespace com.draravan.jopt.assessment.costassessorrestriction.Generic
{
	/// <summary>
	/// Interface for all entity cost assessor restrictions providing necessary methods for
	/// verifying and processing of entities in a restrictive routes assessment mode as well as in the parallel mode.
	/// 
	/// </summary>
	public interface IGenericEntityRestriction : IEntityCostAssessorRestriction
	{
	
		/// <summary>
		/// Constructs the entity restriction results holding the verification results for the given entity object depending
		/// on the entity cost assessment mode.
		/// </summary>
		/// <param name="entity">
		///            an entity which should be restrictively assessed </param>
		/// <param name="restrictiveRouteFilterMode">
		///            true if this assessment is executed in restrictive routes assessment mode, false in parallel assessment mode </param>
		/// <returns> a list of entity restriction results </returns>
		java.util.List invokeRestriction(IEntity entity, bool restrictiveRouteFilterMode);
	
		/// <summary>
		/// Refreshes the restriction's internal state. It should be called before invokeRestriction
		/// once the underlying data has changed.
		/// </summary>
		void update();
	
	}
}
