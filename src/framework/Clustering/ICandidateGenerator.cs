/*
 * Declares a generator that uses an entity cost assessor to produce a list of pairs. It works from
 * a current and a correct ring centroid plus three element lists: reduced, assessed-excluded and
 * valid-current. It also exposes its own elements.
 */
using System.Collections.Generic;
using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
using RingCentroid = com.draravan.jopt.framework.Geometry.RingCentroid;

namespace com.draravan.jopt.framework.Clustering
{
	public interface ICandidateGenerator
	{
	
		java.util.List GeneratePairs(IEntityCostAssessor ieca, RingCentroid currentSolution, RingCentroid correctSolution, java.util.List reducedElements, java.util.List assessedExcludedElements, java.util.List validCurrentElements);
	
		java.util.List GetElements();
	}

}
