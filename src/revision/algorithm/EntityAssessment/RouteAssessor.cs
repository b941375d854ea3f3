/*
 * Assesses optimization entities in three ways, and each way is offered as a
 * java.util.function.Function that a stream of entities can be mapped through. The first way
 * copies the entity and finds the hard constraints broken by route nodes and pillars. It removes
 * the offending pillars from their routes and returns the copy with one ActionRequired per
 * violation. The second way runs two optimizations with an EmptyScheme on a copy and waits up to
 * 60 seconds for each. It drops nodes with violations from the first run's routes and gathers
 * warnings from the second run, filtered to real-location pillars and, if asked, to chosen
 * violation codes. The third way hands the entity to an EntityAssessmentCollector and logs its day
 * hints and warnings.
 */
namespace com.draravan.jopt.revision.algorithm.EntityAssessment
{
    /// <summary>
    /// Static-only holder. The private constructor blocks instances, and the three Create methods
    /// are the public ways in. The nested classes capture arguments, such as the cost assessor, the
    /// route or the shared lists, for each stream step, and each one forwards to one of the private
    /// static helpers below.
    /// </summary>
    public sealed class RouteAssessor : global::java.lang.Object
    {
        /// <summary>
        /// Set once in the static constructor and shared by every helper. The collector path writes
        /// at debug level, and a failed optimization run writes at error level.
        /// </summary>
        private static global::org.apache.logging.log4j.Logger logger;

        public static void Initialize()
        {
        }

        /// <summary>
        /// Returns Pair(copy, list of ActionRequired). Each route of the copy gives at most one
        /// violation per node or pillar, and the pillar removals done along the way change only the
        /// copy's routes, never the entity passed in.
        /// </summary>
        private static global::org.apache.commons.lang3.tuple.Pair CollectRequiredActions(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            // The copy is assigned back into entity before getRoutes, so the routes streamed are
            // the copy's. For each route, FindViolatedConstraints returns a stream of (node,
            // constraint) pairs. StreamFlattener joins those streams into one, and PairConverter
            // turns each pair into an ActionRequired. For example, two routes with one violation
            // each give a list of two actions, and a route with no violations adds nothing.
            global::java.util.List actions = (global::java.util.List)(object)((global::java.util.Collection)(entity = entity.copy()).getRoutes()).stream().map((global::java.util.function.Function)(object)new RouteAssessmentMapper(costAssessor)).flatMap((global::java.util.function.Function)(object)new StreamFlattener()).map((global::java.util.function.Function)(object)new PairConverter()).collect(global::java.util.stream.Collectors.toList());
            // The key is the copied entity, which is the one whose routes have lost their violated
            // pillars, and not the caller's original.
            return global::org.apache.commons.lang3.tuple.Pair.of(entity, actions);
        }

        /// <summary>
        /// For one route, finds the hard constraints broken by its pillars and by its node-type
        /// optimizable elements. It removes each violated pillar from the route and marks the route
        /// unassessed, then returns all violations as a stream of Pair(node, constraint).
        /// </summary>
        private static global::java.util.stream.Stream FindViolatedConstraints(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            // Nodes are taken from getRouteOptimizableElements and filtered to INode
            // implementations, then cast. This happens before any pillar is removed, so the list
            // reflects the route as it came in.
            global::java.util.List nodes = (global::java.util.List)(object)((global::java.util.Collection)route.getRouteOptimizableElements()).stream().filter((global::java.util.function.Predicate)(object)new NodeTypeFilter()).map((global::java.util.function.Function)(object)new NodeCaster()).collect(global::java.util.stream.Collectors.toList());
            // Pillars are checked first. MapViolatedConstraints keeps only the pillars that break
            // a hard constraint, and PillarAssessor then removes each of those from the route. The
            // mapped list is a new collected list, so removing from the route while iterating it
            // does not disturb the iteration.
            global::java.util.List pillars = route.getRoutePillars();
            new ConstraintMatcher();
            ((global::java.lang.Iterable)(pillars = ConstraintMatcher.MapViolatedConstraints(costAssessor, route, pillars))).forEach((global::java.util.function.Consumer)(object)new PillarAssessor(route));
            new ConstraintMatcher();
            // Node checks run after the violated pillars were removed, so each constraint's
            // isSatisfied sees the route without them.
            global::java.util.List violations;
            ((global::java.lang.Iterable)(violations = ConstraintMatcher.MapViolatedConstraints(costAssessor, route, nodes))).forEach((global::java.util.function.Consumer)(object)new EmptyPairConsumer());
            // Pillar pairs are appended after the node pairs, so the resulting stream lists node
            // violations first and pillar violations after, each group in route order.
            violations.addAll((global::java.util.Collection)pillars);
            // Returned as a stream so that CollectRequiredActions can flatMap the results of all
            // routes into a single sequence.
            return ((global::java.util.Collection)violations).stream();
        }

