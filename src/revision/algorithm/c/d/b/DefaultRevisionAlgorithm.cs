/*
 * A RevisionAlgorithm variant whose no-argument Advance installs PowerScalingStrategy. Its scaling
 * therefore uses the fixed 0.01 exponent and the 1500/150 caps instead of the strategy the base
 * class installs. Grouping costs and applying functions are inherited unchanged.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.revision.algorithm.Adaptive.Scaling;
using com.draravan.jopt.revision.algorithm.Objectives;
using java.time;

namespace com.draravan.jopt.revision.algorithm.c.d.b
{
	public sealed class DefaultRevisionAlgorithm : RevisionAlgorithm
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureInitialized4()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DefaultRevisionAlgorithm(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, Duration duration)
			: base(objective, costAssessor, optimization, duration)
		{
		}

		/// <summary>
		/// Defaults to a zero-millisecond duration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DefaultRevisionAlgorithm(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization)
			: this(objective, costAssessor, optimization, Duration.ofMillis(0L))
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DefaultRevisionAlgorithm(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, int iterations)
			: base(objective, costAssessor, optimization, iterations)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void Advance()
		{
			Strategy = new PowerScalingStrategy();
		}

		/// <summary>
		/// Calling a static method of the base type forces RevisionAlgorithm's static constructor
		/// to run first, so its shared statics and assertion flag are ready.
		/// </summary>
		static DefaultRevisionAlgorithm()
		{
			RevisionAlgorithm.EnsureInitialized();
		}
	}
}
