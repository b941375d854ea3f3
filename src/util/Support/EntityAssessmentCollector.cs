/*
 * Holds an entity's resources and nodes, the day range they cover, and the per-day tables that the
 * table builder fills and the hint generator and capacity checker read. CollectDayHints runs the
 * whole pipeline: build the tables, generate hints, run the capacity check, and return the hints
 * by day, while warnings gather in a list that GetWarnings exposes. The internal static accessors
 * give the helper classes in this namespace access to private state, and the private static
 * helpers turn duty windows into day keys and overlap minutes. All day-keyed tables order their
 * keys by instant.
 */
using java.lang;
using java.time;
using java.time.format;
using java.time.temporal;
using java.util;
using org.apache.logging.log4j;
using com.google.common.collect;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.assessment.costassessor;
namespace com.draravan.jopt.util.Support
{
    public class EntityAssessmentCollector : java.lang.Object
    {
    	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
    	public static void __clinit() { }

        private static Logger logger;

        /// <summary>
        /// Filled by the capacity checker with visit, capacity and overlap warnings; each one is
        /// also sent to the warning streamer when that check ends.
        /// </summary>
        private LinkedList warnings;
        private const double ExcessFactor = 1.5;
        private const int MaxNodesPerHour = 5;
        /// <summary>
        /// Receives every collected warning as text at the end of the capacity check.
        /// </summary>
        private IWarningStreamer warningStreamer;
        /// <summary>
        /// Earliest start-day and latest end-day duty hours over all resources and nodes; the table
        /// builder derives its day range from them, and both stay null when no element has duty
        /// hours.
        /// </summary>
        private IDutyHours earliestHours;
        private IDutyHours latestHours;
        private List resources;
        private List nodes;
        private IEntityCostAssessor costAssessor;
        /// <summary>
        /// Day to summed base visit durations of that day's node entries.
        /// </summary>
        private Map visitDurationsPerDay;
        /// <summary>
        /// Day to (duration sum, candidate count) pair from the table builder.
        /// </summary>
        private Map constraintCountsPerDay;
        /// <summary>
        /// Day to a map of node id to overlap minutes with a visitable resource's hours.
        /// </summary>
        private Map overlapMinutesPerDay;
        private static Locale locale;
        private static DateTimeFormatter dayFormatter;
        /// <summary>
        /// Day to list of node entry triples (duty hours, visit duration, node id).
        /// </summary>
        private Map nodeHoursPerDay;
        /// <summary>
        /// Day to list of resource entry pairs (duty hours, resource id).
        /// </summary>
        private Map resourceHoursPerDay;
        /// <summary>
        /// Read by the capacity check to add travel minutes; starts false and is changed only by
        /// the private setter.
        /// </summary>
        private bool considerDistance;

        /// <summary>
        /// Splits the entity's elements into resources and nodes and finds the earliest first and
        /// latest last duty hours among them, which bound the days the tables cover. Without a
        /// property provider the warnings go to a default provider's streamer.
        /// </summary>
        public EntityAssessmentCollector(IEntity entity, Optional propertyProvider, Optional costAssessor)
        {
            warnings = new LinkedList();
            resources = new ArrayList();
            nodes = new ArrayList();
            // Elements that are neither resources nor nodes are ignored; an element that is both
            // lands only in resources, since that test comes first.
            for (Iterator it = entity.getAllEntityElements().iterator(); it.hasNext();)
            {
                IOptimizationElement element = (IOptimizationElement)it.next();
                if (IsResource(element))
                {
                    resources.add(element);
                }
                else if (IsNode(element))
                {
                    nodes.add(element);
                }
            }
            // Resources come before nodes, and only a strictly earlier or later day replaces the
            // current choice, so on a tie the first element seen keeps its hours.
            List all = new ArrayList(resources);
            all.addAll(nodes);
            for (Iterator it = all.iterator(); it.hasNext();)
            {
                IOptimizationElement element = (IOptimizationElement)it.next();
                IDutyHours first = DutyHoursPicker.First(element);
                IDutyHours last = DutyHoursPicker.Last(element);
                if (first != null && (earliestHours == null || CompareDays(StartDay(first), StartDay(earliestHours)) < 0))
                {
                    earliestHours = first;
                }
                if (last != null && (latestHours == null || CompareDays(EndDay(last), EndDay(latestHours)) > 0))
                {
                    latestHours = last;
                }
            }
            this.costAssessor = (IEntityCostAssessor)costAssessor.orElse(null);
            // Only the warning streamer is taken from the provider.
            warningStreamer = ((IPropertyProvider)propertyProvider.orElse(new InputPlausibilityPropertyProvider())).getWarningStreamer();
            // Each table orders its day keys by instant through DayKeyComparator.
            nodeHoursPerDay = new TreeMap(new DayKeyComparator());
            resourceHoursPerDay = new TreeMap(new DayKeyComparator());
            visitDurationsPerDay = new TreeMap(new DayKeyComparator());
            constraintCountsPerDay = new TreeMap(new DayKeyComparator());
            overlapMinutesPerDay = new TreeMap(new DayKeyComparator());
        }

