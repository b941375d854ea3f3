/*
 * For one node entry, handles each visitable resource id: the builder adds the node's visit
 * duration and one candidate to the day's counters and records the node's overlap minutes with
 * that resource's hours.
 */
using java.util;
using java.util.concurrent.atomic;
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceOverlapAdder : Consumer
    {
        private readonly DayTableBuilder builder;
        /// <summary>
        /// Counters shared across the whole day, so every node entry and every visitable resource
        /// of the day adds to the same totals.
        /// </summary>
        private readonly AtomicInteger durationSum;
        private readonly int visitDuration;
        private readonly AtomicInteger candidateCount;
        private readonly Map hoursByResource;
        /// <summary>
        /// Day map of node id to overlap minutes; each resource of this node with hours that day
        /// overwrites the previous value.
        /// </summary>
        private readonly Map overlaps;
        private readonly string nodeId;
        private readonly IDutyHours nodeHours;
        internal ResourceOverlapAdder(DayTableBuilder builder, AtomicInteger durationSum, int visitDuration, AtomicInteger candidateCount, Map hoursByResource, Map overlaps, string nodeId, IDutyHours nodeHours)
        {
            this.builder = builder;
            this.durationSum = durationSum;
            this.visitDuration = visitDuration;
            this.candidateCount = candidateCount;
            this.hoursByResource = hoursByResource;
            this.overlaps = overlaps;
            this.nodeId = nodeId;
            this.nodeHours = nodeHours;
        }
        public new void accept(object s)
        {
            builder.AddResourceOverlap(durationSum, visitDuration, candidateCount, hoursByResource, overlaps, nodeId, nodeHours, (string)s);
        }
    }
}
