/*
 * Picks the route elements that an auto filter should drop for three constraint kinds: working
 * hours exceeded, maximal distance exceeded, and elements after the end pillar. It also builds
 * each element's filter reason. TryFilterByConstraint dispatches on the constraint class. Each
 * path checks HasViolationForConstraint, re-assesses the entity with element details requested,
 * and reads the arrival-sorted detail list to select exceeding elements. For time and distance,
 * AvoidSplittingJoinedClusters may widen the selection to whole groups of nodes, which
 * AssessGroupsIteratively removes one at a time on partial copies until nothing exceeds. The
 * nested classes wrap the static helpers as Java stream predicates, functions and a size
 * comparator.
 */
using System;

namespace com.draravan.jopt.member.unit.filter.auto {
    public sealed partial class AutoFilterHelper : java.lang.Object {

        /// <summary>
        /// Shared comparator that orders group lists by ascending size. It is set in the static
        /// constructor and holds no state of its own.
        /// </summary>
        private static global::java.util.Comparator sizeComparator;

        public static void InitializeStatics() {
        }

        /// <summary>
        /// Returns a pair of the elements to filter and their filter reasons for the three
        /// constraint classes it knows. Time and distance searches run with the flag set to true,
        /// so the forced margins apply. The after-end branch selects elements arriving after the
        /// end-anchor departure.
        /// </summary>
        public static global::java.util.Optional TryFilterByConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, global::java.lang.Class c) {
            if (global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value)) {
                global::java.util.List elements = AutoFilterHelper.FindWorkingHoursExceedingElements(ie, iler, ipp, ieca, inec, true);
                // Widening to whole joint-visit groups happens only when the property is on;
                // otherwise the list just found comes back unchanged.
                elements = AutoFilterHelper.AvoidSplittingJoinedClusters(ieca, ipp, ie, iler, inec, elements, c, true);
                // Reasons come from the elements' own constraint objects. Elements without a
                // constraint of this type get no reason, so the two lists in the pair need not be
                // index-aligned or of equal length.
                global::java.util.List reasons = AutoFilterHelper.CreateFilterReasons(elements, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value);
                // The pair holds the element list first and the reason list second; on this path
                // the Optional is always present.
                return global::java.util.Optional.of(global::org.apache.commons.math3.util.Pair.create(elements, reasons));
            } else if (global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value)) {
                // Same sequence as the working-hours branch, with the distance search in place of
                // the time search.
                global::java.util.List elements = AutoFilterHelper.FindDistanceExceedingElements(ie, iler, ipp, ieca, inec, true);
                elements = AutoFilterHelper.AvoidSplittingJoinedClusters(ieca, ipp, ie, iler, inec, elements, c, true);
                global::java.util.List reasons = AutoFilterHelper.CreateFilterReasons(elements, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value);
                return global::java.util.Optional.of(global::org.apache.commons.math3.util.Pair.create(elements, reasons));
            } else if (global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value)) {
                global::java.util.List elements;
                // A finalized route, a route without optimizable elements, an after-end cost of
                // zero or less, or no element or pillar carrying this constraint all yield an
                // empty element list and an empty reason list.
                if (!AutoFilterHelper.HasViolationForConstraint(iler, new RouteCostAfterEndFunction(), global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value)) {
                    elements = new global::java.util.ArrayList();
                } else {
                    // The flags are set before assess so that the end-anchor departure and the
                    // sorted detail list read next come from this assessment.
                    iler.setIsUnassessed(true);
                    ie.setIsUnassessed(true);
                    iler.setRequestElementDetails(true);
                    ieca.assess(ie, false);
                    global::java.util.Optional endAnchorDeparture;
                    // A route without an end-anchor departure yields no elements, even though a
                    // violation was found.
                    if (!(endAnchorDeparture = iler.getJoinedDetailController().getEndAnchorDepature()).isPresent()) {
                        elements = new global::java.util.ArrayList();
                    } else {
                        long endTime = ((global::java.lang.Long)endAnchorDeparture.get()).longValue();
                        // Keeps items arriving strictly after the end-anchor departure, skipping
                        // protected and non-optimizable nodes, then maps each item to its element
                        // in arrival order. Example: an end departure of 1,000 and arrivals of
                        // 900, 1,000 and 1,200 select only the element arriving at 1,200.
                        elements = (global::java.util.List)iler.getRouteElementsDetailController().getAsSortedListByArrival().stream().filter(new ElementAfterTimePredicate(endTime)).sorted(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder).map(new DetailElementFunction()).collect(global::java.util.stream.Collectors.toList());
                    }
                }
                return global::java.util.Optional.of(global::org.apache.commons.math3.util.Pair.create(elements, AutoFilterHelper.CreateFilterReasons(elements, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value)));
            } else {
                // The class is matched by equality, not instanceof, so any other class, including
                // a subclass of the three above, gets an empty Optional.
                return global::java.util.Optional.empty();
            }
        }

        /// <summary>
        /// Turns candidate groups into the final removal list. For a constraint other than working
        /// hours or maximal distance, it only merges the groups. For those two, it removes groups
        /// one at a time in list order and re-assesses a partial copy after each removal. It stops
        /// at the first group after which nothing exceeds. The result is every removed group, plus
        /// the last exceeding list if no removal cleared the route. An empty group list gives an
        /// empty result.
        /// </summary>
        public static global::java.util.List AssessGroupsIteratively(global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, global::java.lang.Class c, bool b) {
            if (!global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value) && !global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value)) {
                // Flattens the groups into one list; distinct drops repeats by equals and keeps
                // first-seen order, e.g. [[a,b],[b,c]] gives [a,b,c].
                return (global::java.util.List)l.stream().flatMap(new ListStreamFunction()).distinct().collect(global::java.util.stream.Collectors.toList());
            } else {
                // Taken once from the entity as passed in, then reused to pick the route out of
                // every copy.
                int routeIndex = ie.getRoutes().indexOf(iler);
                bool stopped = false;
                global::java.util.ArrayList removedElements = new global::java.util.ArrayList();
                // Holds the exceeding list of the latest pass; it joins the result only when no
                // pass reaches an empty list.
                global::java.util.List lastExceeding = new global::java.util.ArrayList();

                global::java.util.Iterator iterator = l.iterator();
                while (iterator.hasNext()) {
                    global::java.util.List group = (global::java.util.List)iterator.next();
                    global::java.util.ArrayList routes = new global::java.util.ArrayList(1);
                    routes.add(iler);
                    // Both ie and iler are rebound to the copy, so each pass starts from the
                    // previous pass's copy with its removals already applied. The copy is built
                    // from a one-route list holding the current route.
                    iler = (ie = ie.partialCopy(routes)).getRoute(routeIndex);
                    iler.removeAllFromOptimizableElements(group);
                    // Route and entity are marked unassessed before assess so the following search
                    // reads a state without the removed group.
                    iler.setIsUnassessed(true);
                    ie.setIsUnassessed(true);
                    // The group is recorded before the check, so the group whose removal clears
                    // the violation is itself part of the result.
                    removedElements.addAll(group);
                    ieca.assess(ie, false);
                    global::java.util.List exceeding = new global::java.util.ArrayList();

                    // At this point c is one of the two classes, so exactly one of these searches
                    // runs.
                    if (global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value)) {
                        exceeding = AutoFilterHelper.FindWorkingHoursExceedingElements(ie, iler, ipp, ieca, inec, b);
                    }
                    if (global::java.lang.Object.instancehelper_equals(c, global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value)) {
                        exceeding = AutoFilterHelper.FindDistanceExceedingElements(ie, iler, ipp, ieca, inec, b);
                    }

                    lastExceeding = exceeding;
                    // Example: with groups g1 (one node) then g2 (three nodes), if the route still
                    // exceeds after removing g1 but not after g2, the result is g1 plus g2. If it
                    // still exceeded after g2, the elements still exceeding would be appended as
                    // well.
                    if (exceeding.isEmpty()) {
                        stopped = true;
                        break;
                    }
                }
                if (!stopped) {
                    removedElements.addAll(lastExceeding);
                }
                // Result order: removed groups in the order tried, then any last exceeding
                // elements.
                return removedElements;
            }
        }

        /// <summary>
        /// True when the item's arrival is strictly later than endTime, so an arrival equal to
        /// endTime stays on the route. Nodes that are auto-filter protected or not optimizable are
        /// never chosen. Elements that are not nodes skip both checks and are judged by time alone.
        /// </summary>
        private static bool IsAfterEndAnchor(long endTime, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) {
            if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isAutoFilterProtected()) {
                return false;
            }
            if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isOptimizable()) {
                return false;
            }
            if (item.getArrivalTime() > endTime) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Replaces the exceeding list by whole groups of nodes, so nodes sharing a route filter
        /// summary are removed together. The list comes back unchanged when the property is off,
        /// the list is empty, no element is a node using joint visit duration, or no groups are
        /// found within the configured radius. Otherwise the groups are sorted smallest first and
        /// passed to AssessGroupsIteratively with the flag set to true. Elements that are not
        /// unprotected nodes in some summary then reach the result only through the last exceeding
        /// list.
        /// </summary>
        private static global::java.util.List AvoidSplittingJoinedClusters(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, global::java.util.List elements, global::java.lang.Class constraintType, bool force) {

            if (propertyProvider.getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters()) {
                if (elements.isEmpty()) {
                    return elements;
                } else {
                    // A single node using joint visit duration among the elements is enough to
                    // take the grouping path.
                    if (!elements.stream().filter(new ElementIsNodePredicate()).map(new NodeElementCastFunction()).anyMatch(new UseJointVisitPredicate())) {
                        return elements;
                    } else {
                        global::java.util.Optional groups;
                        // The maximal radius in meters from the properties is handed to
                        // AutoFilter.FindElementGroups; an empty result keeps the original list.
                        if (!(groups = AutoFilter.FindElementGroups(route, propertyProvider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter())).isPresent()) {
                            return elements;
                        } else {
                            global::java.util.List summaries;
                            // Nodes for grouping are drawn from the list returned by
                            // AutoFilter.ResolveElements, not from elements directly.
                            global::java.util.List resolved = AutoFilter.ResolveElements(summaries = (global::java.util.List)groups.get(), elements);
                            // Maps each unprotected node of the resolved list to the first summary
                            // containing it; nodes found in no summary are left out.
                            global::java.util.Map summaryByNode;
                            summaryByNode = (global::java.util.Map)((global::java.util.List)resolved.stream().filter(new ElementIsNodeTypePredicate()).map(new ElementNodeConvertFunction()).filter(new NodeNotProtectedPredicate()).filter(new NodeInSummaryPredicate(summaries)).collect(global::java.util.stream.Collectors.toList())).stream().collect(global::java.util.stream.Collectors.toMap(new ElementIdentityFunction(), new ElementEntryLookupFunction(summaries)));
                            // Entries are grouped by summary. Each group is keyed by its summary
                            // and turned into a list of its nodes, then the groups are sorted by
                            // size. Example: nodes a and b in summary S1 and c in S2 give groups
                            // [c] and [a,b], tried in that order. A node appearing twice in the
                            // resolved list makes the toMap above throw IllegalStateException for
                            // the duplicate key.
                            return AutoFilterHelper.AssessGroupsIteratively((global::java.util.List)new global::java.util.HashMap((global::java.util.Map)((global::java.util.Map)summaryByNode.entrySet().stream().collect(global::java.util.stream.Collectors.groupingBy(new EntryValueFunction()))).values().stream().collect(global::java.util.stream.Collectors.toMap(new EntryFirstValueFunction(), new ListToArrayListFunction()))).values().stream().sorted(AutoFilterHelper.sizeComparator).collect(global::java.util.stream.Collectors.toList()), costAssessor, propertyProvider, entity, route, connector, constraintType, true);
                        }
                    }
                }
            } else {
                // Grouping disabled in the properties: the exceeding list is used as found.
                return elements;
            }
        }

        /// <summary>
        /// Returns, in arrival order, the elements whose departure plus travel to the route
        /// termination would pass the working-hours limit plus margin. The list is empty when
        /// HasViolationForConstraint finds no working-hours violation, or when the overrun beyond
        /// the margin is 300 seconds or less. With force set, the forced margin or the resource's
        /// strict overtime limit applies; without it, the normal margin or the acceptable overtime
        /// applies.
        /// </summary>
        private static global::java.util.List FindWorkingHoursExceedingElements(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, bool force) {
            if (!AutoFilterHelper.HasViolationForConstraint(route, new RouteCostMaxTimeFunction(), global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value)) {
                return new global::java.util.ArrayList();
            } else {
                double num;
                if (force) {
                    num = propertyProvider.getPropertyProviderHelper().getJoptAutoForceFilterWorkingHoursExceedMargin();
                    // Any resource value above -1.0, zero included, replaces the property margin;
                    // -1.0 or less keeps the property margin.
                    if (route.getCurrentVisitingResource().getStrictOvertimeLimitSeconds() > -1.0) {
                        num = route.getCurrentVisitingResource().getStrictOvertimeLimitSeconds();
                    }
                }
                else {
                    num = propertyProvider.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
                    // Without force, the acceptable overtime takes the place of the normal margin
                    // whenever it is above -1.0.
                    if (route.getCurrentVisitingResource().getAcceptableOvertimeSeconds() > -1.0) {
                        num = route.getCurrentVisitingResource().getAcceptableOvertimeSeconds();
                    }
                }
                // Seconds of route time beyond the maximum working hours plus the margin. Example:
                // 31,000 s total, a 1,800 s margin and an 8 h maximum (28,800 s) give 400 s, which
                // passes the 300 s check below.
                double num2 = route.getJoinedDetailController().getTotalRouteTimeSeconds() - num - (double)route.getMaxWorkingHours() * 3600.0;
                // An overrun of up to 300 seconds past the margin is tolerated and filters
                // nothing.
                if (num2 <= 300.0) {
                    return new global::java.util.ArrayList();
                } else {
                    // The flags come before assess so the sorted detail list read next comes from
                    // this assessment with per-element detail.
                    route.setIsUnassessed(true);
                    route.setRequestElementDetails(true);
                    entity.setIsUnassessed(true);
                    costAssessor.assess(entity, false);
                    global::java.util.List sortedItems = route.getRouteElementsDetailController().getAsSortedListByArrival();
                    // Epoch-millisecond limit: effective start plus maximum hours plus margin. The
                    // double-to-long conversion truncates, and the margin is cut to whole seconds
                    // before scaling, so a 1,800.7 s margin adds 1,800,000 ms.
                    long limitTime = route.getEffectiveRouteStartTime() + global::IKVM.Runtime.ByteCodeHelper.d2l(route.getMaxWorkingHours() * 3600.0 * 1000.0) + global::IKVM.Runtime.ByteCodeHelper.d2l(num) * 1000L;
                    // ElementWithinTimePredicate returns true for items that exceed the limit, so
                    // the stream keeps the exceeding ones.
                    return (global::java.util.List)sortedItems.stream().filter(new ElementWithinTimePredicate(connector, route, limitTime)).sorted(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder).map(new DetailElementMapFunction()).collect(global::java.util.stream.Collectors.toList());
                }
            }
        }

        /// <summary>
        /// Reads the route's after-end-anchor cost; HasViolationForConstraint treats zero or less
        /// as no violation.
        /// </summary>
        private static double GetCostAfterEndAnchor(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return route.getRouteCostAndViolationController().getCostAfterEndAnchor();
        }

        /// <summary>
        /// Checks in order: a finalized route, a route with no optimizable elements, and a cost of
        /// zero or less each return false, and the cost function is not called for the first two.
        /// Otherwise it returns true only if some optimizable element or pillar is a node carrying
        /// a constraint of the given type or a subclass of it.
        /// </summary>
        private static bool HasViolationForConstraint(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::java.util.function.ToDoubleFunction costFunction, global::java.lang.Class constraintType) {
            if (route.isFinalized()) {
                return false;
            } else if (route.getRouteOptimizableElements().isEmpty()) {
                return false;
            }   else if (costFunction.applyAsDouble(route) <= 0.0) {
                return false;
            } else {
                // Pillars are checked as well, so a constraint on a pillar alone is enough.
                if (
                    AutoFilterHelper.HasConstraint(route.getRouteOptimizableElements(), constraintType) 
                    || AutoFilterHelper.HasConstraint(route.getRoutePillars(), constraintType)) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Key mapper for the node-to-summary map: each node is its own key.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.IOptimizationElement Identity(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element;
        }

        /// <summary>
        /// True when any route item of the summary holds this element, compared with equals through
        /// List.contains. The summary's element list is rebuilt on every call.
        /// </summary>
        private static bool SummaryContains(global::com.draravan.jopt.member.unit.IOptimizationElement element, RouteFilterSummary summary) {
            return ((global::java.util.List)summary.routeItems.stream().map(new DetailElementMapFunction()).collect(global::java.util.stream.Collectors.toList())).contains(element);
        }

        /// <summary>
        /// Protected nodes are kept out of the joint-visit groups by this test.
        /// </summary>
        private static bool IsNotAutoFilterProtected(global::com.draravan.jopt.member.unit.node.INode node) {
            return !node.isAutoFilterProtected();
        }

        /// <summary>
        /// True when the item's departure plus the travel time from its element to the route
        /// termination is later than limitTime. The connector gives that time for the route's
        /// resource at that departure. Example: a limit of 10,000,000 ms and a 1,200,000 ms return
        /// leg flag any departure after 8,800,000 ms. Protected and non-optimizable nodes always
        /// return false; other elements are judged by time alone.
        /// </summary>
        private static bool ExceedsWorkingHoursLimit(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long limitTime, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) {
            if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isAutoFilterProtected()) {
                return false;
            } else if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isOptimizable()) {
                return false;
            } else {
                global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection = connector.getNodeConnection(item.getElement(), route.getRouteTermination(), route.getCurrentVisitingResource());
                // Travel time may depend on the departure instant, so the item's departure, read
                // as epoch millis, is passed to the connection.
                global::java.time.Instant departure = global::java.time.Instant.ofEpochMilli(item.getDepatureTime());
                // Rearranged form of departure plus travel greater than limit; equality is not an
                // overrun.
                if (item.getDepatureTime() > limitTime - connection.getTimeMillis(route.getCurrentVisitingResource(), departure)) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// True when the route distance accumulated up to this item is more than maxDistance minus
        /// the distance from the item's element to the route termination. Example: 180,000 m
        /// accumulated, a 30,000 m return leg and a 205,000 m limit give 180,000 &gt; 175,000, so
        /// the item is flagged. Protected and non-optimizable nodes always return false.
        /// </summary>
        private static bool ExceedsDistanceLimit(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::java.util.Map distanceByItem, double maxDistance, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) {
            if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isAutoFilterProtected()) {
                return false;
            } else if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode)item.getElement()).isOptimizable()) {
                return false;
            } else {
                global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection = connector.getNodeConnection(item.getElement(), route.getRouteTermination(), route.getCurrentVisitingResource());
                global::java.time.Instant departure = global::java.time.Instant.ofEpochMilli(item.getDepatureTime());
                // The map was filled from the same sorted list this predicate filters, so every
                // item tested has an entry.
                if (((global::java.lang.Double)distanceByItem.get(item)).doubleValue() > maxDistance - connection.getDistanceMeter(departure)) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Collects the keys of a list of map entries, which are the nodes, into a new ArrayList in
        /// the entries' order.
        /// </summary>
        private static global::java.util.ArrayList ToElementList(global::java.util.List entries) {
            global::java.util.ArrayList.__clinit();
            return new global::java.util.ArrayList((global::java.util.Collection)entries.stream().map(new EntryKeyFunction()).collect(global::java.util.stream.Collectors.toList()));
        }

        /// <summary>
        /// Returns the first summary in list order that contains the element, or null when none
        /// does, so a node in two summaries goes to the earlier one.
        /// </summary>
        private static RouteFilterSummary FindSummaryContaining(global::java.util.List summaries, global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            global::java.util.Optional found;
            if ((found = summaries.stream().filter(new ElementEntryPredicate(element)).findFirst()).isPresent()) {
                return (RouteFilterSummary)found.get();
            } else {
                return null;
            }
        }

        /// <summary>
        /// True when any node in the list carries an auto-filter constraint that is an instance of
        /// constraintType. Non-node elements are ignored, and an empty list gives false.
        /// </summary>
        private static bool HasConstraint(global::java.util.List elements, global::java.lang.Class constraintType) {
            // Pairs come from FindNodeConstraint, so the presence filter and unwrap keep only
            // nodes with a match; findAny stops at the first one.
            return elements.stream().filter(new NodeElementPredicate()).map(new ElementToNodeFunction()).map(new NodeConstraintFunction(constraintType)).filter(new PresentPairPredicate()).map(new PairValueFunction()).findAny().isPresent();
        }

        /// <summary>
        /// Orders lists by ascending size: sizes 2 and 5 give a negative result, so the 2-element
        /// list comes first, and equal sizes give 0.
        /// </summary>
        private static int CompareBySize(global::java.util.List first, global::java.util.List second) {
            return global::java.lang.Double.compare((double)first.size(), (double)second.size());
        }

        /// <summary>
        /// Asks the node's matching constraint for its reason concerning that node. The Optional in
        /// the pair must be present, and CreateFilterReasons removes empty ones first.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason CreateFilterReason(global::org.apache.commons.math3.util.Pair pair) {
            return ((global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.IAutoFilterNodeConstraint)((global::java.util.Optional)pair.getSecond()).get()).getFilterReason((global::com.draravan.jopt.member.unit.node.INode)pair.getFirst());
        }

        /// <summary>
        /// Returns, in arrival order, the elements from which the accumulated distance plus the way
        /// to the termination would pass the maximum route distance plus margin. The list is empty
        /// when no distance violation is found, or when the current distance does not exceed the
        /// maximum plus margin. With force set, the forced margin or the resource's strict
        /// over-distance limit applies; otherwise the normal margin or the acceptable over-distance
        /// applies.
        /// </summary>
        private static global::java.util.List FindDistanceExceedingElements(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, bool force) {
            if (!AutoFilterHelper.HasViolationForConstraint(route, new RouteDistanceScoreFunction(), global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value)) {
                return new global::java.util.ArrayList();
            } else {
                double num;
                if (force) {
                    num = propertyProvider.getPropertyProviderHelper().getJoptAutoForceFilterRouteDistanceExceedMargin();
                    // As on the working-hours path, any resource value above -1.0 overrides the
                    // property margin.
                    if (route.getCurrentVisitingResource().getStrictOverdistanceLimitMeter() > -1.0) {
                        num = route.getCurrentVisitingResource().getStrictOverdistanceLimitMeter();
                    }
                }
                else {
                    num = propertyProvider.getPropertyProviderHelper().getJoptAutoFilterRouteDistanceExceedMargin();
                    if (route.getCurrentVisitingResource().getAcceptableOverdistanceMeter() > -1.0) {
                        num = route.getCurrentVisitingResource().getAcceptableOverdistanceMeter();
                    }
                }
                // The resource's strict over-distance limit holds in forced mode only; in
                // non-forced mode the acceptable value stays in force, as on the working-hours path.
                if (force && route.getCurrentVisitingResource().getStrictOverdistanceLimitMeter() > -1.0) {
                    num = route.getCurrentVisitingResource().getStrictOverdistanceLimitMeter();
                }
                // Meters beyond maximum plus margin. Unlike the working-hours path there is no
                // tolerance, so any positive amount proceeds. Example: 210,000 m current, a 200 km
                // maximum and a 5,000 m margin give 5,000.
                double num2 = route.getJoinedDetailController().getCurDistance() - (double)route.getMaxDistanceKilometer() * 1000.0 - num;
                if (num2 <= 0.0) {
                    return new global::java.util.ArrayList();
                } else {
                    // As on the working-hours path, the flags come before assess so the detail
                    // list read next is from this assessment.
                    route.setIsUnassessed(true);
                    route.setRequestElementDetails(true);
                    entity.setIsUnassessed(true);
                    costAssessor.assess(entity, false);
                    global::java.util.List sortedItems = route.getRouteElementsDetailController().getAsSortedListByArrival();
                    // Running total of transition distances, so each item maps to the distance on
                    // arrival there. Example: transitions of 10,000, 25,000 and 40,000 m give
                    // 10,000, 35,000 and 75,000.
                    double num3 = 0.0;
                    // Keyed by the detail item itself and read back by ExceedsDistanceLimit.
                    global::java.util.HashMap hashMap = new global::java.util.HashMap();
                    global::java.util.Iterator iterator = sortedItems.iterator();
                    while (iterator.hasNext()) {
                        global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem iLogicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)iterator.next();
                        num3 += iLogicRouteElementDetailItem.getTransitionDistance();
                        hashMap.put(iLogicRouteElementDetailItem, global::java.lang.Double.valueOf(num3));
                    }
                    // Limit in meters, the maximum route distance plus the margin: 200 km and
                    // 5,000 m give 205,000.
                    double distanceM = (double)(route.getMaxDistanceKilometer() * 1000.0 + num);
                    // ElementWithinDistancePredicate returns true for items that exceed the limit,
                    // so those are the ones kept.
                    return (global::java.util.List)sortedItems.stream().filter(new ElementWithinDistancePredicate(connector, route, hashMap, distanceM)).sorted(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder).map(new DetailElementMapFunction()).collect(global::java.util.stream.Collectors.toList());
                }
            }
        }

        /// <summary>
        /// Cost source for the distance violation check; zero or less counts as no violation.
        /// </summary>
        private static double GetCostMaxRouteDistance(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return route.getRouteCostAndViolationController().getCostMaxRouteDistance();
        }

        /// <summary>
        /// Cast applied only after IsNodeForGrouping has admitted the element.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeForGrouping(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        /// <summary>
        /// Every entry in a group built by groupingBy shares the same summary and no group is
        /// empty, so the first entry's value names the whole group.
        /// </summary>
        private static RouteFilterSummary GetFirstEntryValue(global::java.util.List entries) {
            return (RouteFilterSummary)((global::java.util.Map.Entry)entries.get(0)).getValue();
        }

        /// <summary>
        /// Builds one reason for each node in elements that carries a constraint of this type,
        /// matched with instanceof, in element order. Non-node elements and nodes without such a
        /// constraint add nothing, and an empty list gives an empty list.
        /// </summary>
        private static global::java.util.List CreateFilterReasons(global::java.util.List elements, global::java.lang.Class constraintType) {
            return (global::java.util.List)elements.stream().filter(new NodePredicate()).map(new ElementAsNodeFunction()).map(new NodeConstraintCheckFunction(constraintType)).filter(new NonNullPairPredicate()).filter(new PairHasValuePredicate()).map(new PairFilterReasonFunction()).collect(global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// True when the pair's Optional holds a constraint; used while building reasons.
        /// </summary>
        private static bool HasConstraintValue(global::org.apache.commons.math3.util.Pair pair) {
            return ((global::java.util.Optional)pair.getSecond()).isPresent();
        }

        /// <summary>
        /// Cost source for the working-hours violation check; zero or less counts as no violation.
        /// </summary>
        private static double GetCostMaxRouteTime(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return route.getRouteCostAndViolationController().getCostMaxRouteTime();
        }

        /// <summary>
        /// Type test that admits elements into the node-to-summary map.
        /// </summary>
        private static bool IsNodeForGrouping(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Pairs the node with its first auto-filter constraint of the given type, empty when it
        /// has none.
        /// </summary>
        private static global::org.apache.commons.math3.util.Pair FindNodeConstraint(global::java.lang.Class constraintType, global::com.draravan.jopt.member.unit.node.INode node) {
            return global::org.apache.commons.math3.util.Pair.create(node, node.getAutoFilterViolationCollector().getAutoFilterNodeConstraints().stream().filter(new ConstraintInstancePredicate(constraintType)).findFirst());
        }

        /// <summary>
        /// Replaces the pair's Optional with its content; it is only reached after
        /// HasConstraintPresent has passed.
        /// </summary>
        private static global::org.apache.commons.math3.util.Pair UnwrapConstraint(global::org.apache.commons.math3.util.Pair pair) {
            return global::org.apache.commons.math3.util.Pair.create(pair.getFirst(), ((global::java.util.Optional)pair.getSecond()).get());
        }

        /// <summary>
        /// Cast applied only after IsNodeForJointVisit has admitted the element.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeForJointVisit(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        /// <summary>
        /// True when the pair's Optional holds a constraint; used by HasConstraint.
        /// </summary>
        private static bool HasConstraintPresent(global::org.apache.commons.math3.util.Pair pair) {
            return ((global::java.util.Optional)pair.getSecond()).isPresent();
        }

        /// <summary>
        /// Type test ahead of the joint-visit check in AvoidSplittingJoinedClusters.
        /// </summary>
        private static bool IsNodeForJointVisit(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Cast applied only after IsNodeForReason has admitted the element.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeForReason(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        /// <summary>
        /// Type test that limits reasons to nodes.
        /// </summary>
        private static bool IsNodeForReason(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Cast applied only after IsNodeElement has admitted the element.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.node.INode ToNode(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        /// <summary>
        /// Type test that limits HasConstraint to nodes.
        /// </summary>
        private static bool IsNodeElement(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Private constructor, so the class is used only through its static members.
        /// </summary>
        private AutoFilterHelper() {
        }

        /// <summary>
        /// Makes the same selection as the after-end branch of TryFilterByConstraint but returns
        /// only the elements. No violation or no end-anchor departure gives an empty list;
        /// otherwise it returns the elements arriving strictly after that departure, in arrival
        /// order.
        /// </summary>
        private static global::java.util.List FindAfterEndElements(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor) {
            if (!AutoFilterHelper.HasViolationForConstraint(route, new RouteEndCostFunction(), global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value)) {
                return new global::java.util.ArrayList();
            } else {
                route.setIsUnassessed(true);
                entity.setIsUnassessed(true);
                route.setRequestElementDetails(true);
                costAssessor.assess(entity, false);
                global::java.util.Optional endAnchorDeparture;
                if (!(endAnchorDeparture = route.getJoinedDetailController().getEndAnchorDepature()).isPresent()) {
                    return new global::java.util.ArrayList();
                } else {
                    long endTime = ((global::java.lang.Long)endAnchorDeparture.get()).longValue();
                    return (global::java.util.List)route.getRouteElementsDetailController().getAsSortedListByArrival().stream().filter(new ElementAfterEndTimePredicate(endTime)).sorted(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder).map(new DetailElementMapFunction()).collect(global::java.util.stream.Collectors.toList());
                }
            }
        }

        /// <summary>
        /// Creates the shared comparator that sorts groups in AvoidSplittingJoinedClusters.
        /// </summary>
        static AutoFilterHelper() {
            AutoFilterHelper.sizeComparator = new SortBySizeComparator();
        }

        /// <summary>
        /// Stream filter for HasConstraint that keeps only elements that are nodes; and, negate and
        /// or delegate to the Predicate interface defaults.
        /// </summary>
        private sealed class NodeElementPredicate : global::java.util.function.Predicate {
            
            internal NodeElementPredicate() {
            }

            public bool test(object element) {
                return AutoFilterHelper.IsNodeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts the elements admitted by NodeElementPredicate to nodes for HasConstraint.
        /// </summary>
        private sealed class ElementToNodeFunction : global::java.util.function.Function {
            
            internal ElementToNodeFunction() {
            }

            public object apply(object element) {
                return AutoFilterHelper.ToNode((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a node to a pair of the node and its first constraint of the stored type, for
        /// HasConstraint.
        /// </summary>
        private sealed class NodeConstraintFunction : global::java.util.function.Function {
            
            /// <summary>
            /// Class the node's constraints are tested against with isInstance.
            /// </summary>
            private readonly global::java.lang.Class constraintType;
            
            internal NodeConstraintFunction(global::java.lang.Class constraintType) {
                this.constraintType = constraintType;
            }

            public object apply(object node) {
                return AutoFilterHelper.FindNodeConstraint(this.constraintType, (global::com.draravan.jopt.member.unit.node.INode)node);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps pairs whose Optional holds a constraint, so PairValueFunction can unwrap it.
        /// </summary>
        private sealed class PresentPairPredicate : global::java.util.function.Predicate {
            
            internal PresentPairPredicate() {
            }

            public bool test(object pair) {
                return AutoFilterHelper.HasConstraintPresent((global::org.apache.commons.math3.util.Pair)pair);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Unwraps the pair's Optional; it follows PresentPairPredicate in HasConstraint, so the
        /// Optional is present.
        /// </summary>
        private sealed class PairValueFunction : global::java.util.function.Function {
            
            internal PairValueFunction() {
            }

            public object apply(object pair) {
                return AutoFilterHelper.UnwrapConstraint((global::org.apache.commons.math3.util.Pair)pair);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Node filter at the start of CreateFilterReasons.
        /// </summary>
        private sealed class NodePredicate : global::java.util.function.Predicate {
            
            internal NodePredicate() {
            }

            public bool test(object element) {
                return AutoFilterHelper.IsNodeForReason((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Cast to node for CreateFilterReasons, applied after NodePredicate.
        /// </summary>
        private sealed class ElementAsNodeFunction : global::java.util.function.Function {
            
            internal ElementAsNodeFunction() {
            }

            public object apply(object element) {
                return AutoFilterHelper.ToNodeForReason((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Same mapping as NodeConstraintFunction, used in CreateFilterReasons.
        /// </summary>
        private sealed class NodeConstraintCheckFunction : global::java.util.function.Function {
            
            private readonly global::java.lang.Class constraintType;
            
            internal NodeConstraintCheckFunction(global::java.lang.Class constraintType) {
                this.constraintType = constraintType;
            }

            public object apply(object node) {
                return AutoFilterHelper.FindNodeConstraint(this.constraintType, (global::com.draravan.jopt.member.unit.node.INode)node);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Drops null pairs. FindNodeConstraint builds each pair with Pair.create, so each pair
        /// from it passes this filter.
        /// </summary>
        private sealed class NonNullPairPredicate : global::java.util.function.Predicate {
            
            internal NonNullPairPredicate() {
            }

            public bool test(object pair) {
                return global::java.util.Objects.nonNull(pair);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pairs with a present constraint, so PairFilterReasonFunction can call get on the
        /// Optional.
        /// </summary>
        private sealed class PairHasValuePredicate : global::java.util.function.Predicate {
            
            internal PairHasValuePredicate() {
            }

            public bool test(object pair) {
                return AutoFilterHelper.HasConstraintValue((global::org.apache.commons.math3.util.Pair)pair);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Turns a node-and-constraint pair into that constraint's filter reason.
        /// </summary>
        private sealed class PairFilterReasonFunction : global::java.util.function.Function {
            
            internal PairFilterReasonFunction() {
            }

            public object apply(object pair) {
                return AutoFilterHelper.CreateFilterReason((global::org.apache.commons.math3.util.Pair)pair);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Cost source for the after-end check in TryFilterByConstraint.
        /// </summary>
        private sealed class RouteCostAfterEndFunction : global::java.util.function.ToDoubleFunction {
            
            internal RouteCostAfterEndFunction() {
            }

            public double applyAsDouble(object route) {
                return AutoFilterHelper.GetCostAfterEndAnchor((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
            }
        }

        /// <summary>
        /// Selects detail items that arrive after the stored end-anchor departure, through
        /// IsAfterEndAnchor.
        /// </summary>
        private sealed class ElementAfterTimePredicate : global::java.util.function.Predicate {
            
            /// <summary>
            /// End-anchor departure read from the joined detail controller after assessment.
            /// </summary>
            private readonly long endTime;
            
            internal ElementAfterTimePredicate(long endTime) {
                this.endTime = endTime;
            }

            public bool test(object item) {
                return AutoFilterHelper.IsAfterEndAnchor(this.endTime, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps a detail item to its element in the after-end branch of TryFilterByConstraint.
        /// </summary>
        private sealed class DetailElementFunction : global::java.util.function.Function {
            
            internal DetailElementFunction() {
            }

            public object apply(object item) {
                return ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item).getElement();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Cost source for the working-hours violation check.
        /// </summary>
        private sealed class RouteCostMaxTimeFunction : global::java.util.function.ToDoubleFunction {
            
            internal RouteCostMaxTimeFunction() {
            }

            public double applyAsDouble(object route) {
                return AutoFilterHelper.GetCostMaxRouteTime((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
            }
        }

        /// <summary>
        /// Stream filter that returns true for items exceeding the working-hours limit, through
        /// ExceedsWorkingHoursLimit.
        /// </summary>
        private sealed class ElementWithinTimePredicate : global::java.util.function.Predicate {
            
            private readonly global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector;
            
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            
            /// <summary>
            /// Epoch-millisecond limit built from the start time, the maximum working hours and the
            /// margin.
            /// </summary>
            private readonly long limitTime;
            
            internal ElementWithinTimePredicate(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long limitTime) {
                this.connector = connector;
                this.route = route;
                this.limitTime = limitTime;
            }

            public bool test(object item) {
                return AutoFilterHelper.ExceedsWorkingHoursLimit(this.connector, this.route, this.limitTime, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps a detail item to its element; used by the time, distance and after-end searches and
        /// by SummaryContains.
        /// </summary>
        private sealed class DetailElementMapFunction : global::java.util.function.Function {
            
            internal DetailElementMapFunction() {
            }

            public object apply(object item) {
                return ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item).getElement();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Node filter ahead of the joint-visit check in AvoidSplittingJoinedClusters.
        /// </summary>
        private sealed class ElementIsNodePredicate : global::java.util.function.Predicate {
            
            internal ElementIsNodePredicate() {
            }

            public bool test(object element) {
                return AutoFilterHelper.IsNodeForJointVisit((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts admitted elements to nodes for the joint-visit check.
        /// </summary>
        private sealed class NodeElementCastFunction : global::java.util.function.Function {
            
            internal NodeElementCastFunction() {
            }

            public object apply(object element) {
                return AutoFilterHelper.ToNodeForJointVisit((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// True for nodes that use joint visit duration; one match is enough to enable grouping.
        /// </summary>
        private sealed class UseJointVisitPredicate : global::java.util.function.Predicate {
            
            internal UseJointVisitPredicate() {
            }

            public bool test(object node) {
                return ((global::com.draravan.jopt.member.unit.node.INode)node).isUseJointVisitDuration();
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Node filter used when building the node-to-summary map.
        /// </summary>
        private sealed class ElementIsNodeTypePredicate : global::java.util.function.Predicate {
            
            internal ElementIsNodeTypePredicate() {
            }

            public bool test(object element) {
                return AutoFilterHelper.IsNodeForGrouping((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts admitted elements to nodes for the node-to-summary map.
        /// </summary>
        private sealed class ElementNodeConvertFunction : global::java.util.function.Function {
            
            internal ElementNodeConvertFunction() {
            }

            public object apply(object element) {
                return AutoFilterHelper.ToNodeForGrouping((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Excludes auto-filter protected nodes from the groups.
        /// </summary>
        private sealed class NodeNotProtectedPredicate : global::java.util.function.Predicate {
            
            internal NodeNotProtectedPredicate() {
            }

            public bool test(object node) {
                return AutoFilterHelper.IsNotAutoFilterProtected((global::com.draravan.jopt.member.unit.node.INode)node);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Key mapper for the node-to-summary map.
        /// </summary>
        private sealed class ElementIdentityFunction : global::java.util.function.Function {
            
            internal ElementIdentityFunction() {
            }

            public object apply(object node) {
                return AutoFilterHelper.Identity((global::com.draravan.jopt.member.unit.IOptimizationElement)node);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Value mapper for the node-to-summary map, giving the first summary that contains the
        /// node. Collectors.toMap rejects null values, and NodeInSummaryPredicate has already
        /// removed nodes with no summary.
        /// </summary>
        private sealed class ElementEntryLookupFunction : global::java.util.function.Function {
            
            /// <summary>
            /// Route filter summaries from AutoFilter.FindElementGroups, searched in list order.
            /// </summary>
            private readonly global::java.util.List summaries;
            
            internal ElementEntryLookupFunction(global::java.util.List summaries) {
                this.summaries = summaries;
            }

            public object apply(object node) {
                return AutoFilterHelper.FindSummaryContaining(this.summaries, (global::com.draravan.jopt.member.unit.IOptimizationElement)node);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps nodes found in at least one summary.
        /// </summary>
        private sealed class NodeInSummaryPredicate : global::java.util.function.Predicate {
            
            private readonly global::java.util.List summaries;
            
            internal NodeInSummaryPredicate(global::java.util.List summaries) {
                this.summaries = summaries;
            }

            public bool test(object node) {
                return AutoFilterHelper.FindSummaryContaining(this.summaries, (global::com.draravan.jopt.member.unit.IOptimizationElement)node) != null;
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Classifier for groupingBy: groups node-to-summary entries by their summary, so the
        /// grouping follows the summary's equals and hashCode.
        /// </summary>
        private sealed class EntryValueFunction : global::java.util.function.Function {
            
            internal EntryValueFunction() {
            }

            public object apply(object entry) {
                return (RouteFilterSummary)((global::java.util.Map.Entry)entry).getValue();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Key mapper that names each group by the summary of its first entry.
        /// </summary>
        private sealed class EntryFirstValueFunction : global::java.util.function.Function {
            
            internal EntryFirstValueFunction() {
            }

            public object apply(object entries) {
                return AutoFilterHelper.GetFirstEntryValue((global::java.util.List)entries);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Value mapper that turns a group's entries into an ArrayList of its nodes.
        /// </summary>
        private sealed class ListToArrayListFunction : global::java.util.function.Function {
            
            internal ListToArrayListFunction() {
            }

            public object apply(object entries) {
                return AutoFilterHelper.ToElementList((global::java.util.List)entries);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// flatMap step in AssessGroupsIteratively that streams each group's elements.
        /// </summary>
        private sealed class ListStreamFunction : global::java.util.function.Function {
            
            internal ListStreamFunction() {
            }

            public object apply(object list) {
                return ((global::java.util.List)list).stream();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Cost source for the distance violation check.
        /// </summary>
        private sealed class RouteDistanceScoreFunction : global::java.util.function.ToDoubleFunction {
            
            internal RouteDistanceScoreFunction() {
            }

            public double applyAsDouble(object route) {
                return AutoFilterHelper.GetCostMaxRouteDistance((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
            }
        }

        /// <summary>
        /// Stream filter that returns true for items exceeding the distance limit, through
        /// ExceedsDistanceLimit.
        /// </summary>
        private sealed class ElementWithinDistancePredicate : global::java.util.function.Predicate {
            
            private readonly global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector;
            
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            
            /// <summary>
            /// Maps each detail item to the distance accumulated on arrival there, in meters.
            /// </summary>
            private readonly global::java.util.Map distanceByItem;
            
            /// <summary>
            /// Maximum route distance plus margin, in meters.
            /// </summary>
            private readonly double maxDistance;
            
            internal ElementWithinDistancePredicate(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::java.util.Map distanceByItem, double maxDistance) {
                this.connector = connector;
                this.route = route;
                this.distanceByItem = distanceByItem;
                this.maxDistance = maxDistance;
            }

            public bool test(object item) {
                return AutoFilterHelper.ExceedsDistanceLimit(this.connector, this.route, this.distanceByItem, this.maxDistance, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Cost source for FindAfterEndElements; reads the same after-end cost as
        /// RouteCostAfterEndFunction.
        /// </summary>
        private sealed class RouteEndCostFunction : global::java.util.function.ToDoubleFunction {
            
            internal RouteEndCostFunction() {
            }

            public double applyAsDouble(object route) {
                return AutoFilterHelper.GetCostAfterEndAnchor((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
            }
        }

        /// <summary>
        /// Selects detail items arriving after the end-anchor departure for FindAfterEndElements.
        /// </summary>
        private sealed class ElementAfterEndTimePredicate : global::java.util.function.Predicate {
            
            private readonly long endTime;
            
            internal ElementAfterEndTimePredicate(long endTime) {
                this.endTime = endTime;
            }

            public bool test(object item) {
                return AutoFilterHelper.IsAfterEndAnchor(this.endTime, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps a node-to-summary entry to its node.
        /// </summary>
        private sealed class EntryKeyFunction : global::java.util.function.Function {
            
            internal EntryKeyFunction() {
            }

            public object apply(object entry) {
                return (global::com.draravan.jopt.member.unit.IOptimizationElement)((global::java.util.Map.Entry)entry).getKey();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Matches summaries whose route items include the stored element; FindSummaryContaining
        /// takes the first match.
        /// </summary>
        private sealed class ElementEntryPredicate : global::java.util.function.Predicate {
            
            private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;
            
            internal ElementEntryPredicate(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
                this.element = element;
            }

            public bool test(object summary) {
                return AutoFilterHelper.SummaryContains(this.element, (RouteFilterSummary)summary);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Matches constraints that are instances of the stored class, so subclasses match too,
        /// unlike the class equality in TryFilterByConstraint.
        /// </summary>
        private sealed class ConstraintInstancePredicate : global::java.util.function.Predicate {
            
            private readonly global::java.lang.Class constraintType;
            
            internal ConstraintInstancePredicate(global::java.lang.Class constraintType) {
                this.constraintType = constraintType;
            }

            public bool test(object constraint) {
                return this.constraintType.isInstance((global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.IAutoFilterNodeConstraint)constraint);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Comparator behind sizeComparator that orders lists by ascending size; the other
        /// Comparator methods delegate to the interface defaults.
        /// </summary>
        private sealed class SortBySizeComparator : global::java.util.Comparator {
            
            internal SortBySizeComparator() {
            }

            public int compare(object first, object second) {
                return AutoFilterHelper.CompareBySize((global::java.util.List)first, (global::java.util.List)second);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
            }

            /// <summary>
            /// Equality is by identity, so two instances of this comparator are not equal.
            /// </summary>
            public bool equals(object other) {
                return global::java.lang.Object.instancehelper_equals(this, other);
            }

            public global::java.util.Comparator reversed() {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }
    }
}
