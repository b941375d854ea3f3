/*
 * Defines an optimization scheme that, once created, builds a LateArrivalRestriction from its
 * optimization's property provider and attaches it as a custom node-level restriction; everything
 * else is inherited from DefaultOptimizationScheme.
 */
namespace com.draravan.jopt.framework.body.scheme
{

    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom;

    [SourceFile(null)]
    public sealed class CustomNodeRestrictionScheme : DefaultOptimizationScheme
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomNodeRestrictionScheme(IOptimization h)
      : base(h)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void postCreate()
        {
            LateArrivalRestriction h = new LateArrivalRestriction(base.getOptimization().getPropertyProvider());
            attachCustomNodeLevelRestriction(h);
        }
    }
}
