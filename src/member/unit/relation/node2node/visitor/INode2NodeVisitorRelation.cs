/*
 * Extends the node-to-node relation with setters for forced visitor and route rules: same or
 * different visitor, same or different route, and a combined same-visitor, different-route form.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.relation.node2node.visitor
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation"
	})]
	public interface INode2NodeVisitorRelation : global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation, global::java.io.Serializable.__Interface
	{
		void setIsForcedDifferentVisitor();

		void setIsForcedSameVisitor();

		void setIsForcedSameRoute();

		// This is the only setter here that takes an argument.
		void setIsForcedDifferentRoute(bool b);

		void setIsForcedSameVisitorForcedDifferentRoute();
	}
}
