/*
 * Runs once per resource id of the day while a node's options are built, each time adding every
 * listed resource that can visit the node that day to the shared set.
 */
using java.time;
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceOptionCollector : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        private readonly List resourceIds;
        private readonly INode node;
        private readonly ZonedDateTime day;
        /// <summary>
        /// Shared with the checker, which copies it into the node day option after all ids are
        /// processed.
        /// </summary>
        private readonly Set resources;
        internal ResourceOptionCollector(ResourceCapacityChecker checker, List resourceIds, INode node, ZonedDateTime day, Set resources)
        {
            this.checker = checker;
            this.resourceIds = resourceIds;
            this.node = node;
            this.day = day;
            this.resources = resources;
        }
        public new void accept(object s)
        {
            string resourceId = (string)s;
            checker.AddVisitableResources(resourceIds, node, day, resources, resourceId);
        }
    }
}
