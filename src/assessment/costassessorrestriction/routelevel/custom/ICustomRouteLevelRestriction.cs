namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom
{
	/// <summary>A route restriction written by the user and attached to the cost assessor.</summary>
	public interface ICustomRouteLevelRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction
	{
	}
}
