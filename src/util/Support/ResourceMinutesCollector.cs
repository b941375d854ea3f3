/*
 * For one resource, files each of its duty windows with the checker, which adds a mutable
 * (resource, minutes) pair under the window's start day, creating that day's list when needed.
 */
using java.util.function;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceMinutesCollector : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        private readonly IResource resource;
        internal ResourceMinutesCollector(ResourceCapacityChecker checker, IResource resource) { this.checker = checker; this.resource = resource; }
        public new void accept(object s)
        {
            IDutyHours dutyHours = (IDutyHours)s;
            checker.AddResourceMinutes(resource, dutyHours);
        }
    }
}
