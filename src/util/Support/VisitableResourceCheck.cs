/*
 * Keeps resources that pass the collector's visit check for the node on the node window's start
 * day, using the resource's first window starting that day.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class VisitableResourceCheck : Predicate
    {
        private readonly DayTableBuilder builder;
        private readonly INode node;
        private readonly ZonedDateTime day;
        internal VisitableResourceCheck(DayTableBuilder builder, INode node, ZonedDateTime day) { this.builder = builder; this.node = node; this.day = day; }
        public new bool test(object s)
        {
            return builder.CanVisit(node, day, (IResource)s);
        }
    }
}
