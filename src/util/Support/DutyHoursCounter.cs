/*
 * Gives a node's duty hours count, the key by which the capacity check processes nodes from fewest
 * to most.
 */
using java.util.function;
using com.draravan.jopt.member.unit.node;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DutyHoursCounter : ToIntFunction
    {
        internal DutyHoursCounter() { }
        public new int applyAsInt(object s)
        {
            return ResourceCapacityChecker.DutyHoursCount((INode)s);
        }
    }
}
