/*
 * Reads the base visit duration from the middle of a node entry triple for the per-day visit
 * duration sum.
 */
using java.lang;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class TripleMiddleMapper : Function
    {
        internal TripleMiddleMapper() { }
        public new object apply(object s)
        {
            return (Integer)((Triple)s).getMiddle();
        }
    }
}
