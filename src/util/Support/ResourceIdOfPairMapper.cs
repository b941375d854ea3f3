/*
 * Reads the resource id from the right side of a resource entry pair.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceIdOfPairMapper : Function
    {
        internal ResourceIdOfPairMapper() { }
        public new object apply(object s)
        {
            return (string)((Pair)s).getRight();
        }
    }
}
