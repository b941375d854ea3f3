/*
 * Computes a Saving for two optimization elements and a resource, or builds one from three node
 * connector items. It keeps a last Saving through GetLastSaving and SetLastSaving and hands out
 * its node edge connector and entity cost assessor.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Connections
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface ISavingsCalculator
	{
		global::com.draravan.jopt.revision.algorithm.Connections.Saving CalculateSaving(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.member.unit.resource.IResource ir);

		global::com.draravan.jopt.revision.algorithm.Connections.Saving GetLastSaving();

		global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetNodeConnector();

		/// <summary>
		/// Takes three connector items, whereas CalculateSaving takes two elements and a resource.
		/// </summary>
		global::com.draravan.jopt.revision.algorithm.Connections.Saving CreateSaving(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3);

		void SetLastSaving(global::com.draravan.jopt.revision.algorithm.Connections.Saving s);

		global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetCostAssessor();
	}
}
