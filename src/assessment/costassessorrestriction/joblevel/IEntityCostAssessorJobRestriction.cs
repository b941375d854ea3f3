using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;
using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;


namespace com.draravan.jopt.assessment.costassessorrestriction.joblevel
{
	/// <summary>
	/// Interface for entity cost assessor restrictions on job level.
	/// 
	/// 
	/// </summary>
	public interface IEntityCostAssessorJobRestriction : IEntityCostAssessorRestriction
	{
	
		/// <summary>
		/// Constructs an entity restriction result holding the verification results for the given entity object depending
		/// on the entity cost assessment mode.
		/// </summary>
		/// <param name="entity">
		///            the entity to be assessed </param>
		/// <param name="restrictiveRouteFilterMode">
		///            true, if asssessment is executed in restrictive routes assessment mode, false, if executed in parallel assessment mode </param>
		/// <returns> an entity restriction result </returns>
		IEntityRestrictionResult invokeRestriction(IEntity entity, bool restrictiveRouteFilterMode);
	
		/// <summary>
		/// Refreshes the restriction for the given entity. Call this before invokeRestriction so
		/// the result reflects the entity's current state.
		/// </summary>
		void updateEntity(IEntity entity);
	
	
		/// <summary>
		/// Getter for entity restriction result, that holds the latest verification results of this entity
		/// cost assessor restriction.
		/// </summary>
		/// <returns> a restriction result </returns>
		IEntityRestrictionResult getRestrictionResult();
	}
}
