/*
 * Sets a capacity pair's minutes to the overlap pair's minutes; the filters before it only let
 * through pairs of the same resource with a larger value.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class CapacityOverwriter : Consumer
    {
        private readonly Pair overlap;
        internal CapacityOverwriter(Pair overlap) { this.overlap = overlap; }
        public new void accept(object s)
        {
            Pair pair = (Pair)s;
            ResourceCapacityChecker.OverwriteCapacity(overlap, pair);
        }
    }
}
