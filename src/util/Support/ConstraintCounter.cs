/*
 * For each day in the node hours table, hands the day and its node entries to the builder, which
 * stores that day's constraint counts and overlaps.
 */
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ConstraintCounter : BiConsumer
    {
        private readonly DayTableBuilder builder;
        internal ConstraintCounter(DayTableBuilder builder) { this.builder = builder; }
        public new void accept(object s, object t)
        {
            builder.CountConstraints((ZonedDateTime)s, (List)t);
        }
    }
}
