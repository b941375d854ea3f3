/*
 * Decides which optimization elements of an entity route stay, by grouping route elements that lie
 * close together. When any input node uses joint visit duration, FilterUnassessedElements flags
 * the entity and route, has the cost assessor assess the entity, builds one group per route detail
 * item in arrival order, lets MergeGroups fold neighbours closer than the configured joint-visit
 * radius, and passes the groups to ResolveElements. Without such a node, or without detail items,
 * it keeps every node that is not auto-filter protected. ResolveElements keeps elements of
 * single-item groups that do not use joint visit duration, and asks SelectSubstitutes for one
 * replacement node per element that sat in a multi-item group; SelectGroups is the last fallback
 * of that search. FilterRoutes runs this once per route of a map and joins the results without
 * duplicates, while the nested classes are the stream predicates, mappers, consumers and
 * comparators, most of which forward to a static helper.
 */
namespace com.draravan.jopt.member.unit.filter.auto
{
    using System.Runtime.CompilerServices;

    using global::IKVM.Attributes;

    using global::System;

    using assessment.costassessor;

    using framework.inputplausibility.properties;

    using node;

    using reason;

    using global::java.util.stream;

    using member.bucket.entity;

    using member.bucket.route;

    using member.bucket.route.controller.detail;

    /// <summary>
    /// Groups route elements that lie close together and selects the elements to keep. </summary>
    [SourceFile(null)]
    public sealed partial class AutoFilter : global::java.lang.Object
    {
        /// <summary>
        /// The decision. </summary>
        private static string Decision;

        /// <summary>
        /// Orders nodes by ascending importance. </summary>
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static global::java.util.Comparator importanceComparator;

        /// <summary>
        /// The rightest comparator. </summary>
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static global::java.util.Comparator rightestComparator;

        /// <summary>
        /// The proper rightest comparator. </summary>
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static global::java.util.Comparator properRightestComparator;