        /// <summary>
        /// Runs two optimizations on a copy of the entity and returns Pair(copy, warnings). The
        /// first run's routes lose every node that has a recorded violation, and warnings are then
        /// collected from the second run's result. Failures are logged and yield whatever warnings
        /// were gathered by then, which is none, because they are added in a single final step.
        /// </summary>
        private static global::org.apache.commons.lang3.tuple.Pair AssessByOptimization(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Optional violationFilter, global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            // Node-type elements of the copy, in the order getOptimizableElements gives them.
            // RemoveViolatedElement later matches against these by id to find what to strip from
            // the first run's routes.
            global::java.util.List nodeElements = (global::java.util.List)(object)((global::java.util.Collection)(entity = entity.copy()).getOptimizableElements()).stream().filter((global::java.util.function.Predicate)(object)new NodeElementFilter()).collect(global::java.util.stream.Collectors.toList());
            // Both runs start from the same copied entity and use the same EmptyScheme, so the
            // cost assessor set on that scheme applies to both.
            global::com.draravan.jopt.framework.body.Optimization firstOptimization;
            ((global::com.draravan.jopt.framework.body.IOptimization)(firstOptimization = new global::com.draravan.jopt.framework.body.Optimization())).setInitialEntity(entity);
            // The scheme is built around the first optimization and then reused as-is for the
            // second, instead of a new one being created for it.
            global::com.draravan.jopt.framework.body.scheme.EmptyScheme scheme;
            (scheme = new global::com.draravan.jopt.framework.body.scheme.EmptyScheme(firstOptimization)).setCostAssessor(costAssessor);
            ((global::com.draravan.jopt.framework.body.IOptimization)firstOptimization).setOptimizationScheme(scheme);
            // Stays empty unless the whole try block completes, because warnings are added to it
            // only as the last step inside the try.
            global::java.util.LinkedList warnings = new global::java.util.LinkedList();
            global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult firstResult;
            global::java.util.LinkedList pillars;
            global::com.draravan.jopt.framework.body.Optimization secondOptimization;
            global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult secondResult;
            global::java.util.function.Predicate elementFilter;
            global::java.util.LinkedList violationCodes;
            global::java.util.function.Predicate entryFilter;
            // Everything that can block or fail is inside this block, including both waits, route
            // collection and warning collection, so any Java exception from these ends the
            // assessment with a log entry rather than a throw.
            try
            {
                // Blocks for up to 60 seconds. A timeout, an interruption or a failure inside the
                // run surfaces as a Java exception and goes to the catch below, which skips the
                // second run entirely.
                firstResult = (global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)(object)((global::com.draravan.jopt.framework.body.IOptimization)firstOptimization).startRunAsync().get(60L, global::java.util.concurrent.TimeUnit.SECONDS);
                // Shared with RouteCollector by reference. It gathers the pillars of every route
                // in the first result, in route order, and is later handed to
                // WarningCollector.CollectWarnings.
                pillars = new global::java.util.LinkedList();
                ((global::java.lang.Iterable)((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome)firstResult).getRoutes()).forEach((global::java.util.function.Consumer)(object)new RouteCollector(pillars, nodeElements));
                ((global::com.draravan.jopt.framework.body.IOptimization)(secondOptimization = new global::com.draravan.jopt.framework.body.Optimization())).setInitialEntity(entity);
                ((global::com.draravan.jopt.framework.body.IOptimization)secondOptimization).setOptimizationScheme(scheme);
                // The second run starts only after RouteCollector has visited every route of the
                // first result. It has the same 60-second limit, so the worst-case wait for one
                // entity is about two minutes.
                secondResult = (global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)(object)((global::com.draravan.jopt.framework.body.IOptimization)secondOptimization).startRunAsync().get(60L, global::java.util.concurrent.TimeUnit.SECONDS);
                // Accepts only map keys that are pillar-instance elements with a real geographic
                // location.
                elementFilter = (global::java.util.function.Predicate)(object)new RealGeoLocationFilter();
                // Filled only when a violation filter is given. When no filter is given, it stays
                // empty and is never consulted, because IsSelectedViolation checks for an absent
                // filter first.
                violationCodes = new global::java.util.LinkedList();
                // The Optional holds a list of IViolation objects, and ListAppender copies their
                // integer codes into violationCodes. For example, a filter holding violations with
                // codes 7 and 12 yields [7, 12], so only entries with a violation of code 7 or 12
                // pass. A present but empty list yields [], so no entry passes at all.
                violationFilter.ifPresent((global::java.util.function.Consumer)(object)new ListAppender(violationCodes));
                // Tests the value side of an entry, a list of violations, and is true when any
                // violation in it is selected. An empty list is always false.
                entryFilter = (global::java.util.function.Predicate)(object)new ViolationListMatcher(violationFilter, violationCodes);
                // Replaces entryFilter with a combined test on a Map.Entry. The key must pass the
                // geo-location pillar filter and the value must pass the violation test, in that
                // order with short-circuit, so the violation list is only examined for
                // real-location pillars.
                entryFilter = (global::java.util.function.Predicate)(object)new EntryPredicateCombiner(elementFilter, entryFilter);
                ((global::java.util.List)warnings).addAll(WarningCollector.CollectWarnings(secondResult, global::java.util.Optional.of((object)entryFilter), (global::java.util.List)pillars));
            }
            catch (global::System.Exception exception)
            {
                // Converts the caught exception into a java.lang.Exception. When the conversion
                // yields null, the original exception is rethrown unchanged instead of being
                // logged.
                global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if ((object)mapped == null)
                {
                    throw;
                }

                // Any failure from either run, a timeout or warning collection is logged with its
                // stack trace. Execution then falls through to return the copy with an empty
                // warnings list.
                logger.error("single assessment optimization:", (global::System.Exception)mapped);
            }

            // The key is the copied entity, not the caller's, so it matches the other mapper paths
            // in returning a copy.
            return global::org.apache.commons.lang3.tuple.Pair.of(entity, warnings);
        }

