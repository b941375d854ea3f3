/*
 * Publishes the final entity as an OptimizationResult on the optimization's requested result
 * subject when an optimization is set. It uses the entity's own toString as the printed result
 * text.
 */
namespace com.draravan.jopt.framework.stream.result
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;

	using OptimizationResult = com.draravan.jopt.framework.outcomewrapper.OptimizationResult;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IKVM.Attributes;
	using ikvm.@internal;

	public class SimpleResultStreamer : AbstractResultStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimpleResultStreamer(IOptimizationAlgorithm ioa) : base(ioa)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void stream2Optimization(IEntity ie)
		{
			if (getOptimization() != null)
			{
				OptimizationResult optiResult = new OptimizationResult(ie, getOptimization());
				getOptimization().getOptimizationEvents().requestedResultSubject().onNext(optiResult);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getAsResultString(IEntity ie)
		{
			// The base class appends the debug string directly, so the printed line is
			// ie.toString() followed by the debug string with no space.
			return ie.toString();
		}
	}
}
