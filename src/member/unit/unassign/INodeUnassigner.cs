/*
 * Keeps a serializable list of unassigned optimization elements, which can be added to, searched
 * by id, counted, removed from and cleared. unassignNodes takes a list of IEntity and a list of
 * IOptimizationElement and returns a list of INodeFilterReason.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.unassign
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public interface INodeUnassigner : global::java.io.Serializable.__Interface
	{
		// The list parameter accepts any IOptimizationElement subtype, so a list typed to a
		// subtype can be passed directly.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		void addUnassignedNodes(global::java.util.List l);

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getUnassignedNodes();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		global::java.util.List unassignNodes(global::java.util.List l1, global::java.util.List l2);

		int getUnassignedNodesCount();

		bool hasUnassignedNodes();

		void cleanUnassignedNodeList();

		bool removeUnassignedNode(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		bool removeUnassignedNodes(global::java.util.List l);

		// Returns every match as a list, so more than one element per id is allowed.
		// getUnassignedFirstNodeById returns an Optional that can be empty.
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getUnassignedNodesById(string str);

		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Optional getUnassignedFirstNodeById(string str);
	}
}
