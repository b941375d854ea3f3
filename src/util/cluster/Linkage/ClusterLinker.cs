/*
 * Wraps one BiFunction and one BiPredicate given at construction and forwards each call to them
 * unchanged, applying the function to two accumulators and the predicate to pairs of objects.
 */
using java.util.function;
using com.draravan.jopt.util.cluster.Aggregation;

namespace com.draravan.jopt.util.cluster.Linkage
{
    public sealed class ClusterLinker : java.lang.Object
    {
        private BiFunction function;
        private BiPredicate predicate;

        public ClusterLinker(BiFunction bf, BiPredicate bp) : base()
        {
            this.function = bf;
            this.predicate = bp;
        }

        public object Apply(IClusterAccumulator first, IClusterAccumulator second)
        {
            return this.function.apply(first, second);
        }

        public bool Test(object obj1, object obj2)
        {
            return this.predicate.test(obj1, obj2);
        }

        public bool TestChain(object obj1, object obj2, object obj3)
        {
            // True only when obj1 and obj3 both pass against the same obj2, which is always the
            // second argument; if the first test fails the second is skipped.
            return this.predicate.test(obj1, obj2) && this.predicate.test(obj3, obj2) ? true : false;
        }

    }
}
