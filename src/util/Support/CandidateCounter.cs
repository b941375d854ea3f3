/*
 * Per-entry action used while counting one day's constraints: each node entry of the day goes to
 * the builder, which adds to the shared running sum and count and records overlap minutes.
 */
using java.util;
using java.util.concurrent.atomic;
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class CandidateCounter : Consumer
    {
        private readonly DayTableBuilder builder;
        /// <summary>
        /// Shared with every other entry of the same day; the builder adds each visitable
        /// resource's visit duration to it.
        /// </summary>
        private readonly AtomicInteger durationSum;
        private readonly AtomicInteger candidateCount;
        private readonly Map hoursByResource;
        private readonly Map overlaps;
        internal CandidateCounter(DayTableBuilder builder, AtomicInteger durationSum, AtomicInteger candidateCount, Map hoursByResource, Map overlaps)
        {
            this.builder = builder;
            this.durationSum = durationSum;
            this.candidateCount = candidateCount;
            this.hoursByResource = hoursByResource;
            this.overlaps = overlaps;
        }
        public new void accept(object s)
        {
            builder.CountCandidates(durationSum, candidateCount, hoursByResource, overlaps, (Triple)s);
        }
    }
}
