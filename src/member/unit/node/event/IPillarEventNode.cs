namespace com.draravan.jopt.member.unit.node.@event
{
	/// <summary>An event node that is also a pillar.</summary>
	public interface IPillarEventNode : global::com.draravan.jopt.member.unit.node.IPillarNode
	{
	}
}
