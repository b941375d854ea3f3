/*
 * For each resource, has the checker file every duty window's minutes under the window's start
 * day, forming the table of resource minutes left.
 */
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceHoursCollector : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        internal ResourceHoursCollector(ResourceCapacityChecker checker) { this.checker = checker; }
        public new void accept(object s)
        {
            IResource resource = (IResource)s;
            checker.CollectResourceHours(resource);
        }
    }
}
