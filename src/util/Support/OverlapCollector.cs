/*
 * For each visitable resource of a node day option, adds the overlap minutes between each of its
 * windows starting that day and the node's window.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class OverlapCollector : Consumer
    {
        private readonly NodeDayOption option;
        private readonly ZonedDateTime day;
        internal OverlapCollector(NodeDayOption option, ZonedDateTime day) { this.option = option; this.day = day; }
        public new void accept(object s)
        {
            option.AddOverlaps(day, (IResource)s);
        }
    }
}
