/*
 * Maps a day entry to its day key, so the earliest day with the top capacity can be picked.
 */
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class EntryDayMapper : Function
    {
        internal EntryDayMapper() { }
        public new object apply(object s)
        {
            return (ZonedDateTime)((Map.Entry)s).getKey();
        }
    }
}
