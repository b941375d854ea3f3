/*
 * Keeps capacity copies whose minutes exceed the overlap pair's minutes; equal or smaller copies
 * are left alone, so a capacity is only ever lowered.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class LargerCapacityFilter : Predicate
    {
        private readonly Pair overlap;
        internal LargerCapacityFilter(Pair overlap) { this.overlap = overlap; }
        public new bool test(object s)
        {
            Pair capacity = (Pair)s;
            return ResourceCapacityChecker.IsLarger(overlap, capacity);
        }
    }
}
