/*
 * Gathers nodes to be unassigned and, when the algorithm is bound, hands them to the
 * optimization's unassign manager. AddNodes adds into a shared set under the instance lock. Bind
 * then takes a snapshot of that set under the same lock, streams a warning, and passes the
 * snapshot with the bound algorithm's distinct entity working list to the manager. Finally it
 * removes the snapshot from the set.
 */
namespace com.draravan.jopt.member.unit.unassign
{
	[global::IKVM.Attributes.SourceFile("na-pe4LtcZI3_yZW4YAsogJIu7Kemr-ytKzFCbrqqANALrYXSNIL_eqrcS36UDN_u")]
[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.unassign.INodeCollector" })]
	public sealed class UnassignNodesAlgorithm : com.draravan.jopt.revision.algorithm.Hooks.OptimizationAlgorithmBase, INodeCollector
	{
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private java.util.Set nodes;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnassignNodesAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : base(ieca, io)
		{
			this.nodes = new java.util.HashSet();
		}

		// Synchronized on an instance method locks this, the same monitor Bind's lock blocks use,
		// so adds cannot interleave with the snapshot or the removal.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		public void AddNodes(java.util.Collection c)
		{
			nodes.addAll(c);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override void Bind(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa)
		{
			if (nodes.isEmpty())
			{
				return;
			}
			global::com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner;
            // With no unassign manager, the pending nodes stay in the set for a later Bind.
            if ((nodeUnassigner = this.GetOptimization().getUnassignNodeManager()) != null)
			{
				this.GetOptimization().getPropertyProvider().getWarningStreamer().stream(global::com.draravan.jopt.framework.codedefinition.WarningCode.InvalidNodeWarning, "Unassigning nodes.");
				global::com.draravan.jopt.member.unit.unassign.INodeUnassigner iNodeUnassigner = nodeUnassigner;
				java.util.List workingList = ioa.getDistinctEntityWorkingList();
				// Passes a copy so the removal below does not empty the list the unassigner
				// received.
				java.util.ArrayList copy;
				lock (this)
				{
					copy = new java.util.ArrayList(this.nodes);
				}
				iNodeUnassigner.unassignNodes(workingList, copy);
				// Removing only the snapshot keeps nodes added while unassignNodes ran: with
				// snapshot {A,B} and C added meanwhile, the set ends as {C}.
				lock (this)
				{
					this.nodes.removeAll(copy);
				}
			}
		}
	}
}
