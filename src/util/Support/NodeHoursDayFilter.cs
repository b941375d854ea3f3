/*
 * Keeps days for which the node hours table has a list, so node options are only collected for
 * days with node entries.
 */
using java.time;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeHoursDayFilter : Predicate
    {
        private readonly ResourceCapacityChecker checker;
        internal NodeHoursDayFilter(ResourceCapacityChecker checker) { this.checker = checker; }
        public new bool test(object s)
        {
            return checker.HasNodeHours((ZonedDateTime)s);
        }
    }
}
