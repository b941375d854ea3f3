/*
 * Runs the builder's day walk for one node, filing its matching duty hours as entries under each
 * day of the range.
 */
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeDayCollector : Consumer
    {
        private readonly DayTableBuilder builder;
        internal NodeDayCollector(DayTableBuilder builder) { this.builder = builder; }
        public new void accept(object s)
        {
            builder.CollectNodeHours((INode)s);
        }
    }
}
