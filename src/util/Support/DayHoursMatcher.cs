/*
 * Same start-day test as the collector's private filter, used by the static visit check to pick
 * the first resource duty hours that start on the given day.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DayHoursMatcher : Predicate
    {
        private readonly EntityAssessmentCollector collector;
        private readonly ZonedDateTime day;
        internal DayHoursMatcher(EntityAssessmentCollector collector, ZonedDateTime day) { this.collector = collector; this.day = day; }
        public new bool test(object s)
        {
            return collector.StartsOnDay(day, (IDutyHours)s);
        }
    }
}
