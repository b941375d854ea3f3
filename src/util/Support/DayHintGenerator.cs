/*
 * Turns the day tables filled by the table builder into text hints grouped by day. Generate runs
 * the checks in a fixed order: constraint counts, visit durations against the average, visit
 * durations against the lowest day, load ratios of overlap hours to resource hours, and last the
 * resource capacity check, which writes warnings rather than hints. The small stream helper
 * classes call back into the methods here, and every hint goes through AddHint into the hints map
 * that the collector returns.
 */
using java.lang;
using java.time;
using java.util;
using org.apache.commons.lang3.tuple;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DayHintGenerator : java.lang.Object
    {
        /// <summary>
        /// Hint texts per day, in a TreeMap ordered by the days' natural ordering; a day with
        /// several findings holds them in the order they were added.
        /// </summary>
        internal Map hints;

        internal EntityAssessmentCollector collector;

        internal static void Generate(DayHintGenerator generator)
        {
            // Runs first, so a hotspot hint comes before any duration or load hint of the same
            // day.
            EntityAssessmentCollector.ConstraintCountsPerDay(generator.collector).forEach(new ConstraintChecker(generator));
            Collection values;
            // Sums all days, then divides by the day count; with no days the reduce is empty, the
            // mapper never runs and the average is 0. E.g. sums 100, 100 and 400 give 600 / 3 =
            // 200, and the filters that follow keep only the 400 day, since 400 / 200 = 2 exceeds
            // 1.5. The values view is reused for the lowest and highest scans.
            Integer average = (Integer)(values = EntityAssessmentCollector.VisitDurationsPerDay(generator.collector).values()).stream().reduce(new IntegerSum()).map(new AverageMapper(generator)).orElse(Integer.valueOf(0));
            ((Collection)EntityAssessmentCollector.VisitDurationsPerDay(generator.collector).entrySet()).stream().filter(new AboveFilter(average)).filter(new AboveAverageFilter(average))
                .forEach(new AboveAverageReporter(generator));
            // Lowest and highest single-day sums; both are 0 when no day is recorded.
            Integer lowest = Integer.valueOf(values.stream().mapToInt(new MinValue()).min().orElse(0));
            Integer highest = Integer.valueOf(values.stream().mapToInt(new MaxValue())
                .max().orElse(0));
            // Lowest-based hints run only when the highest day exceeds 1.5 times the lowest; with
            // 100 and 400, 400 / 1.5 is about 266.7, so every day above 150 gets a hint, here the
            // 400 day, which thus gets both hints.
            if (highest.intValue() > 0 && (double)highest.intValue() / 1.5 > (double)lowest.intValue())
            {
                ((Collection)EntityAssessmentCollector.VisitDurationsPerDay(generator.collector).entrySet()).stream().filter(new AboveLowestFilter(lowest))
                    .forEach(new AboveLowestReporter(generator));
            }
            // Whole-hour load ratio per day, filled from each day's overlap minutes before the
            // node count check reads it.
            TreeMap ratios = new TreeMap();
            EntityAssessmentCollector.OverlapMinutesPerDay(generator.collector).forEach(new LoadRatioCollector(generator, ratios));
            ((Map)ratios).forEach(new NodeCountChecker(generator));
            // Built from the tables the builder filled and run last; it reports through the
            // collector's warnings, not through the hints map.
            ResourceCapacityChecker.Check(new ResourceCapacityChecker(generator));
        }

        internal DayHintGenerator(EntityAssessmentCollector collector)
        {
            this.collector = collector;
            hints = new TreeMap();
        }

        internal static int ValueForMax(Integer value)
        {
            return value.intValue();
        }

        internal static Integer Sum(Integer first, Integer second)
        {
            return Integer.valueOf(first.intValue() + second.intValue());
        }

        internal static bool ExceedsLowest(Integer lowest, Map.Entry entry)
        {
            // Compares value / 1.5 with the lowest sum as doubles, so 151 against a lowest of 100
            // passes (about 100.67) while 150 does not.
            if ((double)((Integer)entry.getValue()).intValue() / 1.5 > (double)lowest.intValue())
            {
                return true;
            }
            return false;
        }

        internal void CheckNodeCount(ZonedDateTime day, Integer count)
        {
            // Only integer ratios of 6 or more add a hint.
            if (count.intValue() > 5)
            {
                AddHint(day, new StringBuilder("on ").append((object)day).append(" could be too many nodes to visit").toString());
            }
        }

        /// <summary>
        /// Creates the day's list on first use and puts it back each time, so a day's hints stay in
        /// insertion order.
        /// </summary>
        private void AddHint(ZonedDateTime day, string hint)
        {
            List dayHints = (List)hints.get(day);
            if (dayHints == null)
            {
                dayHints = new LinkedList();
            }
            dayHints.add(hint);
            hints.put(day, dayHints);
        }

        internal void CheckConstraints(ZonedDateTime day, Pair counts)
        {
            Integer integer = (Integer)counts.getKey();
            // The key is the day's summed visit duration and the value its count of visitable
            // node-resource candidates, as stored by the table builder; the hint fires when the
            // count is larger.
            if (((Integer)counts.getValue()).intValue() > integer.intValue())
            {
                string text = new StringBuilder("on ").append((object)day).append(" there are too much constraints on nodes. could be a hostpot").toString();
                AddHint(day, text);
            }
        }

        internal void HintAboveLowest(Map.Entry entry)
        {
            string text = new StringBuilder("on ").append((object)entry.getKey()).append(" could be too many nodes to visit, summary visit durations is 50% more than lowest").toString();
            AddHint((ZonedDateTime)entry.getKey(), text);
        }

        internal void PutLoadRatio(Map ratios, ZonedDateTime day, Map overlaps)
        {
            // Overlap minutes of all nodes for the day, turned into whole hours by integer
            // division, e.g. 720 minutes give 12.
            int nodeHours = overlaps.values().stream().mapToInt(new IntegerValue()).sum() / 60;
            List resourceHours = (List)EntityAssessmentCollector.ResourceHoursPerDay(collector).get(day);
            // Resource duty minutes of the day, also in whole hours; a day without resource
            // entries yields 0.
            int availableHours = resourceHours != null ? ((Collection)resourceHours).stream().mapToInt(new PairDurationMinutes(this)).sum() / 60 : 0;
            // Divides by 1 when no resource hour is available, so the ratio then equals the node
            // hours; 12 node hours over 2 resource hours give 6, which the node count check
            // reports.
            ratios.put(day, Integer.valueOf(nodeHours / (availableHours == 0 ? 1 : availableHours)));
        }

        internal int DurationMinutes(Pair resourceHours)
        {
            return Long.valueOf(((IDutyHours)resourceHours.getLeft()).getTimeWindow().getDuration().toMinutes()).intValue();
        }

        internal static int ValueForMin(Integer value)
        {
            return value.intValue();
        }

        internal static bool ExceedsAverage(Integer average, Map.Entry entry)
        {
            // The ratio is computed in doubles, so 301 against an average of 200 (1.505) passes
            // while 300 (exactly 1.5) does not.
            if ((double)((Integer)entry.getValue()).intValue() / (double)average.intValue() > 1.5)
            {
                return true;
            }
            return false;
        }

        internal void HintAboveAverage(Map.Entry entry)
        {
            string text = new StringBuilder("on ").append((object)entry.getKey()).append(" could be too many nodes to visit, summary visit durations is 50% more than usual").toString();
            AddHint((ZonedDateTime)entry.getKey(), text);
        }

        /// <summary>
        /// Reached through the average mapper only when at least one day is recorded, so the
        /// divisor is the day count; integer division drops the remainder, e.g. 601 / 3 = 200.
        /// </summary>
        internal Integer Average(Integer total)
        {
            int num = total.intValue();
            int num2 = EntityAssessmentCollector.VisitDurationsPerDay(collector).size();
            int num3;
            if (num2 == -1)
            {
                num3 = -num;
            }
            else
            {
                num3 = num / num2;
            }
            return Integer.valueOf(num3);
        }

        internal static bool IsAbove(Integer average, Map.Entry entry)
        {
            // Strict comparison: a day exactly at the average is not above it.
            if (((Integer)entry.getValue()).intValue() > average.intValue())
            {
                return true;
            }
            return false;
        }
    }
}
