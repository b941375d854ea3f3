/*
 * Stream action that hands each day entry to the shared hint generator, which adds the
 * above-average visit duration hint for that day.
 */
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AboveAverageReporter : Consumer
    {
        private readonly DayHintGenerator generator;
        internal AboveAverageReporter(DayHintGenerator generator) { this.generator = generator; }
        public new void accept(object s)
        {
            generator.HintAboveAverage((Map.Entry)s);
        }
    }
}
