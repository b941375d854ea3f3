/*
 * Declares a mutable assignment result. It collects constraints, ring-centroid candidates,
 * resources, elements and savings revisions, and carries a validity flag. Readers can get the
 * primary and secondary candidates, a maximum-bound candidate, the total cost, a completeness
 * check and an element-to-route map.
 */
using System.Collections.Generic;

using Optional = java.util.Optional;
using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using IElementConstraint = com.draravan.jopt.framework.Caching.IElementConstraint;
using RingCentroid = com.draravan.jopt.framework.Geometry.RingCentroid;
using Saving = com.draravan.jopt.revision.algorithm.Connections.Saving;



namespace com.draravan.jopt.framework.Elements
{
	public interface IAssignmentResult
	{
		void AddConstraint(IElementConstraint constraint);

		void AddCandidate(RingCentroid candidate);

		void AddResources(java.util.List resources);

		void SetValid(bool valid);

		java.util.List GetResources();

		void RemoveCandidate(RingCentroid candidate);

		/// <summary>
		/// Unlike RemoveCandidate, this returns a bool.
		/// </summary>
		bool RemoveElement(IOptimizationElement element);

		void SetCandidate(RingCentroid candidate);

		RingCentroid MaxBound();

		IElementConstraint GetConstraint();

		java.util.List GetElements();

		RingCentroid GetPrimaryCandidate();

		void AddElement(IOptimizationElement element);

		void AddRevision(Saving saving);

		java.util.List GetRevisions();

		RingCentroid GetSecondaryCandidate();

		java.util.Map GetElementRouteMap();

		double GetTotalCost();

		bool IsComplete();

		void SetElementMap(java.util.Map elementMap);

		/// <summary>
		/// Returns a java.util.Optional, so callers must handle an empty result, whereas
		/// GetElementRouteMap returns a plain map.
		/// </summary>
		Optional GetOptionalElementMap();
	}

}
