/*
 * For one node-resource overlap pair, lowers the matching resource's capacity copies in the list
 * to the overlap minutes wherever they are larger.
 */
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class CapacityLimiter : Consumer
    {
        private readonly List capacities;
        internal CapacityLimiter(List capacities) { this.capacities = capacities; }
        public new void accept(object s)
        {
            ResourceCapacityChecker.LimitCapacity(capacities, (Pair)s);
        }
    }
}
