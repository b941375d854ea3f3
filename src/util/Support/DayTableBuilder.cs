/*
 * Fills the collector's per-day tables from its resources and nodes: resource duty hours per day,
 * node duty hours per day, summed visit durations per day, and per-day constraint counts with node
 * overlap minutes. Build must run the resource pass before the node-based passes, because
 * CountConstraints reads the resource hours table. Days are walked from the earliest start day to
 * one past the latest end day, and a duty window lands under every walked day whose range it
 * overlaps. The small predicate, mapper and consumer classes forward stream callbacks into the
 * methods here.
 */
using java.lang;
using java.time;
using java.time.temporal;
using java.util;
using java.util.concurrent.atomic;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DayTableBuilder : java.lang.Object
    {
        /// <summary>
        /// Start day of the earliest duty hours, at midnight in that window's zone; every walked
        /// day is this plus a day offset.
        /// </summary>
        private ZonedDateTime firstDay;
        /// <summary>
        /// End day of the earliest duty hours; offset by one more day than the start, it gives the
        /// upper bound of each walked day's range.
        /// </summary>
        private ZonedDateTime firstEndDay;
        /// <summary>
        /// Day after the end day of the latest duty hours, at midnight; the walks stop once the
        /// current day has passed it.
        /// </summary>
        private ZonedDateTime lastDay;
        private EntityAssessmentCollector collector;

        /// <summary>
        /// Resource hours must be in place before CountConstraints looks them up per day, and visit
        /// durations and constraint counts only see days that already have node entries.
        /// </summary>
        internal void Build()
        {
            ((Iterable)EntityAssessmentCollector.Resources(collector)).forEach(new ResourceDayCollector(this));
            ((Iterable)EntityAssessmentCollector.Nodes(collector)).forEach(new NodeDayCollector(this));
            EntityAssessmentCollector.NodeHoursPerDay(collector).forEach(new VisitDurationSummer(this));
            EntityAssessmentCollector.NodeHoursPerDay(collector).forEach(new ConstraintCounter(this));
            java.lang.System.@out.println("nodesTimeTable");
            ((Iterable)EntityAssessmentCollector.NodeHoursPerDay(collector).keySet()).forEach(new DayPrinter(this));
        }

        /// <summary>
        /// Needs the collector to have found earliest and latest duty hours; the day calculations
        /// dereference both.
        /// </summary>
        internal DayTableBuilder(EntityAssessmentCollector collector)
        {
            this.collector = collector;
            firstDay = EntityAssessmentCollector.StartDayOf(collector, EntityAssessmentCollector.EarliestHours(collector));
            firstEndDay = EntityAssessmentCollector.EndDayOf(collector, EntityAssessmentCollector.EarliestHours(collector));
            // E.g. latest hours ending at any time on the 5th give the 6th at 00:00 as the last
            // day.
            lastDay = EntityAssessmentCollector.EndDayOf(collector, EntityAssessmentCollector.LatestHours(collector)).plus(1L, ChronoUnit.DAYS).truncatedTo(ChronoUnit.DAYS);
        }

        /// <summary>
        /// Node entries are triples of duty hours (left), base visit duration (middle) and node id
        /// (right); SumVisitDurations reads the middle, CountCandidates the left and right.
        /// </summary>
        internal static ImmutableTriple ToNodeEntry(int visitDuration, string nodeId, IDutyHours hours)
        {
            return new ImmutableTriple(hours, Integer.valueOf(visitDuration), nodeId);
        }

        /// <summary>
        /// For offset n the range runs from firstDay + n to firstEndDay + n + 1, so a window
        /// spanning several days matches several walked days and its entry is stored under each of
        /// them.
        /// </summary>
        internal void CollectNodeHours(INode node)
        {
            long offset = 0L;
            ZonedDateTime dayStart;
            do
            {
                dayStart = firstDay.plus(offset, ChronoUnit.DAYS);
                ZonedDateTime dayEnd = firstEndDay.plus(offset + 1L, ChronoUnit.DAYS);
                List dutyHours = node.getDutyHours();
                int visitDuration = node.getBaseVisitDuration();
                string nodeId = node.getId();
                List entries;
                // A day's list is created on its first non-empty match and later matches of other
                // nodes are appended; days without matching hours get no key at all.
                if (!(entries = (List)((Collection)dutyHours).stream().filter(new NodeHoursRangeFilter(this, dayStart, dayEnd)).map(new NodeEntryMapper(visitDuration, nodeId)).collect(Collectors.toList())).isEmpty() && EntityAssessmentCollector.NodeHoursPerDay(collector).get(dayStart) == null)
                {
                    EntityAssessmentCollector.NodeHoursPerDay(collector).put(dayStart, entries);
                }
                else if (!entries.isEmpty())
                {
                    ((List)EntityAssessmentCollector.NodeHoursPerDay(collector).get(dayStart)).addAll((Collection)entries);
                }
                // The loop tests the day just processed, so with firstDay on the 1st and lastDay
                // on the 3rd it processes the 1st, 2nd, 3rd and 4th before stopping.
                offset++;
            }
            while (!dayStart.isAfter(lastDay));
        }

        /// <summary>
        /// Delegates to the collector's visit check with the collector's cost assessor and the
        /// resource's first duty hours starting on that day.
        /// </summary>
        internal bool CanVisit(INode node, ZonedDateTime day, IResource resource)
        {
            return EntityAssessmentCollector.CanVisitOf(collector, node, resource, day, EntityAssessmentCollector.CostAssessor(collector));
        }

        /// <summary>
        /// Same day walk as CollectNodeHours, but entries are (duty hours, resource id) pairs and
        /// the range test reads the window end in the walked day's zone.
        /// </summary>
        internal void CollectResourceHours(IResource resource)
        {
            long offset = 0L;
            ZonedDateTime dayStart;
            do
            {
                dayStart = firstDay.plus(offset, ChronoUnit.DAYS);
                ZonedDateTime dayEnd = firstEndDay.plus(offset + 1L, ChronoUnit.DAYS);
                List dutyHours = resource.getDutyHours();
                string resourceId = resource.getId();
                List entries;
                if (!(entries = (List)((Collection)dutyHours).stream().filter(new ResourceHoursRangeFilter(this, dayStart, dayEnd)).map(new ResourceEntryMapper(resourceId)).collect(Collectors.toList())).isEmpty() && EntityAssessmentCollector.ResourceHoursPerDay(collector).get(dayStart) == null)
                {
                    EntityAssessmentCollector.ResourceHoursPerDay(collector).put(dayStart, entries);
                }
                else if (!entries.isEmpty())
                {
                    ((List)EntityAssessmentCollector.ResourceHoursPerDay(collector).get(dayStart)).addAll((Collection)entries);
                }
                offset++;
            }
            while (!dayStart.isAfter(lastDay));
        }

        /// <summary>
        /// Keeps the duty hours on the left and the id on the right; IndexByResourceId and the
        /// capacity checker rely on this layout.
        /// </summary>
        internal static ImmutablePair ToResourceEntry(string resourceId, IDutyHours hours)
        {
            return new ImmutablePair(hours, resourceId);
        }

        internal static bool HasId(string nodeId, INode node)
        {
            return java.lang.String.instancehelper_equals(node.getId(), nodeId);
        }

        internal void PrintDay(ZonedDateTime day)
        {
            java.lang.System.@out.println(new StringBuilder().append((object)day).append(", ").append((object)EntityAssessmentCollector.NodeHoursPerDay(collector).get(day)).toString());
        }

        /// <summary>
        /// True when the hours end no earlier than dayStart and start on a day no later than
        /// dayEnd; the end instant is viewed in dayStart's zone, unlike OverlapsRange, which uses
        /// the window's own zone.
        /// </summary>
        internal bool OverlapsRangeInZone(ZonedDateTime dayStart, ZonedDateTime dayEnd, IDutyHours hours)
        {
            if (!dayStart.isAfter(ZonedDateTime.ofInstant(hours.getTimeWindow().getEnd(), dayStart.getZone())) && !dayEnd.isBefore(EntityAssessmentCollector.StartDayOf(collector, hours)))
            {
                return true;
            }
            return false;
        }

        internal void SumVisitDurations(ZonedDateTime day, List entries)
        {
            // Sums the middle values of the day's node entries, the base visit durations; a node
            // with two windows matching the day counts twice.
            int sum = ((Collection)entries).stream().map(new TripleMiddleMapper()).mapToInt(new IntegerToInt()).sum();
            EntityAssessmentCollector.VisitDurationsPerDay(collector).put(day, Integer.valueOf(sum));
        }

        /// <summary>
        /// Maps resource id to its duty hours; when a resource has several entries on a day, the
        /// last one added wins.
        /// </summary>
        internal static void IndexByResourceId(Map index, Pair entry)
        {
            index.put(entry.getRight(), entry.getLeft());
        }

        /// <summary>
        /// Every visitable resource adds the node's visit duration and one candidate, even when it
        /// has no hours indexed for the day.
        /// </summary>
        internal void AddResourceOverlap(AtomicInteger durationSum, int visitDuration, AtomicInteger candidateCount, Map hoursByResource, Map overlaps, string nodeId, IDutyHours nodeHours, string resourceId)
        {
            durationSum.addAndGet(visitDuration);
            candidateCount.addAndGet(1);
            if (hoursByResource.get(resourceId) == null)
            {
                return;
            }
            // Overlaps are keyed by node id, so for a node with several visitable resources the
            // last one processed sets the minutes; disjoint windows give 0.
            overlaps.put(nodeId, Integer.valueOf(EntityAssessmentCollector.OverlapMinutesOf(collector, (IDutyHours)hoursByResource.get(resourceId), nodeHours)));
        }

        internal void CountCandidates(AtomicInteger durationSum, AtomicInteger candidateCount, Map hoursByResource, Map overlaps, Triple entry)
        {
            string nodeId = (string)entry.getRight();
            IDutyHours nodeHours = (IDutyHours)entry.getLeft();
            // The day is the node window's own start day, which differs from the table day the
            // entry was filed under when the window spans midnight.
            ZonedDateTime day = EntityAssessmentCollector.StartDayOf(collector, nodeHours);
            // Throws if no node has this id; entries are built from the same node list.
            INode node = (INode)((Collection)EntityAssessmentCollector.Nodes(collector)).stream().filter(new NodeWithIdFilter(nodeId)).findFirst().get();
            int visitDuration = node.getBaseVisitDuration();
            ((Collection)EntityAssessmentCollector.Resources(collector)).stream().filter(new VisitableResourceCheck(this, node, day)).map(new ResourceIdOf()).forEach(new ResourceOverlapAdder(this, durationSum, visitDuration, candidateCount, hoursByResource, overlaps, nodeId, nodeHours));
        }

        internal bool OverlapsRange(ZonedDateTime dayStart, ZonedDateTime dayEnd, IDutyHours hours)
        {
            if (!dayStart.isAfter(ZonedDateTime.ofInstant(hours.getTimeWindow().getEnd(), hours.getTimeWindow().getZoneId())) && !dayEnd.isBefore(EntityAssessmentCollector.StartDayOf(collector, hours)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Records the duration sum and the constraint count for the day. The stored right value is
        /// the candidate count.
        /// </summary>
        internal void CountConstraints(ZonedDateTime day, List entries)
        {
            // Days without resource entries use an empty list, leaving the index empty so no
            // overlap is recorded for them.
            List resourceHours = EntityAssessmentCollector.ResourceHoursPerDay(collector).get(day) != null ? (List)EntityAssessmentCollector.ResourceHoursPerDay(collector).get(day) : new LinkedList();
            HashMap hoursByResource = new HashMap();
            ((Iterable)resourceHours).forEach(new ResourceHoursIndexer(hoursByResource));
            AtomicInteger durationSum = new AtomicInteger(0);
            AtomicInteger candidateCount = new AtomicInteger(0);
            HashMap overlaps = new HashMap();
            ((Iterable)entries).forEach(new CandidateCounter(this, durationSum, candidateCount, hoursByResource, overlaps));
            // Stored as (duration sum, candidate count); the hint generator compares the two per
            // day.
            EntityAssessmentCollector.ConstraintCountsPerDay(collector).put(day, new ImmutablePair(Integer.valueOf(durationSum.get()), Integer.valueOf(candidateCount.get())));
            EntityAssessmentCollector.OverlapMinutesPerDay(collector).put(day, overlaps);
        }
    }
}
