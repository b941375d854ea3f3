/*
 * Turns each negative resource minutes pair of one day into a capacity warning in the collector's
 * warning list, carrying the resource, that day and the negative minutes.
 */
using java.time;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class CapacityWarningReporter : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        private readonly ZonedDateTime day;
        internal CapacityWarningReporter(ResourceCapacityChecker checker, ZonedDateTime day) { this.checker = checker; this.day = day; }
        public new void accept(object s)
        {
            checker.ReportCapacity(day, (Pair)s);
        }
    }
}
