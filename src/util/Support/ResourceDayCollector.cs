/*
 * Runs the builder's day walk for one resource, filing its matching duty hours as (hours, id)
 * entries under each day of the range.
 */
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceDayCollector : Consumer
    {
        private readonly DayTableBuilder builder;
        internal ResourceDayCollector(DayTableBuilder builder) { this.builder = builder; }
        public new void accept(object s)
        {
            builder.CollectResourceHours((IResource)s);
        }
    }
}