        /// <summary>
        /// The mobility leg condition. </summary>
        [Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
        private static global::java.util.function.Predicate mobilityLegCondition;

        /// <summary>
        /// The mobility pillar condition. </summary>
        [Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
        private static global::java.util.function.Predicate mobilityPillarCondition;

        /// <summary>
        /// Triggers the static initialization of this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void Initialize()
        {
        }

        /// <summary>
        /// Assesses the entity and route and returns the elements that remain after filtering.
        /// </summary>
        /// <param name="ieca">
        /// The entity cost assessor. </param>
        /// <param name="ipp">
        /// The property provider. </param>
        /// <param name="ie">
        /// The entity. </param>
        /// <param name="iler">
        /// The route. </param>
        /// <param name="l">
        /// The elements. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public static global::java.util.List FilterUnassessedElements(
            IEntityCostAssessor ieca,
            IPropertyProvider ipp,
            IEntity ie,
            ILogicEntityRoute iler,
            global::java.util.List l)
        {
            // Takes the grouping path only if at least one input element is an INode whose
            // joint-visit-duration flag is set. Non-node elements are dropped before NodeMapper
            // casts, and anyMatch stops at the first matching node. An empty l, or one with no
            // such node, goes straight to the fallback at the end of the method.
            if (((global::java.util.Collection)l).stream().filter((global::java.util.function.Predicate)new IsNodeElementPredicate()).map((global::java.util.function.Function)new NodeMapper()).anyMatch((global::java.util.function.Predicate)new JointVisitNodePredicate()))
            {
                // The entity and then the route are flagged as unassessed, and the route is asked
                // for element details, all before assess runs. FindGroupCandidates reads the
                // route's detail controller only after assess returns, so this setup always
                // happens ahead of that read.
                ie.setIsUnassessed(true);
                iler.setIsUnassessed(true);
                iler.setRequestElementDetails(true);
                // Assesses the entity with false as second argument. Any return value is not kept;
                // what this method uses afterwards is the route's detail controller.
                ieca.assess(ie, false);

                ILogicEntityRoute iler1 = iler;
                // The joint visit duration max radius from the property provider helper becomes
                // the merge threshold. In TryMerge two neighbouring groups merge only when the
                // first group's GetOutValue is strictly below this value.
                double d = (double)ipp.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();

                global::java.util.Optional optional;
                // Passing false selects mobilityLegCondition, which accepts every detail item, so
                // all route elements form groups, not only optimizable non-pillar nodes. An empty
                // Optional, meaning the route has no detail items, falls through to the fallback
                // below.
                if ((optional = FindGroupCandidates(iler1, d, false)).isPresent())
                {
                    // ResolveElements receives the merged groups together with the full list l,
                    // non-node elements included. Its result is returned unchanged, so
                    // isAutoFilterProtected plays no part on this path.
                    return ResolveElements((global::java.util.List)optional.get(), l);
                }
            }

            // Fallback: keeps, in input order, each element that is an INode and is not
            // auto-filter protected, so non-node elements never appear in the result. Example:
            // [node A, non-node X, protected node B] yields [A].
            return (global::java.util.List)((global::java.util.Collection)l).stream().filter((global::java.util.function.Predicate)new IsNodeTypePredicate()).map((global::java.util.function.Function)new AsNodeMapper()).filter((global::java.util.function.Predicate)new NotProtectedNodePredicate()).collect((global::java.util.stream.Collector)Collectors.toList());
        }

        /// <summary>
        /// Creates a new node filter reason containing the specified input INode
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INodeFilterReason CreateSubstitutedReason(INode @in)
        {
            // The reason carries the static decision label set in the static constructor, together
            // with the node it concerns.
            INodeFilterReason result = new NodeFilterReason(Decision, @in);
            // Every substituted reason gets a quotient of exactly 1; no other value is computed
            // here.
            result.setQuotient(1f);
            return result;
        }

        /// <summary>
        /// Builds the merged element groups of the specified route.
        /// </summary>
        /// <param name="iler">
        /// The route. </param>
        /// <param name="d">
        /// The maximal distance for merging neighbouring groups. </param>
        /// <param name="b">
        /// Whether only optimizable non-pillar nodes are taken. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;>;")]
        public static global::java.util.Optional FindGroupCandidates(
            ILogicEntityRoute iler,
            double d,
            bool b)
        {
            // b true keeps only items whose element is an optimizable non-pillar INode
            // (mobilityPillarCondition). b false keeps every item (mobilityLegCondition).
            global::java.util.function.Predicate predicate = b ? mobilityPillarCondition : mobilityLegCondition;
            global::java.util.List @explicit;

            // Detail items are read in the controller's arrival order and then filtered. An empty
            // filtered list returns Optional.empty, which also keeps MergeGroups from being called
            // on an empty list, where its get(0) would throw.
            if ((@explicit = (global::java.util.List)((global::java.util.Collection)iler.getRouteElementsDetailController().getAsSortedListByArrival()).stream().filter(predicate).collect((global::java.util.stream.Collector)Collectors.toList())) == null || @explicit.isEmpty())
            {
                return global::java.util.Optional.empty();
            }

            global::java.util.List list;
            // The filtered list and its size go to GroupCreator, so that CreateGroup can look one
            // item ahead for the next transition distance.
            int size = (list = @explicit).size();

            // IntStream.range(0, size) builds one single-item group per index in arrival order,
            // and MergeGroups then folds neighbours from left to right. Example: three items give
            // groups g0, g1 and g2; if g0 and g1 merge but the merged group does not merge with
            // g2, the Optional holds two groups.
            return global::java.util.Optional.of((object)MergeGroups((global::java.util.List)IntStream.range(0, size).mapToObj((global::java.util.function.IntFunction)new GroupCreator(list, size)).collect((global::java.util.stream.Collector)Collectors.toList()), d));
        }

        /// <summary>
        /// Checks whether the item holds an optimizable node that is no pillar node.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsOptimizableNodeItem(ILogicRouteElementDetailItem @in)
        {
            // getElement may return any IOptimizationElement, and only INode elements can pass
            // this check.
            var element = @in.getElement();
            if (element is INode)
            {
                var nodeItem = (INode)element;

                // Both conditions must hold. An optimizable node that is a pillar node is
                // rejected, and so is any non-optimizable node.
                if (nodeItem.isOptimizable() && !nodeItem.isPillarNode())
                {
                    return true;
                }

                return false;
            }

            // Elements that are not nodes are always rejected.
            return false;
        }

        /// <summary>
        /// Returns the element itself.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement AsElement(IOptimizationElement input)
        {
            // Identity mapping used as the key function of Collectors.toMap in ResolveElements, so
            // each map key is the element object itself.
            return input;
        }

        /// <summary>
        /// Checks whether the group contains the specified element.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool GroupContainsElement(IOptimizationElement @in, RouteFilterSummary @out)
        {
            // Collects the elements of all the group's items into a new list on each call and
            // tests membership with equals. FindGroup runs this once per group for every element
            // it looks up.
            return ((global::java.util.List)((global::java.util.Collection)@out.routeItems).stream().map((global::java.util.function.Function)new ElementNodeExtractor()).collect((global::java.util.stream.Collector)Collectors.toList())).contains((object)@in);
        }

        /// <summary>
        /// Gets the node of the first item of the group.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode GetGroupFirstNode(RouteFilterSummary @in)
        {
            // Only the first item is read. A first element that is not an INode fails the cast
            // with ClassCastException, and an empty group would fail get(0). Groups built by
            // CreateGroup start with exactly one item.
            return (INode)((ILogicRouteElementDetailItem)@in.routeItems.get(0)).getElement();
        }

        /// <summary>
        /// Checks whether both groups have the same average.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasEqualAverage(RouteFilterSummary @in, RouteFilterSummary @out)
        {
            // Compares the two GetAverageImportance values with exact double equality, so averages
            // that differ only by rounding count as different.
            if (@out.GetAverageImportance() == @in.GetAverageImportance())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Merges two neighbouring groups if they are close enough and none excludes joint visits.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <param name="d">
        /// The maximal distance. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/filter/auto/e;Lcom/draravan/jopt/member/unit/filter/auto/e;D)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static global::java.util.List TryMerge(RouteFilterSummary @in, RouteFilterSummary @out, double d)
        {
            // A merge needs all three conditions: the first group's GetOutValue strictly below d,
            // and neither group reporting ExcludesJointVisit. Example with d = 50: an out value of
            // 40 merges, while 50 does not.
            if (@in.GetOutValue() < (double)d && !@in.ExcludesJointVisit() && !@out.ExcludesJointVisit())
            {
                // A one-element immutable list tells MergeGroups that a merge happened.
                // MergeGroups only reads this list. The merged group comes from Merge called on
                // the first group with the second as its argument.
                return global::java.util.Collections.singletonList((object)@in.Merge(@out));
            }

            // Capacity 2 fits the two groups that stay apart. MergeGroups reads size 2 as no merge
            // and relies on the order first, then second.
            var arrayList = new global::java.util.ArrayList(2);

            arrayList.add(@in);
            arrayList.add(@out);

            return (global::java.util.List)arrayList;
        }

        /// <summary>
        /// Compares two nodes by their importance.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int CompareByImportance(INode @in, INode @out)
        {
            // Reads the importance of both nodes. The comparator orders ascending, so the least
            // important node sorts first.
            double inIsImportance = @in.getImportance();
            double outIsImportance = @out.getImportance();

            // Double.compare gives a total order: NaN sorts after every number and -0.0 before
            // 0.0, so sorting with this comparator stays consistent for such values.
            return global::java.lang.Double.compare(inIsImportance, outIsImportance);
        }

        /// <summary>
        /// Merges neighbouring groups of the list.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="d">
        /// The maximal distance. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;D)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static global::java.util.List MergeGroups(global::java.util.List @in, double d)
        {
            // Requires a non-empty list, because get(0) below throws IndexOutOfBoundsException
            // otherwise. FindGroupCandidates calls this only with at least one group.
            int size = @in.size();
            // Capacity size is the largest possible output, reached when no neighbours merge.
            var arrayList = new global::java.util.ArrayList(size);

            // previousElement is the group still open for merging. It is written to the result
            // only when the next group refuses to merge or when the input ends.
            var previousElement = (RouteFilterSummary)@in.get(0);

            // Runs size - 1 times, once for each neighbouring pair; for size 1 the body never
            // runs.
            for (int index = 0; index < size - 1; ++index)
            {
                // The open group is compared with the next input group, not with the last group
                // already written out.
                var currentElement = (RouteFilterSummary)@in.get(index + 1);

                global::java.util.List list;
                // Two groups back means no merge. The open group is final and goes to the result,
                // and the next group becomes the open one.
                if ((list = TryMerge(previousElement, currentElement, (double)d)).size() == 2)
                {
                    arrayList.add(list.get(0));
                    previousElement = (RouteFilterSummary)list.get(1);
                }
                else
                {
                    // One group back means a merge. The merged group stays open, so a chain of
                    // close groups can keep growing, e.g. g0 with g1, and then that result with
                    // g2.
                    previousElement = (RouteFilterSummary)list.get(0);
                }

                // On the last pair the open group is flushed, because no later iteration would add
                // it. Example with size 3: index 0 merges g0 and g1 into m01; index 1 keeps m01
                // and g2 apart, adds m01, and this step adds g2, giving [m01, g2].
                if (index == size - 2)
                {
                    arrayList.add(previousElement);
                }
            }

            // With a single group the loop never ran, so that group is added here. Size 0 never
            // reaches this line because get(0) above has already thrown.
            if (size == 1)
            {
                arrayList.add(previousElement);
            }

            // Output groups keep the route order of the input groups.
            return (global::java.util.List)arrayList;
        }

        /// <summary>
        /// Creates the group of the item at the specified index.
        /// </summary>
        /// <param name="in">
        /// The items. </param>
        /// <param name="count">
        /// The item count. </param>
        /// <param name="index">
        /// The item index. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static RouteFilterSummary CreateGroup(global::java.util.List @in, int count, int index)
        {
            // Defaults to 0, so the last item, which has no successor, gets a next distance of
            // zero.
            global::java.lang.Double nextDistance = global::java.lang.Double.valueOf((double)0f);
            ILogicRouteElementDetailItem item = (ILogicRouteElementDetailItem)@in.get(index);

            // The item's own transition distance and duration time go unchanged into the summary.
            double d = (double)item.getTransitionDistance();
            long getDurationTime = item.getDurationTime();

            // Looks one item ahead; count is the full list size passed through GroupCreator.
            // Example: transition distances [100, 40, 250] give the pairs (100, 40), (40, 250) and
            // (250, 0).
            if (index + 1 < count)
            {
                // Boxes the successor's transition distance; it is unboxed again when the summary
                // is built.
                nextDistance = global::java.lang.Double.valueOf(((ILogicRouteElementDetailItem)@in.get(index + 1)).getTransitionDistance());
            }

            // Each call creates a new list holding only this item, so no two groups share an item
            // list when they are created.
            global::java.util.ArrayList arrayList;

            (arrayList = new global::java.util.ArrayList()).add(item);

            // Constructor arguments in order: own transition distance, successor's transition
            // distance, duration time, and the single-item list.
            return new RouteFilterSummary(d, nextDistance.doubleValue(), getDurationTime, arrayList);
        }

        /// <summary>
        /// Finds the first group that contains the specified element.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static RouteFilterSummary FindGroup(global::java.util.List @in, IOptimizationElement @out)
        {
            // The parameter is reused for the groups that contain the element. The first one in
            // group order wins, so if an element sits in several groups the earliest is returned.
            if (!(@in = (global::java.util.List)((global::java.util.Collection)@in).stream().filter((global::java.util.function.Predicate)new GroupContainsElementPredicate(@out)).collect((global::java.util.stream.Collector)Collectors.toList())).isEmpty())
            {
                return (RouteFilterSummary)@in.get(0);
            }

            // Null means the element is in no group. GroupedElementPredicate relies on this to
            // drop such elements before the map is built.
            return null;
        }

        /// <summary>
        /// Checks whether the group is not in the list.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsGroupUnlisted(global::java.util.List @in, RouteFilterSummary @out)
        {
            // List.contains uses equals, so a group equal to one in the list also counts as
            // listed. The check is linear in the list size.
            if (!@in.contains((object)@out))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the node is not in the list.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNodeAbsent(global::java.util.List @in, INode @out)
        {
            // True when no equal node is in the list. The second substitute pass uses it to skip
            // nodes that ResolveElements has already kept.
            if (!@in.contains((object)@out))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resolves the elements to keep from the groups.
        /// </summary>
        /// <param name="in">
        /// The groups. </param>
        /// <param name="out">
        /// The elements. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        internal static global::java.util.List ResolveElements(global::java.util.List @in, global::java.util.List @out)
        {
            // Collects the elements kept as themselves first and the substitutes after them.
            global::java.util.List list = (global::java.util.List)new global::java.util.ArrayList();

            global::java.util.Map proxyCainNodes;

            // Maps each grouped element to its group. Elements in no group are dropped by
            // GroupedElementPredicate, and FindGroup runs twice per element, once in the filter
            // and once as value mapper. Collectors.toMap throws IllegalStateException when the
            // same element appears twice in the input list.
            proxyCainNodes = (global::java.util.Map)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new GroupedElementPredicate(@in)).collect((global::java.util.stream.Collector)Collectors.toMap((global::java.util.function.Function)new ElementIdentityMapper(), (global::java.util.function.Function)new GroupLookupMapper(@in)));

            // Entries whose group holds more than one item become substitutions. Their number
            // later decides how many replacement nodes SelectSubstitutes picks. Example: elements
            // B and C both in merged group G give two entries, B to G and C to G.
            global::java.util.Map substitutions = (global::java.util.Map)((global::java.util.Collection)proxyCainNodes.entrySet()).stream().filter((global::java.util.function.Predicate)new MultiElementEntryPredicate()).collect((global::java.util.stream.Collector)Collectors
                .toMap((global::java.util.function.Function)new EntryKeyMapper(), (global::java.util.function.Function)new EntryValueMapper()));

            ((global::java.util.Collection)(proxyCainNodes = (global::java.util.Map)((global::java.util.Collection)proxyCainNodes.entrySet()).stream().filter((global::java.util.function.Predicate)new SingleElementEntryPredicate()).collect((global::java.util.stream.Collector)Collectors
                .toMap((global::java.util.function.Function)new EntryKeyMapper(), (global::java.util.function.Function)new EntryValueMapper()))).entrySet()).stream().filter((global::java.util.function.Predicate)new JointVisitEntryPredicate()).collect((global::java.util.stream.Collector)Collectors
                .toMap((global::java.util.function.Function)new EntryKeyMapper(), (global::java.util.function.Function)new EntryValueMapper()));

            // At this point proxyCainNodes holds only the single-item entries, assigned in the
            // statement above. Of those, only the entries whose node does not use joint visit
            // duration stay. Single-item joint-visit elements are not added here; they can come
            // back only as substitutes below.
            proxyCainNodes = (global::java.util.Map)((global::java.util.Collection)proxyCainNodes.entrySet()).stream().filter((global::java.util.function.Predicate)new NoJointVisitEntryPredicate()).collect((global::java.util.stream.Collector)Collectors
                .toMap((global::java.util.function.Function)new EntryKeyMapper(), (global::java.util.function.Function)new EntryValueMapper()));

            // Elements of single-item groups without joint visit are kept as themselves. The map's
            // key order, not the input order, decides their order in the result.
            list.addAll((global::java.util.Collection)proxyCainNodes.keySet());

            // When no element sat in a multi-item group, no substitute is chosen and the kept list
            // is returned after distinct.
            if (!substitutions.isEmpty())
            {
                // The parameter is reused to hold the substitute nodes. list is passed as the
                // exclusion list, so a node already kept is not picked again in the first two
                // passes of SelectSubstitutes.
                @in = SelectSubstitutes(substitutions, @in, list);
                list.addAll((global::java.util.Collection)@in);
            }

            // distinct uses equals and keeps the first occurrence, so a substitute equal to a kept
            // element, or a node added twice through SelectGroups, appears only once.
            return (global::java.util.List)((global::java.util.Collection)list).stream().distinct().collect((global::java.util.stream.Collector)Collectors.toList());
        }

        /// <summary>
        /// Gets the group of the entry.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static RouteFilterSummary GetEntryGroup(global::java.util.Map.Entry input)
        {
            // Casts the entry value. SelectGroups uses it to turn each substitution entry into its
            // group, one group per entry.
            return (RouteFilterSummary)input.getValue();
        }

        /// <summary>
        /// Checks whether the group is no value of the map.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsGroupUnmapped(global::java.util.Map @in, RouteFilterSummary @out)
        {
            // Map.values().contains scans all substitution entries with equals. A group that holds
            // any substituted element is therefore excluded from the replacement candidates.
            if (!@in.values().contains((object)@out))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects a group for each substituted group, preferring other multi-item groups.
        /// </summary>
        /// <param name="in">
        /// The substitutions. </param>
        /// <param name="out">
        /// The groups. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static global::java.util.List SelectGroups(
            global::java.util.Map @in,
            global::java.util.List @out)
        {
            // result gets the chosen replacement groups.
            global::java.util.List result = (global::java.util.List)new global::java.util.ArrayList();

            // listSwap holds the visited groups for which no lower-average candidate was found in
            // the first phase.
            global::java.util.List listSwap = (global::java.util.List)new global::java.util.ArrayList();
            // Candidates are groups with more than one item that hold no substituted element,
            // sorted by ascending average importance, so the first match below is always the
            // lowest average.
            @out = (global::java.util.List)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new MultiItemGroupPredicate()).filter((global::java.util.function.Predicate)new UnmappedGroupPredicate(@in)).sorted(
                    rightestComparator).collect((global::java.util.stream.Collector)Collectors.toList());

            // Yields one group per substitution entry, so a group holding k substituted elements
            // is visited k times. Visits go from the highest to the lowest average importance.
            global::java.util.Iterator iterator = ((global::java.util.List)((global::java.util.Collection)@in.entrySet()).stream().map((global::java.util.function.Function)new EntryGroupMapper()).sorted(
                properRightestComparator).collect((global::java.util.stream.Collector)Collectors.toList())).iterator();

            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }

                RouteFilterSummary outputEntity = (RouteFilterSummary)iterator.next();

                global::java.util.List element;
                // Picks the lowest-average candidate whose average is strictly lower than the
                // visited group's and that has not been picked yet. Example: group G with average
                // 3.0 visited twice, candidates H (1.0) and J (2.5): the first visit picks H, the
                // second picks J.
                if (!(element = (global::java.util.List)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new EarlierGroupPredicate(outputEntity)).filter((
                    global::java.util.function.Predicate)new GroupAbsentPredicate(result)).collect((global::java.util.stream.Collector)Collectors.toList())).isEmpty())
                {
                    result.add(element.get(0));
                }
                else
                {
                    // No candidate was found, so the group waits for the second phase, which looks
                    // for a smaller group with the same average instead.
                    listSwap.add(outputEntity);
                }
            }

