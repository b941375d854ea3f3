/*
 * Keeps resource duty hours overlapping one walked day's range, reading the window end in that
 * day's zone, unlike the node filter, which uses the window's own zone.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceHoursRangeFilter : Predicate
    {
        private readonly DayTableBuilder builder;
        private readonly ZonedDateTime dayStart;
        private readonly ZonedDateTime dayEnd;
        internal ResourceHoursRangeFilter(DayTableBuilder builder, ZonedDateTime dayStart, ZonedDateTime dayEnd) { this.builder = builder; this.dayStart = dayStart; this.dayEnd = dayEnd; }
        public new bool test(object s)
        {
            return builder.OverlapsRangeInZone(dayStart, dayEnd, (IDutyHours)s);
        }
    }
}