        /// <summary>
        /// Writes one warning at debug level. The text is the code immediately followed by the
        /// description and a trailing space, with nothing between the code and the description.
        /// </summary>
        private static void LogWarning(global::com.draravan.jopt.framework.codedefinition.IWarningEvent warning)
        {
            // For example, code 1002 with description "late" logs as "1002late ".
            logger.debug(new global::java.lang.StringBuilder().append((object)warning.getCode()).append(warning.getDescription()).append(" ").toString());
        }

        /// <summary>
        /// Removes one node element from the route and marks the route unassessed, so that it is
        /// treated as needing a new assessment after the change.
        /// </summary>
        private static void RemoveElement(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            route.removeOptimizableElement(element);
            route.setIsUnassessed(true);
        }

        /// <summary>
        /// Removes the pillar named by the pair's key from the route and marks the route
        /// unassessed. The key must be an IPillarNode, so only pairs made from route pillars may
        /// reach this method.
        /// </summary>
        private static void RemovePillar(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::org.apache.commons.lang3.tuple.Pair violation)
        {
            route.setIsUnassessed(true);
            route.removeRoutePillar((global::com.draravan.jopt.member.unit.node.IPillarNode)violation.getKey());
        }

        /// <summary>
        /// True only for elements whose flavour is PillarInstance and that report a real geo
        /// location. Any other flavour, or a pillar without a real location, is false.
        /// </summary>
        private static bool IsRealPillar(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // The flavour is compared by reference, which works because Java enum constants are
            // single instances. The location check runs only when the flavour matches.
            if (object.ReferenceEquals((object)element.getFlavour(), (object)global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarInstance) && element.hasRealGeoLocation())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Logs one day-hint message at debug level, indented by seven spaces so that it sits under
        /// the timestamp line LogTimestamp writes before it.
        /// </summary>
        private static void LogMessage(string message)
        {
            logger.debug(new global::java.lang.StringBuilder("       ").append(message).toString());
        }

        /// <summary>
        /// True when the element's id equals the map key and the violation list for that key is not
        /// empty. An id with an empty violation list therefore causes no removal.
        /// </summary>
        private static bool MatchesViolatedElement(string elementId, global::java.util.List violations, global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Uses Java String equality on the element id. A null id on the element and a non-null
            // key gives false here, rather than throwing.
            if (global::java.lang.String.instancehelper_equals(element.getId(), (object)elementId) && !violations.isEmpty())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Logs a timestamp line such as "2021-01-04T08:00Z: " and then each of its messages on its
        /// own indented debug line, in list order.
        /// </summary>
        private static void LogTimestamp(global::java.time.ZonedDateTime timestamp, global::java.util.List messages)
        {
            logger.debug(new global::java.lang.StringBuilder().append((object)timestamp).append(": ").toString());
            ((global::java.lang.Iterable)messages).forEach((global::java.util.function.Consumer)(object)new MessageLogger());
        }

        /// <summary>
        /// Scans nodeElements in order and removes only the first element whose id matches and
        /// whose violation list is non-empty. If no element matches, the route is left untouched
        /// and is not marked unassessed.
        /// </summary>
        private static void RemoveViolatedElement(global::java.util.List nodeElements, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, string elementId, global::java.util.List violations)
        {
            ((global::java.util.Collection)nodeElements).stream().filter((global::java.util.function.Predicate)(object)new ElementIdFilter(elementId, violations)).findFirst().ifPresent((global::java.util.function.Consumer)(object)new ElementRemover(route));
        }

        /// <summary>
        /// Appends the integer code of each violation, boxed, to codes. Duplicates are kept and
        /// order follows the input list.
        /// </summary>
        private static void AddViolationCodes(global::java.util.List codes, global::java.util.List violations)
        {
            // The codes are boxed with Integer.valueOf, which is the same form IsSelectedViolation
            // uses for its contains check, so the equality comparison lines up.
            codes.addAll((global::java.util.Collection)(object)((global::java.util.Collection)violations).stream().map((global::java.util.function.Function)(object)new ViolationCodeSelector()).collect(global::java.util.stream.Collectors.toList()));
        }

        /// <summary>
        /// Called once per route of the first optimization result. It first adds all of that
        /// route's pillars to the shared list, then walks the route's node-violation map, which
        /// goes from element id to a violation list, and strips violated node elements from the
        /// route.
        /// </summary>
        private static void CollectRoute(global::java.util.List pillars, global::java.util.List nodeElements, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            pillars.addAll((global::java.util.Collection)route.getRoutePillars());
            // The map is read from the route's cost and violation controller, and each (id,
            // violations) entry is handed to RemoveViolatedElement through NodeViolationCollector.
            route.getRouteCostAndViolationController().getNodeViolationMap().forEach((global::java.util.function.BiConsumer)(object)new NodeViolationCollector(nodeElements, route));
        }

        /// <summary>
        /// Collector-based assessment. It builds an EntityAssessmentCollector from the entity, the
        /// optional property provider and the cost assessor, logs its day hints and warnings, and
        /// returns Pair(entity, warnings). Unlike the other two paths, the entity is not copied
        /// here.
        /// </summary>
        private static global::org.apache.commons.lang3.tuple.Pair AssessByCollector(global::java.util.Optional propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            // Ensures EntityAssessmentCollector's static initialization has run before its
            // constructor is called.
            global::com.draravan.jopt.util.Support.EntityAssessmentCollector.__clinit();
            // The day hints are a map from ZonedDateTime to a list of message strings.
            // TimestampLogger writes each timestamp with its messages, in the order the map
            // iterates.
            global::com.draravan.jopt.util.Support.EntityAssessmentCollector collector;
            (collector = new global::com.draravan.jopt.util.Support.EntityAssessmentCollector(entity, propertyProvider, global::java.util.Optional.of((object)costAssessor))).CollectDayHints().forEach((global::java.util.function.BiConsumer)(object)new TimestampLogger());
            // The same warning list that is logged is the one returned, so the caller receives
            // exactly what appeared in the debug log.
            global::java.util.List warnings;
            ((global::java.lang.Iterable)(warnings = collector.GetWarnings())).forEach((global::java.util.function.Consumer)(object)new WarningLogger());
            // Returns the original entity object, which differs from the two optimization-based
            // paths.
            return global::org.apache.commons.lang3.tuple.Pair.of(entity, warnings);
        }

        /// <summary>
        /// True when no violation filter is given, or when the violation's code is among the
        /// selected codes. For example, with codes [7, 12], a violation of code 12 is selected and
        /// one of code 3 is not.
        /// </summary>
        private static bool IsSelectedViolation(global::java.util.Optional violationFilter, global::java.util.List violationCodes, global::com.draravan.jopt.member.unit.violation.IViolation violation)
        {
            // The absence check comes first, so violationCodes is never looked at when no filter
            // was supplied.
            if (!violationFilter.isPresent() || violationCodes.contains((object)global::java.lang.Integer.valueOf(violation.getCode())))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when at least one violation in the list is selected. anyMatch on an empty list is
        /// false, so entries with no violations never pass, even when no filter is given.
        /// </summary>
        private static bool HasSelectedViolation(global::java.util.Optional violationFilter, global::java.util.List violationCodes, global::java.util.List violations)
        {
            return ((global::java.util.Collection)violations).stream().anyMatch((global::java.util.function.Predicate)(object)new ViolationCodeFilter(violationFilter, violationCodes));
        }

        /// <summary>
        /// Tests a map entry whose key is an optimization element and whose value is a violation
        /// list. The element filter runs first, and the violation filter is evaluated only when the
        /// element passes.
        /// </summary>
        private static bool MatchesEntry(global::java.util.function.Predicate elementFilter, global::java.util.function.Predicate violationFilter, global::java.util.Map.Entry entry)
        {
            if (elementFilter.test((object)entry.getKey()) && violationFilter.test((object)entry.getValue()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Identity step, so that flatMap in CollectRequiredActions can use each route's violation
        /// stream directly as its output stream.
        /// </summary>
        private static global::java.util.stream.Stream Flatten(global::java.util.stream.Stream stream)
        {
            return stream;
        }

        /// <summary>
        /// Wraps one (node, constraint) pair as an ActionRequired. The key is cast to INode and the
        /// value to IConstraint, as produced by ConstraintMatcher.FindViolatedConstraint.
        /// </summary>
        private static global::com.draravan.jopt.util.Scheduling.Warnings.ActionRequired ToActionRequired(global::org.apache.commons.lang3.tuple.Pair violation)
        {
            return new global::com.draravan.jopt.util.Scheduling.Warnings.ActionRequired((global::com.draravan.jopt.member.unit.node.INode)violation.getKey(), (global::com.draravan.jopt.member.unit.condition.IConstraint)violation.getValue());
        }

        /// <summary>
        /// Runtime type test equal to "element is an INode" for a non-null element. It is used by
        /// NodeElementFilter in the optimization path.
        /// </summary>
        private static bool IsNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            return ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value.isAssignableFrom(global::java.lang.Object.instancehelper_getClass((object)element));
        }

        private static void IgnorePair(global::org.apache.commons.lang3.tuple.Pair violation)
        {
        }

        /// <summary>
        /// Plain cast. In FindViolatedConstraints it follows NodeTypeFilter, so only INode
        /// implementations reach it.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.node.INode AsNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        /// <summary>
        /// Same test as IsNode. This one is used by NodeTypeFilter when FindViolatedConstraints
        /// selects the nodes of a route.
        /// </summary>
        private static bool IsNodeElement(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            return ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value.isAssignableFrom(global::java.lang.Object.instancehelper_getClass((object)element));
        }

        /// <summary>
        /// Prevents instances, so the class is used only through its static Create methods.
        /// </summary>
        private RouteAssessor()
        {
        }

        /// <summary>
        /// Gives a Function from IEntity to Pair(copied entity, list of ActionRequired), built by
        /// CollectRequiredActions.
        /// </summary>
        public static global::java.util.function.Function CreateEntityMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
        {
            return (global::java.util.function.Function)(object)new EntityAssessmentMapper(ieca);
        }

        /// <summary>
        /// Gives a Function from IEntity to Pair(same entity, warnings) for the collector path. o
        /// is passed to the collector as its optional property provider.
        /// </summary>
        public static global::java.util.function.Function CreateOptionalEntityMapper(global::java.util.Optional o, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
        {
            return (global::java.util.function.Function)(object)new OptionalEntityAssessmentMapper(o, ieca);
        }

        /// <summary>
        /// Gives a Function from IEntity to Pair(copied entity, warnings) for the two-run
        /// optimization path. o is the optional list of violations whose codes restrict which
        /// warnings are kept. Note the argument order is the reverse of CreateOptionalEntityMapper.
        /// </summary>
        public static global::java.util.function.Function CreateViolationFilteredMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.Optional o)
        {
            return (global::java.util.function.Function)(object)new ViolationFilteredAssessmentMapper(ieca, o);
        }

        /// <summary>
        /// Creates the shared logger before any static helper can run, so logger is set by the time
        /// any mapper is applied.
        /// </summary>
        static RouteAssessor()
        {
            // The logger is named after RouteAssessor, so all output from the nested classes
            // appears under that one name.
            logger = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<RouteAssessor>.Value);
        }

        /// <summary>
        /// Finds, for each node of a list, one broken hard constraint against a given route.
        /// MapViolatedConstraints is its entry point, and the nested classes are the steps of that
        /// pipeline.
        /// </summary>
        internal sealed class ConstraintMatcher : global::java.lang.Object
        {
            /// <summary>
            /// Returns Optional(Pair(node, constraint)) for one hard constraint that the node
            /// breaks on the route, or an empty Optional when it has none.
            /// </summary>
            private static global::java.util.Optional FindViolatedConstraint(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.node.INode node)
            {
                global::java.util.List constraints;
                // A node without constraints returns empty at once, so the cost assessor is never
                // called for it.
                if ((constraints = node.getConstraints()).isEmpty())
                {
                    return global::java.util.Optional.empty();
                }

                global::java.util.Optional violated;
                // Soft constraints are skipped, and each remaining constraint is checked through
                // isSatisfied until one fails. findAny stops at the first hit it reports, so a
                // node breaking three hard constraints still yields only one pair.
                if ((violated = ((global::java.util.Collection)constraints).stream().filter((global::java.util.function.Predicate)(object)new HardConstraintFilter()).filter((global::java.util.function.Predicate)(object)new ConstraintViolationFilter(costAssessor, node, route)).findAny()).isPresent())
                {
                    // The pair's key is the node itself, which lets RemovePillar and
                    // ToActionRequired recover it later by casting the key.
                    return global::java.util.Optional.of((object)global::org.apache.commons.lang3.tuple.Pair.of(node, (object)violated.get()));
                }

                // Reached when the node has constraints but every hard one is satisfied, or when
                // all of them are soft.
                return global::java.util.Optional.empty();
            }

            /// <summary>
            /// True when the constraint is not satisfied for this node on this route under the
            /// given cost assessor.
            /// </summary>
            private static bool IsViolated(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
            {
                if (!constraint.isSatisfied(costAssessor, node, route))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Plain cast used by PairCaster, the last step before collecting the results into a
            /// list.
            /// </summary>
            private static global::org.apache.commons.lang3.tuple.Pair AsPair(object value)
            {
                return (global::org.apache.commons.lang3.tuple.Pair)value;
            }

            internal ConstraintMatcher()
            {
            }

            /// <summary>
            /// Maps each node to its optional violation, drops the empty ones, unwraps the rest and
            /// collects them into a new list. The output keeps input order, has at most one pair
            /// per node, and is empty for an empty input.
            /// </summary>
            internal static global::java.util.List MapViolatedConstraints(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::java.util.List nodes)
            {
                return (global::java.util.List)(object)((global::java.util.Collection)nodes).stream().map((global::java.util.function.Function)(object)new NodeConstraintMapper(costAssessor, route)).filter((global::java.util.function.Predicate)(object)new PresentFilter()).map((global::java.util.function.Function)(object)new OptionalUnwrapper()).map((global::java.util.function.Function)(object)new PairCaster()).collect(global::java.util.stream.Collectors.toList());
            }

            /// <summary>
            /// Carries the cost assessor and route into the stream map step, and applies
            /// FindViolatedConstraint to each node.
            /// </summary>
            internal sealed class NodeConstraintMapper : global::java.util.function.Function
            {
                private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

                private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

                internal NodeConstraintMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
                {
                    this.costAssessor = costAssessor;
                    this.route = route;
                }

                /// <summary>
                /// The incoming value must be an INode, and the result is always an Optional,
                /// either empty or holding a pair.
                /// </summary>
                public object apply(object value)
                {
                    return FindViolatedConstraint(this.costAssessor, this.route, (global::com.draravan.jopt.member.unit.node.INode)value);
                }

                /// <summary>
                /// compose and andThen delegate to the default implementations of
                /// java.util.function.Function, so chaining behaves as it does for any Java
                /// function.
                /// </summary>
                public global::java.util.function.Function compose(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
                }

                public global::java.util.function.Function andThen(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
                }
            }

            /// <summary>
            /// Keeps only Optionals that hold a value, that is, nodes that actually broke a hard
            /// constraint.
            /// </summary>
            internal sealed class PresentFilter : global::java.util.function.Predicate
            {
                internal PresentFilter()
                {
                }

                public bool test(object value)
                {
                    return ((global::java.util.Optional)value).isPresent();
                }

                /// <summary>
                /// and, negate and or delegate to the default implementations of
                /// java.util.function.Predicate.
                /// </summary>
                public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
                }

                public global::java.util.function.Predicate negate()
                {
                    return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
                }

                public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
                }
            }

            /// <summary>
            /// Takes the value out of each Optional. In MapViolatedConstraints, PresentFilter runs
            /// first, so get() only sees Optionals that hold a value.
            /// </summary>
            internal sealed class OptionalUnwrapper : global::java.util.function.Function
            {
                internal OptionalUnwrapper()
                {
                }

                public object apply(object value)
                {
                    return ((global::java.util.Optional)value).get();
                }

                public global::java.util.function.Function compose(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
                }

                public global::java.util.function.Function andThen(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
                }
            }

            /// <summary>
            /// Casts the unwrapped value to Pair through AsPair, so that the collected list holds
            /// Pair objects.
            /// </summary>
            internal sealed class PairCaster : global::java.util.function.Function
            {
                internal PairCaster()
                {
                }

                public object apply(object value)
                {
                    return AsPair(value);
                }

                public global::java.util.function.Function compose(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
                }

                public global::java.util.function.Function andThen(global::java.util.function.Function f)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
                }
            }

            /// <summary>
            /// Passes only constraints whose isHard is true, so soft constraints never produce a
            /// violation pair.
            /// </summary>
            internal sealed class HardConstraintFilter : global::java.util.function.Predicate
            {
                internal HardConstraintFilter()
                {
                }

                public bool test(object value)
                {
                    return ((global::com.draravan.jopt.member.unit.condition.IConstraint)value).isHard();
                }

                public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
                }

                public global::java.util.function.Predicate negate()
                {
                    return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
                }

                public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
                }
            }

            /// <summary>
            /// Holds the cost assessor, node and route for one node's constraint stream, and passes
            /// a constraint when IsViolated reports it as unsatisfied.
            /// </summary>
            internal sealed class ConstraintViolationFilter : global::java.util.function.Predicate
            {
                private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

                private readonly global::com.draravan.jopt.member.unit.node.INode node;

                private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

                internal ConstraintViolationFilter(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
                {
                    this.costAssessor = costAssessor;
                    this.node = node;
                    this.route = route;
                }

                /// <summary>
                /// Evaluated once per hard constraint until findAny finds a match, so the number of
                /// isSatisfied calls can be fewer than the number of constraints.
                /// </summary>
                public bool test(object value)
                {
                    return IsViolated(this.costAssessor, this.node, this.route, (global::com.draravan.jopt.member.unit.condition.IConstraint)value);
                }

                public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
                }

                public global::java.util.function.Predicate negate()
                {
                    return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
                }

                public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
                }
            }
        }

