/*
 * Keeps one shared factory instance and offers static creators that choose a scheme or
 * optimization from a SpawnCategory by casting it to another enum.
 */
namespace com.draravan.jopt.util.spawn
{
	using com.draravan.jopt.framework.body.scheme;
	using com.draravan.jopt.framework.body;
	using com.draravan.jopt.util.spawn.enums;

	public sealed class OptimizationFactory : java.lang.Object
	{
		private static readonly OptimizationFactory instance;

		static OptimizationFactory()
		{
			instance = new OptimizationFactory();
		}

		public static OptimizationFactory GetInstance()
		{
			return instance;
		}

		public static IOptimizationScheme CreateScheme(SpawnCategory category, IOptimization io)
		{
			BaseOptimizationScheme scheme = null;
			// The cast keeps the category's underlying value, so only values equal to
			// SingleAssessmentValue or DefaultOptimizationSchemeValue build a scheme; anything
			// else returns null.
			SCHEME_TYPE schemeType = (SCHEME_TYPE)category;
			if (schemeType == SCHEME_TYPE.SingleAssessmentValue)
			{
				scheme = new EmptyScheme(io);
			}
			else if (schemeType == SCHEME_TYPE.DefaultOptimizationSchemeValue)
			{
				scheme = new DefaultOptimizationScheme(io);
			}
			return scheme;
		}

		internal OptimizationFactory()
		{
		}

		public static IOptimization CreateOptimization(SpawnCategory category)
		{
			Optimization optimization = null;
			// Only a category whose value equals OptimizationValue yields an Optimization; every
			// other returns null.
			OPTIMIZATION_TYPE optimizationType = (OPTIMIZATION_TYPE)category;
			if (optimizationType == OPTIMIZATION_TYPE.OptimizationValue)
			{
				optimization = new Optimization();
			}
			return optimization;
		}
	}
}
