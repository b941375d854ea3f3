/*
 * Stream action that passes each day entry to the hint generator, which records the
 * more-than-lowest visit duration hint under that entry's day.
 */
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AboveLowestReporter : Consumer
    {
        private readonly DayHintGenerator generator;
        internal AboveLowestReporter(DayHintGenerator generator) { this.generator = generator; }
        public new void accept(object s)
        {
            generator.HintAboveLowest((Map.Entry)s);
        }
    }
}
