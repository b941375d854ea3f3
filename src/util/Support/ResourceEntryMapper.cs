/*
 * Turns each of a resource's matching duty hours into a pair of the hours and the resource id for
 * the resource hours table.
 */
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceEntryMapper : Function
    {
        private readonly string resourceId;
        internal ResourceEntryMapper(string resourceId) { this.resourceId = resourceId; }
        public new object apply(object s)
        {
            return DayTableBuilder.ToResourceEntry(resourceId, (IDutyHours)s);
        }
    }
}
