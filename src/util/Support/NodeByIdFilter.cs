/*
 * Matches nodes by id with string equality, used to find the node for each entry while building a
 * day's node options.
 */
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeByIdFilter : Predicate
    {
        private readonly string nodeId;
        internal NodeByIdFilter(string nodeId) { this.nodeId = nodeId; }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.HasNodeId(nodeId, (INode)s);
        }
    }
}
