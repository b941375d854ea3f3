/*
 * Declares a constraint on one element edge. It tries an assignment through an entity cost
 * assessor, reports the candidate cost and whether the edge is violated, and exposes its resource,
 * assignment context, index and count.
 */
using System;

using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
using IResource = com.draravan.jopt.member.unit.resource.IResource;

using com.draravan.jopt.framework.Elements;


namespace com.draravan.jopt.framework.Caching
{
	public interface IElementConstraint
	{
		bool TryAssign(IEntityCostAssessor ieca, ElementEdge edge);
		/// <summary>
		/// Differs from the two-argument overload only by the resourceReduction flag.
		/// </summary>
		bool TryAssign(IEntityCostAssessor ieca, ElementEdge edge, bool resourceReduction);
		double GetCandidateCost(ElementEdge edge);
		bool IsViolated(ElementEdge edge);
		IAssignmentResult GetContext();
		IResource GetResource();
		/// <summary>
		/// Marked [Obsolete], as are ValidateLegacy and GetLegacyCost, so the compiler warns at
		/// each use.
		/// </summary>
		[Obsolete]
		void ResetLegacy();
		[Obsolete]
		void ValidateLegacy();
		bool IsEmpty();
		IResource GetAlternateResource();
		int GetIndex();
		int GetCount();
		[Obsolete]
		double GetLegacyCost();
		void Commit();
	}

}
