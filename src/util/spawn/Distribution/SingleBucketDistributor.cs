/*
 * Puts everything into a single group without assessment, one pair whose left list copies the
 * second set and whose right list copies the first.
 */
namespace com.draravan.jopt.util.spawn.Distribution
{
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using Pair = org.apache.commons.lang3.tuple.Pair;
	using Collections = java.util.Collections;
	using ArrayList = java.util.ArrayList;

	public sealed class SingleBucketDistributor : EntitySpawner
	{
		public SingleBucketDistributor(OptimizationFactory factory)
			: base(factory)
		{
		}

		internal sealed override java.util.List BuildRouteGroups(IPropertyProvider provider, IEntityCostAssessor assessor, java.util.Set firstSet, java.util.Set secondSet)
		{
			// The provider and assessor are ignored, and the outer singleton list cannot be
			// modified.
			return Collections.singletonList(Pair.of(new ArrayList((java.util.Collection)secondSet), new ArrayList((java.util.Collection)firstSet)));
		}
	}
}
