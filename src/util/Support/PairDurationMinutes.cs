/*
 * Gives a resource entry's duty window length in minutes, summed per day to get the hours
 * resources have available.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class PairDurationMinutes : ToIntFunction
    {
        private readonly DayHintGenerator generator;
        internal PairDurationMinutes(DayHintGenerator generator) { this.generator = generator; }
        public new int applyAsInt(object s)
        {
            return generator.DurationMinutes((Pair)s);
        }
    }
}
