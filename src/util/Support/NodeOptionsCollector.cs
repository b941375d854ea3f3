/*
 * For each day with node entries, has the checker build the day's node options and put them into
 * the shared map that becomes the checker's immutable per-day option table.
 */
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeOptionsCollector : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        private readonly Map options;
        internal NodeOptionsCollector(ResourceCapacityChecker checker, Map options) { this.checker = checker; this.options = options; }
        public new void accept(object s)
        {
            ZonedDateTime day = (ZonedDateTime)s;
            checker.CollectNodeOptions(options, day);
        }
    }
}
