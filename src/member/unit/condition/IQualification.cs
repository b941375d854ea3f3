namespace com.draravan.jopt.member.unit.condition
{
	/// <summary>
	/// A qualification of a resource, working hours or node, the counterpart a constraint asks
	/// for. Elements keep them by class.
	/// </summary>
	public interface IQualification : global::java.io.Serializable.__Interface
	{
	}
}