        /// <summary>
        /// Orders day keys by instant, ignoring zone, so two keys for the same instant in different
        /// zones map to one entry.
        /// </summary>
        private sealed class DayKeyComparator : Comparator
        {
            public int compare(object first, object second)
            {
                return CompareDayKeys((ZonedDateTime)first, (ZonedDateTime)second);
            }
        }

        public List GetWarnings()
        {
            return warnings;
        }

        /// <summary>
        /// The tables live in this collector and are not cleared, so calling this again appends
        /// node and resource entries to the lists from the first call and adds more warnings.
        /// </summary>
        public Map CollectDayHints()
        {
            new DayTableBuilder(this).Build();
            DayHintGenerator generator = new DayHintGenerator(this);
            DayHintGenerator.Generate(generator);
            // Returns the generator's own map; the capacity check's findings are in GetWarnings,
            // not here.
            return generator.hints;
        }

        public static string FormatDay(ZonedDateTime zdt)
        {
            // Formats the local date and time with the static day pattern, dropping the zone.
            return zdt.toLocalDateTime().format(dayFormatter);
        }

        private static bool IsResource(IOptimizationElement element)
        {
            return element is IResource;
        }

        private static ZonedDateTime StartDay(IDutyHours hours)
        {
            // Midnight of the window's start in the window's own zone; the same instant in another
            // zone can fall on a different day.
            return ZonedDateTime.ofInstant(hours.getTimeWindow().getBegin(), hours.getTimeWindow().getZoneId()).truncatedTo(ChronoUnit.DAYS);
        }

