/*
 * Estimates whether the resources' duty minutes suffice to visit every node and records warnings
 * for what does not fit. The constructor snapshots the days with node entries, builds each day's
 * node options and collects every resource window's minutes under its start day. Check then takes
 * nodes from fewest to most duty hours, picks for each the day and resource with the most usable
 * minutes, subtracts the visit from that resource's minutes left and marks the node done.
 * Afterwards nodes still open, resources below zero and all collected warnings are reported, the
 * last through the collector's warning streamer.
 */
using java.lang;
using java.time;
using java.util;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using com.google.common.collect;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.util.Scheduling.Warnings;
namespace com.draravan.jopt.util.Support
{
    internal sealed partial class ResourceCapacityChecker : java.lang.Object
    {
        /// <summary>
        /// Day to the node day options built in the constructor; the map is immutable, though the
        /// options' pairs stay mutable.
        /// </summary>
        private Map nodeOptionsPerDay;

        /// <summary>
        /// Days that had node entries when the checker was built.
        /// </summary>
        private Set days;

        /// <summary>
        /// Ids of nodes not yet placed, starting with the nodes that have most duty hours; Check
        /// removes each placed node, and what remains is reported as unvisitable.
        /// </summary>
        private List openNodeIds;

        /// <summary>
        /// Start day to mutable (resource, minutes) pairs, one per resource window; Check subtracts
        /// placed visits from them and negatives are reported at the end.
        /// </summary>
        private Map resourceMinutesLeft;

        internal DayHintGenerator generator;

        internal static bool HasMaxCapacity(int capacity, Map.Entry entry)
        {
            // Uses Integer equals, so the match is by value, not by reference.
            return ((Integer)((Pair)entry.getValue()).getRight()).equals(Integer.valueOf(capacity));
        }

        internal void StreamWarning(IWarningEvent warning)
        {
            // Every warning is streamed under the working hours quotient code as its text.
            EntityAssessmentCollector.WarningStreamer(generator.collector).stream(WarningCode.WorkingHoursQuotientWarning, java.lang.Object.instancehelper_toString(warning));
        }

        internal static int DutyHoursCount(INode node)
        {
            return node.getDutyHours().size();
        }

        internal static int CompareByDutyHours(INode first, INode second)
        {
            // Null duty hours count as 0 here.
            int num = ((first.getDutyHours() != null) ? first.getDutyHours().size() : 0);
            int num2 = ((second.getDutyHours() != null) ? second.getDutyHours().size() : 0);
            return Integer.compare(num, num2);
        }

        internal static bool IsForNode(INode node, NodeDayOption option)
        {
            return java.lang.String.instancehelper_equals(node.getId(), option.node.getId());
        }

        internal bool CanVisit(INode node, ZonedDateTime day, IResource resource)
        {
            return EntityAssessmentCollector.CanVisitOf(generator.collector, node, resource, day, EntityAssessmentCollector.CostAssessor(generator.collector));
        }

        /// <summary>
        /// For each of the node's windows, computes per start day the usable minutes of every
        /// offered resource as the lower of its minutes left and its overlap with the node, then
        /// keeps the day's sorted list and its best pair. E.g. resource A with 480 minutes left but
        /// 120 overlap gives 120, B with 300 left and 240 overlap gives 240, so B is best.
        /// </summary>
        private void CollectCapacities(INode node, Map bestCapacities, Map capacities, List dutyHours)
        {
            Iterator iterator = dutyHours.iterator();
            while (iterator.hasNext())
            {
                IDutyHours hours = (IDutyHours)iterator.next();
                ZonedDateTime day = EntityAssessmentCollector.StartDayOf(generator.collector, hours);
                NodeDayOption option;
                // The window's start day must be a key of nodeOptionsPerDay; the first option for
                // this node on it is used, and a day without one is skipped.
                if ((option = (NodeDayOption)((Collection)(List)nodeOptionsPerDay.get(day)).stream().filter(new NodeOptionFilter(node)).findFirst().orElse(null)) != null)
                {
                    LinkedList dayCapacities = new LinkedList();
                    List minutesLeft;
                    // Copies are made before limiting, so lowering them to the overlap leaves the
                    // real minutes left untouched.
                    if ((minutesLeft = (List)resourceMinutesLeft.get(day)) != null)
                    {
                        ((Collection)minutesLeft).stream().filter(new OfferedResourceFilter(option)).forEach(new CapacityCopier(dayCapacities));
                        ((Iterable)option.overlaps).forEach(new CapacityLimiter(dayCapacities));
                        // Empty when none of the offered resources has minutes that day; then the
                        // day is not recorded.
                        if (!dayCapacities.isEmpty())
                        {
                            Comparator comparator = Comparator.comparingInt(new PairCapacity());
                            ((List)dayCapacities).sort(comparator.reversed());
                            // The day's shared minutes-left list is reordered largest first as
                            // well; only its order changes here.
                            minutesLeft.sort(comparator.reversed());
                            Pair best = (Pair)dayCapacities.get(0);
                            bestCapacities.put(day, best);
                            capacities.put(day, dayCapacities);
                        }
                    }
                }
            }
        }

