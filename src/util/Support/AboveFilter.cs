/*
 * Stream predicate that keeps a day entry only when its summed visit duration is strictly greater
 * than the stored average, so equal days drop out.
 */
using java.lang;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AboveFilter : Predicate
    {
        private readonly Integer average;
        internal AboveFilter(Integer average) { this.average = average; }
        public new bool test(object s)
        {
            return DayHintGenerator.IsAbove(average, (Map.Entry)s);
        }
    }
}
