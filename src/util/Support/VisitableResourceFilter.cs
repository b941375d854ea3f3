/*
 * Keeps resources that pass the collector's visit check for the node on the given day, so the
 * node's day option lists only resources that may visit it.
 */
using java.time;
using java.util.function;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class VisitableResourceFilter : Predicate
    {
        private readonly ResourceCapacityChecker checker;
        private readonly INode node;
        private readonly ZonedDateTime day;
        internal VisitableResourceFilter(ResourceCapacityChecker checker, INode node, ZonedDateTime day) { this.checker = checker; this.node = node; this.day = day; }
        public new bool test(object s)
        {
            IResource resource = (IResource)s;
            return checker.CanVisit(node, day, resource);
        }
    }
}
