/*
 * Accepts a collection of INode objects in one AddNodes call, leaving the handling to each
 * implementation.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.unassign
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface INodeCollector
	{
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		void AddNodes(global::java.util.Collection c);
	}
}
