/*
 * Extends the node-to-node relation with one setter for a time comparison juncture, given as two
 * boolean flags whose meaning lies with implementations.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation"
	})]
	public interface INode2NodeTempusRelation : global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation, global::java.io.Serializable.__Interface
	{
		void setTimeComparisonJuncture(bool b1, bool b2);
	}
}
