/*
 * Maps the summed visit durations of all days to a per-day average through the generator, which
 * divides by the number of recorded days.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class AverageMapper : Function
    {
        private readonly DayHintGenerator generator;
        internal AverageMapper(DayHintGenerator generator) { this.generator = generator; }
        public new object apply(object s)
        {
            return generator.Average((Integer)s);
        }
    }
}
