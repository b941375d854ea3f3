/*
 * Keeps capacity copies for the same resource as the overlap pair, compared with equals, so only
 * that resource's capacity gets limited.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class SameResourceFilter : Predicate
    {
        private readonly Pair overlap;
        internal SameResourceFilter(Pair overlap) { this.overlap = overlap; }
        public new bool test(object s)
        {
            Pair capacity = (Pair)s;
            return ResourceCapacityChecker.IsSameResourcePair(overlap, capacity);
        }
    }
}
