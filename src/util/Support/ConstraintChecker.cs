/*
 * Bridges each day of the constraint count table to the hint generator, which adds a hotspot hint
 * when the day's candidate count exceeds its duration sum.
 */
using java.time;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ConstraintChecker : BiConsumer
    {
        private readonly DayHintGenerator generator;
        internal ConstraintChecker(DayHintGenerator generator) { this.generator = generator; }
        public new void accept(object s, object t)
        {
            generator.CheckConstraints((ZonedDateTime)s, (Pair)t);
        }
    }
}
