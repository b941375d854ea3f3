/*
 * Declares selection of one ring centroid from a list of elements.
 */
using System.Collections.Generic;


namespace com.draravan.jopt.framework.Geometry
{
	public interface ICandidateSelector
	{
		RingCentroid SelectCandidate(java.util.List elements);
	}

}
