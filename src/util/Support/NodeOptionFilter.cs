/*
 * Keeps node day options whose node has the same id as the given node, so a node finds its option
 * for a day.
 */
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeOptionFilter : Predicate
    {
        private readonly INode node;
        internal NodeOptionFilter(INode node) { this.node = node; }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.IsForNode(node, (NodeDayOption)s);
        }
    }
}
