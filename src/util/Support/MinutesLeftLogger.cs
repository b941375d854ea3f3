/*
 * Logs one day of remaining resource minutes at debug level as the formatted day followed by its
 * resource pairs.
 */
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class MinutesLeftLogger : Consumer
    {
        internal MinutesLeftLogger() { }
        public new void accept(object s)
        {
            Map.Entry entry = (Map.Entry)s;
            ResourceCapacityChecker.LogMinutesLeft(entry);
        }
    }
}