        internal void CollectResourceHours(IResource resource)
        {
            ((Iterable)resource.getDutyHours()).forEach(new ResourceMinutesCollector(this, resource));
        }

        /// <summary>
        /// Files the window's full length in minutes under its start day; a window spanning
        /// midnight counts entirely for the start day.
        /// </summary>
        internal void AddResourceMinutes(IResource resource, IDutyHours hours)
        {
            ZonedDateTime day = EntityAssessmentCollector.StartDayOf(generator.collector, hours);
            int minutes = Long.valueOf(hours.getTimeWindow().getDuration().toMinutes()).intValue();
            List dayMinutes = (List)resourceMinutesLeft.get(day);
            if (dayMinutes == null)
            {
                dayMinutes = new LinkedList();
                resourceMinutesLeft.put(day, dayMinutes);
            }
            // Mutable so Check can subtract visit minutes in place.
            dayMinutes.add(new MutablePair(resource, Integer.valueOf(minutes)));
        }

        internal static bool IsSameResource(IResource resource, Pair capacity)
        {
            return java.lang.Object.instancehelper_equals((IResource)capacity.getLeft(), resource);
        }

        internal static bool IsOfferedResource(NodeDayOption option, Pair capacity)
        {
            // Relies on the option list's contains, and so on resource equals.
            return option.resources.contains(capacity.getLeft());
        }

        internal void ReportUnvisitable(string nodeId)
        {
            // Throws if no node has the id; the open ids come from the same node list.
            INode node = (INode)((Collection)EntityAssessmentCollector.Nodes(generator.collector)).stream().filter(new NodeIdFilter(nodeId)).findFirst().get();
            EntityAssessmentCollector.WarningList(generator.collector).add(new CanNotVisitNode(node));
        }

        internal static bool HasId(string nodeId, INode node)
        {
            return java.lang.String.instancehelper_equals(node.getId(), nodeId);
        }

        internal bool HasNodeHours(ZonedDateTime day)
        {
            if (EntityAssessmentCollector.NodeHoursPerDay(generator.collector).get(day) != null)
            {
                return true;
            }
            return false;
        }

        internal void ReportCapacity(ZonedDateTime day, Pair capacity)
        {
            EntityAssessmentCollector.WarningList(generator.collector).add(new CapacityWarning((IResource)capacity.getLeft(), day, (Integer)capacity.getRight()));
        }

        internal static bool ContainsResourceId(List resourceIds, IResource resource)
        {
            return resourceIds.contains(resource.getId());
        }

        /// <summary>
        /// Applied once per overlap pair; with several windows of one resource, the capacity ends
        /// at the smallest overlap or the minutes left, whichever is lower.
        /// </summary>
        internal static void LimitCapacity(List capacities, Pair overlap)
        {
            ((Collection)capacities).stream().filter(new SameResourceFilter(overlap)).filter(new LargerCapacityFilter(overlap)).forEach(new CapacityOverwriter(overlap));
        }

        internal static void LogMinutesLeft(Map.Entry entry)
        {
            EntityAssessmentCollector.GetLogger().debug(new StringBuilder().append(EntityAssessmentCollector.FormatDay((ZonedDateTime)entry.getKey())).append(": ").append((object)entry.getValue()).toString());
        }

        /// <summary>
        /// Builds one option per node entry of the day, but only when the day has resource entries;
        /// otherwise the day maps to an empty list. A node entered twice on a day gets two options,
        /// and lookups take the first.
        /// </summary>
        internal void CollectNodeOptions(Map options, ZonedDateTime day)
        {
            List entries = (List)EntityAssessmentCollector.NodeHoursPerDay(generator.collector).get(day);
            LinkedList dayOptions = new LinkedList();
            Iterator iterator = entries.iterator();
            while (iterator.hasNext())
            {
                string nodeId = (string)((Triple)iterator.next()).getRight();
                // Throws if no node has the entry's id.
                INode node = (INode)((Collection)EntityAssessmentCollector.Nodes(generator.collector)).stream().filter(new NodeByIdFilter(nodeId)).findFirst().get();
                List resourceIds;
                if ((resourceIds = (List)EntityAssessmentCollector.ResourceHoursPerDay(generator.collector).get(day)) != null)
                {
                    // Replaces the pair list with the ids of the day's resource entries; a
                    // resource with several windows appears several times.
                    resourceIds = (List)((Collection)resourceIds).stream().map(new ResourceIdOfPairMapper()).collect(Collectors.toList());
                    // A TreeSet needs mutually comparable resources and keeps each one once.
                    TreeSet resources = new TreeSet();
                    ((Iterable)resourceIds).forEach(new ResourceOptionCollector(this, resourceIds, node, day, resources));
                    dayOptions.add(new NodeDayOption(this, node, new ArrayList(resources), day));
                }
            }
            options.put(day, dayOptions);
        }

