/*
 * Turns two optimization elements and a resource into a Saving. CalculateSaving asks the node
 * connector for three connections: resource to second, resource to first, and first to second. It
 * passes them to the subclass's CreateSaving, which decides how they combine. The connector and
 * the cost assessor are set once at construction and cannot be null, and a last-saving slot lets
 * callers read a stored result.
 */
using System;

using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.assessment.costassessor;

namespace com.draravan.jopt.revision.algorithm.Connections {
	public abstract class NodeConnectionEvaluator : java.lang.Object, ISavingsCalculator {
		
		private INodeEdgeConnector nodeConnector;
		
		private IEntityCostAssessor costAssessor;
		
		private Saving lastSaving;
		
/// <summary>
/// Subclasses build the Saving from the three connections, in the argument order resource→second,
/// resource→first, first→second.
/// </summary>
public abstract Saving CreateSaving(INodeConnectorItem resourceToSecond, INodeConnectorItem resourceToFirst, INodeConnectorItem firstToSecond);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public NodeConnectionEvaluator(IEntityCostAssessor ieca, INodeEdgeConnector inec) {
			// The connector is checked before the assessor, so when both are null the connector
			// message is the one thrown.
			if (inec == null) {
				string connectorMessage = "NodeConnector can not be null!";
				throw new java.lang.IllegalArgumentException(connectorMessage);
			}
			if (ieca == null) {
				string assessorMessage = "EntityCostAssessor can not be null!";
				throw new java.lang.IllegalArgumentException(assessorMessage);
			}
			nodeConnector = inec;
			costAssessor = ieca;
			
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public INodeEdgeConnector GetNodeConnector() {
			return nodeConnector;
			
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public IEntityCostAssessor GetCostAssessor() {
			return costAssessor;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Saving CalculateSaving(IOptimizationElement ioe1, IOptimizationElement ioe2, IResource ir) {
			// The resource is cast to an element so it can serve as the starting point of a
			// connection lookup.
			INodeConnectorItem resourceToSecond = nodeConnector.getNodeConnection((IOptimizationElement)ir, ioe2, ir);
			INodeConnectorItem resourceToFirst;
			// When both arguments are the same object, the first lookup is reused instead of
			// querying the connector again.
			if ((object)ioe1 != (object)ioe2) {
				resourceToFirst = nodeConnector.getNodeConnection((IOptimizationElement)ir, ioe1, ir);
			}
			else {
				resourceToFirst = resourceToSecond;
			}
			INodeConnectorItem firstToSecond = nodeConnector.getNodeConnection(ioe1, ioe2, ir);
			// The Saving is returned, not stored; lastSaving changes only through SetLastSaving.
			return this.CreateSaving(resourceToSecond, resourceToFirst, firstToSecond);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetLastSaving(Saving saving) {
			lastSaving = saving;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Saving GetLastSaving() {
			return lastSaving;
			
		}
	}
}
