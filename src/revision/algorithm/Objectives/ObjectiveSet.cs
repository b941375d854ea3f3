using com.draravan.jopt.revision.algorithm;
using com.google.common.collect;
using java.util.function;

using Double = java.lang.Double;
using Object = java.lang.Object;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    /// <summary>
    /// The predefined cost buckets ObjectiveCostModel suggests: the bucket "all", which covers every
    /// weight of WeightProperties.AllDescriptors and is scored by the joined cost of the
    /// algorithm's current best entity.
    /// </summary>
    public sealed class ObjectiveSet : Object
    {
        /// <summary>
        /// The list holds exactly one bucket, named "all", and is built once during static
        /// initialization of ObjectiveSet.
        /// </summary>
        internal static ImmutableList AllObjectives = ImmutableList.of(CostBucket.NewBuilder().SetName("all")
            .SetJoinedCostFunction(new JoinedCostFunction()).AddWeightItems((java.lang.Iterable) WeightProperties.AllDescriptors)
            .Build());

        private sealed class JoinedCostFunction : Function
        {
            public object apply(object value)
            {
                // The value must be an IOptimizationAlgorithm for this cast to succeed. The joined
                // cost is boxed because Function returns an object.
                return Double.valueOf(((IOptimizationAlgorithm) value).getCurrentBestEntity().getJoinedCost());
            }
        }
    }
}
