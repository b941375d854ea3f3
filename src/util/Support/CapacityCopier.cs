/*
 * Copies each resource capacity pair into the given list as a new mutable pair, so later lowering
 * of the copies leaves the source list unchanged.
 */
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class CapacityCopier : Consumer
    {
        private readonly List copies;
        internal CapacityCopier(List copies) { this.copies = copies; }
        public new void accept(object s)
        {
            ResourceCapacityChecker.AddCopy(copies, (Pair)s);
        }
    }
}