            // The second phase runs only for groups that found no lower-average replacement.
            if (!listSwap.isEmpty())
            {
                iterator = listSwap.iterator();

                while (true)
                {
                    if (!iterator.hasNext())
                    {
                        break;
                    }

                    RouteFilterSummary outputEntity = (RouteFilterSummary)iterator.next();

                    global::java.util.List element;
                    // Needs a candidate with fewer items, exactly the same average importance, and
                    // not yet in result. EqualDistancePredicate compares GetAverageImportance
                    // values.
                    if (!(element = (global::java.util.List)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new ShorterGroupPredicate(outputEntity)).filter((
                        global::java.util.function.Predicate)new EqualDistancePredicate(outputEntity)).filter((global::java.util.function.Predicate)new UnlistedGroupPredicate(result)).collect((global::java.util.stream.Collector)Collectors.toList())).isEmpty())
                    {
                        result.add(element.get(0));
                    }
                    else
                    {
                        // Without such a candidate the group itself is kept. Each visit thus adds
                        // exactly one group to result, so the result size equals the number of
                        // substitution entries, and the same group can appear more than once.
                        result.add(outputEntity);
                    }
                }
            }

            // Groups come back in visiting order, and SelectSubstitutes then adds all nodes of
            // each of them.
            return result;
        }

        /// <summary>
        /// Selects the substitute nodes for the substituted groups.
        /// </summary>
        /// <param name="in">
        /// The substitutions. </param>
        /// <param name="out">
        /// The groups. </param>
        /// <param name="excluded">
        /// The elements that are already kept. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.List SelectSubstitutes(
            global::java.util.Map @in,
            global::java.util.List @out,
            global::java.util.List excluded)
        {
            // Substitute nodes collected over up to three passes.
            global::java.util.List result = (global::java.util.List)new global::java.util.ArrayList();

            // One substitute is wanted for each element that sat in a multi-item group, not one
            // per group.
            int substitutionCount = @in.size();

            global::java.util.List properSubstitutions;

            // First pass: nodes of single-item groups without joint visit duration that are not
            // already kept, least important first. excluded is the list ResolveElements has built,
            // so an element kept there is not offered again.
            if (!(properSubstitutions = (global::java.util.List)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new SingleItemGroupPredicate()).filter((global::java.util.function.Predicate)new NoJointVisitGroupPredicate()).map((
                global::java.util.function.Function)new FirstElementNodeMapper()).filter((global::java.util.function.Predicate)new NodeOutsideListPredicate(
                    excluded)).sorted(importanceComparator).collect((global::java.util.stream.Collector)Collectors.toList())).isEmpty())
            {
                // When there are no more candidates than needed, all are taken and the remaining
                // count drops by their number. Example: 2 needed and one candidate X gives result
                // [X] with 1 still needed.
                if (properSubstitutions.size() <= substitutionCount)
                {
                    result.addAll((global::java.util.Collection)properSubstitutions);
                    substitutionCount -= properSubstitutions.size();
                }
                else
                {
                    // When there are more candidates than needed, the first substitutionCount of
                    // them, which are the least important, are taken and nothing more is needed.
                    result.addAll((global::java.util.Collection)properSubstitutions.subList(0, substitutionCount));
                    substitutionCount = 0;
                }
            }

            // Stops once enough substitutes are found; the count never goes below zero, so this
            // test is true exactly at zero.
            if (substitutionCount <= 0)
            {
                return result;
            }

            // Second pass: single-item groups whose node uses joint visit duration, again only
            // nodes not already kept, least important first. The first pass took only nodes
            // without joint visit duration, so the two passes do not yield the same node and
            // excluded needs no update.
            if (!(properSubstitutions = (global::java.util.List)((global::java.util.Collection)@out).stream().filter((global::java.util.function.Predicate)new SingleGroupPredicate()).filter((global::java.util.function.Predicate)new JointVisitGroupPredicate()).map((
                global::java.util.function.Function)new GroupNodeMapper()).filter((global::java.util.function.Predicate)new NodeAbsentPredicate(
                    excluded)).sorted(importanceComparator).collect((global::java.util.stream.Collector)Collectors.toList())).isEmpty())
            {
                // Same take-all-or-prefix rule as the first pass. Example: 1 still needed and
                // candidates Y (0.5) and Z (2.0): only Y is added.
                if (properSubstitutions.size() <= substitutionCount)
                {
                    result.addAll((global::java.util.Collection)properSubstitutions);
                    substitutionCount -= properSubstitutions.size();
                }
                else
                {
                    result.addAll((global::java.util.Collection)properSubstitutions.subList(0, substitutionCount));
                    substitutionCount = 0;
                }
            }

            // Group selection runs only when both passes together found fewer nodes than needed.
            if (substitutionCount <= 0)
            {
                return result;
            }

            ((global::java.util.Collection)SelectGroups(@in, @out)).stream().forEach((global::java.util.function.Consumer)new GroupNodeCollector(result));

            // The last pass adds all nodes of each selected group, so the result can hold more
            // nodes than there were substitutions, or the same node twice. ResolveElements applies
            // distinct afterwards.
            return result;
        }

        /// <summary>
        /// Checks whether the group passes the joint visit duration requirement.
        /// </summary>
        /// <param name="in">
        /// Whether joint visit duration is required. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsJointDurationAllowed(bool @in, RouteFilterSummary @out)
        {
            // The flag is stored as 1 or 0, and the test against 0 is a test for required being
            // false.
            int inWasMobility;
            // required false accepts any group without looking at it. required true accepts a
            // group only if its first item's node uses joint visit duration, and that element must
            // be an INode for the cast.
            if ((inWasMobility = @in ? 1 : 0) == 0 || ((INode)((ILogicRouteElementDetailItem)@out.routeItems.get(0)).getElement()).isUseJointVisitDuration())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts every item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool AcceptAll(ILogicRouteElementDetailItem @in)
        {
            // Constant true, so with mobilityLegCondition every detail item takes part in
            // grouping, whatever its element type.
            return true;
        }

        /// <summary>
        /// Casts the element to a node.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode AsNode(IOptimizationElement input)
        {
            // Unchecked cast. In the fallback of FilterUnassessedElements, IsNodeType runs before
            // AsNodeMapper, so only nodes reach it there.
            return (INode)input;
        }

        /// <summary>
        /// Checks whether the group holds exactly one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsSingleItem(RouteFilterSummary @in)
        {
            // Exactly one item; an empty group does not count as single-item.
            if (@in.routeItems.size() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the second group holds fewer items than the first.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsShorter(RouteFilterSummary @in, RouteFilterSummary @out)
        {
            // Argument order matters: true when the second group has strictly fewer items, e.g. a
            // 2-item candidate against a 3-item reference.
            if (@out.routeItems.size() < @in.routeItems.size())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the node is not protected from auto filtering.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNotProtected(INode @in)
        {
            // Protected nodes are the ones the fallback path never returns.
            if (!@in.isAutoFilterProtected())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the group is not in the list.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsGroupAbsent(global::java.util.List @in, RouteFilterSummary @out)
        {
            // Equals-based membership test against the growing result of SelectGroups.
            if (!@in.contains((object)@out))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the node is not in the list.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNodeOutsideList(global::java.util.List @in, INode @out)
        {
            // Equals-based membership test against the kept list of ResolveElements, used in the
            // first substitute pass.
            if (!@in.contains((object)@out))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the first node of the entry's group does not use joint visit duration.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsEntryWithoutJointVisit(global::java.util.Map.Entry @in)
        {
            // Only the first item is read. For the single-item entries this is used on, that item
            // holds the entry's own element.
            if (!((INode)((ILogicRouteElementDetailItem)((RouteFilterSummary)@in.getValue()).routeItems.get(0)).getElement()).isUseJointVisitDuration())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the node of the item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode GetElementNode(ILogicRouteElementDetailItem @in)
        {
            // Cast to INode, so every item passed through AddGroupNodes must hold a node.
            return (INode)@in.getElement();
        }

        /// <summary>
        /// Checks whether the element is a node.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNodeType(IOptimizationElement input)
        {
            // A plain type test: nodes pass, and any other IOptimizationElement is dropped.
            return input is INode;
        }

        /// <summary>
        /// Checks whether the group holds more than one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasMultipleItems(RouteFilterSummary @in)
        {
            // Two or more items. SelectGroups uses this test to keep only multi-item groups as
            // replacement candidates.
            if (@in.routeItems.size() > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the second group has a lower average than the first.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasLowerAverage(RouteFilterSummary @in, RouteFilterSummary @out)
        {
            // Argument order matters: true when the second group's average importance is strictly
            // lower than the first's. EarlierGroupPredicate passes its reference first.
            if (@out.GetAverageImportance() < @in.GetAverageImportance())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the first node of the entry's group uses joint visit duration.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsEntryWithJointVisit(global::java.util.Map.Entry @in)
        {
            // Reads the joint-visit-duration flag of the first item's node. For single-item
            // entries this is the entry's own element.
            return ((INode)((ILogicRouteElementDetailItem)((RouteFilterSummary)@in.getValue()).routeItems.get(0)).getElement()).isUseJointVisitDuration();
        }

        /// <summary>
        /// Casts the element to a node.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToNode(IOptimizationElement input)
        {
            // Unchecked cast that follows IsNodeElementPredicate in the anyMatch check of
            // FilterUnassessedElements.
            return (INode)input;
        }

        /// <summary>
        /// Gets the node of the first item of the group.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode GetGroupNode(RouteFilterSummary @in)
        {
            // Same lookup as GetGroupFirstNode. The second substitute pass uses it on single-item
            // groups, where the first node is the only node.
            return (INode)((ILogicRouteElementDetailItem)@in.routeItems.get(0)).getElement();
        }

        /// <summary>
        /// Compares two groups by descending average.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int CompareByAverageDescending(RouteFilterSummary @in, RouteFilterSummary @out)
        {
            // Both values are average importance values of the two groups.
            double arrivalTimeIn = (double)@in.GetAverageImportance();
            double arrivalTimeOut = @out.GetAverageImportance();

            // Passing out before in to Double.compare reverses the order, so higher averages sort
            // first. Example: in 1.0 and out 3.0 give a positive result, which puts the 3.0 group
            // ahead.
            return global::java.lang.Double.compare(arrivalTimeOut, (double)arrivalTimeIn);
        }

        /// <summary>
        /// Checks whether the entry's group holds exactly one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsSingleItemEntry(global::java.util.Map.Entry @in)
        {
            // Single-item entries are either kept as themselves or dropped for joint visit in
            // ResolveElements.
            if (((RouteFilterSummary)@in.getValue()).routeItems.size() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the element is a node.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNodeElement(IOptimizationElement input)
        {
            // Type test used before NodeMapper casts in the anyMatch check.
            return input is INode;
        }

        /// <summary>
        /// Checks whether the first node of the group uses joint visit duration.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsWithJointVisit(RouteFilterSummary @in)
        {
            // The second pass of SelectSubstitutes uses this to pick single-item groups that use
            // joint visit duration.
            return ((INode)((ILogicRouteElementDetailItem)@in.routeItems.get(0)).getElement()).isUseJointVisitDuration();
        }

        /// <summary>
        /// Compares two groups by ascending average.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int CompareByAverage(RouteFilterSummary @in, RouteFilterSummary @out)
        {
            // Both values are average importance values of the two groups.
            double startTimeIn = (double)@in.GetAverageImportance();
            double startTimeout = (double)@out.GetAverageImportance();

            // Ascending order. SelectGroups sorts its candidates with it, so the first match found
            // is the lowest average.
            return global::java.lang.Double.compare(startTimeIn, startTimeout);
        }

        /// <summary>
        /// Checks whether the entry's group holds more than one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsMultiItemEntry(global::java.util.Map.Entry @in)
        {
            // Entries whose group has two or more items become substitutions in ResolveElements.
            if (((RouteFilterSummary)@in.getValue()).routeItems.size() > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the group holds exactly one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsSingleGroup(RouteFilterSummary @in)
        {
            // Single-item test used in the second pass of SelectSubstitutes; it is the same rule
            // as IsSingleItem.
            if (@in.routeItems.size() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the node of the first item of the group.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode GetFirstElementNode(RouteFilterSummary @in)
        {
            // Used in the first pass of SelectSubstitutes, where the group has one item, so this
            // is its only node.
            return (INode)((ILogicRouteElementDetailItem)@in.routeItems.get(0)).getElement();
        }

        /// <summary>
        /// Checks whether the first node of the group does not use joint visit duration.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsWithoutJointVisit(RouteFilterSummary @in)
        {
            // Negated flag: single-item groups whose node does not use joint visit duration feed
            // the first pass of SelectSubstitutes.
            if (!((INode)((ILogicRouteElementDetailItem)@in.routeItems.get(0)).getElement()).isUseJointVisitDuration())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the group holds exactly one item.
        /// </summary>
        /// <param name="in">
        /// The in. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsSingleItemGroup(RouteFilterSummary @in)
        {
            // Same size-one test, used as the first filter of the first substitute pass.
            if (@in.routeItems.size() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoFilter"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoFilter()
        {
        }

        /// <summary>
        /// Filters the elements of every route of the map.
        /// </summary>
        /// <param name="ieca">
        /// The entity cost assessor. </param>
        /// <param name="ipp">
        /// The property provider. </param>
        /// <param name="in">
        /// The entity. </param>
        /// <param name="out">
        /// The routes with their nodes. </param>
        /// <param name="l">
        /// The elements. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Map<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static global::java.util.List FilterRoutes(
            IEntityCostAssessor ieca,
            IPropertyProvider ipp,
            IEntity @in,
            global::java.util.Map @out,
            global::java.util.List l)
        {
            // Runs FilterUnassessedElements once per route entry, so the entity is assessed again
            // for every route that has a joint-visit node. The per-route lists are flattened, and
            // an element returned for several routes is kept once, at its first position in stream
            // order.
            return (global::java.util.List)((global::java.util.Collection)@out.entrySet()).stream().map((global::java.util.function.Function)new RouteEntryResolver(l, ieca, ipp, @in)).flatMap(
                (global::java.util.function.Function)new ListToStreamMapper()).distinct().collect((global::java.util.stream.Collector)Collectors
                .toList());
        }

        /// <summary>
        /// Filters the elements of one route: the route's nodes that are among the elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::java.util.List FilterRouteEntry(
            global::java.util.List l,
            IEntityCostAssessor ieca,
            IPropertyProvider ipp,
            IEntity ie,
            global::java.util.Map.Entry entry)
        {
            // Keeps the route's nodes that also occur in l by equals, in the route's order. Nodes
            // missing from l are left out.
            global::java.util.List routeElements = (global::java.util.List)((global::java.util.Collection)entry.getValue()).stream().filter((global::java.util.function.Predicate)new NodeListedPredicate(l)).collect((global::java.util.stream.Collector)Collectors.toList());
            // The entry key is the route whose detail items the grouping path reads.
            return FilterUnassessedElements(ieca, ipp, ie, (ILogicEntityRoute)entry.getKey(), routeElements);
        }

        /// <summary>
        /// Adds the node of every item of the group to the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddGroupNodes(global::java.util.List nodes, RouteFilterSummary group)
        {
            ((global::java.util.Collection)group.routeItems).stream().map((global::java.util.function.Function)new ElementNodeMapper()).forEach((global::java.util.function.Consumer)new NodeCollector(nodes));
        }

        /// <summary>
        /// Removes the nodes from the single-item joint visit nodes of the groups.
        /// </summary>
        /// <param name="in">
        /// The groups. </param>
        /// <param name="out">
        /// The nodes. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
        private static void RemoveJointDurationNodes(global::java.util.List @in, global::java.util.List @out)
        {
            ((global::java.util.List)((global::java.util.Collection)@in).stream().filter((global::java.util.function.Predicate)new SingleItemPredicate()).filter((global::java.util.function.Predicate)new JointDurationFlagPredicate(true)).map(
                (global::java.util.function.Function)new GroupFirstNodeMapper()).collect((global::java.util.stream.Collector)Collectors.toList())).removeAll((global::java.util.Collection)@out);
        }

        /// <summary>
        /// Collects the nodes of single-item groups that use joint visit duration.
        /// </summary>
        /// <param name="in">
        /// The groups. </param>
        /// <param name="out">
        /// The out. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.List CollectJointDurationNodes(
            global::java.util.List @in,
            bool @out)
        {
            // Keeps single-item groups whose node uses joint visit duration (the predicate is
            // built with true) and returns their nodes in group order.
            return (global::java.util.List)((global::java.util.Collection)@in).stream().filter((global::java.util.function.Predicate)new SingleItemGroupFilter()).filter((global::java.util.function.Predicate)new JointDurationGroupPredicate(true)).map(
                (global::java.util.function.Function)new GroupFirstNodeFunction()).collect((global::java.util.stream.Collector)Collectors.toList());
        }

        /// <summary>
        /// Builds the merged element groups of the specified route.
        /// </summary>
        /// <param name="iler">
        /// The route. </param>
        /// <param name="d">
        /// The maximal distance for merging neighbouring groups. </param>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;D)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;>;")]
        public static global::java.util.Optional FindElementGroups(ILogicEntityRoute iler, double d)
        {
            // Fixes b to false, so every detail item of the route is grouped, the same selection
            // FilterUnassessedElements uses.
            return FindGroupCandidates(iler, (double)d, false);
        }

        /// <summary>
        /// Runs once before the class is first used and gives every static field its value, so none
        /// of them is null afterwards.
        /// </summary>
        static AutoFilter()
        {
            // Label given to every reason built by CreateSubstitutedReason.
            Decision = "SUBSTITUTED";
            // Ascending node importance, used by both candidate passes of SelectSubstitutes.
            importanceComparator = new NodeImportanceComparer();
            // Orders groups by ascending average importance; SelectGroups sorts its replacement
            // candidates with it.
            rightestComparator = new GroupDistanceComparer();
            // Orders groups by descending average importance; this sets the order in which
            // SelectGroups visits substituted groups.
            properRightestComparator = new GroupReverseDistanceComparer();
            // Accepts every detail item; FindGroupCandidates uses it when it gets false.
            mobilityLegCondition = new AllItemsPredicate();
            // Accepts only optimizable non-pillar nodes; FindGroupCandidates uses it when it gets
            // true.
            mobilityPillarCondition = new OptimizableNodeItemPredicate();
        }

        /// <summary>
        /// Filters the elements of one route entry. </summary>
        private sealed class RouteEntryResolver : global::java.util.function.Function
        {
            /// <summary>
            /// The full element list given to FilterRoutes; each route's nodes are matched against
            /// it.
            /// </summary>
            private readonly global::java.util.List elements;
            /// <summary>
            /// Shared by every route entry, so the same cost assessor, property provider and entity
            /// serve all routes.
            /// </summary>
            private readonly IEntityCostAssessor costAssessor;
            private readonly IPropertyProvider propertyProvider;
            /// <summary>
            /// The entity that is flagged and assessed whenever a route has a joint-visit node.
            /// </summary>
            private readonly IEntity entity;

            /// <summary>
            /// Captures the arguments of FilterRoutes once for the whole stream.
            /// </summary>
            internal RouteEntryResolver(global::java.util.List elements, IEntityCostAssessor costAssessor, IPropertyProvider propertyProvider, IEntity entity)
            {
                this.elements = elements;
                this.costAssessor = costAssessor;
                this.propertyProvider = propertyProvider;
                this.entity = entity;
            }

            /// <summary>
            /// Each map entry pairs a route with its node list. The result is that route's filtered
            /// element list, which ListToStreamMapper later flattens.
            /// </summary>
            public object apply(object input)
            {
                return FilterRouteEntry(elements, costAssessor, propertyProvider, entity, (global::java.util.Map.Entry)input);
            }

            /// <summary>
            /// Default Function.compose: the before function runs first and its result goes to
            /// apply.
            /// </summary>
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            /// <summary>
            /// Default Function.andThen: after receives the filtered list returned by apply.
            /// </summary>
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a list to its stream. </summary>
        private sealed class ListToStreamMapper : global::java.util.function.Function
        {
            internal ListToStreamMapper()
            {
            }

            /// <summary>
            /// Turns each route's result list into a stream for flatMap in FilterRoutes.
            /// </summary>
            public object apply(object input)
            {
                return ((global::java.util.Collection)(global::java.util.List)input).stream();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                // Default andThen, which would receive the stream returned by apply.
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts elements that are nodes. </summary>
        private sealed class IsNodeElementPredicate : global::java.util.function.Predicate
        {
            internal IsNodeElementPredicate()
            {
            }

            public bool test(object input)
            {
                // Type test that runs before NodeMapper casts in the anyMatch check of
                // FilterUnassessedElements.
                return IsNodeElement((IOptimizationElement)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                // Default Predicate.and short-circuits: other is tested only when this test
                // returns true.
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                // Default negate inverts the type test.
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                // Default Predicate.or tests other only when this test returns false.
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an element to a node. </summary>
        private sealed class NodeMapper : global::java.util.function.Function
        {
            internal NodeMapper()
            {
            }

            public object apply(object input)
            {
                // Unchecked cast; it follows IsNodeElementPredicate, so only nodes arrive here.
                return ToNode((IOptimizationElement)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts nodes that use joint visit duration. </summary>
        private sealed class JointVisitNodePredicate : global::java.util.function.Predicate
        {
            internal JointVisitNodePredicate()
            {
            }

            public bool test(object input)
            {
                // Reads the node's joint-visit-duration flag directly; one true node is enough to
                // start grouping.
                return ((INode)input).isUseJointVisitDuration();
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts elements that are nodes. </summary>
        private sealed class IsNodeTypePredicate : global::java.util.function.Predicate
        {
            internal IsNodeTypePredicate()
            {
            }

            public bool test(object input)
            {
                // First step of the fallback path, dropping non-node elements before AsNodeMapper
                // casts.
                return IsNodeType((IOptimizationElement)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an element to a node. </summary>
        private sealed class AsNodeMapper : global::java.util.function.Function
        {
            internal AsNodeMapper()
            {
            }

            public object apply(object input)
            {
                // Cast that follows IsNodeTypePredicate in the fallback path.
                return AsNode((IOptimizationElement)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts nodes that are not protected from auto filtering. </summary>
        private sealed class NotProtectedNodePredicate : global::java.util.function.Predicate
        {
            internal NotProtectedNodePredicate()
            {
            }

            public bool test(object input)
            {
                // Last filter of the fallback path, removing protected nodes from the result.
                return IsNotProtected((INode)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an element to itself. </summary>
        private sealed class ElementIdentityMapper : global::java.util.function.Function
        {
            internal ElementIdentityMapper()
            {
            }

            public object apply(object input)
            {
                // Key function of the first toMap in ResolveElements: the element itself.
                return AsElement((IOptimizationElement)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps an element to the group that contains it. </summary>
        private sealed class GroupLookupMapper : global::java.util.function.Function
        {
            /// <summary>
            /// The merged groups from FindGroupCandidates.
            /// </summary>
            private readonly global::java.util.List groups;

            internal GroupLookupMapper(global::java.util.List groups)
            {
                this.groups = groups;
            }

            public object apply(object input)
            {
                // Value function of toMap. FindGroup returns no null here because
                // GroupedElementPredicate has already dropped elements without a group, and
                // Collectors.toMap throws NullPointerException on a null value.
                return FindGroup(groups, (IOptimizationElement)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts elements that are contained in a group. </summary>
        private sealed class GroupedElementPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The same merged groups that GroupLookupMapper searches.
            /// </summary>
            private readonly global::java.util.List groups;

            internal GroupedElementPredicate(global::java.util.List groups)
            {
                this.groups = groups;
            }

            public bool test(object input)
            {
                // True when some group holds the element; GroupLookupMapper then runs a second
                // FindGroup call for the same element.
                return FindGroup(groups, (IOptimizationElement)input) != null;
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts entries whose group holds more than one item. </summary>
        private sealed class MultiElementEntryPredicate : global::java.util.function.Predicate
        {
            internal MultiElementEntryPredicate()
            {
            }

            public bool test(object input)
            {
                // Selects the substitution entries in ResolveElements.
                return IsMultiItemEntry((global::java.util.Map.Entry)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an entry to its key. </summary>
        private sealed class EntryKeyMapper : global::java.util.function.Function
        {
            internal EntryKeyMapper()
            {
            }

            public object apply(object input)
            {
                // Key of the rebuilt maps in ResolveElements. The cast requires
                // IOptimizationElement keys, which the first map always has.
                return (IOptimizationElement)((global::java.util.Map.Entry)input).getKey();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps an entry to its group. </summary>
        private sealed class EntryValueMapper : global::java.util.function.Function
        {
            internal EntryValueMapper()
            {
            }

            public object apply(object input)
            {
                // Value of the rebuilt maps. Keys come from an existing map and stay unique, so
                // toMap cannot meet a duplicate key here.
                return (RouteFilterSummary)((global::java.util.Map.Entry)input).getValue();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts entries whose group holds exactly one item. </summary>
        private sealed class SingleElementEntryPredicate : global::java.util.function.Predicate
        {
            internal SingleElementEntryPredicate()
            {
            }

            public bool test(object input)
            {
                // Splits off single-item entries in ResolveElements. Every group found for an
                // element holds that element, so each entry lands on exactly one side of this test
                // and MultiElementEntryPredicate.
                return IsSingleItemEntry((global::java.util.Map.Entry)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts entries whose group uses joint visit duration. </summary>
        private sealed class JointVisitEntryPredicate : global::java.util.function.Predicate
        {
            internal JointVisitEntryPredicate()
            {
            }

            public bool test(object input)
            {
                // Tests the first node of the entry's group for joint visit duration.
                return IsEntryWithJointVisit((global::java.util.Map.Entry)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts entries whose group does not use joint visit duration. </summary>
        private sealed class NoJointVisitEntryPredicate : global::java.util.function.Predicate
        {
            internal NoJointVisitEntryPredicate()
            {
            }

            public bool test(object input)
            {
                // Final filter for the elements that ResolveElements keeps as themselves.
                return IsEntryWithoutJointVisit((global::java.util.Map.Entry)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups with exactly one item. </summary>
        private sealed class SingleItemGroupPredicate : global::java.util.function.Predicate
        {
            internal SingleItemGroupPredicate()
            {
            }

            public bool test(object input)
            {
                // First filter of the first substitute pass.
                return IsSingleItemGroup((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that do not use joint visit duration. </summary>
        private sealed class NoJointVisitGroupPredicate : global::java.util.function.Predicate
        {
            internal NoJointVisitGroupPredicate()
            {
            }

            public bool test(object input)
            {
                // Second filter of the first substitute pass, keeping only groups whose node does
                // not use joint visit duration.
                return IsWithoutJointVisit((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps a group to the node of its first item. </summary>
        private sealed class FirstElementNodeMapper : global::java.util.function.Function
        {
            internal FirstElementNodeMapper()
            {
            }

            public object apply(object input)
            {
                // Maps a single-item group to its node before the exclusion check and the sort.
                return GetFirstElementNode((RouteFilterSummary)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts nodes that are not in the list. </summary>
        private sealed class NodeOutsideListPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// Holds a reference to the kept list of ResolveElements, not a copy; ResolveElements
            /// adds to that list only after SelectSubstitutes returns.
            /// </summary>
            private readonly global::java.util.List nodes;

            internal NodeOutsideListPredicate(global::java.util.List nodes)
            {
                this.nodes = nodes;
            }

            public bool test(object input)
            {
                // Drops nodes already kept, so no element is returned both as itself and as a
                // substitute from this pass.
                return IsNodeOutsideList(nodes, (INode)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups with exactly one item. </summary>
        private sealed class SingleGroupPredicate : global::java.util.function.Predicate
        {
            internal SingleGroupPredicate()
            {
            }

            public bool test(object input)
            {
                // First filter of the second substitute pass.
                return IsSingleGroup((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that use joint visit duration. </summary>
        private sealed class JointVisitGroupPredicate : global::java.util.function.Predicate
        {
            internal JointVisitGroupPredicate()
            {
            }

            public bool test(object input)
            {
                // Second filter of the second substitute pass, keeping only single-item groups
                // whose node uses joint visit duration.
                return IsWithJointVisit((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps a group to the node of its first item. </summary>
        private sealed class GroupNodeMapper : global::java.util.function.Function
        {
            internal GroupNodeMapper()
            {
            }

            public object apply(object input)
            {
                // Maps the group to its first node, which for these single-item groups is its only
                // node.
                return GetGroupNode((RouteFilterSummary)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts nodes that are not in the list. </summary>
        private sealed class NodeAbsentPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The same kept list that the first pass checks against.
            /// </summary>
            private readonly global::java.util.List nodes;

            internal NodeAbsentPredicate(global::java.util.List nodes)
            {
                this.nodes = nodes;
            }

            public bool test(object input)
            {
                // Drops nodes that ResolveElements has already kept.
                return IsNodeAbsent(nodes, (INode)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Adds the nodes of each group to the list. </summary>
        private sealed class GroupNodeCollector : global::java.util.function.Consumer
        {
            /// <summary>
            /// The result list of SelectSubstitutes, which this consumer appends to.
            /// </summary>
            private readonly global::java.util.List nodes;

            internal GroupNodeCollector(global::java.util.List nodes)
            {
                this.nodes = nodes;
            }

            public void accept(object input)
            {
                // Adds the node of every item of the group, not only the first, so a selected
                // group of three items adds three nodes.
                AddGroupNodes(nodes, (RouteFilterSummary)input);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts groups with more than one item. </summary>
        private sealed class MultiItemGroupPredicate : global::java.util.function.Predicate
        {
            internal MultiItemGroupPredicate()
            {
            }

            public bool test(object input)
            {
                // Only multi-item groups may replace a substituted group in SelectGroups.
                return HasMultipleItems((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that are no value of the map. </summary>
        private sealed class UnmappedGroupPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The substitution map built in ResolveElements.
            /// </summary>
            private readonly global::java.util.Map substitutions;

            internal UnmappedGroupPredicate(global::java.util.Map substitutions)
            {
                this.substitutions = substitutions;
            }

            public bool test(object input)
            {
                // Excludes groups that themselves hold a substituted element.
                return IsGroupUnmapped(substitutions, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an entry to its group. </summary>
        private sealed class EntryGroupMapper : global::java.util.function.Function
        {
            internal EntryGroupMapper()
            {
            }

            public object apply(object input)
            {
                // One group per entry, duplicates included.
                return GetEntryGroup((global::java.util.Map.Entry)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts groups with a lower average than the reference group. </summary>
        private sealed class EarlierGroupPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The substituted group currently being visited.
            /// </summary>
            private readonly RouteFilterSummary reference;

            internal EarlierGroupPredicate(RouteFilterSummary reference)
            {
                this.reference = reference;
            }

            public bool test(object input)
            {
                // The reference goes first, so a candidate passes when its average is strictly
                // lower than the reference's.
                return HasLowerAverage(reference, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that are not in the list. </summary>
        private sealed class GroupAbsentPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The result list of SelectGroups. It grows during the loop, so each visit sees the
            /// groups picked by earlier visits.
            /// </summary>
            private readonly global::java.util.List groups;

            internal GroupAbsentPredicate(global::java.util.List groups)
            {
                this.groups = groups;
            }

            public bool test(object input)
            {
                // Keeps a candidate from being chosen twice in the first phase.
                return IsGroupAbsent(groups, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups with fewer items than the reference group. </summary>
        private sealed class ShorterGroupPredicate : global::java.util.function.Predicate
        {
            private readonly RouteFilterSummary reference;

            internal ShorterGroupPredicate(RouteFilterSummary reference)
            {
                this.reference = reference;
            }

            public bool test(object input)
            {
                // The candidate must hold strictly fewer items than the reference.
                return IsShorter(reference, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups with the same average as the reference group. </summary>
        private sealed class EqualDistancePredicate : global::java.util.function.Predicate
        {
            private readonly RouteFilterSummary reference;

            internal EqualDistancePredicate(RouteFilterSummary reference)
            {
                this.reference = reference;
            }

            public bool test(object input)
            {
                // Exact equality of average importance between the reference and the candidate.
                return HasEqualAverage(reference, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that are not in the list. </summary>
        private sealed class UnlistedGroupPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The same growing result list as in the first phase.
            /// </summary>
            private readonly global::java.util.List groups;

            internal UnlistedGroupPredicate(global::java.util.List groups)
            {
                this.groups = groups;
            }

            public bool test(object input)
            {
                // Excludes candidates already chosen in either phase.
                return IsGroupUnlisted(groups, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups with exactly one item. </summary>
        private sealed class SingleItemPredicate : global::java.util.function.Predicate
        {
            internal SingleItemPredicate()
            {
            }

            public bool test(object input)
            {
                // Size-one test used by RemoveJointDurationNodes.
                return IsSingleItem((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that pass the joint visit duration requirement. </summary>
        private sealed class JointDurationFlagPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// When false every group passes; RemoveJointDurationNodes builds this predicate with
            /// true.
            /// </summary>
            private readonly bool required;

            internal JointDurationFlagPredicate(bool required)
            {
                this.required = required;
            }

            public bool test(object input)
            {
                // Forwards the stored flag and the group to IsJointDurationAllowed.
                return IsJointDurationAllowed(required, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps a group to the node of its first item. </summary>
        private sealed class GroupFirstNodeMapper : global::java.util.function.Function
        {
            internal GroupFirstNodeMapper()
            {
            }

            public object apply(object input)
            {
                // Maps a single-item group to its node.
                return GetGroupFirstNode((RouteFilterSummary)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts groups with exactly one item. </summary>
        private sealed class SingleItemGroupFilter : global::java.util.function.Predicate
        {
            internal SingleItemGroupFilter()
            {
            }

            public bool test(object input)
            {
                // Size-one test used by CollectJointDurationNodes.
                return IsSingleItem((RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts groups that pass the joint visit duration requirement. </summary>
        private sealed class JointDurationGroupPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// When false every group passes; CollectJointDurationNodes builds this predicate with
            /// true.
            /// </summary>
            private readonly bool required;

            internal JointDurationGroupPredicate(bool required)
            {
                this.required = required;
            }

            public bool test(object input)
            {
                // Forwards the stored flag and the group to IsJointDurationAllowed.
                return IsJointDurationAllowed(required, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps a group to the node of its first item. </summary>
        private sealed class GroupFirstNodeFunction : global::java.util.function.Function
        {
            internal GroupFirstNodeFunction()
            {
            }

            public object apply(object input)
            {
                // Maps a single-item group to its node for CollectJointDurationNodes.
                return GetGroupFirstNode((RouteFilterSummary)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Creates the group of the item at an index. </summary>
        private sealed class GroupCreator : global::java.util.function.IntFunction
        {
            /// <summary>
            /// The filtered detail items of the route.
            /// </summary>
            private readonly global::java.util.List items;
            /// <summary>
            /// Their count, so CreateGroup knows whether an index has a successor.
            /// </summary>
            private readonly int count;

            internal GroupCreator(global::java.util.List items, int count)
            {
                this.items = items;
                this.count = count;
            }

            public object apply(int index)
            {
                // IntStream.mapToObj calls this for each index from 0 to count - 1; the stream is
                // sequential, so groups are created in index order.
                return CreateGroup(items, count, index);
            }
        }

        /// <summary>
        /// Maps an item to its node. </summary>
        private sealed class ElementNodeMapper : global::java.util.function.Function
        {
            internal ElementNodeMapper()
            {
            }

            public object apply(object input)
            {
                // AddGroupNodes uses this on each item of a selected group.
                return GetElementNode((ILogicRouteElementDetailItem)input);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Adds each node to the list. </summary>
        private sealed class NodeCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List nodes;

            internal NodeCollector(global::java.util.List nodes)
            {
                this.nodes = nodes;
            }

            public void accept(object input)
            {
                // Casts and appends; duplicates are not checked here.
                nodes.add((object)(INode)input);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts groups that contain the element. </summary>
        private sealed class GroupContainsElementPredicate : global::java.util.function.Predicate
        {
            /// <summary>
            /// The element looked up by FindGroup.
            /// </summary>
            private readonly IOptimizationElement element;

            internal GroupContainsElementPredicate(IOptimizationElement element)
            {
                this.element = element;
            }

            public bool test(object input)
            {
                // True when the group holds the element, with equals as the test.
                return GroupContainsElement(element, (RouteFilterSummary)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Maps an item to its element. </summary>
        private sealed class ElementNodeExtractor : global::java.util.function.Function
        {
            internal ElementNodeExtractor()
            {
            }

            public object apply(object input)
            {
                // No cast, because the elements compared in GroupContainsElement may be any
                // IOptimizationElement.
                return ((ILogicRouteElementDetailItem)input).getElement();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Accepts nodes that are in the list. </summary>
        private sealed class NodeListedPredicate : global::java.util.function.Predicate
        {
            private readonly global::java.util.List nodes;

            internal NodeListedPredicate(global::java.util.List nodes)
            {
                this.nodes = nodes;
            }

            public bool test(object input)
            {
                // Casts each route node and tests whether the element list holds it, using equals.
                return nodes.contains((object)(INode)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Orders nodes by ascending importance. </summary>
        private sealed class NodeImportanceComparer : global::java.util.Comparator
        {
            internal NodeImportanceComparer()
            {
            }

            public int compare(object left, object right)
            {
                // Ascending importance, so the least important node comes first in both substitute
                // passes.
                return CompareByImportance((INode)left, (INode)right);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public bool equals(object obj)
            {
                // equals uses java.lang.Object identity, which the Comparator contract permits.
                return global::java.lang.Object.instancehelper_equals(this, obj);
            }

            public global::java.util.Comparator reversed()
            {
                // Default reversed would give descending importance.
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        /// <summary>
        /// Orders groups by ascending average. </summary>
        private sealed class GroupDistanceComparer : global::java.util.Comparator
        {
            internal GroupDistanceComparer()
            {
            }

            public int compare(object left, object right)
            {
                // Ascending average importance for the replacement candidates of SelectGroups.
                return CompareByAverage((RouteFilterSummary)left, (RouteFilterSummary)right);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public bool equals(object obj)
            {
                return global::java.lang.Object.instancehelper_equals(this, obj);
            }

            public global::java.util.Comparator reversed()
            {
                // Default reversed would give the same order as GroupReverseDistanceComparer.
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        /// <summary>
        /// Orders groups by descending average. </summary>
        private sealed class GroupReverseDistanceComparer : global::java.util.Comparator
        {
            internal GroupReverseDistanceComparer()
            {
            }

            public int compare(object left, object right)
            {
                // Descending average importance for the visiting order in SelectGroups.
                return CompareByAverageDescending((RouteFilterSummary)left, (RouteFilterSummary)right);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public bool equals(object obj)
            {
                return global::java.lang.Object.instancehelper_equals(this, obj);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        /// <summary>
        /// Accepts every item. </summary>
        private sealed class AllItemsPredicate : global::java.util.function.Predicate
        {
            internal AllItemsPredicate()
            {
            }

            public bool test(object input)
            {
                // Always true, so FindGroupCandidates keeps every detail item when it gets false.
                return AcceptAll((ILogicRouteElementDetailItem)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Accepts items holding an optimizable node that is no pillar node. </summary>
        private sealed class OptimizableNodeItemPredicate : global::java.util.function.Predicate
        {
            internal OptimizableNodeItemPredicate()
            {
            }

            public bool test(object input)
            {
                // Keeps only items whose element is an optimizable non-pillar node.
                return IsOptimizableNodeItem((ILogicRouteElementDetailItem)input);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                // Default Predicate.and short-circuits: other is tested only for items that pass
                // this check.
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
