/*
 * Describes one node on one day: the resources that can visit it that day and, for each resource
 * window starting that day, the minutes it overlaps the node's window. The capacity checker builds
 * one per node entry when collecting a day's options, then reads the resource list and the overlap
 * pairs to cap each resource's usable minutes for the node.
 */
using java.lang;
using java.time;
using java.util;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeDayOption : java.lang.Object
    {
        internal INode node;

        /// <summary>
        /// Resources that passed the visit check for this node and day, in the order of the set
        /// they came from.
        /// </summary>
        internal List resources;

        private ZonedDateTime day;

        /// <summary>
        /// Mutable (resource, overlap minutes) pairs; a resource with several windows that day
        /// appears once per window.
        /// </summary>
        internal List overlaps;

        private IDutyHours nodeHours;

        private ResourceCapacityChecker checker;

        /// <summary>
        /// If no node window starts on the day, nodeHours stays null and every overlap recorded
        /// here is 0.
        /// </summary>
        internal void AddOverlaps(ZonedDateTime forDay, IResource resource)
        {
            Iterator iterator = resource.getDutyHours().iterator();
            while (iterator.hasNext())
            {
                IDutyHours dutyHours = (IDutyHours)iterator.next();
                if (EntityAssessmentCollector.StartDayOf(checker.generator.collector, dutyHours).equals(forDay))
                {
                    int num = EntityAssessmentCollector.OverlapMinutesOf(checker.generator.collector, dutyHours, nodeHours);
                    overlaps.add(new MutablePair(resource, Integer.valueOf(num)));
                }
            }
        }

        internal NodeDayOption(ResourceCapacityChecker checker, INode node, List resources, ZonedDateTime day)
        {
            this.checker = checker;
            overlaps = new LinkedList();
            this.node = node;
            // When several node windows start on the same day, the last one in list order is kept.
            Iterator iterator = node.getDutyHours().iterator();
            while (iterator.hasNext())
            {
                IDutyHours dutyHours = (IDutyHours)iterator.next();
                if (EntityAssessmentCollector.StartDayOf(checker.generator.collector, dutyHours).equals(day))
                {
                    nodeHours = dutyHours;
                }
            }
            this.resources = resources;
            this.day = day;
            ((Iterable)resources).forEach(new OverlapCollector(this, day));
        }

        public sealed override string toString()
        {
            return new StringBuilder("\nResForNodePerDay{n=").append(node.getId()).append(", resources=").append((object)((Collection)resources).stream().map(new ResourceIdMapper()).collect(Collectors.toList()))
                .append(", day=")
                .append(EntityAssessmentCollector.FormatDay(day))
                .append(", resLeftCapacity=")
                .append((object)overlaps)
                .append("}")
                .toString();
        }
    }
}
