/*
 * Finds the geographic center of a list of elements and describes how they spread around it in
 * rings. SelectCandidate averages the elements as points on a sphere and stores the mean in a
 * RingCentroid, which converts it back to latitude and longitude. AssignRingWidths then measures
 * each element's distance from that center, sorts the elements into rings, and records the
 * smallest and largest per-ring spacing on the same RingCentroid.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace com.draravan.jopt.framework.Geometry
{
	public sealed class CentroidCalculator : Object, ICandidateSelector
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CentroidCalculator()
		{
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public RingCentroid SelectCandidate(List elements)
		{
			double sumX = 0.0d;
			double sumY = 0.0d;
			double sumZ = 0.0d;
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
				// Each position becomes a point on a sphere of radius 6371; averaging these
				// points, unlike averaging raw longitudes, puts the mean of 179 and -179 degrees
				// near 180 rather than 0.
				double pointX = 6371.0d * Math.cos(Math.toRadians(element.getLatitude())) * Math.cos(Math.toRadians(element.getLongitude()));
				double pointY = 6371.0d * Math.cos(Math.toRadians(element.getLatitude())) * Math.sin(Math.toRadians(element.getLongitude()));
				double pointZ = 6371.0d * Math.sin(Math.toRadians(element.getLatitude()));
				sumX += pointX;
				sumY += pointY;
				sumZ += pointZ;
			}
			// An empty list divides by zero here, so every coordinate becomes NaN.
			sumX /= elements.size();
			sumY /= elements.size();
			sumZ /= elements.size();
			RingCentroid centroid = new RingCentroid();
			centroid.SetCenter(sumX, sumY, sumZ);
			AssignRingWidths(elements, centroid);
			return centroid;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AssignRingWidths(List elements, RingCentroid centroid)
		{
			double maxDistance = 0.0d;
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
				double distance = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(centroid.GetLongitude(), centroid.GetLatitude(), element.getLongitude(), element.getLatitude());
				if (distance > maxDistance)
				{
					maxDistance = distance;
				}
			}
			// The radius is at least 10, which also keeps ringWidth above zero when all elements
			// share one place.
			if (maxDistance < 10.0d)
			{
				maxDistance = 10.0d;
			}
			centroid.SetRadius(maxDistance);
			int ringCount;
			// Starts with one ring per 20 elements, adds rings while each would be wider than
			// 400000, and caps the count at 20: 30 elements reaching 1000000 give 1 ring, then 3
			// rings of width 333333.
			if ((ringCount = elements.size() / 20) <= 0)
			{
				ringCount = 1;
			}
			if (maxDistance / (double)ringCount > 400000.0d)
			{
				ringCount = ByteCodeHelper.d2i(maxDistance / 400000.0d + 1.0d);
			}
			if (ringCount > 20)
			{
				ringCount = 20;
			}
			double ringWidth = maxDistance / (double)ringCount;
			int[] counts = new int[ringCount];
			double[] densities = new double[ringCount];
			Iterator iterator2 = elements.iterator();
			while (iterator2.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element2 = (com.draravan.jopt.member.unit.IOptimizationElement)iterator2.next();
				double distance = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(centroid.GetLongitude(), centroid.GetLatitude(), element2.getLongitude(), element2.getLatitude());
				// Ring j holds the distances from j to j+1 widths; the farthest element, at exactly
				// ringCount widths, goes into the last ring.
				int ringIndex = Math.min(ByteCodeHelper.d2i(distance / ringWidth), ringCount - 1);
				counts[ringIndex] = counts[ringIndex] + 1;
			}
			double maxDensity = 0.0d;
			double minDensity = double.MaxValue;
			int j = 0;
			while (j < counts.Length)
			{
				// Annulus area, with widths divided by 1000, over the ring's element count gives a
				// spacing per element: a ring at j 0 of width 2000 holding 4 elements has area
				// 12.57 and spacing 1.77.
				double ringArea = 3.1415926535897931 * Math.pow(ringWidth * (double)(j + 1) / 1000.0d, 2.0d) - 3.1415926535897931 * Math.pow(ringWidth * (double)j / 1000.0d, 2.0d);
				double density = double.MaxValue;
				// An empty ring keeps double.MaxValue, which makes maxDensity MaxValue and the
				// stored maximum width infinite after the multiplication by 1000.
				if (counts[j] > 0)
				{
					density = Math.sqrt(ringArea) / Math.sqrt((double)counts[j]);
				}
				densities[j] = density;
				if (density > maxDensity)
				{
					maxDensity = density;
				}
				if (density < minDensity)
				{
					minDensity = density;
				}
				j++;
			}
			centroid.SetRingWidths(minDensity * 1000.0d, maxDensity * 1000.0d);
		}
	}
}
