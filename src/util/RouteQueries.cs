/*
 * Answers lookup questions over an entity's routes and their elements. It can find a node by id,
 * find a resource by id or by overlapping duty hours, list routes that hold stay nodes or pillars,
 * and pick one route that meets resource and pillar conditions. Entity-level queries stream
 * entity.getRoutes() and hand each route to a per-route helper. Several of those helpers first
 * gather the route's element groups into one hash set through CollectRouteElements, then filter by
 * node type, id or class. The nested classes are the predicate, function and supplier objects
 * those streams take; each holds at most one captured value. No state is shared between queries,
 * and the three int fields are only read back through their getters.
 */
namespace com.draravan.jopt.util {
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    public class RouteQueries : global::java.lang.Object {
        /// <summary>
        /// These three values are set by the public constructor and returned unchanged by First,
        /// Second and Third. Nothing else in the class reads or writes them, and the private
        /// constructor leaves all three at zero.
        /// </summary>
        private int first;
        private int second;
        private int third;
        /// <summary>
        /// Stores the three arguments in order, so new RouteQueries(4, 7, 9) gives First() 4,
        /// Second() 7 and Third() 9.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RouteQueries(int i1, int i2, int i3) {
            this.first = i1;
            this.second = i2;
            this.third = i3;
        }
        
        /// <summary>
        /// Plain reads of the stored values; no check or conversion happens between construction
        /// and these getters.
        /// </summary>
        public virtual int First() {
            return this.first;
        }
        
        public virtual int Second() {
            return this.second;
        }
        
        public virtual int Third() {
            return this.third;
        }
        
