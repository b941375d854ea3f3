/*
 * Holds a center point in Cartesian coordinates together with the latitude and longitude derived
 * from it, plus a radius and a minimum and maximum ring width that callers set separately; each
 * getter returns the last stored value, or zero before any setter runs.
 */
using System.Runtime.CompilerServices;
using java.lang;

namespace com.draravan.jopt.framework.Geometry
{
	public sealed class RingCentroid : Object
	{
		public double GetMinRingWidth()
		{
			return minRingWidth;
		}

		public double GetLatitude()
		{
			return latitude;
		}

		public double GetLongitude()
		{
			return longitude;
		}

		public double GetMaxRingWidth()
		{
			return maxRingWidth;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public RingCentroid()
		{
		}


		public void SetRingWidths(double minWidth, double maxWidth)
		{
			minRingWidth = minWidth;
			maxRingWidth = maxWidth;
		}


		public void SetRadius(double value)
		{
			radius = value;
		}

		public double GetRadius()
		{
			return radius;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCenter(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			// Latitude is the angle of z against the distance from the polar axis, so points
			// inside the sphere give the same latitude as their projection onto its surface.
			latitude = Math.toDegrees(Math.atan2(z, Math.sqrt(x * x + y * y)));
			// atan2 keeps the quadrant, so longitude lies between -180 and 180 degrees; with x and
			// y both zero it is 0.
			longitude = Math.toDegrees(Math.atan2(y, x));
		}

		private double GetX()
		{
			return x;
		}

		private double GetY()
		{
			return y;
		}

		private double GetZ()
		{
			return z;
		}

		private double x;

		private double y;

		private double z;

		private double latitude;

		private double longitude;

		private double radius;

		private double minRingWidth;

		private double maxRingWidth;

		private static double EarthRadiusKm = 6371.0d;
	}
}
