/*
 * Stream predicate that keeps a day entry when its summed visit duration divided by 1.5 still
 * exceeds the lowest day's sum, e.g. 400 against a lowest of 100.
 */
using java.lang;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AboveLowestFilter : Predicate
    {
        private readonly Integer lowest;
        internal AboveLowestFilter(Integer lowest) { this.lowest = lowest; }
        public new bool test(object s)
        {
            return DayHintGenerator.ExceedsLowest(lowest, (Map.Entry)s);
        }
    }
}
