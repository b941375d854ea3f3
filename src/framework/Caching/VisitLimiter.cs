/*
 * Tracks how much of a resource's time and distance budget the accepted visits have used, and
 * decides whether another visit may be added. The constructor fixes both budgets once. TryAddVisit
 * checks a visit against both remaining budgets through FitsDuration and FitsDistance before
 * charging it. RemoveVisit refunds the same amounts, and RemainingSeconds reports the time left.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.member.unit.node;
using java.lang;

namespace com.draravan.jopt.framework.Caching
{
    public sealed class VisitLimiter : Object
    {

		public double RemainingSeconds()
		{
			return maxSeconds - usedSeconds;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisitLimiter(com.draravan.jopt.member.unit.resource.IResource ir, com.draravan.jopt.member.unit.hours.IWorkingHours iwh)
        {
            maxSeconds = 0.0d;
            maxMeters = 0.0d;
            usedSeconds = 0.0d;
            usedMeters = 0.0d;
            durationPercent = 60.0d;
            distancePercent = 200.0d;
            workingHours = iwh;
            double maxHours = workingHours.getMaxHours();
            double hours = maxHours;
            // A negative working-hours limit means none is set there, so the resource's own limit
            // is used; distance below follows the same rule.
            if (maxHours < 0.0d)
            {
                hours = (double)((com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxHours();
            }
            maxSeconds = hours * 3600.0d;
            double maxDistanceKm = workingHours.getMaxDistanceKm();
            double kilometers = maxDistanceKm;
            if (maxDistanceKm < 0.0d)
            {
                kilometers = (double)((com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxDistance();
            }
            maxMeters = kilometers * 1000.0d;
        }


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryAddVisit(ElementEdge edge, bool force)
		{
			if (!(edge.GetElement() is INode))
			{
				return false;
			}
			INode node = (INode)edge.GetElement();
			bool fitsDuration = FitsDuration(edge);
			bool fitsDistance = FitsDistance(edge);
			// force accepts the visit past either limit, so usedSeconds can exceed maxSeconds; the
			// remaining budget then goes negative and later unforced visits with positive duration
			// fail.
			if ((fitsDuration && fitsDistance) || force)
			{
				usedSeconds += node.getBaseVisitDuration();
				usedMeters += edge.GetDistance();
				return true;
			}
			return false;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool RemoveVisit(ElementEdge edge)
		{
			if (!(edge.GetElement() is INode))
			{
				return false;
			}
			INode node = (INode)edge.GetElement();
			usedSeconds -= node.getBaseVisitDuration();
			usedMeters -= edge.GetDistance();
			// Any total under 0.1, negative ones included, is snapped to zero, so small
			// floating-point leftovers from add and remove pairs read as an empty budget.
			if (usedSeconds < 0.1d)
			{
				usedSeconds = 0.0d;
			}
			if (usedMeters < 0.1d)
			{
				usedMeters = 0.0d;
			}
			return true;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool FitsDuration(ElementEdge edge)
		{
			INode node = (INode)edge.GetElement();
			// A visit fits only if its duration is at most 60 percent of the time still free: with
			// maxSeconds 28800 and usedSeconds 8800 the limit is 12000.
			double limit = (maxSeconds - usedSeconds) * durationPercent / 100.0d;
			if (node.getBaseVisitDuration() > limit)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool FitsDistance(ElementEdge edge)
		{
			// Distance may use up to twice the remaining meters: with 50000 left, an edge of up to
			// 100000 passes.
			double limit = (maxMeters - usedMeters) * distancePercent / 100.0d;
			if (edge.GetDistance() > limit)
			{
				return false;
			}
			return true;
		}

		private com.draravan.jopt.member.unit.hours.IWorkingHours workingHours;

		private double maxSeconds;

		private double maxMeters;

		private double usedSeconds;

		private double usedMeters;

		private double durationPercent;

		private double distancePercent;
	}
}