        /// <summary>
        /// Adds the resources listed for the day that can visit the node. Called once per listed
        /// id; the set keeps each resource once.
        /// </summary>
        internal void AddVisitableResources(List resourceIds, INode node, ZonedDateTime day, Set resources, string resourceId)
        {
            ((Collection)EntityAssessmentCollector.Resources(generator.collector)).stream().filter(new ResourceIdFilter(resourceIds)).filter(new VisitableResourceFilter(this, node, day)).forEach(new ResourceSetAdder(resources));
        }

        /// <summary>
        /// Zero is not negative, so a resource used up exactly produces no warning.
        /// </summary>
        internal static bool IsNegative(Pair capacity)
        {
            if (((Integer)capacity.getRight()).intValue() < 0)
            {
                return true;
            }
            return false;
        }

        internal static void OverwriteCapacity(Pair overlap, Pair capacity)
        {
            // Writes into the copy made by AddCopy, not into the minutes-left table.
            capacity.setValue(overlap.getRight());
        }

        internal static bool HasNodeId(string nodeId, INode node)
        {
            return java.lang.String.instancehelper_equals(node.getId(), nodeId);
        }

        internal static void AddCopy(List copies, Pair capacity)
        {
            // A new pair, so later writes do not reach the shared minutes-left pair.
            copies.add(new MutablePair(capacity.getLeft(), capacity.getRight()));
        }

        internal void ReportNegativeCapacities(Map.Entry entry)
        {
            ZonedDateTime day = (ZonedDateTime)entry.getKey();
            ((Collection)(List)entry.getValue()).stream().filter(new NegativeCapacityFilter()).forEach(new CapacityWarningReporter(this, day));
        }

        internal static bool IsLarger(Pair overlap, Pair capacity)
        {
            if (((Integer)capacity.getRight()).intValue() > ((Integer)overlap.getRight()).intValue())
            {
                return true;
            }
            return false;
        }

        internal static bool IsSameResourcePair(Pair overlap, Pair capacity)
        {
            return java.lang.Object.instancehelper_equals((IResource)capacity.getLeft(), overlap.getLeft());
        }

        internal ResourceCapacityChecker(DayHintGenerator generator)
        {
            this.generator = generator;
            // Snapshot of the node hours days at construction; days added later are not seen.
            days = ImmutableSet.copyOf((Collection)EntityAssessmentCollector.NodeHoursPerDay(generator.collector).keySet());
            resourceMinutesLeft = new TreeMap();
            Comparator comparator = new DutyHoursCountComparator();
            // Reversed duty-hours order, so the open list starts with the nodes having the most
            // windows.
            openNodeIds = (List)((Collection)EntityAssessmentCollector.Nodes(generator.collector)).stream().sorted(comparator.reversed()).map(new NodeIdMapper()).collect(Collectors.toList());
            // Filled per day through NodeOptionsCollector, then copied into an immutable map.
            TreeMap treeMap = new TreeMap();
            ((Collection)days).stream().filter(new NodeHoursDayFilter(this))
                .forEach(new NodeOptionsCollector(this, treeMap));
            nodeOptionsPerDay = ImmutableMap.copyOf((Map)treeMap);
            ((Iterable)EntityAssessmentCollector.Resources(generator.collector)).forEach(new ResourceHoursCollector(this));
        }

