namespace com.draravan.jopt.member.unit.condition.resource
{
	/// <summary>A constraint held by a resource.</summary>
	public interface IResourceLevelConstraint : global::com.draravan.jopt.member.unit.condition.IConstraint
	{
	}
}
