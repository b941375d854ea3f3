/*
 * Finds the chosen resource's pair among a day's minutes left by equals on the resource, so its
 * minutes can be lowered in place.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class SameResourceCapacityFilter : Predicate
    {
        private readonly IResource resource;
        internal SameResourceCapacityFilter(IResource resource) { this.resource = resource; }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.IsSameResource(resource, (Pair)s);
        }
    }
}
