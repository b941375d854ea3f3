/*
 * Reads the minutes of a capacity pair, the key for sorting capacities from largest to smallest.
 */
using java.lang;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class PairCapacity : ToIntFunction
    {
        internal PairCapacity() { }
        public new int applyAsInt(object s)
        {
            return ((Number)((Pair)s).getRight()).intValue();
        }
    }
}
