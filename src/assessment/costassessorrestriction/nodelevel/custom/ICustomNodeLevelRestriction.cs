namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
	/// <summary>A node restriction written by the user and attached to the cost assessor.</summary>
	public interface ICustomNodeLevelRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction
	{
	}
}