        /// <summary>
        /// The Function returned by CreateEntityMapper. It applies CollectRequiredActions with the
        /// captured cost assessor to each IEntity.
        /// </summary>
        private sealed class EntityAssessmentMapper : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal EntityAssessmentMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
            {
                this.costAssessor = costAssessor;
            }

            /// <summary>
            /// The incoming value must be an IEntity, and the result is a Pair of the copied entity
            /// and its ActionRequired list.
            /// </summary>
            public object apply(object value)
            {
                return CollectRequiredActions(this.costAssessor, (global::com.draravan.jopt.member.bucket.entity.IEntity)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// The Function returned by CreateOptionalEntityMapper. It applies AssessByCollector with
        /// the captured property provider and cost assessor.
        /// </summary>
        private sealed class OptionalEntityAssessmentMapper : global::java.util.function.Function
        {
            private readonly global::java.util.Optional propertyProvider;

            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal OptionalEntityAssessmentMapper(global::java.util.Optional propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
            {
                this.propertyProvider = propertyProvider;
                this.costAssessor = costAssessor;
            }

            public object apply(object value)
            {
                return AssessByCollector(this.propertyProvider, this.costAssessor, (global::com.draravan.jopt.member.bucket.entity.IEntity)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// The Function returned by CreateViolationFilteredMapper. It applies AssessByOptimization
        /// with the captured cost assessor and optional violation filter.
        /// </summary>
        private sealed class ViolationFilteredAssessmentMapper : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly global::java.util.Optional violationFilter;

            internal ViolationFilteredAssessmentMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Optional violationFilter)
            {
                this.costAssessor = costAssessor;
                this.violationFilter = violationFilter;
            }

            /// <summary>
            /// Each call starts two fresh optimization runs, so mapping a stream of n entities
            /// blocks for up to about 2n minutes when run sequentially.
            /// </summary>
            public object apply(object value)
            {
                return AssessByOptimization(this.costAssessor, this.violationFilter, (global::com.draravan.jopt.member.bucket.entity.IEntity)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Passes optimization elements that implement INode. It builds the nodeElements list used
        /// for id matching in the optimization path.
        /// </summary>
        private sealed class NodeElementFilter : global::java.util.function.Predicate
        {
            internal NodeElementFilter()
            {
            }

            public bool test(object value)
            {
                return IsNode((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Visits each route of the first optimization result. The pillar list and the nodeElements
        /// list are shared with AssessByOptimization, so pillars accumulate across all routes in
        /// visit order.
        /// </summary>
        private sealed class RouteCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List pillars;

            private readonly global::java.util.List nodeElements;

            internal RouteCollector(global::java.util.List pillars, global::java.util.List nodeElements)
            {
                this.pillars = pillars;
                this.nodeElements = nodeElements;
            }

            /// <summary>
            /// The incoming value must be an ILogicEntityRoute. It adds that route's pillars and
            /// strips its violated node elements, which changes the route in place.
            /// </summary>
            public void accept(object value)
            {
                CollectRoute(this.pillars, this.nodeElements, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        /// <summary>
        /// Element side of the warning entry filter. It passes only pillar instances that have a
        /// real geo location.
        /// </summary>
        private sealed class RealGeoLocationFilter : global::java.util.function.Predicate
        {
            internal RealGeoLocationFilter()
            {
            }

            public bool test(object value)
            {
                return IsRealPillar((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Consumer for the optional violation filter. It turns the list of violations into their
        /// integer codes and appends them to the shared code list.
        /// </summary>
        private sealed class ListAppender : global::java.util.function.Consumer
        {
            private readonly global::java.util.List codes;

            internal ListAppender(global::java.util.List codes)
            {
                this.codes = codes;
            }

            public void accept(object value)
            {
                AddViolationCodes(this.codes, (global::java.util.List)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        /// <summary>
        /// Value side of the warning entry filter. It passes a violation list that contains at
        /// least one selected violation.
        /// </summary>
        private sealed class ViolationListMatcher : global::java.util.function.Predicate
        {
            private readonly global::java.util.Optional violationFilter;

            private readonly global::java.util.List violationCodes;

            internal ViolationListMatcher(global::java.util.Optional violationFilter, global::java.util.List violationCodes)
            {
                this.violationFilter = violationFilter;
                this.violationCodes = violationCodes;
            }

            public bool test(object value)
            {
                return HasSelectedViolation(this.violationFilter, this.violationCodes, (global::java.util.List)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Combines the element filter and the violation-list filter into one test on a Map.Entry.
        /// Both must pass.
        /// </summary>
        private sealed class EntryPredicateCombiner : global::java.util.function.Predicate
        {
            private readonly global::java.util.function.Predicate elementFilter;

            private readonly global::java.util.function.Predicate violationFilter;

            internal EntryPredicateCombiner(global::java.util.function.Predicate elementFilter, global::java.util.function.Predicate violationFilter)
            {
                this.elementFilter = elementFilter;
                this.violationFilter = violationFilter;
            }

            public bool test(object value)
            {
                return MatchesEntry(this.elementFilter, this.violationFilter, (global::java.util.Map.Entry)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Per-violation test used inside HasSelectedViolation's anyMatch, and it holds the same
        /// filter and code list.
        /// </summary>
        private sealed class ViolationCodeFilter : global::java.util.function.Predicate
        {
            private readonly global::java.util.Optional violationFilter;

            private readonly global::java.util.List violationCodes;

            internal ViolationCodeFilter(global::java.util.Optional violationFilter, global::java.util.List violationCodes)
            {
                this.violationFilter = violationFilter;
                this.violationCodes = violationCodes;
            }

            public bool test(object value)
            {
                return IsSelectedViolation(this.violationFilter, this.violationCodes, (global::com.draravan.jopt.member.unit.violation.IViolation)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Maps an IViolation to its integer code, boxed as Integer, for the code list.
        /// </summary>
        private sealed class ViolationCodeSelector : global::java.util.function.Function
        {
            internal ViolationCodeSelector()
            {
            }

            public object apply(object value)
            {
                return global::java.lang.Integer.valueOf(((global::com.draravan.jopt.member.unit.violation.IViolation)value).getCode());
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Visits each (element id, violation list) entry of a route's node-violation map, and
        /// removes the first node element with that id from the route when its list is non-empty.
        /// </summary>
        private sealed class NodeViolationCollector : global::java.util.function.BiConsumer
        {
            private readonly global::java.util.List nodeElements;

            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal NodeViolationCollector(global::java.util.List nodeElements, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.nodeElements = nodeElements;
                this.route = route;
            }

            /// <summary>
            /// The key must be a String id and the value a List of violations, as produced by
            /// getNodeViolationMap.
            /// </summary>
            public void accept(object key, object value)
            {
                RemoveViolatedElement(this.nodeElements, this.route, (string)key, (global::java.util.List)value);
            }

            public global::java.util.function.BiConsumer andThen(global::java.util.function.BiConsumer f)
            {
                return global::java.util.function.BiConsumer.__DefaultMethods.andThen((global::java.util.function.BiConsumer)this, f);
            }
        }

        /// <summary>
        /// Matches an element whose id equals the captured id, provided the captured violation list
        /// is non-empty. Since the list is fixed for the whole scan, an empty list rejects every
        /// element.
        /// </summary>
        private sealed class ElementIdFilter : global::java.util.function.Predicate
        {
            private readonly string elementId;

            private readonly global::java.util.List violations;

            internal ElementIdFilter(string elementId, global::java.util.List violations)
            {
                this.elementId = elementId;
                this.violations = violations;
            }

            public bool test(object value)
            {
                return MatchesViolatedElement(this.elementId, this.violations, (global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Removes the matched element from the captured route and marks that route unassessed.
        /// </summary>
        private sealed class ElementRemover : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal ElementRemover(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.route = route;
            }

            public void accept(object value)
            {
                RemoveElement(this.route, (global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        /// <summary>
        /// Writes one day-hint entry, a ZonedDateTime key with its list of message strings, to the
        /// debug log.
        /// </summary>
        private sealed class TimestampLogger : global::java.util.function.BiConsumer
        {
            internal TimestampLogger()
            {
            }

            public void accept(object key, object value)
            {
                LogTimestamp((global::java.time.ZonedDateTime)key, (global::java.util.List)value);
            }

            public global::java.util.function.BiConsumer andThen(global::java.util.function.BiConsumer f)
            {
                return global::java.util.function.BiConsumer.__DefaultMethods.andThen((global::java.util.function.BiConsumer)this, f);
            }
        }

        /// <summary>
        /// Writes each IWarningEvent from the collector to the debug log as code plus description.
        /// </summary>
        private sealed class WarningLogger : global::java.util.function.Consumer
        {
            internal WarningLogger()
            {
            }

            public void accept(object value)
            {
                LogWarning((global::com.draravan.jopt.framework.codedefinition.IWarningEvent)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        /// <summary>
        /// Writes one day-hint message string, indented under its timestamp.
        /// </summary>
        private sealed class MessageLogger : global::java.util.function.Consumer
        {
            internal MessageLogger()
            {
            }

            public void accept(object value)
            {
                LogMessage((string)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        /// <summary>
        /// Maps each route of the copied entity to its stream of violation pairs, and strips
        /// violated pillars from that route as a side effect.
        /// </summary>
        private sealed class RouteAssessmentMapper : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal RouteAssessmentMapper(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
            {
                this.costAssessor = costAssessor;
            }

            /// <summary>
            /// Because this step changes the route, the stream in CollectRequiredActions must be
            /// consumed once, by its collect call, for all removals to happen.
            /// </summary>
            public object apply(object value)
            {
                return FindViolatedConstraints(this.costAssessor, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Identity function used as flatMap's mapper, so each route's violation stream is joined
        /// into the outer stream unchanged.
        /// </summary>
        private sealed class StreamFlattener : global::java.util.function.Function
        {
            internal StreamFlattener()
            {
            }

            public object apply(object value)
            {
                return Flatten((global::java.util.stream.Stream)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Converts each (node, constraint) pair into an ActionRequired for the result list.
        /// </summary>
        private sealed class PairConverter : global::java.util.function.Function
        {
            internal PairConverter()
            {
            }

            public object apply(object value)
            {
                return ToActionRequired((global::org.apache.commons.lang3.tuple.Pair)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Selects the INode implementations among a route's optimizable elements for constraint
        /// checking.
        /// </summary>
        private sealed class NodeTypeFilter : global::java.util.function.Predicate
        {
            internal NodeTypeFilter()
            {
            }

            public bool test(object value)
            {
                return IsNodeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, f);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate f)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, f);
            }
        }

        /// <summary>
        /// Casts each selected element to INode so that ConstraintMatcher can read its constraints.
        /// </summary>
        private sealed class NodeCaster : global::java.util.function.Function
        {
            internal NodeCaster()
            {
            }

            public object apply(object value)
            {
                return AsNode((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, f);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function f)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, f);
            }
        }

        /// <summary>
        /// Consumes each violated pillar pair of a route and removes that pillar from the captured
        /// route.
        /// </summary>
        private sealed class PillarAssessor : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal PillarAssessor(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.route = route;
            }

            public void accept(object value)
            {
                RemovePillar(this.route, (global::org.apache.commons.lang3.tuple.Pair)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }

        private sealed class EmptyPairConsumer : global::java.util.function.Consumer
        {
            internal EmptyPairConsumer()
            {
            }

            public void accept(object value)
            {
                IgnorePair((global::org.apache.commons.lang3.tuple.Pair)value);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer f)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, f);
            }
        }
    }
}
