/*
 * For each day of the overlap table, has the generator compute the whole-hour ratio of node
 * overlap hours to resource hours and store it in the shared ratios map.
 */
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class LoadRatioCollector : BiConsumer
    {
        private readonly DayHintGenerator generator;
        private readonly Map ratios;
        internal LoadRatioCollector(DayHintGenerator generator, Map ratios) { this.generator = generator; this.ratios = ratios; }
        public new void accept(object s, object t)
        {
            generator.PutLoadRatio(ratios, (ZonedDateTime)s, (Map)t);
        }
    }
}