        internal static void Check(ResourceCapacityChecker checker)
        {
            // Nodes with fewer windows are placed first and claim resource minutes before nodes
            // with more windows.
            Iterator iterator = ((List)((Collection)EntityAssessmentCollector.Nodes(checker.generator.collector)).stream().sorted(Comparator.comparingInt(new DutyHoursCounter())).collect(Collectors.toList())).iterator();
            while (iterator.hasNext())
            {
                INode node = (INode)iterator.next();
                EntityAssessmentCollector.GetLogger().debug(new StringBuilder("** nodes: ").append((object)checker.openNodeIds).toString());
                // Ends the loop early once no node is left open.
                if (checker.openNodeIds.isEmpty())
                {
                    break;
                }
                TreeMap bestCapacities = new TreeMap();
                TreeMap capacities = new TreeMap();
                List dutyHours = node.getDutyHours();
                checker.CollectCapacities(node, bestCapacities, capacities, dutyHours);
                // A node with no usable capacity on any day stays in the open list and is reported
                // as unvisitable at the end.
                if (bestCapacities.isEmpty())
                {
                    continue;
                }
                // Largest best capacity over the node's days; getAsInt cannot fail because the map
                // is not empty here.
                int maxCapacity = ((Collection)bestCapacities.values()).stream().mapToInt(new CapacityValue()).max().getAsInt();
                // Picks the earliest day holding that maximum, by ZonedDateTime's natural order;
                // e.g. best capacities of 240 on the 2nd and on the 4th choose the 2nd.
                ZonedDateTime day = (ZonedDateTime)((Collection)bestCapacities.entrySet()).stream().filter(new MaxCapacityFilter(maxCapacity))
                    .map(new EntryDayMapper()).sorted()
                    .findFirst()
                    .get();
                Pair chosen = (Pair)bestCapacities.get(day);
                EntityAssessmentCollector.GetLogger().debug(new StringBuilder("** before  withdrawal for ").append(node.getId()).append(" on ").append(EntityAssessmentCollector.FormatDay(day))
                    .append(": ")
                    .append((object)capacities.get(day))
                    .toString());
                // Integer division of the base visit duration by 60 gives the minutes compared
                // with capacities, so 3600 gives 60 and 59 gives 0.
                int visitMinutes = node.getBaseVisitDuration() / 60;
                EntityAssessmentCollector.GetLogger().debug(new StringBuilder("** chosen resCapacity: ").append((object)chosen).append(", VD mins: ").append(visitMinutes)
                    .toString());
                IResource resource = (IResource)chosen.getLeft();
                int travelMinutes = 0;
                if (EntityAssessmentCollector.ConsidersDistance(checker.generator.collector))
                {
                    // Flat-earth distance divided by 1000; its whole part is then used directly as
                    // travel minutes, so 12.7 gives 12.
                    Double distance = Double.valueOf(NodeEdgeConnector.distancePlacePlaceFlatEarth(resource.getLongitude(), resource.getLatitude(), node.getLongitude(), node.getLatitude()) / 1000.0);
                    EntityAssessmentCollector.GetLogger().debug(new StringBuilder("***     ").append((object)distance).append("km - distance between res ").append(resource.getId())
                        .append(" and node ")
                        .append(node.getId())
                        .toString());
                    travelMinutes = java.lang.Math.abs(distance.intValue());
                    EntityAssessmentCollector.GetLogger().debug(new StringBuilder("***     ").append(travelMinutes).append(" in minutes").toString());
                }
                int remaining;
                // Remaining minutes of the chosen copy after visit and travel, e.g. 240 - 60 - 12
                // = 168; below zero adds a negative intersection warning, but the node is still
                // placed.
                if ((remaining = ((Integer)chosen.getRight()).intValue() - visitMinutes - travelMinutes) < 0)
                {
                    EntityAssessmentCollector.WarningList(checker.generator.collector).add(new NegativeIntersection(node, resource, day, Integer.valueOf(remaining)));
                }
                MutablePair minutesLeft;
                // Finds the real minutes-left pair of the chosen resource on that day; if none
                // exists, nothing is subtracted.
                if ((minutesLeft = (MutablePair)((Collection)(List)checker.resourceMinutesLeft.get(day)).stream().filter(
                    new SameResourceCapacityFilter(resource)).findFirst().orElse(null)) != null)
                {
                    // Only the visit minutes are subtracted, not the travel minutes, so 300
                    // becomes 240 for a 60-minute visit; later nodes see the reduced value.
                    minutesLeft.setRight(Integer.valueOf(((Integer)minutesLeft.getRight()).intValue() - visitMinutes));
                }
                // A string argument selects remove(Object), dropping the first matching id.
                checker.openNodeIds.remove(node.getId());
                EntityAssessmentCollector.GetLogger().debug("*********************");
            }
            EntityAssessmentCollector.GetLogger().debug("resLeftMins: ");
            ((Iterable)checker.resourceMinutesLeft.entrySet()).forEach(new MinutesLeftLogger());
            EntityAssessmentCollector.GetLogger().debug("*********************");
            ((Iterable)checker.openNodeIds).forEach(new UnvisitableNodeReporter(checker));
            ((Iterable)checker.resourceMinutesLeft.entrySet()).forEach(new NegativeCapacityReporter(checker));
            // Streams every warning in the collector's list, including those added by the two
            // report passes just before.
            EntityAssessmentCollector.WarningList(checker.generator.collector).forEach(new WarningForwarder(checker));
        }
    }
}
