/*
 * Keeps resource minutes pairs whose resource is among the option's visitable resources, so only
 * those can supply capacity for the node.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class OfferedResourceFilter : Predicate
    {
        private readonly NodeDayOption option;
        internal OfferedResourceFilter(NodeDayOption option) { this.option = option; }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.IsOfferedResource(option, (Pair)s);
        }
    }
}
