namespace com.draravan.jopt.assessment.costassessorrestriction
{
	/// <summary>
	/// The root of every restriction of the cost assessor: node, route, multi-route and job
	/// restrictions. The assessor sorts restrictions by their sub-interface.
	/// </summary>
	public interface IEntityCostAssessorRestriction
	{
	}
}
