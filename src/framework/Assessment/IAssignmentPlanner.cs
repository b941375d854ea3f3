/*
 * Declares an assignment planner that uses an entity cost assessor to build lists of assignments.
 * It builds them either around a reference entity or from a set of available items and the set of
 * resources on a node. It also exposes its property provider, candidate selector, candidate
 * generator and resource list.
 */
using System.Collections.Generic;

using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
using ICandidateGenerator = com.draravan.jopt.framework.Clustering.ICandidateGenerator;
using ICandidateSelector = com.draravan.jopt.framework.Geometry.ICandidateSelector;

namespace com.draravan.jopt.framework.Assessment
{
	public interface IAssignmentPlanner
	{
	
		/// <returns> properties provider </returns>
		IPropertyProvider GetPropertyProvider();
	
		ICandidateSelector GetSelector();
	
		java.util.List BuildAssignments(IEntityCostAssessor ieca, IEntity referenceEntity);
	
		ICandidateGenerator GetAssessmentEngine();
	
		java.util.List GetResourceList();
	
		/// <summary>
		/// Both sets are raw java.util.Set values, so their element types are not checked at
		/// compile time.
		/// </summary>
		java.util.List BuildAssignmentsFromSets(IEntityCostAssessor ieca, java.util.Set available, java.util.Set resourcesOnNode);
	}

}
