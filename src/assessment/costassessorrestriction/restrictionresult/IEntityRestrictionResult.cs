using System.Collections.Generic;

using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using INode = com.draravan.jopt.member.unit.node.INode;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;

namespace com.draravan.jopt.assessment.costassessorrestriction.restrictionresult
{

	/// <summary>
	/// Interface for representing a cost assessor restriction result, that holds all the (invalid) nodes and
	/// violations of this result.
	/// 
	/// </summary>
	public interface IEntityRestrictionResult : java.io.Serializable.__Interface
	{
	
		/// <summary>
		/// Adds the given invalid node to the list of invalid nodes.
		/// </summary>
		/// <param name="node"> </param>
		void addInvalidNode(INode node);
	
		/// <summary>
		/// Adds the given violations to the list of violations.
		/// </summary>
		/// <param name="violations"> </param>
		void addViolations(java.util.List violations);
	
		/// <summary>
		/// Returns the list of invalid nodes of this cost assessor restriction.
		/// </summary>
		/// <returns> the list of invalid nodes </returns>
		java.util.List getInvalidNodes();
	
		/// <summary>
		/// Returns the violations gathered through addViolation and addViolations. The list is raw,
		/// so callers must cast each item to IViolation.
		/// </summary>
		java.util.List getViolations();
	
		/// <summary>
		/// Adds the given violation to the list of violations of this restriction result.
		/// </summary>
		/// <param name="violation"> </param>
		void addViolation(IViolation violation);
	}

}
