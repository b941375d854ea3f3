/*
 * Declares a scored candidate element that carries a distance, a duration and a distance-angle
 * value; the score is its only writable property.
 */
using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using DistanceAngle = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.DistanceAngle;

namespace com.draravan.jopt.framework.Elements
{

	public interface IElementCandidate
	{
		double GetScore();

		IOptimizationElement GetElement();

		DistanceAngle GetDistanceAngle();

		double GetDistance();

		double GetDuration();

		void SetScore(double score);
	}

}