        /// <summary>
        /// Ignores its argument and returns true for every route, so AllowAnyRoute can seed
        /// FindRoute's filter chain as a neutral start for and().
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool AcceptsAnyRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return true;
        }
        
        /// <summary>
        /// Merges a route's element groups into one HashSet, so an element present in two groups is
        /// kept once, by its equals and hashCode. Optimizable elements, pillars, optional
        /// optimizable elements, start and termination are added in every case; only the
        /// non-optimizable group depends on the flag. The hash set keeps no insertion order, so
        /// callers that take the first match get whichever element the hash order puts first.
        /// optimizableOnly is unboxed before anything is added, so calling booleanValue on a null
        /// Boolean throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/lang/Boolean;)L" +
            "java/util/Collection<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static global::java.util.Collection CollectRouteElements(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::java.lang.Boolean optimizableOnly) {
            global::java.util.HashSet elements = new global::java.util.HashSet();
            // The non-optimizable group joins only when the flag is false. NodesWithId and
            // CollectNodesOfClass pass TRUE, so a node that sits only in the non-optimizable group
            // is never returned by them.
            if (!optimizableOnly.booleanValue()) {
                ((global::java.util.Set)elements).addAll(((global::java.util.Collection)route.getRouteNoneOptimizableElements()));
            }
            ((global::java.util.Set)elements).addAll(((global::java.util.Collection)route.getRouteOptimizableElements()));
            ((global::java.util.Set)elements).addAll(((global::java.util.Collection)route.getRoutePillars()));
            ((global::java.util.Set)elements).addAll(((global::java.util.Collection)route.getRouteOptionalOptimizableElements()));
            ((global::java.util.Set)elements).add(route.getRouteStart());
            ((global::java.util.Set)elements).add(route.getRouteTermination());
            // Returned as a plain Collection; every caller only streams it, so its lack of order
            // carries through to their results.
            return elements;
        }
        
        /// <summary>
        /// Cast step used by ElementToNodeCast in RouteHasStayNode. Each element it receives has
        /// already passed IsNodeTypeElement, whose runtime class test checks for INode.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeForStayCheck(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::com.draravan.jopt.member.unit.node.INode)(object)element);
        }
        
        /// <summary>
        /// Streams the resource's duty hours and returns the first whose time window shares at
        /// least one instant with the range. The Optional is empty when none overlap or the
        /// resource has no duty hours. findFirst follows the collection's encounter order and the
        /// stream stops at the first hit. RouteOverlaps and VisitingResourceInRange both use this
        /// one check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/resource/IResource;Lcom/google/common/collect/Ran" +
            "ge<Ljava/time/Instant;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/hours/" +
            "IDutyHours;>;")]
        private static global::java.util.Optional FindOverlappingDutyHours(global::com.draravan.jopt.member.unit.resource.IResource resource, global::com.google.common.collect.Range range) {
            return ((global::java.util.Collection)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours()).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.DutyHoursOverlap(range))).findFirst();
        }
        
        /// <summary>
        /// Tests the route's current visiting resource, not the route's own elements. A route
        /// counts when that resource has any duty hours overlapping the range. RoutesForDutyHours
        /// reaches it through RouteOverlapsRange.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool RouteOverlaps(global::com.google.common.collect.Range range, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return RouteQueries.FindOverlappingDutyHours(((global::com.draravan.jopt.member.unit.resource.IResource)route.getCurrentVisitingResource()), range).isPresent();
        }
        
        /// <summary>
        /// Guava's Range.intersection throws IllegalArgumentException for ranges that are not
        /// connected, so isConnected is checked first and &amp;&amp; skips the intersection when it
        /// is false. Connected ranges can still meet in an empty range. Windows [8, 12) and [12,
        /// 16) are connected but intersect in the empty [12, 12), giving false. Closed [8, 12] and
        /// [12, 16] intersect in [12, 12], which holds one instant, giving true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool DutyHoursOverlapRange(global::com.google.common.collect.Range range, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            return dutyHours.getTimeWindow().getRange().isConnected(range) && !dutyHours.getTimeWindow().getRange().intersection(range).isEmpty();
        }
        
        /// <summary>
        /// True when any element of the route, gathered with the given flag, has a runtime class
        /// implementing INode and reports isStayNode. Non-node elements are dropped before the
        /// cast. anyMatch stops at the first stay node and returns false for a route with no node
        /// elements at all. The flag comes first because RouteMatchesFlag passes its captured value
        /// in that position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool RouteHasStayNode(global::java.lang.Boolean optimizableOnly, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return RouteQueries.CollectRouteElements(route, optimizableOnly).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.IsNodeTypeElement())).map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ElementToNodeCast())).anyMatch(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.IsStayNode()));
        }
        
        /// <summary>
        /// Keeps the route's elements whose runtime class is nodeClass or a subtype of it, and
        /// casts them to INode. Non-optimizable elements are excluded because the flag is fixed to
        /// TRUE. Because the source is a hash set, the list order is not fixed between runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List CollectNodesOfClass(global::java.lang.Class nodeClass, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return ((global::java.util.List)(object)RouteQueries.CollectRouteElements(route, global::java.lang.Boolean.@TRUE).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.ElementOfClass(nodeClass))).map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ElementAsNodeValue())).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// isAssignableFrom on the element's runtime class matches nodeClass itself and its
        /// subclasses, and every implementer when nodeClass is an interface. Asking for INode's
        /// class object therefore keeps every node type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsInstanceOf(global::java.lang.Class nodeClass, global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return nodeClass.isAssignableFrom(global::java.lang.Object.instancehelper_getClass(element));
        }
        
        /// <summary>
        /// Casts the untyped values carried by FindOptimizableNode's flattened stream. Those values
        /// come from NodesWithId lists, whose entries were already cast to INode, so this step only
        /// restores the static type.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode CastObjectToNode(object value) {
            return ((global::com.draravan.jopt.member.unit.node.INode)value);
        }
        
        /// <summary>
        /// Builds the per-id route test that FindRoute adds when a resource id is present. The id
        /// is captured when the predicate is made, so each FindRoute call builds its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Predicate VisitingResourcePredicate(string resourceId) {
            return ((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.RouteVisitingResourceMatches(resourceId));
        }
        
        /// <summary>
        /// Gathers the route's elements with non-optimizable ones excluded, keeps those whose
        /// runtime class implements INode and whose id equals nodeId, then casts them. When several
        /// elements share the id, the list holds all of them in hash-set order. The type filter
        /// runs before the id filter in the same lazy pipeline, so getId is asked only of node
        /// elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/ut" +
            "il/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.List NodesWithId(string nodeId, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return ((global::java.util.List)(object)RouteQueries.CollectRouteElements(route, global::java.lang.Boolean.@TRUE).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.IsNodeElement())).filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.HasElementId(nodeId))).map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ElementAsNode())).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// The element's id is the receiver, so this is element.getId().equals(nodeId). A null
        /// nodeId matches no element that has an id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool HasId(string nodeId, global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return global::java.lang.String.instancehelper_equals(element.getId(), ((object)nodeId));
        }
        
        /// <summary>
        /// Same receiver order as HasId: the resource's id is compared with resourceId.
        /// FindResource with a null id therefore finds no resource whose id is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool ResourceIdEquals(string resourceId, global::com.draravan.jopt.member.unit.resource.IResource resource) {
            return global::java.lang.String.instancehelper_equals(((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getId(), ((object)resourceId));
        }
        
        /// <summary>
        /// Reads the pillar collection directly and becomes true as soon as one pillar reports
        /// isOverwritingRouteStartOrTermination; an empty collection gives false. FindRoute uses it
        /// both as a requirement and, negated, as an exclusion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool AnyPillarOverwrites(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return ((global::java.util.Collection)route.getRoutePillars()).stream().anyMatch(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.IsOverwritingPillar()));
        }
        
        /// <summary>
        /// ClassLiteral&lt;INode&gt;.Value is the Java class object for INode. The test passes
        /// every node implementation and drops other elements before RouteHasStayNode casts them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNodeForStayCheck(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value).isAssignableFrom(global::java.lang.Object.instancehelper_getClass(element)));
        }
        
        /// <summary>
        /// Maps a route to its current visiting resource when one of that resource's duty hours
        /// overlaps the range, and to null otherwise. FindResourceForDutyHours filters the nulls
        /// out afterwards. The matching duty hours are discarded; only whether one exists decides
        /// the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.resource.IResource VisitingResourceInRange(global::com.google.common.collect.Range range, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            global::com.draravan.jopt.member.unit.resource.IResource resource = (global::com.draravan.jopt.member.unit.resource.IResource)route.getCurrentVisitingResource();
            global::java.util.Optional dutyHours = RouteQueries.FindOverlappingDutyHours(resource, range);
            if (dutyHours.isPresent()) {
                return resource;
            }
            // Null is the no-match marker here. It must be removed before findFirst, which throws
            // NullPointerException when the element it would return is null.
            return null;
        }
        
        /// <summary>
        /// Here the supplied id is the receiver, resourceId.equals(visiting resource id), the
        /// reverse of ResourceIdEquals; for two non-null ids both orders give the same answer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool VisitsResource(string resourceId, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return global::java.lang.String.instancehelper_equals(resourceId, ((object)((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId()));
        }
        
        /// <summary>
        /// The searched id is the receiver, nodeId.equals(element id), the reverse of HasId. It is
        /// used through ElementIdMatcher when FindNode searches the unassigned nodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IdEquals(string nodeId, global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return global::java.lang.String.instancehelper_equals(nodeId, ((object)element.getId()));
        }
        
        /// <summary>
        /// Returns true for every route. DefaultPredicate wraps it as the fallback FindRoute builds
        /// when no resource id is given.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool AcceptRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return true;
        }
        
        /// <summary>
        /// Cast step of CollectNodesOfClass, reached only by elements that passed ElementOfClass
        /// for the requested class.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeOfClass(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::com.draravan.jopt.member.unit.node.INode)(object)element);
        }
        
        /// <summary>
        /// Skips a route whose optimizable element collection is empty by returning an immutable
        /// empty list. This happens even when its pillars, optional elements, start or termination
        /// hold a node with that id. Otherwise the result equals NodesWithId, which searches all
        /// those groups, not only the optimizable one. A route with zero optimizable elements and a
        /// start node with id "A" yields nothing here, but the start node from NodesWithId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List OptimizableNodesWithId(string nodeId, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            if ((route.getRouteOptimizableElements().size() == 0)) {
                return global::java.util.Collections.emptyList();
            }
            return RouteQueries.NodesWithId(nodeId, route);
        }
        
        /// <summary>
        /// Supplies the accept-all route predicate. The returned object holds no state, so a new
        /// one per call behaves the same as a shared one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Predicate DefaultPredicate() {
            return ((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.AcceptAllRoutes());
        }
        
        /// <summary>
        /// True when the route's pillar collection is non-empty. RoutesWithPillars uses this check,
        /// while FindRoute asks the route's own hasRoutePillars instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool HasAnyPillar(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            if (!route.getRoutePillars().isEmpty()) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Cast step of NodesWithId, reached only by elements that passed both IsNodeElement and
        /// HasElementId.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToMatchedNode(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::com.draravan.jopt.member.unit.node.INode)(object)element);
        }
        
        /// <summary>
        /// Delegates to NodesWithId with no extra condition, so FindNode searches every route.
        /// FindOptimizableNode, by contrast, skips routes with no optimizable elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List NodesWithIdOf(string nodeId, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            return RouteQueries.NodesWithId(nodeId, route);
        }
        
        /// <summary>
        /// Runtime type test for NodesWithId: true when the element's class implements INode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNode(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value).isAssignableFrom(global::java.lang.Object.instancehelper_getClass(element)));
        }
        
        /// <summary>
        /// Cast step of FindNode's unassigned-node search, applied to each unassigned element whose
        /// id matched.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToUnassignedNode(global::com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((global::com.draravan.jopt.member.unit.node.INode)(object)element);
        }
        
        /// <summary>
        /// Leaves first, second and third at zero; only code inside this class can call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RouteQueries() {
        }
        
        /// <summary>
        /// Looks in two places in order: the unassigner's unassigned nodes first, then every route
        /// of the entity. An unassigned match wins even if a route also holds a node with that id.
        /// An empty Optional means neither place holds the id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;Lcom/draravan/jopt/membe" +
            "r/unit/unassign/INodeUnassigner;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/n" +
            "ode/INode;>;")]
        private static global::java.util.Optional FindNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, string nodeId, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner) {
            // ElementIdMatcher compares nodeId.equals(element id), and ElementToNode casts each
            // match. findFirst follows the order of the unassigned collection.
            global::java.util.Optional unassigned = ((global::java.util.Collection)unassigner.getUnassignedNodes()).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.ElementIdMatcher(nodeId))).map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ElementToNode())).findFirst();
            if (unassigned.isPresent()) {
                return unassigned;
            }
            // Each route maps to its list of matching nodes, possibly empty. ListToStream turns
            // each list into a stream so flatMap can join them. findFirst then takes the first
            // node of the first route, in route-list order, that has any match.
            return ((global::java.util.Collection)entity.getRoutes()).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RouteNodesById(nodeId))).flatMap(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ListToStream())).findFirst();
        }
        
        /// <summary>
        /// Searches only the entity's routes, never the unassigned nodes. Each route with no
        /// optimizable elements is skipped, since OptimizableNodesWithId returns an empty list for
        /// it. Within a kept route, the match can still be a pillar, optional element, start or
        /// termination. The final ObjectToNode map only restores the INode type on values that are
        /// already nodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;)Ljava/util/Opt" +
            "ional<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.Optional FindOptimizableNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, string nodeId) {
            return ((global::java.util.Collection)entity.getRoutes()).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RouteNodesOrEmpty(nodeId))).flatMap(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ListToStream())).map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ObjectToNode())).findFirst();
        }
        
        /// <summary>
        /// Collects every element whose class is nodeClass or a subtype, non-optimizable elements
        /// excluded, across all routes in route order. Duplicates are removed only inside one
        /// route's hash set, so an element that two routes both return appears twice. An entity
        /// with no routes gives an empty list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/Class<+Lcom/draravan/jopt/me" +
            "mber/unit/node/INode;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INod" +
            "e;>;")]
        private static global::java.util.List NodesOfClass(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.lang.Class nodeClass) {
            return ((global::java.util.List)(object)((global::java.util.Collection)entity.getRoutes()).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RouteNodesOfClass(nodeClass))).flatMap(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ListToStream())).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// Takes each route's current visiting resource and returns the first whose id equals
        /// resourceId. If several routes visit resources with that id, the earliest route in list
        /// order decides which reference is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;)Ljava/util/Opt" +
            "ional<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        private static global::java.util.Optional FindResource(global::com.draravan.jopt.member.bucket.entity.IEntity entity, string resourceId) {
            return ((global::java.util.Collection)entity.getRoutes()).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RouteVisitingResource())).filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.ResourceHasId(resourceId))).findFirst();
        }
        
        /// <summary>
        /// Uses only the range of the given duty hours' time window. It returns the visiting
        /// resource of the first route whose resource has any duty hours overlapping that range.
        /// Given hours covering [9, 17] and a route whose resource has [16, 20], the shared
        /// instants 16 to 17 make that resource the answer. If the given duty hours are among a
        /// resource's own, they overlap themselves unless their range is empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/hours/IDut" +
            "yHours;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        private static global::java.util.Optional FindResourceForDutyHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            global::java.util.List routes = entity.getRoutes();
            // The range is read once, and the same object is captured by the RouteResourceInRange
            // used for every route.
            global::com.google.common.collect.Range range = dutyHours.getTimeWindow().getRange();
            // VisitingResourceInRange maps non-matching routes to null, and IsNonNullResource
            // removes those nulls before findFirst sees them.
            return ((global::java.util.Collection)routes).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RouteResourceInRange(range))).filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.IsNonNullResource())).findFirst();
        }
        
        /// <summary>
        /// Applies the same overlap test as FindResourceForDutyHours but keeps every route that
        /// passes, in route order, instead of returning one resource. A route whose resource only
        /// touches the window at an open endpoint is left out. An example is resource hours [8, 12)
        /// against a window of [12, 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/hours/IDut" +
            "yHours;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        private static global::java.util.List RoutesForDutyHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            global::java.util.List routes = entity.getRoutes();
            global::com.google.common.collect.Range range = dutyHours.getTimeWindow().getRange();
            return ((global::java.util.List)(object)((global::java.util.Collection)routes).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.RouteOverlapsRange(range))).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// Keeps, in route order, the routes with at least one stay node among their elements. The
        /// flag passes straight to CollectRouteElements. With TRUE, stay nodes that appear only
        /// among the non-optimizable elements do not count; with FALSE, they do.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/Boolean;)Ljava/util/List<" +
            "Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        private static global::java.util.List RoutesWithStayNodes(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.lang.Boolean optimizableOnly) {
            return ((global::java.util.List)(object)((global::java.util.Collection)entity.getRoutes()).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.RouteMatchesFlag(optimizableOnly))).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// Concatenates every route's pillars in route order, each list in its own order; a pillar
        /// returned by two routes appears twice. ListToStream casts each pillar collection to List,
        /// so getRoutePillars must hand back a List here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/membe" +
            "r/unit/node/IPillarNode;>;")]
        private static global::java.util.List AllPillars(global::com.draravan.jopt.member.bucket.entity.IEntity entity) {
            return ((global::java.util.List)(object)((global::java.util.Collection)entity.getRoutes()).stream().map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.RoutePillarList())).flatMap(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.ListToStream())).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// Keeps, in route order, the routes whose pillar collection is non-empty, as checked by
        /// HasAnyPillar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/membe" +
            "r/bucket/route/ILogicEntityRoute;>;")]
        private static global::java.util.List RoutesWithPillars(global::com.draravan.jopt.member.bucket.entity.IEntity entity) {
            return ((global::java.util.List)(object)((global::java.util.Collection)entity.getRoutes()).stream().filter(((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.RouteHasPillars())).collect(global::java.util.stream.Collectors.toList()));
        }
        
        /// <summary>
        /// Builds one predicate from optional conditions and returns any route that passes all of
        /// them. A present resourceId requires the route's visiting resource to have that id. The
        /// pillar flags (requirePillars, requireOverwritingPillar) work as follows. (TRUE, FALSE)
        /// needs hasRoutePillars and no overwriting pillar. (TRUE, TRUE) needs hasRoutePillars and
        /// an overwriting pillar. (FALSE, TRUE) needs only an overwriting pillar, and (FALSE,
        /// FALSE) sets no pillar condition. Both Booleans are unboxed, so null flags throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Optional<Ljava/lang/Stri" +
            "ng;>;Ljava/lang/Boolean;Ljava/lang/Boolean;)Ljava/util/Optional<Lcom/draravan/jopt/" +
            "member/bucket/route/ILogicEntityRoute;>;")]
        private static global::java.util.Optional FindRoute(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.Optional resourceId, global::java.lang.Boolean requirePillars, global::java.lang.Boolean requireOverwritingPillar) {
            // With an id present, resourceFilter tests the route's visiting resource id. Without
            // one, orElseGet supplies the accept-all predicate from DefaultRoutePredicate.
            global::java.util.function.Predicate resourceFilter = ((global::java.util.function.Predicate)(object)resourceId.map(((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteQueries.StringToPredicate())).orElseGet(((global::java.util.function.Supplier)(object)new global::com.draravan.jopt.util.RouteQueries.DefaultRoutePredicate())));
            global::java.util.function.Predicate pillarFilter = ((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.HasPillarsPredicate());
            global::java.util.function.Predicate overwritingFilter = ((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.HasOverwritingPillar());
            // AllowAnyRoute seeds the chain so each condition can be joined with and(). When no
            // condition is requested, every route passes.
            global::java.util.function.Predicate filter = ((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.RouteQueries.AllowAnyRoute());
            if (resourceId.isPresent()) {
                filter = filter.and(resourceFilter);
            }
            if (requirePillars.booleanValue()) {
                filter = filter.and(pillarFilter);
                // The negation is added only when no overwriting pillar is asked for. Otherwise
                // the filter would need a pillar that both does and does not overwrite, and no
                // route could match.
                if (!requireOverwritingPillar.booleanValue()) {
                    filter = filter.and(overwritingFilter.negate());
                }
            }
            // Checked independently of requirePillars. With requireOverwritingPillar TRUE alone,
            // an overwriting pillar is still demanded, but without the hasRoutePillars test.
            if (requireOverwritingPillar.booleanValue()) {
                filter = filter.and(overwritingFilter);
            }
            // findAny promises no particular route when several match. Predicate.and
            // short-circuits, so later conditions run only for routes that passed the earlier
            // ones.
            return ((global::java.util.Collection)entity.getRoutes()).stream().filter(((global::java.util.function.Predicate)filter)).findAny();
        }
        
        /// <summary>
        /// Predicate over unassigned elements for FindNode. It holds the searched id and tests each
        /// element through IdEquals, with the id as the receiver of equals.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementIdMatcher : global::java.util.function.Predicate {
            /// <summary>
            /// Set once at construction; one matcher serves the whole stream.
            /// </summary>
            private readonly string id;
            
            internal ElementIdMatcher(string id) {
                this.id = id;
            }
            
            public bool test(object element) {
                return RouteQueries.IdEquals(this.id, ((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            /// <summary>
            /// and, negate and or forward to Java's Predicate default methods, so composed
            /// predicates short-circuit in the usual way; every predicate class here forwards the
            /// same three methods.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Function that casts each id-matched unassigned element to INode for FindNode's Optional
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementToNode : global::java.util.function.Function {
            
            internal ElementToNode() {
            }
            
            public object apply(object element) {
                return RouteQueries.ToUnassignedNode(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            /// <summary>
            /// compose and andThen forward to Java's Function default methods; every function class
            /// here forwards the same two.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a route to the list of its nodes with the captured id, via NodesWithIdOf. An empty
        /// list contributes nothing once flatMap joins the lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteNodesById : global::java.util.function.Function {
            private readonly string id;
            
            internal RouteNodesById(string id) {
                this.id = id;
            }
            
            public object apply(object route) {
                return RouteQueries.NodesWithIdOf(this.id, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Turns a List into a stream so flatMap can join per-route lists. FindNode,
        /// FindOptimizableNode, NodesOfClass and AllPillars share it. Any value that is not a List
        /// fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ListToStream : global::java.util.function.Function {
            
            internal ListToStream() {
            }
            
            public object apply(object list) {
                return ((global::java.util.Collection)((global::java.util.List)list)).stream();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// FindOptimizableNode's per-route step: maps a route through OptimizableNodesWithId,
        /// giving an empty list for a route with no optimizable elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteNodesOrEmpty : global::java.util.function.Function {
            private readonly string id;
            
            internal RouteNodesOrEmpty(string id) {
                this.id = id;
            }
            
            public object apply(object route) {
                return RouteQueries.OptimizableNodesWithId(this.id, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Restores the INode type on FindOptimizableNode's flattened results through
        /// CastObjectToNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ObjectToNode : global::java.util.function.Function {
            
            internal ObjectToNode() {
            }
            
            public object apply(object value) {
                return RouteQueries.CastObjectToNode(value);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Type filter of NodesWithId. It runs before HasElementId, so only node elements are asked
        /// for their id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IsNodeElement : global::java.util.function.Predicate {
            
            internal IsNodeElement() {
            }
            
            public bool test(object element) {
                return RouteQueries.IsNode(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Id filter of NodesWithId. It compares each element's id with the captured id through
        /// HasId, element id first.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HasElementId : global::java.util.function.Predicate {
            private readonly string id;
            
            internal HasElementId(string id) {
                this.id = id;
            }
            
            public bool test(object element) {
                return RouteQueries.HasId(this.id, ((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Final cast in NodesWithId, applied only to elements that passed both filters.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementAsNode : global::java.util.function.Function {
            
            internal ElementAsNode() {
            }
            
            public object apply(object element) {
                return RouteQueries.ToMatchedNode(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a route to its elements of the captured class through CollectNodesOfClass;
        /// NodesOfClass then flattens the per-route lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteNodesOfClass : global::java.util.function.Function {
            /// <summary>
            /// The requested class; subtypes of it also match, because the test uses
            /// isAssignableFrom.
            /// </summary>
            private readonly global::java.lang.Class nodeClass;
            
            internal RouteNodesOfClass(global::java.lang.Class nodeClass) {
                this.nodeClass = nodeClass;
            }
            
            public object apply(object route) {
                return RouteQueries.CollectNodesOfClass(this.nodeClass, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a route to its current visiting resource for FindResource. The value goes straight
        /// on to ResourceHasId without any null filter in between.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteVisitingResource : global::java.util.function.Function {
            
            internal RouteVisitingResource() {
            }
            
            public object apply(object route) {
                return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).getCurrentVisitingResource();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Keeps the resource whose id equals the captured id, through ResourceIdEquals.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceHasId : global::java.util.function.Predicate {
            private readonly string id;
            
            internal ResourceHasId(string id) {
                this.id = id;
            }
            
            public bool test(object resource) {
                return RouteQueries.ResourceIdEquals(this.id, ((global::com.draravan.jopt.member.unit.resource.IResource)resource));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Maps a route to its visiting resource, or to null when none of that resource's duty
        /// hours overlap the captured range.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteResourceInRange : global::java.util.function.Function {
            /// <summary>
            /// The range of the duty hours being matched, shared by every route this function is
            /// applied to.
            /// </summary>
            private readonly global::com.google.common.collect.Range range;
            
            internal RouteResourceInRange(global::com.google.common.collect.Range range) {
                this.range = range;
            }
            
            public object apply(object route) {
                return RouteQueries.VisitingResourceInRange(this.range, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Drops the nulls that RouteResourceInRange produces, so findFirst in
        /// FindResourceForDutyHours only meets real resources.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IsNonNullResource : global::java.util.function.Predicate {
            
            internal IsNonNullResource() {
            }
            
            public bool test(object resource) {
                return global::java.util.Objects.nonNull(((global::com.draravan.jopt.member.unit.resource.IResource)resource));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Predicate over one resource's duty hours. It holds the range being searched and applies
        /// DutyHoursOverlapRange to each entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DutyHoursOverlap : global::java.util.function.Predicate {
            private readonly global::com.google.common.collect.Range range;
            
            internal DutyHoursOverlap(global::com.google.common.collect.Range range) {
                this.range = range;
            }
            
            public bool test(object dutyHours) {
                return RouteQueries.DutyHoursOverlapRange(this.range, ((global::com.draravan.jopt.member.unit.hours.IDutyHours)dutyHours));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Route filter of RoutesForDutyHours: a route passes when its visiting resource has duty
        /// hours overlapping the captured range.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteOverlapsRange : global::java.util.function.Predicate {
            private readonly global::com.google.common.collect.Range range;
            
            internal RouteOverlapsRange(global::com.google.common.collect.Range range) {
                this.range = range;
            }
            
            public bool test(object route) {
                return RouteQueries.RouteOverlaps(this.range, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Route filter of RoutesWithStayNodes. The captured flag decides whether non-optimizable
        /// elements count toward the stay-node test.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteMatchesFlag : global::java.util.function.Predicate {
            /// <summary>
            /// Passed unchanged to RouteHasStayNode and from there to CollectRouteElements, where
            /// it is unboxed for each route tested.
            /// </summary>
            private readonly global::java.lang.Boolean flag;
            
            internal RouteMatchesFlag(global::java.lang.Boolean flag) {
                this.flag = flag;
            }
            
            public bool test(object route) {
                return RouteQueries.RouteHasStayNode(this.flag, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Maps a route to its pillar collection for AllPillars; the ListToStream step after it
        /// requires that collection to be a List.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RoutePillarList : global::java.util.function.Function {
            
            internal RoutePillarList() {
            }
            
            public object apply(object route) {
                return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).getRoutePillars();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Filter of RoutesWithPillars, true for a route whose pillar collection is non-empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteHasPillars : global::java.util.function.Predicate {
            
            internal RouteHasPillars() {
            }
            
            public bool test(object route) {
                return RouteQueries.HasAnyPillar(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Used with Optional.map in FindRoute. It turns a present resource id into a route
        /// predicate that matches that visiting resource id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class StringToPredicate : global::java.util.function.Function {
            
            internal StringToPredicate() {
            }
            
            public object apply(object resourceId) {
                return RouteQueries.VisitingResourcePredicate(((string)resourceId));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Supplier for orElseGet in FindRoute, so the accept-all predicate is created only when
        /// the id Optional is empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DefaultRoutePredicate : global::java.util.function.Supplier {
            
            internal DefaultRoutePredicate() {
            }
            
            public object get() {
                return RouteQueries.DefaultPredicate();
            }
        }
        
        /// <summary>
        /// FindRoute's pillar condition. It asks the route's hasRoutePillars rather than checking
        /// the pillar collection, as RouteHasPillars does.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HasPillarsPredicate : global::java.util.function.Predicate {
            
            internal HasPillarsPredicate() {
            }
            
            public bool test(object route) {
                return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).hasRoutePillars();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// FindRoute's overwriting condition, used as is or negated. It is true when any pillar
        /// overwrites the route start or termination.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HasOverwritingPillar : global::java.util.function.Predicate {
            
            internal HasOverwritingPillar() {
            }
            
            public bool test(object route) {
                return RouteQueries.AnyPillarOverwrites(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Starting predicate of FindRoute's chain. It returns true for each route, so and() with
        /// it leaves the other conditions deciding alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class AllowAnyRoute : global::java.util.function.Predicate {
            
            internal AllowAnyRoute() {
            }
            
            public bool test(object route) {
                return RouteQueries.AcceptsAnyRoute(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Per-pillar test behind AnyPillarOverwrites. It casts each pillar to IPillarNode and asks
        /// isOverwritingRouteStartOrTermination.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IsOverwritingPillar : global::java.util.function.Predicate {
            
            internal IsOverwritingPillar() {
            }
            
            public bool test(object pillar) {
                return ((global::com.draravan.jopt.member.unit.node.IPillarNode)pillar).isOverwritingRouteStartOrTermination();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Accept-all predicate returned by DefaultPredicate for FindRoute's case with no resource
        /// id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class AcceptAllRoutes : global::java.util.function.Predicate {
            
            internal AcceptAllRoutes() {
            }
            
            public bool test(object route) {
                return RouteQueries.AcceptRoute(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Route predicate comparing the captured resource id with the route's visiting resource id
        /// through VisitsResource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteVisitingResourceMatches : global::java.util.function.Predicate {
            /// <summary>
            /// Fixed when FindRoute maps its Optional id; every route test in that call uses the
            /// same value.
            /// </summary>
            private readonly string resourceId;
            
            internal RouteVisitingResourceMatches(string resourceId) {
                this.resourceId = resourceId;
            }
            
            public bool test(object route) {
                return RouteQueries.VisitsResource(this.resourceId, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Type filter of RouteHasStayNode; it keeps elements whose class implements INode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IsNodeTypeElement : global::java.util.function.Predicate {
            
            internal IsNodeTypeElement() {
            }
            
            public bool test(object element) {
                return RouteQueries.IsNodeForStayCheck(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Cast step in RouteHasStayNode, applied after IsNodeTypeElement.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementToNodeCast : global::java.util.function.Function {
            
            internal ElementToNodeCast() {
            }
            
            public object apply(object element) {
                return RouteQueries.ToNodeForStayCheck(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Terminal test of RouteHasStayNode; anyMatch stops at the first node that reports
        /// isStayNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IsStayNode : global::java.util.function.Predicate {
            
            internal IsStayNode() {
            }
            
            public bool test(object node) {
                return ((global::com.draravan.jopt.member.unit.node.INode)node).isStayNode();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Class filter of CollectNodesOfClass. It holds the requested class and also matches
        /// subtypes, through IsInstanceOf.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementOfClass : global::java.util.function.Predicate {
            private readonly global::java.lang.Class nodeClass;
            
            internal ElementOfClass(global::java.lang.Class nodeClass) {
                this.nodeClass = nodeClass;
            }
            
            public bool test(object element) {
                return RouteQueries.IsInstanceOf(this.nodeClass, ((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }
        
        /// <summary>
        /// Cast step of CollectNodesOfClass, applied after ElementOfClass.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementAsNodeValue : global::java.util.function.Function {
            
            internal ElementAsNodeValue() {
            }
            
            public object apply(object element) {
                return RouteQueries.ToNodeOfClass(((global::com.draravan.jopt.member.unit.IOptimizationElement)element));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
