/*
 * Turns each of a node's matching duty hours into a node entry triple carrying the hours, the
 * node's base visit duration and its id.
 */
using java.util.function;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeEntryMapper : Function
    {
        private readonly int visitDuration;
        private readonly string nodeId;
        internal NodeEntryMapper(int visitDuration, string nodeId) { this.visitDuration = visitDuration; this.nodeId = nodeId; }
        public new object apply(object s)
        {
            return DayTableBuilder.ToNodeEntry(visitDuration, nodeId, (IDutyHours)s);
        }
    }
}
