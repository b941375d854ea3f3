/*
 * Comparator ordering nodes by their number of duty hours, counting null as 0; reversed, it puts
 * nodes with most duty hours first.
 */
using java.util;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DutyHoursCountComparator : Comparator
    {
        internal DutyHoursCountComparator() { }

        public new int compare(object s, object t)
        {
            return ResourceCapacityChecker.CompareByDutyHours((INode)s, (INode)t);
        }
    }
}
