/*
 * For each day of the node hours table, has the builder sum the entries' visit durations into the
 * visit duration table.
 */
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class VisitDurationSummer : BiConsumer
    {
        private readonly DayTableBuilder builder;
        internal VisitDurationSummer(DayTableBuilder builder) { this.builder = builder; }
        public new void accept(object s, object t)
        {
            builder.SumVisitDurations((ZonedDateTime)s, (List)t);
        }
    }
}
