/*
 * Keeps day entries whose best capacity pair holds exactly the given maximum minutes; ties across
 * days all pass and the earliest is chosen afterwards.
 */
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class MaxCapacityFilter : Predicate
    {
        private readonly int maxCapacity;
        internal MaxCapacityFilter(int maxCapacity) { this.maxCapacity = maxCapacity; }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.HasMaxCapacity(maxCapacity, (Map.Entry)s);
        }
    }
}
