/*
 * Installs an empty algorithm list and, unlike ComprehensiveScheme, never calls postCreate.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
    [SourceFile(null)]
    public sealed class EmptyScheme : BaseOptimizationScheme
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptyScheme(IOptimization optimization) : base(optimization)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void create()
        {
            setOptimizationAlgorithms((List) new ArrayList());
        }
    }
}
