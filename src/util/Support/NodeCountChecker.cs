/*
 * Feeds each day's load ratio to the generator, which adds the too-many-nodes hint when the ratio
 * is above 5.
 */
using java.lang;
using java.time;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NodeCountChecker : BiConsumer
    {
        private readonly DayHintGenerator generator;
        internal NodeCountChecker(DayHintGenerator generator) { this.generator = generator; }
        public new void accept(object s, object t)
        {
            generator.CheckNodeCount((ZonedDateTime)s, (Integer)t);
        }
    }
}
