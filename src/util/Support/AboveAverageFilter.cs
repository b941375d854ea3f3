/*
 * Stream predicate over day entries that keeps a day when its summed visit duration is more than
 * 1.5 times the stored average.
 */
using java.lang;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AboveAverageFilter : Predicate
    {
        private readonly Integer average;
        internal AboveAverageFilter(Integer average) { this.average = average; }
        public new bool test(object s)
        {
            return DayHintGenerator.ExceedsAverage(average, (Map.Entry)s);
        }
    }
}
