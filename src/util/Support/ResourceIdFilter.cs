/*
 * Keeps resources whose id is in the day's list of resource entry ids, so only resources with
 * hours on that day are checked for visits.
 */
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceIdFilter : Predicate
    {
        private readonly List resourceIds;
        internal ResourceIdFilter(List resourceIds) { this.resourceIds = resourceIds; }
        public new bool test(object s)
        {
            IResource resource = (IResource)s;
            return ResourceCapacityChecker.ContainsResourceId(resourceIds, resource);
        }
    }
}
