/*
 * Formats an entity's progress as a one-line summary. When an optimization is attached, it
 * publishes that summary, the algorithm title and the current progress as an OptimizationProgress
 * on the optimization's hak subject. The base class's stream prints the same summary text.
 */
using System;
namespace com.draravan.jopt.framework.stream.progress
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using OptimizationProgress = com.draravan.jopt.framework.outcomewrapper.OptimizationProgress;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using ikvm.@internal;

	public class SimpleProgressStreamer : AbstractProgessStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getAsProgressString(IEntity ie)
		{
			// Runs before any value below is read. It runs on every call: once per print stream,
			// plus once more when publishing.
			ie.updateJointEntityBaseValueWithOwnRoutes();
			string str = "";
			long totalTime;
			// The three times are summed, then divided by 1000 and by 3600 with whole-number
			// division. For example, 3,600,000 + 1,800,000 + 5,400,000 = 10,800,000 gives 3 hours,
			// while a total of 5,399,999 gives 1.
			long totalTimeInHours = (totalTime = ie.getJoinedDetailController().getCurTransitTime() + ie.getJoinedDetailController().getCurIdleTime() + ie.getJoinedDetailController().getCurProductiveTime()) / 1000L / 3600L;
			double d = 0;
			// Guards the utilization ratio against division by zero; when no time is recorded, it
			// stays 0.
			if (totalTime > 0) 
			{
				// Share of productive time: 5,400,000 out of 10,800,000 gives 0.5, shown as TU[%]
				// 50.
				d = (double)ie.getJoinedDetailController().getCurProductiveTime() / (double)totalTime;
			}
			str = str + "PC " + java.lang.String.valueOf(getCurrentProgress()) + ", RE " + getCurrentRepetion();
			str = str + ", AL " + getOptimizationAlgorithm().getTitle();
			// TC is the sum of RC and EC; for example, 3 routes and 40 elements give TC 43.
			str = str + ", JC " + java.lang.String.valueOf(ie.getJoinedCost()) + ", RC " + ie.getRouteCount() + ", EC " + ie.getTotalRoutesOptimizableElementsCount() + ", TC " + (ie.getRouteCount() + ie.getTotalRoutesOptimizableElementsCount()) + "";
			str = str + ", TT[h] " + (int)totalTimeInHours + "";
			str = str + ", TU[%] " + ByteCodeHelper.d2i(d * 100.0) + "";
			// The distance is cut to a whole number before dividing by 1000.0, so 12345.7 is shown
			// as 12.345.
			str = str + ", TD[km] " + java.lang.String.valueOf(ByteCodeHelper.d2i(ie.getJoinedDetailController().getCurDistance()) / 1000.0) + "";
			// Debug data follows a comma and a space, so with the default empty string the line
			// ends in a trailing comma and space.
			return (str + ", " + getDebugData());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimpleProgressStreamer(IOptimizationAlgorithm ioa) : base(ioa)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void stream2Optimization(IEntity ie)
		{
			if (getOptimization() != null)
			{
				// The text is built before the event, so the published progress carries the same
				// summary that gets printed.
				string str = getAsProgressString(ie);
				OptimizationProgress optiProgress = new OptimizationProgress(ie, getOptimization(), getOptimizationAlgorithm().getTitle(), getCurrentProgress(), str);
				getOptimization().getOptimizationEvents().hak.onNext(optiProgress);
			}
		}
	}
}
