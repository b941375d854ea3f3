/*
 * Maps a node to its id, building the capacity check's list of still open nodes.
 */
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeIdMapper : Function
    {
        internal NodeIdMapper() { }

        public new object apply(object s)
        {
            return ((INode)s).getId();
        }
    }
}
