/*
 * Keeps node duty hours that overlap one walked day's range, reading the window end in the
 * window's own zone, so each matching window is filed under that day.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeHoursRangeFilter : Predicate
    {
        private readonly DayTableBuilder builder;
        private readonly ZonedDateTime dayStart;
        private readonly ZonedDateTime dayEnd;
        internal NodeHoursRangeFilter(DayTableBuilder builder, ZonedDateTime dayStart, ZonedDateTime dayEnd) { this.builder = builder; this.dayStart = dayStart; this.dayEnd = dayEnd; }
        public new bool test(object s)
        {
            return builder.OverlapsRange(dayStart, dayEnd, (IDutyHours)s);
        }
    }
}