        /// <summary>
        /// Minutes in the intersection of the two windows' ranges, e.g. 08:00–12:00 and 10:00–14:00
        /// give 120; a null input gives 0.
        /// </summary>
        private static int OverlapMinutes(IDutyHours first, IDutyHours second)
        {
            if (first != null && second != null)
            {
                try
                {
                    // Guava's intersection throws IllegalArgumentException when the ranges are not
                    // connected, which the catch turns into 0.
                    Range intersection = second.getTimeWindow().getRange().intersection(first.getTimeWindow().getRange());
                    // Whole minutes between the intersection's endpoints, narrowed to int; ranges
                    // that only touch give an empty intersection and thus 0.
                    return Long.valueOf(Duration.between((Instant)(object)intersection.lowerEndpoint(), (Instant)(object)intersection.upperEndpoint()).toMinutes()).intValue();
                }
                catch (IllegalArgumentException)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Last item of the node's duty hours list, or null when it is empty.
        /// </summary>
        private IDutyHours LastDutyHours(INode node)
        {
            new DutyHoursPicker(this);
            return DutyHoursPicker.Last(node);
        }

        private IDutyHours LastDutyHours(IResource resource)
        {
            new DutyHoursPicker(this);
            return DutyHoursPicker.Last(resource);
        }

        internal bool StartsOnDay(ZonedDateTime day, IDutyHours hours)
        {
            // Compares with equals, so the day must match in local time and zone, unlike the
            // instant-only comparison of the table keys.
            return StartDay(hours).equals(day);
        }

        private static int CompareDays(ZonedDateTime first, ZonedDateTime second)
        {
            if (first.isBefore(second))
            {
                return -1;
            }
            if (first.isAfter(second))
            {
                return 1;
            }
            return 0;
        }

        private static bool IsNode(IOptimizationElement element)
        {
            return element is INode;
        }

        /// <summary>
        /// Midnight of the day the window ends, in the window's zone; a window ending exactly at
        /// midnight counts for that new day.
        /// </summary>
        private static ZonedDateTime EndDay(IDutyHours hours)
        {
            return ZonedDateTime.ofInstant(hours.getTimeWindow().getEnd(), hours.getTimeWindow().getZoneId()).truncatedTo(ChronoUnit.DAYS);
        }

        private IDutyHours FirstDutyHours(INode node)
        {
            new DutyHoursPicker(this);
            return DutyHoursPicker.First(node);
        }

        private IDutyHours FirstDutyHours(IResource resource)
        {
            new DutyHoursPicker(this);
            return DutyHoursPicker.First(resource);
        }

        private static int CompareDayKeys(ZonedDateTime first, ZonedDateTime second)
        {
            if (first.isBefore(second))
            {
                return -1;
            }
            if (first.isAfter(second))
            {
                return 1;
            }
            return 0;
        }

        private static void PrintNode(INode node)
        {
            java.lang.System.@out.println(new StringBuilder().append(node.getId()).append("; ").append((object)node.getDutyHours()).toString());
        }

        private static double DefaultRatio()
        {
            return 0.6;
        }

        /// <summary>
        /// Passes the resource's first duty hours starting on the given day, or null when none
        /// start that day, to the condition audit.
        /// </summary>
        private bool CanVisit(INode node, IResource resource, ZonedDateTime day, IEntityCostAssessor assessor)
        {
            IDutyHours hours = (IDutyHours)((Collection)resource.getDutyHours()).stream().filter(new DayHoursFilter(this, day)).findFirst().orElse(null);
            return ConditionWatchdog.auditNode2Resource(assessor, node, resource, hours, true);
        }

        private bool IsDistanceConsidered()
        {
            return considerDistance;
        }

        private void SetDistanceConsidered(bool consider)
        {
            considerDistance = consider;
        }

        internal static IDutyHours EarliestHours(EntityAssessmentCollector collector)
        {
            return collector.earliestHours;
        }

        internal static ZonedDateTime StartDayOf(EntityAssessmentCollector collector, IDutyHours hours)
        {
            return StartDay(hours);
        }

        internal static ZonedDateTime EndDayOf(EntityAssessmentCollector collector, IDutyHours hours)
        {
            return EndDay(hours);
        }

        internal static IDutyHours LatestHours(EntityAssessmentCollector collector)
        {
            return collector.latestHours;
        }

        internal static Map VisitDurationsPerDay(EntityAssessmentCollector collector)
        {
            return collector.visitDurationsPerDay;
        }

        internal static Map ResourceHoursPerDay(EntityAssessmentCollector collector)
        {
            return collector.resourceHoursPerDay;
        }

        internal static Map ConstraintCountsPerDay(EntityAssessmentCollector collector)
        {
            return collector.constraintCountsPerDay;
        }

        internal static Map OverlapMinutesPerDay(EntityAssessmentCollector collector)
        {
            return collector.overlapMinutesPerDay;
        }

        internal static Map NodeHoursPerDay(EntityAssessmentCollector collector)
        {
            return collector.nodeHoursPerDay;
        }

        internal static List Resources(EntityAssessmentCollector collector)
        {
            return collector.resources;
        }

        internal static List Nodes(EntityAssessmentCollector collector)
        {
            return collector.nodes;
        }

        internal static int OverlapMinutesOf(EntityAssessmentCollector collector, IDutyHours first, IDutyHours second)
        {
            return OverlapMinutes(first, second);
        }

        internal static IEntityCostAssessor CostAssessor(EntityAssessmentCollector collector)
        {
            return collector.costAssessor;
        }

        /// <summary>
        /// Static form of the same check used by the table builder and capacity checker; the first
        /// matching resource window, or null, goes to the audit.
        /// </summary>
        internal static bool CanVisitOf(EntityAssessmentCollector collector, INode node, IResource resource, ZonedDateTime day, IEntityCostAssessor assessor)
        {
            IDutyHours hours = (IDutyHours)((Collection)resource.getDutyHours()).stream().filter(new DayHoursMatcher(collector, day)).findFirst().orElse(null);
            return ConditionWatchdog.auditNode2Resource(assessor, node, resource, hours, true);
        }

        internal static LinkedList WarningList(EntityAssessmentCollector collector)
        {
            return collector.warnings;
        }

        internal static Logger GetLogger()
        {
            return logger;
        }

        internal static bool ConsidersDistance(EntityAssessmentCollector collector)
        {
            return collector.considerDistance;
        }

        internal static IWarningStreamer WarningStreamer(EntityAssessmentCollector collector)
        {
            return collector.warningStreamer;
        }

        static EntityAssessmentCollector()
        {
            // Runs once before first use; FormatDay and the capacity check's debug output depend
            // on the logger and formatter set here.
            logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityAssessmentCollector>.Value);
            locale = new Locale("de_DE");
            dayFormatter = DateTimeFormatter.ofPattern("dd MMM yyyy", locale);
        }
    }
}
