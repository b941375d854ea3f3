/*
 * Predicate over a resource's duty hours that keeps those whose start, truncated to the day in the
 * hours' own zone, equals the given day; the collector uses the first match.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DayHoursFilter : Predicate
    {
        private readonly EntityAssessmentCollector collector;
        private readonly ZonedDateTime day;
        internal DayHoursFilter(EntityAssessmentCollector collector, ZonedDateTime day) { this.collector = collector; this.day = day; }
        public new bool test(object s)
        {
            IDutyHours hours = (IDutyHours)s;
            return collector.StartsOnDay(day, hours);
        }
    }
}
