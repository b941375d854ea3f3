/*
 * Puts each resource entry of a day into an id-to-hours index; a resource with several windows
 * that day keeps the last.
 */
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceHoursIndexer : Consumer
    {
        private readonly Map index;
        internal ResourceHoursIndexer(Map index) { this.index = index; }
        public new void accept(object s)
        {
            DayTableBuilder.IndexByResourceId(index, (Pair)s);
        }
    }
}
