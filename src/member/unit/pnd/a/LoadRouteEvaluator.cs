/*
 * A sealed class with no members and only a private constructor, so code outside it can never
 * create or extend it.
 */
using System;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.a
{
    [SourceFile(null)]
    public sealed class LoadRouteEvaluator : java.lang.Object
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private LoadRouteEvaluator()
        {
        }
    }
}
