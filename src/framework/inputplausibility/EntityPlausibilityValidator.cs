namespace com.draravan.jopt.framework.inputplausibility
{
    using System.Runtime.CompilerServices;

    using global::com.draravan.jopt.assessment.costassessor;

    using global::com.draravan.jopt.framework.codedefinition;

    using global::com.draravan.jopt.framework.firstentitycreation;

    using global::com.draravan.jopt.framework.inputplausibility.properties;

    using global::com.draravan.jopt.framework.stream.info;

    using global::com.draravan.jopt.member.bucket.entity;

    using global::com.draravan.jopt.member.bucket.route;

    using global::com.draravan.jopt.member.bucket.route.controller.detail;

    using global::com.draravan.jopt.member.unit;

    using global::com.draravan.jopt.member.unit.condition;

    using global::com.draravan.jopt.member.unit.condition.pillar;

    using global::com.draravan.jopt.member.unit.filter.auto.reason;

    using global::com.draravan.jopt.member.unit.hours;

    using global::com.draravan.jopt.member.unit.node;

    using global::com.draravan.jopt.member.unit.relation.node2node;

    using global::com.draravan.jopt.member.unit.resource;

    using global::com.draravan.jopt.member.unit.unassign;


    using global::com.draravan.jopt.util.Scheduling;


    using global::IKVM.Attributes;

    using global::java.lang;

    using global::java.util;

    using global::java.util.function;

    using global::java.util.stream;

    using global::org.apache.commons.math3.util;

    /// <summary>
    /// Implements IEntityFixer through the single instance method TryRepairEntity; every other
    /// member is static and the class keeps no per-instance state, so results depend only on the
    /// arguments and the two static thresholds.
    /// </summary>
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    public sealed class EntityPlausibilityValidator : object, IEntityFixer
    {
        /// <summary>
        /// Utilization ratio from which CheckCapacityAndRelations streams a
        /// WorkingHoursQuotientWarning. The comparison is &gt;=, so a ratio of exactly 0.7 already
        /// warns while 0.69 passes silently.
        /// </summary>
        private static double WorkingHoursWarningQuotient = 0.7;

        /// <summary>
        /// Utilization ratio from which the input counts as lacking working time. A ratio of 2.5
        /// passes both thresholds: the 0.7 warning is sent first, then either the corrupt-entity
        /// error (capacity check on) or a CapacityNotCheckedWarning (capacity check off).
        /// </summary>
        private static double WorkingHoursErrorQuotient = 2d;

        /// <summary>
        /// No fields to set up; every check reads its inputs from its arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityPlausibilityValidator()
        {
        }

        /// <summary>
        /// Finds the nodes among the given elements that violate a hard constraint.
        /// </summary>
        /// <param name="costAssessor">the cost assessor</param>
        /// <param name="route">the route</param>
        /// <param name="elements">the optimizable elements</param>
        /// <returns>the node 2 constraints map</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Map FindConstraintViolations(IEntityCostAssessor costAssessor, ILogicEntityRoute route, List elements)
        {
            // Keeps only elements that are INode, casts them, asks FindViolatedConstraint about
            // each, drops the empty Optionals and collects the remaining (node, constraint) pairs
            // into a map keyed by node. Elements that are not nodes are skipped instead of failing
            // the cast. Collectors.toMap throws IllegalStateException on a duplicate key, so a
            // node listed twice with a violation aborts the call. Used on both the optimizable
            // elements and the pillars of a route.
            return (Map)elements.stream()
                    .filter(new ElementIsNodePredicate())
                    .map(new ElementCastFunction())
                    .map(new ConstraintMatchFunction(costAssessor, route))
                    .filter(new OptionalPresentPredicate())
                    .map(new OptionalValueFunction())
                    .map(new PairCastFunction())
                    .collect(Collectors.toMap(new PairNodeFunction(), new PairConstraintFunction()));
        }

        /// <summary>
        /// Finds a violated hard constraint of the node.
        /// </summary>
        /// <param name="costAssessor">the cost assessor</param>
        /// <param name="route">the route</param>
        /// <param name="node">the node</param>
        /// <returns>the optional pair of the node and its violated constraint</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional FindViolatedConstraint(
            IEntityCostAssessor costAssessor,
            ILogicEntityRoute route,
            INode node)
        {
            // Returns either an empty Optional or one holding a Pair of the node and one of its
            // unsatisfied hard constraints.
            var constraints = node.getConstraints();
            
            // A node without constraints cannot violate one, so the stream work is skipped.
            if (constraints.isEmpty())
            {
                return Optional.empty();
            }

            // HardConstraintPredicate keeps the hard constraints, then
            // ConstraintSatisfiedPredicate keeps those whose isSatisfied is false for this node on
            // this route. findAny stops at the first match, so when several hard constraints fail
            // only one is reported, and which one is not fixed by the stream contract. Soft
            // constraints never lead to a result here.
            Optional optional = constraints.stream().filter(new HardConstraintPredicate()).filter(new ConstraintSatisfiedPredicate(costAssessor, node, route)).findAny();
            if (optional.isPresent())
            {
                // The constraint is passed as object for Pair.create; FindConstraintViolations
                // later splits the pair again with PairNodeFunction and PairConstraintFunction.
                return Optional.of(Pair.create(node, (object)optional.get()));
            }

            return Optional.empty();
        }

        /// <summary>
        /// Inverts IConstraint.isSatisfied so it can serve as a stream filter that keeps the
        /// failing constraints; cost assessor, node and route are passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsConstraintViolated(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route, IConstraint constraint)
        {
            if (!constraint.isSatisfied(costAssessor, node, route))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Streams an ErrorEvent carrying a new IllegalStateException whose message is the code
        /// text, a space and the given message; the exception is only carried, never thrown. With a
        /// null provider or no error streamer the report is dropped without notice, and callers
        /// still return their empty Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReportError(IPropertyProvider propertyProvider, ErrorCode code, string message)
        {
            if (propertyProvider != null && propertyProvider.getErrorStreamer() != null)
            {
                ErrorEvent errorEvent = new ErrorEvent(code, new java.lang.IllegalStateException(new StringBuilder().append(code.toString()).append(" ").append(message).toString()));
                ((ICanStreamToOptimization)propertyProvider.getErrorStreamer()).stream(errorEvent);
            }
        }

        /// <summary>
        /// Public counterpart of ReportError for status events such as CorrectionSuccessCode; like
        /// the other reporters it does nothing when the provider or its status streamer is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReportStatus(IPropertyProvider ipp, StatusCode sc, string str)
        {
            if (ipp != null && ipp.getStatusStreamer() != null)
            {
                StatusEvent statusEvent = new StatusEvent(sc, str);
                ((ICanStreamToOptimization)ipp.getStatusStreamer()).stream(statusEvent);
            }
        }

        /// <summary>
        /// Streams a WarningEvent with the raw message. Warnings never stop processing by
        /// themselves; the caller decides whether to go on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReportWarning(IPropertyProvider propertyProvider, WarningCode code, string message)
        {
            if (propertyProvider != null && propertyProvider.getWarningStreamer() != null)
            {
                WarningEvent warningEvent = new WarningEvent(code, message);
                ((ICanStreamToOptimization)propertyProvider.getWarningStreamer()).stream(warningEvent);
            }
        }

        /// <summary>
        /// Finds the node to node relations of the entity that refer to a missing node.
        /// </summary>
        /// <param name="entity">the entity</param>
        /// <returns>the broken relations</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List FindBrokenRelations(IEntity entity)
        {
            // Collects the distinct nodes of all entity elements, maps each to its node-to-node
            // relation list, removes duplicate lists, flattens them and removes duplicate
            // relations. The last distinct matters because a relation held by both its master and
            // its related node would otherwise appear twice and be reported and detached twice.
            List relations = (List)((List)entity.getAllEntityElements().stream()
                    .filter(new NodeElementPredicate())
                    .map(new ElementToNodeFunction())
                    .distinct()
                    .collect(Collectors.toList()))
                    .stream()
                    .map(new NodeToRelationsFunction())
                    .distinct()
                    .flatMap(new ListToStreamFunction())
                    .distinct()
                    .collect(Collectors.toList());
            // Without any relations a fresh empty list is returned, so callers can test isEmpty
            // without running the filter stream.
            if (relations.isEmpty())
            {
                return new ArrayList();
            }

            // RelationInEntityPredicate returns IsRelationBroken, so only the broken relations are
            // kept.
            return (List)relations.stream().filter(new RelationInEntityPredicate(entity)).collect(Collectors.toList());
        }

        /// <summary>
        /// Per-route repair step run by RouteRefresher from TryRepairEntity. Finds hard-constraint
        /// violations among optimizable elements and pillars, removes the violators from the route,
        /// lets DropLatePillars remove pillars whose opening hours can no longer be met, and
        /// finally unassigns all removed nodes in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void RemoveRouteViolations(IEntity entity, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider, ILogicEntityRoute route)
        {
            // Finalized routes are left exactly as given.
            if (route.isFinalized())
            {
                return;
            }

            // A route with neither optimizable elements nor pillars has nothing to check.
            if (route.getRouteOptimizableElementCount() == 0 && route.getRoutePillars().isEmpty())
            {
                return;
            }

            // Both maps are computed before anything is removed, so each check sees the route as
            // it came in.
            Map nodeViolations = FindConstraintViolations(costAssessor, route, route.getRouteOptimizableElements());
            Map pillarViolations = FindConstraintViolations(costAssessor, route, route.getRoutePillars());
            // With no broken hard constraint the method returns here, which also means
            // DropLatePillars is not run for this route.
            if (nodeViolations.isEmpty() && pillarViolations.isEmpty())
            {
                return;
            }

            // The key set is copied into an ArrayList before removal; setIsUnassessed(true) marks
            // the route for recalculation after its content changed.
            ArrayList nodes = new ArrayList(nodeViolations.keySet());
            if (!nodes.isEmpty())
            {
                route.removeAllFromOptimizableElements(nodes);
                route.setIsUnassessed(true);
            }

            // The pillar map keys are typed as INode; NodeCastFunction casts each back to
            // IPillarNode because removeRoutePillars takes pillars.
            List pillars = (List)((List)new ArrayList(pillarViolations.keySet())).stream().map(new NodeCastFunction()).collect(Collectors.toList());
            if (!pillars.isEmpty())
            {
                route.removeRoutePillars(pillars);
                route.setIsUnassessed(true);
            }

            // Runs after the removals, so the late-pillar search works on the shrunken route; the
            // fresh HashMap collects pillar to PillarLateConstraint entries.
            Map lateViolations = DropLatePillars(entity, route, costAssessor, unassigner, propertyProvider, new HashMap());
            // Marks the whole entity for reassessment because at least one of its routes changed.
            entity.setIsUnassessed(true);
            // Flattens the entry sets of the three maps and rebuilds one node to constraint map.
            // Example: nodes {A to c1}, pillars {P to c2} and late pillars {Q to a late
            // constraint} become one map of three entries. Collectors.toMap throws
            // IllegalStateException if a node is a key in more than one map, so each node may
            // appear only once across them.
            Map allViolations = (Map)Stream.of((object[])new Map[] { nodeViolations, pillarViolations, lateViolations }).flatMap(new MapStreamFunction()).collect(Collectors.toMap(new MapKeyNodeFunction(), new MapValueConstraintFunction()));
            // The nodes are already out of the route here; this call hands them to the unassigner
            // and reports the reasons.
            UnassignViolatingNodes(entity, allViolations, unassigner, propertyProvider);
        }

        /// <summary>
        /// Drops the pillars that are departed later than their opening hours allow, until the latest pillar arrivals can be calculated.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="route">the route</param>
        /// <param name="costAssessor">the cost assessor</param>
        /// <param name="unassigner">the node unassigner</param>
        /// <param name="propertyProvider">the property provider</param>
        /// <param name="violations">the constraint map</param>
        /// <returns>the constraint map including the dropped pillars</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Map DropLatePillars(IEntity entity, ILogicEntityRoute route, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider, Map violations)
        {
            // Recursion ends here once the last pillar has been removed.
            if (!route.hasRoutePillars())
            {
                return violations;
            }

            // Finalized routes are never changed.
            if (route.isFinalized())
            {
                return violations;
            }

            // Only routes without non-optimizable elements are handled; any such element makes the
            // method return the map untouched.
            if (!route.getRouteNoneOptimizableElements().isEmpty())
            {
                return violations;
            }

            // The optimizable elements are copied and removed so the arrival calculation sees the
            // route with its pillars only; they are added back right after, before the result is
            // used.
            ArrayList elements = new ArrayList(route.getRouteOptimizableElements());
            route.removeAllFromOptimizableElements(elements);

            // An empty Optional means no latest pillar arrival map could be calculated for the
            // current pillars, which is what leads to dropping late pillars below.
            Optional arrivals = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, costAssessor);
            // Restores the route's optimizable elements whatever the calculation returned.
            route.addAllToOptimizableElements(elements);
            if (arrivals.isPresent())
            {
                // Success: the calculated latest arrivals are stored on the route, route and
                // entity are marked unassessed, and no pillar is dropped.
                route.setEffectivePillarLatestArrivalMap((Map)arrivals.get());
                route.setIsUnassessed(true);
                entity.setIsUnassessed(true);
                return violations;
            }

            // Keeps the pillars IsPillarLate reports as departing after their chosen opening hours
            // and maps each, typed as INode, to a new PillarLateConstraint. Collectors.toMap would
            // throw IllegalStateException if the same pillar appeared twice in getRoutePillars.
            Map latePillars = (Map)((List)route.getRoutePillars().stream().filter(new PillarDepartureFilter(route)).collect(Collectors.toList())).stream().collect(Collectors.toMap(new PillarToNodeFunction(), new PillarConstraintFunction()));
            // The calculation failed but no pillar is late, so nothing is left to drop: the map
            // comes back unchanged and no arrival map is stored on the route.
            if (latePillars.isEmpty())
            {
                return violations;
            }

            // The caller's map is filled in place; the late pillars are then removed from the
            // route and the route marked unassessed before the retry.
            violations.putAll(latePillars);
            List lateNodes = new ArrayList(latePillars.keySet());
            List pillars = (List)lateNodes.stream().map(new NodeToPillarCastFunction()).collect(Collectors.toList());
            route.removeRoutePillars(pillars);
            route.setIsUnassessed(true);
            // After the late pillars are removed, the method calls itself to try the arrival
            // calculation again. It goes on until the calculation succeeds, no pillars are left or
            // no pillar is late.
            // The return value is ignored because the map passed in is filled in place.
            DropLatePillars(entity, route, costAssessor, unassigner, propertyProvider, violations);
            return violations;
        }

        /// <summary>
        /// Checks whether the relation refers to a node that is missing in the entity.
        /// </summary>
        /// <param name="entity">the entity</param>
        /// <param name="relation">the relation to check</param>
        /// <returns>true if the relation is broken</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsRelationBroken(
            IEntity entity,
            INode2NodeRelation relation)
        {
            // A relation with a missing endpoint object counts as broken.
            INode masterNode = relation.getMasterNode();
            INode relatedNode = relation.getRelatedNode();
            if (masterNode == null || relatedNode == null)
            {
                return true;
            }

            // Both endpoints must be found in the entity by id; a relation to a node that exists
            // as an object but is not part of the entity is broken too.
            if (!entity.hasNode(masterNode.getId()) ||
                !entity.hasNode(relatedNode.getId()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Public entry for endpoint alignment: l holds route lists, and each list reaches
        /// AlignRouteEndpoints through RouteListNormalizer and FixRouteEndpoints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FixAllRouteEndpoints(IEntity ie, List l)
        {
            l.forEach(new RouteListNormalizer(ie));
        }

        /// <summary>
        /// Unassigns the constraint violating nodes and streams the reasons to the auto filter.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="violations">the map of constraint violating nodes to their violated constraint</param>
        /// <param name="unassigner">the node unassigner</param>
        /// <param name="propertyProvider">the property provider</param>
        /// <returns>the removed constraint violating nodes</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List UnassignViolatingNodes(IEntity entity, Map violations, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
        {
            // The node list is built first and returned even without an unassigner; in that case
            // nothing is unassigned and nothing is reported.
            ArrayList nodes = new ArrayList(violations.keySet());
            if (unassigner != null)
            {
                // unassignNodes takes a list of entities, so the single entity is wrapped in a
                // one-element list.
                ArrayList entities = new ArrayList();
                entities.add((object)entity);
                unassigner.unassignNodes(entities, nodes);

                // One NodeFilterReason per removed node, collected so they can be streamed
                // together.
                ArrayList reasons = new ArrayList();
                Iterator iterator = nodes.iterator();
                while (iterator.hasNext())
                {
                    IOptimizationElement element = (IOptimizationElement)iterator.next();
                    // The lookup finds an entry for each node because the nodes came from this
                    // map's own key set.
                    IConstraint constraint = (IConstraint)violations.get((object)element);
                    // The reason is titled with the violated constraint's title and given quotient
                    // 1.
                    NodeFilterReason reason = new NodeFilterReason(constraint.getTitle(), element);
                    ((INodeFilterReason)reason).setQuotient(1f);
                    reasons.add((object)reason);
                }

                // Reasons are sent under AutoFilterUnassignedCode only when an auto filter
                // streamer exists; the unassignment above happens either way.
                if (propertyProvider != null && propertyProvider.getAutoFilterStreamer() != null)
                {
                    propertyProvider.getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, reasons);
                }
            }

            return nodes;
        }

        /// <summary>
        /// Is pillar not visited within visiting hours.
        /// </summary>
        /// <param name="route">the route</param>
        /// <param name="pillar">the pillar node</param>
        /// <returns>true or false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsPillarLate(
            ILogicEntityRoute route,
            IPillarNode pillar)
        {
            // Looks up the pillar's detail item on the route, which supplies both the chosen
            // opening hours index and the departure time.
            ILogicRouteElementDetailItem elementDetails = route.getRouteElementsDetailController().getElementDetails(pillar);
            ILogicRouteElementDetailItem item = elementDetails;
            // Latest allowed departure is the end of the chosen duty hours window in milliseconds,
            // plus the visit duration scaled by 1000 when the duty hours do not already include
            // the visit. Example: window end 36,000,000 and visit duration 600 give 36,600,000; a
            // departure of 36,700,000 is late, one of 36,600,000 is not. A chosen index outside
            // the duty hours list makes get throw.
            long latestDeparture = ((IDutyHours)(object)elementDetails.getElement().getDutyHours().get(item.getChoosenOpeningHoursIndex())).getTimeWindow().getHoursEndInMillis() + (!((INode)pillar).isDutyHoursIncludesVisitDuration() ? ((INode)pillar).getVisitDuration(route) * 1000L : 0L);
            item.getDepatureTime();
            // Strictly greater: departing exactly at the latest departure is not late.
            if (item.getDepatureTime() > latestDeparture)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Used by ElementCastFunction after ElementIsNodePredicate has checked the type, so the
        /// cast cannot fail there.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode CastToNode(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Cast used by NodeToPillarCastFunction; the nodes it receives are keys built from route
        /// pillars.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IPillarNode CastToPillar(INode node)
        {
            return (IPillarNode)node;
        }

        /// <summary>
        /// The pillar argument is not read; each late pillar gets its own new PillarLateConstraint,
        /// whose title later names the unassignment reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IConstraint CreatePillarLateConstraint(IPillarNode pillar)
        {
            return new PillarLateConstraint();
        }

        /// <summary>
        /// Removes the node's to node relations.
        /// </summary>
        /// <param name="relation">the relation to remove</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void DetachRelation(INode2NodeRelation relation)
        {
            // Removes the relation from whichever endpoints exist, so a relation with one null
            // endpoint is still taken off the node that holds it.
            INode masterNode = relation.getMasterNode();
            INode relatedNode = relation.getRelatedNode();
            if (masterNode != null)
            {
                masterNode.removeNode2NodeRelations(relation);
            }

            if (relatedNode != null)
            {
                relatedNode.removeNode2NodeRelations(relation);
            }
        }

        /// <summary>
        /// Cast step in FindConstraintViolations between OptionalValueFunction and the toMap key
        /// and value functions.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Pair CastToPair(object value)
        {
            return (Pair)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendRouteSummary(
            StringBuilder builder,
            ILogicEntityRoute route)
        {
            // Appends one line per route, starting with a newline and giving the ids of start and
            // termination, for example a newline then Start: 7 Termination: 9. Both endpoints must
            // be set, or getId throws.
            IOptimizationElement routeStart = route.getRouteStart();
            IOptimizationElement routeTermination = route.getRouteTermination();
            builder.append(new StringBuilder("\nStart: ").append(routeStart.getId()).append(" Termination: ").append(routeTermination.getId()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendResourceStatus(StringBuilder builder, IResource resource)
        {
            // Writes Res:, the resource id, Hours: and the string form of the duty hours list. No
            // separator follows, so several resources run together in one description.
            builder.append(new StringBuilder("Res: ").append(resource.getId()).append(" Hours: ").append((object)resource.getDutyHours()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendRouteList(StringBuilder builder, List routes)
        {
            // Appends a summary line for each route of one route list.
            routes.stream().forEach(new RouteSummaryAppender(builder));
        }

        /// <summary>
        /// Builds the text for OnsConnectionWarning and the matching error: l is a list of route
        /// lists, and each route in each list becomes one line via RouteListAppender and
        /// AppendRouteSummary. An empty l gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DescribeRoutes(List l)
        {
            StringBuilder builder = new StringBuilder();
            l.stream().forEach(new RouteListAppender(builder));
            return builder.toString();
        }

        /// <summary>
        /// Gives the route at position index the working hours index equal to that position; called
        /// once per index by RouteWorkingHoursIndexSetter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void SetWorkingHoursIndex(List routes, int index)
        {
            ((ILogicEntityRoute)routes.get(index)).setCurrentVisitingResourceWorkingHoursIndex(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Stream ToEntryStream(Map map)
        {
            // Turns a map into a stream of its entries so flatMap can merge several maps.
            return map.entrySet().stream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AssignWorkingHoursIndices(IEntity entity, IResource resource)
        {
            // Renumbers the working hours indices of one resource's routes by position.
            List routes = EntityRouteRules.FindRoutesForResource(
                entity,
                resource);
            // The duty hours list is read from the visiting resource of the first route, so the
            // resource must have at least one route or get(0) throws.
            List dutyHours = ((ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource().getDutyHours();
            // Index i goes to route i for each duty hours entry: with three duty hours the first
            // three routes get 0, 1 and 2. Fewer routes than duty hours make routes.get throw;
            // routes beyond the duty hours count keep their old index.
            IntStream.range(0, dutyHours.size()).forEach(new RouteWorkingHoursIndexSetter(routes));
        }

        /// <summary>
        /// Public wrapper that runs SortResourceRoutes for each resource in l; ValidateEntity uses
        /// it for two different findings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReorderResourceRoutes(IEntity ie, List l)
        {
            l.forEach(new ResourceRouteSorter(ie));
        }

        /// <summary>
        /// Type test used by ElementIsNodePredicate.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNode(IOptimizationElement element)
        {
            return element is INode;
        }

        /// <summary>
        /// Cast used by NodeToPillarFunction and NodeCastFunction on pillar map keys.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IPillarNode NodeAsPillar(INode node)
        {
            return (IPillarNode)node;
        }

        /// <summary>
        /// Widens to INode so late pillars become keys of the same type as the other violating
        /// nodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode PillarAsNode(IPillarNode pillar)
        {
            return pillar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendResourceSummary(StringBuilder builder, IResource resource)
        {
            // Same text as AppendResourceStatus; used for the gapped working hours index warning.
            builder.append(new StringBuilder("Res: ").append(resource.getId()).append(" Hours: ").append((object)resource.getDutyHours()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DetachRelations(List relations)
        {
            // Detaches each relation in the list from its endpoints through RelationDetacher.
            relations.forEach(new RelationDetacher());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void SetRouteId(List routes, int index)
        {
            // Sets the route's id to its position in the list.
            ILogicEntityRoute route = (ILogicEntityRoute)routes.get(index);
            route.setRouteId(index);
        }

        /// <summary>
        /// Reset routes.
        /// </summary>
        /// <param name="entity">the bucket entity containing the routes to reset</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ResetRouteIds(IEntity entity)
        {
            // Route ids become 0 to n-1 in the order of entity.getRoutes(); three routes get 0, 1
            // and 2 whatever ids they had before.
            List routes = entity.getRoutes();
            IntStream.range(0, routes.size()).forEach(new RouteIdAssigner(routes));
        }

        /// <summary>
        /// Checks the working hours capacity and removes node to node relations that refer to missing nodes.
        /// </summary>
        /// <param name="entity">the entity</param>
        /// <param name="propertyProvider">the property provider</param>
        /// <returns>the optional</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Optional CheckCapacityAndRelations(IEntity entity, IPropertyProvider propertyProvider)
        {
            // Checked here as well because this method reads the capacity check setting from the
            // helper.
            if (propertyProvider == null || propertyProvider.getPropertyProviderHelper() == null)
            {
                throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
            }

            // Ratio from EntityRouteRules, compared against both thresholds below; a value above
            // the error threshold always triggers the warning too.
            double ratio = EntityRouteRules.CalculateUtilizationRatio(entity);
            double quotient = ratio;
            if (ratio >= WorkingHoursWarningQuotient)
            {
                ReportWarning(propertyProvider, WarningCode.WorkingHoursQuotientWarning, java.lang.String.valueOf(quotient));
            }

            // Above the error threshold the capacity check setting decides: when off, only
            // CapacityNotCheckedWarning is sent and the relation check still runs; when on, the
            // error is streamed and the entity is rejected.
            if (quotient >= WorkingHoursErrorQuotient)
            {
                if (!propertyProvider.getPropertyProviderHelper().isInputPlausibilityCapacityCheck())
                {
                    ReportWarning(propertyProvider, WarningCode.CapacityNotCheckedWarning, "");
                }
                else
                {
                    ReportError(propertyProvider, ErrorCode.EntityCorruptNotEnoughWorkingTimeCode, java.lang.String.valueOf(quotient));
                    return Optional.empty();
                }
            }

            // Broken relations are warned about, detached and searched for again; the second
            // search decides between a success status and a correction-failed error.
            List brokenRelations = FindBrokenRelations(entity);
            if (!brokenRelations.isEmpty())
            {
                ReportWarning(propertyProvider, WarningCode.EntityBrokenRelationWarning, java.lang.String.valueOf((object)brokenRelations));
                DetachRelations(brokenRelations);
                // The variable is reused so the error lists the relations still broken after
                // detaching.
                if (!(brokenRelations = FindBrokenRelations(entity)).isEmpty())
                {
                    ReportError(propertyProvider, ErrorCode.EntityCorruptCorrectionFailedCode, java.lang.String.valueOf((object)brokenRelations));
                    return Optional.empty();
                }

                ReportStatus(propertyProvider, StatusCode.CorrectionSuccessCode, " Removed bad relations");
            }

            // Reaching here means the entity passed or was repaired; the same entity object is
            // returned.
            return Optional.of(entity);
        }

        /// <summary>
        /// Sorts resource route's orders by start and termination activity's opening hours.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="resource">the resource</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void SortResourceRoutes(IEntity entity, IResource resource)
        {
            // The routes of the resource in their current entity order.
            List routes = EntityRouteRules.FindRoutesForResource(entity, resource);
            // The sort works on a copy so routes keeps the old order; each exchange below then
            // puts the route that sorts into position i where the route at old position i stood.
            ArrayList sortedRoutes = new ArrayList(routes);
            // DutyHoursOrderInstance from RouteComparators decides the new order.
            sortedRoutes.sort(RouteComparators.DutyHoursOrderInstance);
            for (int i = routes.size() - 1; i >= 0; i--)
            {
                entity.exchangeExistingRouteWithExistingRoute((ILogicEntityRoute)routes.get(i), (ILogicEntityRoute)sortedRoutes.get(i));
            }

            // After the resource's duty hours are sorted by begin, sorted route i gets working
            // hours index i, pairing route order with duty hours order, and is marked unassessed.
            resource.getDutyHours().sort(DutyHoursComparers.beginComparer);
            for (int i = 0; i < sortedRoutes.size(); i++)
            {
                ((ILogicEntityRoute)sortedRoutes.get(i)).setCurrentVisitingResourceWorkingHoursIndex(i);
                ((ILogicEntityRoute)sortedRoutes.get(i)).setIsUnassessed(true);
            }

            // initRouteWorkingHours runs on every route of the entity, not only this resource's
            // routes, and the entity is then marked unassessed.
            entity.getRoutes().stream().forEach(new RouteHoursResetter());
            entity.setIsUnassessed(true);
        }

        /// <summary>
        /// Parities the routes.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="routes">the list of mutually exclusive resource route bucket entities that related with chosen resource</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AlignRouteEndpoints(IEntity entity, List routes)
        {
            // An empty group needs no alignment; the get(0) calls below need at least one route.
            if (routes.isEmpty())
            {
                return;
            }

            // Without an override, the first route starts at its visiting resource.
            if (!((ILogicEntityRoute)routes.get(0)).hasOverriddenRouteStart())
            {
                ((ILogicEntityRoute)routes.get(0)).setRouteStart(((ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource());
                ((ILogicEntityRoute)routes.get(0)).setIsUnassessed(true);
            }

            // Likewise the last route ends at its visiting resource unless its termination is
            // overridden. With a single route both apply to that route and the loop below does not
            // run.
            if (!((ILogicEntityRoute)routes.get(routes.size() - 1)).hasOverriddenRouteTermination())
            {
                ((ILogicEntityRoute)routes.get(routes.size() - 1)).setRouteTermination(((ILogicEntityRoute)routes.get(routes.size() - 1)).getCurrentVisitingResource());
                ((ILogicEntityRoute)routes.get(routes.size() - 1)).setIsUnassessed(true);
            }

            for (int i = 0; i < routes.size() - 1; i++)
            {
                ILogicEntityRoute current = (ILogicEntityRoute)routes.get(i);
                ILogicEntityRoute next = (ILogicEntityRoute)routes.get(i + 1);
                // Consecutive routes are compared by reference: the termination of one should be
                // the very object the next starts at.
                if (current.getRouteTermination() != next.getRouteStart())
                {
                    // Alignment is the default; three cases below leave a mismatch alone when an
                    // override is involved on one side.
                    int needsAlignment = 1;
                    // Current ends at an overridden termination while next starts at its own
                    // visiting resource.
                    if (current.hasOverriddenRouteTermination() && next.getRouteStart() == next.getCurrentVisitingResource())
                    {
                        needsAlignment = 0;
                    }

                    // Both the termination of current and the start of next are overridden.
                    if (current.hasOverriddenRouteTermination() && next.hasOverriddenRouteStart())
                    {
                        needsAlignment = 0;
                    }

                    // Current ends at its own visiting resource while next has an overridden
                    // start.
                    if (current.getRouteTermination() == current.getCurrentVisitingResource() && next.hasOverriddenRouteStart())
                    {
                        needsAlignment = 0;
                    }

                    // Example: current ends at an overridden termination X, next starts at an
                    // element Y that is neither overridden nor its visiting resource; no exemption
                    // holds, so next is replaced in the entity by a clone that starts at X.
                    if (needsAlignment != 0)
                    {
                        // The route is exchanged for a clone before it is changed, and the clone
                        // is the one whose start and assessment flag are set.
                        next = entity.exchangeExistingRouteWithClone(next);
                        next.setRouteStart(current.getRouteTermination());
                        next.setIsUnassessed(true);
                    }
                }
            }
        }

        /// <summary>
        /// Cast for ElementToNodeFunction, after NodeElementPredicate has checked the type.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ElementAsNode(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Supplies each node's relation list to FindBrokenRelations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetNodeRelations(INode node)
        {
            return node.getNode2NodeRelations();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendResourceDetail(StringBuilder builder, IResource resource)
        {
            // Same format as AppendResourceStatus; used for the route start warning.
            builder.append(new StringBuilder("Res: ").append(resource.getId()).append(" Hours: ").append((object)resource.getDutyHours()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignAllWorkingHoursIndices(IEntity entity, List resources)
        {
            // Renumbers the working hours indices of each listed resource through
            // ResourceDutyHoursSorter and AssignWorkingHoursIndices.
            resources.stream().forEach(new ResourceDutyHoursSorter(entity));
        }

        /// <summary>
        /// Type test used by NodeElementPredicate in FindBrokenRelations.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNodeElement(IOptimizationElement element)
        {
            return element is INode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendResourceHours(StringBuilder builder, IResource resource)
        {
            // Same format as AppendResourceStatus; used for the duty hours order warning.
            builder.append(new StringBuilder("Res: ").append(resource.getId()).append(" Hours: ").append((object)resource.getDutyHours()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void FixRouteEndpoints(IEntity entity, List routes)
        {
            // Delegates directly to AlignRouteEndpoints.
            AlignRouteEndpoints(entity, routes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AppendResourceId(StringBuilder builder, IResource resource)
        {
            // Writes Res: and the id only; used for the mixed zone id error.
            builder.append(new StringBuilder("Res: ").append(resource.getId()).toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void FixRouteGroupEndpoints(IEntity entity, List routes)
        {
            // Same delegation as FixRouteEndpoints, reached from AlignAllRouteGroups through
            // RouteListCleaner.
            AlignRouteEndpoints(entity, routes);
        }

        #region Local Methods

        /// <summary>
        /// Analyze and handle plausibility of the input.
        /// </summary>
        /// <param name="ie">the intire input and route plan result</param>
        /// <param name="ipp">the property provider</param>
        /// <returns>the optional</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Optional ValidateEntity(IEntity ie, IPropertyProvider ipp)
        {
            // Structure checks come first: a null entity, a null route and a null route element
            // each stop validation with their own error code and an empty Optional.
            if (EntityRouteRules.IsEntityNull(ie))
            {
                ReportError(ipp, ErrorCode.EntityCorruptNullCode, "");
                return Optional.empty();
            }

            if (EntityRouteRules.HasNullRoute(ie))
            {
                ReportError(ipp, ErrorCode.EntityCorruptRoutesNullCode, "");
                return Optional.empty();
            }

            if (EntityRouteRules.HasNullElement(ie))
            {
                ReportError(ipp, ErrorCode.EntityCorruptRoutesHaveNullElementCode, "");
                return Optional.empty();
            }

            // Resources whose duty hours do not fit their route count are also fatal; the list is
            // printed into the error.
            List mismatchedResources = EntityRouteRules.GetResourcesWithRouteDutyHours(ie);
            if (!mismatchedResources.isEmpty())
            {
                ReportError(ipp, ErrorCode.EntityCorruptDutyHoursNotFittingRouteCountCode, java.lang.String.valueOf((object)mismatchedResources));
                return Optional.empty();
            }

            // The mixed zone id finding is streamed as an error but does not stop validation; the
            // method goes on to the next check.
            List problems = EntityRouteRules.GetResourcesWithValidDutyHours(ie);
            if (!problems.isEmpty())
            {
                StringBuilder description = new StringBuilder();
                problems.stream().forEach(new ResourceIdAppender(description));
                ReportError(ipp, ErrorCode.EntityWohMixedZoneIdsCode, description.toString());
            }

            // From here each correctable check follows the same order: describe the findings,
            // warn, correct, run the same check again, then either stream CorrectionSuccessCode or
            // stop with EntityCorruptCorrectionFailedCode. Later checks see the routes as earlier
            // corrections left them.
            List findings = EntityRouteRules.GetSharedResources(ie);
            if (!findings.isEmpty())
            {
                StringBuilder description = new StringBuilder();
                findings.stream().forEach(new ResourceHoursAppender(description));
                ReportWarning(ipp, WarningCode.DutyHoursOrderWarning, description.toString());
                // Sorting the routes of each found resource by duty hours is the correction for
                // this finding.
                ReorderResourceRoutes(ie, findings);
                if (!EntityRouteRules.GetSharedResources(ie).isEmpty())
                {
                    ReportError(ipp, ErrorCode.EntityCorruptCorrectionFailedCode, java.lang.String.valueOf((object)mismatchedResources));
                    return Optional.empty();
                }

                ReportStatus(ipp, StatusCode.CorrectionSuccessCode, "");
            }

            // Route start findings are corrected by the same reordering as the previous check.
            problems = EntityRouteRules.GetResourcesWithRouteStarts(ie);
            if (!problems.isEmpty())
            {
                StringBuilder description = new StringBuilder();
                problems.stream().forEach(new ResourceDetailAppender(description));
                ReportWarning(ipp, WarningCode.RoutesOrderWarning, description.toString());
                ReorderResourceRoutes(ie, problems);
                if (!EntityRouteRules.GetResourcesWithRouteStarts(ie).isEmpty())
                {
                    ReportError(ipp, ErrorCode.EntityCorruptCorrectionFailedCode, java.lang.String.valueOf((object)mismatchedResources));
                    return Optional.empty();
                }

                ReportStatus(ipp, StatusCode.CorrectionSuccessCode, "");
            }

            // Resources with gaps in their route working hours indices get the indices renumbered
            // by position.
            findings = EntityRouteRules.GetResourcesWithDutyHours(ie);
            if (!findings.isEmpty())
            {
                StringBuilder description = new StringBuilder();
                findings.stream().forEach(new ResourceSummaryAppender(description));
                ReportWarning(ipp, WarningCode.RoutesGapedIndexWarning, description.toString());
                AssignAllWorkingHoursIndices(ie, findings);
                if (!EntityRouteRules.GetResourcesWithDutyHours(ie).isEmpty())
                {
                    ReportError(ipp, ErrorCode.EntityCorruptCorrectionFailedCode, java.lang.String.valueOf((object)mismatchedResources));
                    return Optional.empty();
                }

                ReportStatus(ipp, StatusCode.CorrectionSuccessCode, "");
            }

            // Wrong route ids are corrected by renumbering all routes of the entity by position.
            problems = EntityRouteRules.GetRouteIndexResources(ie);
            if (!problems.isEmpty())
            {
                StringBuilder description = new StringBuilder();
                problems.stream().forEach(new ResourceStatusAppender(description));
                ReportWarning(ipp, WarningCode.RoutesIdWrongWarning, description.toString());
                ResetRouteIds(ie);
                if (!EntityRouteRules.GetResourcesWithDutyHours(ie).isEmpty())
                {
                    ReportError(ipp, ErrorCode.EntityCorruptCorrectionFailedCode, java.lang.String.valueOf((object)mismatchedResources));
                    return Optional.empty();
                }

                ReportStatus(ipp, StatusCode.CorrectionSuccessCode, "");
            }

            // Route groups needing assessment get their start and termination aligned; here the
            // warning and error texts list the routes themselves, built by DescribeRoutes.
            findings = EntityRouteRules.GetRouteGroupsNeedingAssessment(ie);
            if (!findings.isEmpty())
            {
                ReportWarning(ipp, WarningCode.OnsConnectionWarning, DescribeRoutes(findings));
                FixAllRouteEndpoints(ie, findings);
                problems = EntityRouteRules.GetRouteGroupsNeedingAssessment(ie);
                if (!problems.isEmpty())
                {
                    ReportError(ipp, ErrorCode.EntityCorruptCorrectionFailedCode, DescribeRoutes(problems));
                    return Optional.empty();
                }

                ReportStatus(ipp, StatusCode.CorrectionSuccessCode, "");
            }

            // The entity comes back inside the Optional; callers chain the next step only when it
            // is present.
            return Optional.of(ie);
        }

        /// <summary>
        /// Analyze and handle plausibility of the input including the removal of constraint violating nodes of each route.
        /// </summary>
        /// <param name="ie">the bucket entity</param>
        /// <param name="ipp">the property provider</param>
        /// <param name="ieca">the cost assessor</param>
        /// <param name="inu">the node unassigner</param>
        /// <returns>the optional</returns>
        /// <exception cref="IllegalStateException">Property provider (or its helper) cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Optional TryRepairEntity(IEntity ie, IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu)
        {
            // The provider and its helper are required before anything else, because the helper
            // holds the switch that decides whether the check runs at all.
            if (ipp == null || ipp.getPropertyProviderHelper() == null)
            {
                throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
            }

            // With the plausibility check switched off, the entity is returned unchanged after an
            // EntityNotCheckedWarning.
            if (!ipp.getPropertyProviderHelper().isInputPlausibilityCheck())
            {
                ReportWarning(ipp, WarningCode.EntityNotCheckedWarning, "");
                return Optional.of(ie);
            }

            // Structural validation, then capacity and relation checks; any fatal finding ends the
            // repair with an empty Optional before any route's violating nodes are removed.
            Optional optional = ValidateAndCheckRelations(ie, ipp);
            if (!optional.isPresent())
            {
                return Optional.empty();
            }

            // Each route is then stripped of its violating nodes in place via RouteRefresher and
            // RemoveRouteViolations; the returned Optional holds the same, now changed, entity.
            ie.getRoutes().forEach(new RouteRefresher(ie, ieca, inu, ipp));

            return Optional.of(ie);
        }
        
        /// <summary>
        /// The step that removed the node's to node relations which refers no nodes, and returns the entity optional.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="propertyProvider">the property provider</param>
        /// <returns>the optional</returns>
        /// <exception cref="IllegalStateException">Property provider (or its helper) cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Optional ValidateAndCheckRelations(IEntity entity, IPropertyProvider propertyProvider)
        {
            // Repeats the provider check so this method holds its precondition on its own.
            if (propertyProvider == null || propertyProvider.getPropertyProviderHelper() == null)
            {
                throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
            }

            // An empty result from ValidateEntity is passed straight through.
            Optional optional = ValidateEntity(entity, propertyProvider);
            if (!optional.isPresent())
            {
                return optional;
            }

            // The capacity and relation checks get the entity from the Optional, the same object
            // ValidateEntity was given.
            return CheckCapacityAndRelations((IEntity)(object)optional.get(), propertyProvider);
        }

        /// <summary>
        /// Aligns the start and termination of the routes of every route group that needs it.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AlignAllRouteGroups(IEntity entity)
        {
            // Aligns each route group EntityRouteRules reports as needing assessment, without the
            // warning, recheck and status steps ValidateEntity wraps around the same work.
            EntityRouteRules.GetRouteGroupsNeedingAssessment(entity).forEach(new RouteListCleaner(entity));
        }

        /// <summary>
        /// Sorts the routes of the resource and initializes their working hours.
        /// </summary>
        /// <param name="ie">the intire input and route plan result</param>
        /// <param name="r">the resource whose routes are sorted</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExchangeResourceRoutes(IEntity ie, IResource r)
        {
            // Sorts the resource's routes by DutyHoursOrderInstance, exchanges them into that
            // order in the entity from the last position down, sorts the resource's duty hours by
            // begin, gives sorted route i working hours index i, then initializes the working
            // hours of every route in the entity.
            List routes = EntityRouteRules.FindRoutesForResource(ie, r);
            ArrayList sortedRoutes = new ArrayList(routes);
            sortedRoutes.sort(RouteComparators.DutyHoursOrderInstance);
            for (int i = routes.size() - 1; i >= 0; i--)
            {
                ie.exchangeExistingRouteWithExistingRoute((ILogicEntityRoute)routes.get(i), (ILogicEntityRoute)sortedRoutes.get(i));
            }

            r.getDutyHours().sort(DutyHoursComparers.beginComparer);
            for (int i = 0; i < sortedRoutes.size(); i++)
            {
                ((ILogicEntityRoute)sortedRoutes.get(i)).setCurrentVisitingResourceWorkingHoursIndex(i);
                ((ILogicEntityRoute)sortedRoutes.get(i)).setIsUnassessed(true);
            }

            ie.getRoutes().stream().forEach(new RouteWorkingHoursInitializer());
            ie.setIsUnassessed(true);
        }

        /// <summary>
        /// Removes the nodes and pillars of the route that violate a hard constraint or are visited too late, and unassigns them.
        /// </summary>
        /// <param name="entity">the bucket entity</param>
        /// <param name="route">the route</param>
        /// <param name="costAssessor">the cost assessor</param>
        /// <param name="unassigner">the node unassigner</param>
        /// <param name="propertyProvider">the property provider</param>
        /// <returns>the route</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ILogicEntityRoute RemoveViolatingNodes(IEntity entity, ILogicEntityRoute route, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
        {
            // Same steps as RemoveRouteViolations, but the route is returned; finalized routes and
            // routes with no optimizable elements and no pillars come back unchanged.
            if (route.isFinalized())
            {
                return route;
            }

            if (route.getRouteOptimizableElementCount() == 0 && route.getRoutePillars().isEmpty())
            {
                return route;
            }

            // Violations among optimizable elements and pillars are found before any removal.
            Map nodeViolations = FindConstraintViolations(costAssessor, route, route.getRouteOptimizableElements());
            Map pillarViolations = FindConstraintViolations(costAssessor, route, route.getRoutePillars());
            // Nothing to repair, so DropLatePillars is not reached.
            if (nodeViolations.isEmpty() && pillarViolations.isEmpty())
            {
                return route;
            }

            ArrayList nodes = new ArrayList(nodeViolations.keySet());
            if (!nodes.isEmpty())
            {
                route.removeAllFromOptimizableElements(nodes);
                route.setIsUnassessed(true);
            }

            // Pillar keys are cast back to IPillarNode by NodeToPillarFunction for
            // removeRoutePillars.
            List pillars = (List)((List)new ArrayList(pillarViolations.keySet())).stream().map(new NodeToPillarFunction()).collect(Collectors.toList());
            if (!pillars.isEmpty())
            {
                route.removeRoutePillars(pillars);
                route.setIsUnassessed(true);
            }

            // Late pillars are searched after the removals and collected into a fresh map.
            Map allViolations = DropLatePillars(entity, route, costAssessor, unassigner, propertyProvider, new HashMap());
            entity.setIsUnassessed(true);
            // The variable is reused for the merged map of all three sources; a node that is a key
            // in two of them makes Collectors.toMap throw IllegalStateException.
            allViolations = (Map)Stream.of((object[])new Map[] { nodeViolations, pillarViolations, allViolations }).flatMap(new MapToEntryStreamFunction()).collect(Collectors.toMap(new EntryToNodeFunction(), new EntryToConstraintFunction()));
            // The removed nodes are unassigned and reported before the route is returned.
            UnassignViolatingNodes(entity, allViolations, unassigner, propertyProvider);

            return route;
        }
        #endregion

        #region privats

        #region Nested Types
        /// <summary>
        /// Wraps DetachRelation as a Consumer over relations; RelationDetacher does the same and is
        /// the one DetachRelations uses.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RelationRemover : object, Consumer
        {
            internal RelationRemover()
            {
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.DetachRelation((INode2NodeRelation)item);
            }

            /// <summary>
            /// Like the other default-method bodies in these nested types, this delegates to the
            /// interface's __DefaultMethods helper so the Java default behaviour is kept.
            /// </summary>
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Consumer over routes that carries the arguments of TryRepairEntity into
        /// RemoveRouteViolations for each route.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteRefresher : object, Consumer
        {
            private readonly IEntity entity;

            private readonly IEntityCostAssessor costAssessor;

            private readonly INodeUnassigner unassigner;

            private readonly IPropertyProvider propertyProvider;

            internal RouteRefresher(IEntity entity, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
            {
                this.entity = entity;
                this.costAssessor = costAssessor;
                this.unassigner = unassigner;
                this.propertyProvider = propertyProvider;
            }

            /// <summary>
            /// The item must be an ILogicEntityRoute; entity, assessor, unassigner and provider
            /// stay the same for every route.
            /// </summary>
            public void accept(object item)
            {
                EntityPlausibilityValidator.RemoveRouteViolations(
                    this.entity,
                    this.costAssessor,
                    this.unassigner,
                    this.propertyProvider,
                    (ILogicEntityRoute)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Predicate that keeps elements that are INode, the first stage of FindBrokenRelations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeElementPredicate : object, Predicate
        {
            internal NodeElementPredicate()
            {
            }

            public bool test(object item)
            {
                return EntityPlausibilityValidator.IsNodeElement((IOptimizationElement)item);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Casts a kept element to INode for the distinct step in FindBrokenRelations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementToNodeFunction : object, Function
        {
            internal ElementToNodeFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.ElementAsNode((IOptimizationElement)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Maps a node to its node-to-node relation list, which FindBrokenRelations then flattens.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeToRelationsFunction : object, Function
        {
            internal NodeToRelationsFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.GetNodeRelations((INode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Turns one relation list into a stream for flatMap.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ListToStreamFunction : object, Function
        {
            internal ListToStreamFunction()
            {
            }

            public object apply(object item)
            {
                return ((List)item).stream();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Predicate over relations that returns IsRelationBroken for the captured entity, so true
        /// marks a broken relation.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RelationInEntityPredicate : object, Predicate
        {
            private readonly IEntity entity;

            internal RelationInEntityPredicate(IEntity entity)
            {
                this.entity = entity;
            }

            public bool test(object item)
            {
                return EntityPlausibilityValidator.IsRelationBroken(this.entity, (INode2NodeRelation)item);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Consumer used by DetachRelations to take each relation off its endpoints.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RelationDetacher : object, Consumer
        {
            internal RelationDetacher()
            {
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.DetachRelation((INode2NodeRelation)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appends Res: and the id of each resource into the shared builder; used for the mixed
        /// zone id error text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal ResourceIdAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendResourceId(this.builder, (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appender for the duty hours order warning text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceHoursAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal ResourceHoursAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendResourceHours(this.builder, (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appender for the route start warning text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceDetailAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal ResourceDetailAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendResourceDetail(this.builder, (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appender for the gapped working hours index warning text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceSummaryAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal ResourceSummaryAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendResourceSummary(this.builder, (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appender for the wrong route id warning text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceStatusAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal ResourceStatusAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendResourceStatus(this.builder, (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appends each route of one route list; DescribeRoutes runs it over a list of route lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteListAppender : object, Consumer
        {
            private readonly StringBuilder builder;

            internal RouteListAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendRouteList(this.builder, (List)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Consumer that aligns the endpoints of one route group; used by AlignAllRouteGroups.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteListCleaner : object, Consumer
        {
            private readonly IEntity entity;

            internal RouteListCleaner(IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.FixRouteGroupEndpoints(this.entity, (List)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Consumer that aligns one route group; used by FixAllRouteEndpoints.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteListNormalizer : Consumer
        {
            private readonly IEntity entity;

            internal RouteListNormalizer(IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.FixRouteEndpoints(this.entity, (List)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Consumer that sorts one resource's routes by duty hours; used by ReorderResourceRoutes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceRouteSorter : Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal ResourceRouteSorter(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.SortResourceRoutes(
                    this.entity,
                    (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// IntConsumer for IntStream.range in ResetRouteIds; the index is both the list position
        /// and the new route id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteIdAssigner : java.util.function.IntConsumer
        {
            private readonly List routes;

            internal RouteIdAssigner(List routes)
            {
                this.routes = routes;
            }

            public void accept(int index)
            {
                EntityPlausibilityValidator.SetRouteId(this.routes, index);
            }

            public java.util.function.IntConsumer andThen(java.util.function.IntConsumer after)
            {
                return java.util.function.IntConsumer.__DefaultMethods.andThen((java.util.function.IntConsumer)this, after);
            }
        }

        /// <summary>
        /// Consumer that runs AssignWorkingHoursIndices for one resource; used by
        /// AssignAllWorkingHoursIndices.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceDutyHoursSorter : Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal ResourceDutyHoursSorter(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AssignWorkingHoursIndices(
                    this.entity,
                    (IResource)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Calls initRouteWorkingHours on each route at the end of ExchangeResourceRoutes, after
        /// indices were reassigned.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteWorkingHoursInitializer : Consumer
        {
            internal RouteWorkingHoursInitializer()
            {
            }

            public void accept(object item)
            {
                ((ILogicEntityRoute)item).initRouteWorkingHours();
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Casts pillar map keys back to IPillarNode in RemoveViolatingNodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeToPillarFunction : Function
        {
            internal NodeToPillarFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.NodeAsPillar((INode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Entry-stream step for merging the violation maps in RemoveViolatingNodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class MapToEntryStreamFunction : Function
        {
            internal MapToEntryStreamFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.ToEntryStream((Map)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Key function for the merged map in RemoveViolatingNodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntryToNodeFunction : Function
        {
            internal EntryToNodeFunction()
            {
            }

            public object apply(object item)
            {
                return (INode)((Map.Entry)item).getKey();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Value function for the merged map; the constraint is carried over unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntryToConstraintFunction : Function
        {
            internal EntryToConstraintFunction()
            {
            }

            public object apply(object item)
            {
                return (IConstraint)((Map.Entry)item).getValue();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Keeps the pillars of the captured route that IsPillarLate reports as late.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PillarDepartureFilter : Predicate
        {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal PillarDepartureFilter(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.route = route;
            }

            public bool test(object item)
            {
                return EntityPlausibilityValidator.IsPillarLate(this.route, (IPillarNode)item);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Key function in DropLatePillars: the late pillar itself, typed as INode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PillarToNodeFunction : Function
        {
            internal PillarToNodeFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.PillarAsNode((IPillarNode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Value function in DropLatePillars: a new PillarLateConstraint per pillar.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PillarConstraintFunction : Function
        {
            internal PillarConstraintFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.CreatePillarLateConstraint((IPillarNode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Casts late pillar keys back to IPillarNode before removeRoutePillars.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeToPillarCastFunction : Function
        {
            internal NodeToPillarCastFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.CastToPillar((INode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// First filter of FindConstraintViolations: lets through only elements that are INode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementIsNodePredicate : Predicate
        {
            internal ElementIsNodePredicate()
            {
            }

            public bool test(object item)
            {
                return EntityPlausibilityValidator.IsNode((IOptimizationElement)item);
            }

            public Predicate and(Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Cast that follows ElementIsNodePredicate in FindConstraintViolations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementCastFunction : Function
        {
            internal ElementCastFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.CastToNode((IOptimizationElement)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Carries the cost assessor and route so each node's constraints are judged in the context
        /// of this route.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ConstraintMatchFunction : Function
        {
            private readonly IEntityCostAssessor costAssessor;

            private readonly ILogicEntityRoute route;

            internal ConstraintMatchFunction(IEntityCostAssessor costAssessor, ILogicEntityRoute route)
            {
                this.costAssessor = costAssessor;
                this.route = route;
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.FindViolatedConstraint(this.costAssessor, this.route, (INode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Drops the nodes for which FindViolatedConstraint found nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OptionalPresentPredicate : Predicate
        {
            internal OptionalPresentPredicate()
            {
            }

            public bool test(object item)
            {
                return ((Optional)item).isPresent();
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Unwraps the Pair; only present Optionals reach it, so get does not throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OptionalValueFunction : Function
        {
            internal OptionalValueFunction()
            {
            }

            public object apply(object item)
            {
                return ((Optional)item).get();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Casts the unwrapped object to Pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairCastFunction : Function
        {
            internal PairCastFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.CastToPair(item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// toMap key: the node from the Pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairNodeFunction : Function
        {
            internal PairNodeFunction()
            {
            }

            public object apply(object item)
            {
                return (INode)((Pair)item).getFirst();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// toMap value: the violated constraint from the Pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairConstraintFunction : Function
        {
            internal PairConstraintFunction()
            {
            }

            public object apply(object item)
            {
                return (IConstraint)((Pair)item).getSecond();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Keeps only hard constraints; soft ones never cause removal here.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardConstraintPredicate : Predicate
        {
            internal HardConstraintPredicate()
            {
            }

            public bool test(object item)
            {
                return ((IConstraint)item).isHard();
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Its test returns IsConstraintViolated, true for a constraint the captured node does not
        /// satisfy on the captured route.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ConstraintSatisfiedPredicate : Predicate
        {
            private readonly IEntityCostAssessor costAssessor;

            private readonly INode node;

            private readonly ILogicEntityRoute route;

            internal ConstraintSatisfiedPredicate(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route)
            {
                this.costAssessor = costAssessor;
                this.node = node;
                this.route = route;
            }

            public bool test(object item)
            {
                return EntityPlausibilityValidator.IsConstraintViolated(this.costAssessor, this.node, this.route, (IConstraint)item);
            }

            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// IntConsumer for AssignWorkingHoursIndices: position i gets working hours index i.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteWorkingHoursIndexSetter : java.util.function.IntConsumer
        {
            private readonly List routes;

            internal RouteWorkingHoursIndexSetter(List routes)
            {
                this.routes = routes;
            }

            public void accept(int index)
            {
                EntityPlausibilityValidator.SetWorkingHoursIndex(this.routes, index);
            }

            public java.util.function.IntConsumer andThen(java.util.function.IntConsumer after)
            {
                return java.util.function.IntConsumer.__DefaultMethods.andThen((java.util.function.IntConsumer)this, after);
            }
        }

        /// <summary>
        /// Calls initRouteWorkingHours on each route at the end of SortResourceRoutes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteHoursResetter : Consumer
        {
            internal RouteHoursResetter()
            {
            }

            public void accept(object item)
            {
                ((ILogicEntityRoute)item).initRouteWorkingHours();
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Appends the start and termination summary of one route.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteSummaryAppender : Consumer
        {
            private readonly StringBuilder builder;

            internal RouteSummaryAppender(StringBuilder builder)
            {
                this.builder = builder;
            }

            public void accept(object item)
            {
                EntityPlausibilityValidator.AppendRouteSummary(this.builder, (ILogicEntityRoute)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Casts pillar keys back to IPillarNode in RemoveRouteViolations via NodeAsPillar.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeCastFunction : Function
        {
            internal NodeCastFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.NodeAsPillar((INode)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Entry-stream step for merging the violation maps in RemoveRouteViolations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class MapStreamFunction : Function
        {
            internal MapStreamFunction()
            {
            }

            public object apply(object item)
            {
                return EntityPlausibilityValidator.ToEntryStream((Map)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Key function for that merge.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class MapKeyNodeFunction : Function
        {
            internal MapKeyNodeFunction()
            {
            }

            public object apply(object item)
            {
                return (INode)((Map.Entry)item).getKey();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Value function for that merge; the constraint is carried over unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class MapValueConstraintFunction : Function
        {
            internal MapValueConstraintFunction()
            {
            }

            public object apply(object item)
            {
                return (IConstraint)((Map.Entry)item).getValue();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }
        #endregion
        #endregion
    }
}
