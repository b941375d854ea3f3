/*
 * Applies a list of route edit tasks to a copy of an entity and returns the edited copy.
 * ApplyRouteTasks reads each task's Id to pick one of five kinds: move optimizable elements to a
 * target route, remove elements, exchange two elements, move pillars, or position one pillar. Each
 * edit first resolves ids to (element, route) pairs through FindElementsWithRoutes and the small
 * Function and Predicate classes below, then detaches what it found from the source routes; moves
 * then insert at an anchor position or at the end of the target route. Touched routes are flagged
 * unassessed, and pillar moves also rebuild a route's latest-arrival map through PillarDroper. A
 * task that cannot be applied writes a debug line and leaves the entity from the previous step in
 * place.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using ikvm.@internal;
using IKVM.Attributes;
using org.apache.commons.math3.util;
using org.apache.logging.log4j;
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public class RouteTaskApplier : java.lang.Object
    {
        /// <summary>
        /// Logger created in the static constructor; every use in this class is a debug message
        /// about a task or a lookup that could not be completed.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger Log;

        /// <summary>
        /// Predicate over lists of (detail item, index) pairs that accepts exactly two pairs whose
        /// indices are consecutive; assigned once in the static constructor.
        /// </summary>
        [Signature("Ljava/util/function/Predicate<Ljava/util/List<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/lang/Integer;>;>;>;")]
        private static Predicate ConsecutivePairsFilter;

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void DoNothing()
        {
        }

        /// <summary>
        /// Runs the cost assessor on the entity, then pairs each given element with its route
        /// detail item and its position in the route's arrival order. Elements that are not in the
        /// arrival list are left out, so the result can be shorter than the input; its order
        /// follows the input list, not the arrival order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/lang/Integer;>;>;")]
        private static List FindArrivalDetails(IEntityCostAssessor costAssessor, IEntity entity, ILogicEntityRoute route, List elements)
        {
            // The flags are set first and the detail list is read only after assess returns, so
            // the list used below comes from this call of assess.
            route.setIsUnassessed(true);
            route.setRequestElementDetails(true);
            entity.setIsUnassessed(true);
            costAssessor.assess(entity, false);
            List detailItems;
            // detailItems keeps the arrival-sorted detail items, and arrivalElements maps each of
            // them to its element with DetailElementMapper. Position i in both lists therefore
            // refers to the same stop, so an index found in arrivalElements is also valid for
            // detailItems.
            List arrivalElements = (List)(object)((Collection)(detailItems = route.getRouteElementsDetailController().getAsSortedListByArrival())).stream().map((Function)(object)new DetailElementMapper()).collect(Collectors.toList());
            ArrayList result = new ArrayList();
            java.util.Iterator iterator = elements.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                IOptimizationElement element = (IOptimizationElement)(object)iterator.next();
                int index;
                // indexOf compares with equals and returns the first matching position or -1; a
                // result of -1 skips the element.
                if ((index = arrivalElements.indexOf((object)element)) >= 0)
                {
                    ((List)result).@add((object)Pair.create((object)detailItems.@get(index), Integer.valueOf(index)));
                }
            }
            // Example: with arrival order [A, B, C] and elements [C, X, A], the result is [(detail
            // of C, 2), (detail of A, 0)]; X is skipped.
            return result;
        }

        /// <summary>
        /// Removes one pillar from the route it was found on and rebuilds that route's effective
        /// latest-pillar-arrival map without it. PillarDetacher and PillarArrivalAssessor call it
        /// while a pillar stream is collected, so every found pair is detached in turn. It returns
        /// the pillar, so the collected list holds the detached pillars in the order of the
        /// requested ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IPillarNode DetachPillar(IEntityCostAssessor costAssessor, Pair pillarWithRoute)
        {
            IPillarNode pillar = (IPillarNode)pillarWithRoute.getFirst();
            ILogicEntityRoute sourceRoute = (ILogicEntityRoute)pillarWithRoute.getSecond();
            ILogicEntityRoute route = sourceRoute;
            // removeRoutePillars takes a list, so the single pillar is wrapped in a new mutable
            // one-element list.
            sourceRoute.removeRoutePillars(new ArrayList((Collection)Collections.singletonList((object)pillar)));
            route.setIsUnassessed(true);
            // All optimizable elements are removed while the map is recalculated, and are put back
            // afterwards. If no map is present, the route keeps its previous map.
            ArrayList optimizables = new ArrayList((Collection)route.getRouteOptimizableElements());
            route.removeAllFromOptimizableElements(optimizables);
            Optional arrivalMap;
            // The recalculation returns an Optional. Only a present result replaces the route's
            // map.
            if ((arrivalMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, costAssessor)).isPresent())
            {
                route.setEffectivePillarLatestArrivalMap((Map)(object)arrivalMap.@get());
            }
            // The saved elements are handed back in their saved order once the map step is done.
            route.addAllToOptimizableElements((List)optimizables);
            // The route is flagged again because its element list changed after the flag set
            // above.
            route.setIsUnassessed(true);
            // Returning the pillar lets the stream collect the detached pillars for insertion into
            // the target route.
            return pillar;
        }

        /// <summary>
        /// Compares the arrival-order positions of two (detail item, index) pairs and works on a
        /// copy of the entity. A present result holds the copy, which is changed only when the
        /// second pair comes before the first. An empty result means the indices are equal or the
        /// second is two or more positions after the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/lang/Integer;>;Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/lang/Integer;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional CheckPillarOrder(IEntity entity, ILogicEntityRoute route, Pair first, Pair second)
        {
            // The route's position is read from the original entity before copying; after the
            // copy, entity and route refer to the copy and to the route at the same position in
            // it.
            int routeIndex = entity.getRoutes().indexOf((object)route);
            route = (entity = entity.copy()).getRoute(routeIndex);
            int distance;
            // Example: first at index 3 and second at 4 gives distance 1, and the copy is returned
            // unchanged; 5 then 2 gives -3 and the offset branch runs; 2 then 5 gives 3 and the
            // result is empty.
            if ((distance = ((Integer)second.getSecond()).intValue() - ((Integer)first.getSecond()).intValue()) == 1)
            {
                return Optional.of((object)entity);
            }
            if (distance < 0)
            {
                // The second pair's element is cast to IPillarNode, so this branch requires that
                // element to be a pillar. The fixed offset is written through the copy's route.
                route.putEffectivePillarLatestArrivalOffset((IPillarNode)(object)((ILogicRouteElementDetailItem)second.getFirst()).getElement(), Long.valueOf(4611686018427387903L));
                return Optional.of((object)entity);
            }
            // Reached for distance 0 or any distance of 2 or more.
            return Optional.empty();
        }

        /// <summary>
        /// Returns the first route, in getRoutes order, whose current visiting resource has the
        /// given id and whose current working-hours index equals workingHoursIndex. Returns empty
        /// when no route matches. The move paths call it once on the original entity as an early
        /// check and again on the copy they edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;I)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        private static Optional FindTargetRoute(IEntity entity, string resourceId, int workingHoursIndex)
        {
            return ((Collection)entity.getRoutes()).stream().filter((Predicate)(object)new ResourceIndexPredicate(resourceId, workingHoursIndex)).findFirst();
        }

        /// <summary>
        /// Searches the entity's routes in order and returns the first (element, route) pair whose
        /// list from elementsGetter holds an element with elementId. elementsGetter decides what is
        /// searched: selectors that return getRouteOptimizableElements look among optimizable
        /// elements, and those that return getRoutePillars look among pillars. An id that is on no
        /// route gives an empty Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<T::Lcom/draravan/jopt/member/unit/IOptimizationElement;>(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<TT;>;>;)Ljava/util/Optional<Lorg/apache/commons/math3/util/Pair<TT;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
        private static Optional FindElementWithRoute(IEntity entity, string elementId, Function elementsGetter)
        {
            return ((Collection)entity.getRoutes()).stream().map((Function)(object)new RouteSelectorMapper(elementsGetter, elementId)).filter((Predicate)(object)new PresentOptionalPredicate()).map((Function)(object)new OptionalUnwrapper()).findFirst();
        }

        /// <summary>
        /// Resolves each id, in list order, to an (element, route) pair on the given entity and
        /// drops ids that no route holds. Example: ids [a, b, c], where b is on no route, give [(a,
        /// routeOfA), (c, routeOfC)]. A repeated id yields the same pair twice. Callers compare the
        /// result size with the id count to detect missing ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<T::Lcom/draravan/jopt/member/unit/IOptimizationElement;>(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<TT;>;>;)Ljava/util/List<Lorg/apache/commons/math3/util/Pair<TT;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
        private static List FindElementsWithRoutes(IEntity entity, List elementIds, Function elementsGetter)
        {
            return (List)(object)((Collection)elementIds).stream().map((Function)(object)new RouteFinderByIdMapper(entity, elementsGetter)).filter((Predicate)(object)new PresentOptionalPredicate()).map((Function)(object)new OptionalValueMapper()).collect(Collectors.toList());
        }

        /// <summary>
        /// Runs the same lookup as FindElementWithRoute, with the arguments in the order
        /// RouteFinderByIdMapper holds them, so the mapper can pass each streamed id last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional FindElementWithRouteById(IEntity entity, Function elementsGetter, string elementId)
        {
            return FindElementWithRoute(entity, elementId, elementsGetter);
        }

        /// <summary>
        /// Pillar selector wrapped by RoutePillarsProvider and RoutePillarsGetter; it makes id
        /// lookups search pillars instead of optimizable elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetRoutePillars(ILogicEntityRoute route)
        {
            return route.getRoutePillars();
        }

        /// <summary>
        /// Maps an arrival detail item to its element, through DetailElementMapper, for
        /// FindArrivalDetails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement GetDetailElement(ILogicRouteElementDetailItem item)
        {
            return item.getElement();
        }

        /// <summary>
        /// Returns true only when both the id and the working-hours index of the route's current
        /// visiting resource match. The resource is cast to IOptimizationElement to read its id,
        /// and the ids are compared as exact, case-sensitive strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsRouteOfResource(string resourceId, int workingHoursIndex, ILogicEntityRoute route)
        {
            int idMatches = (((IOptimizationElement)route.getCurrentVisitingResource()).getId().Equals(resourceId)) ? 1 : 0;
            // After this comparison workingHoursIndex holds a 1 or 0 match flag, not an index.
            workingHoursIndex = (route.getCurrentVisitingResourceWorkingHoursIndex() == workingHoursIndex) ? 1 : 0;
            if (idMatches != 0 && workingHoursIndex != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the element's id with elementId as an exact string; it backs
        /// ElementIdPredicate, which FindElementInRoute uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasId(string elementId, IOptimizationElement element)
        {
            return element.getId().Equals(elementId);
        }

        /// <summary>
        /// Accepts a list of (item, index) pairs only when it has exactly two entries and the
        /// second index is the first plus one. Example: indices 4 and 5 pass; 5 and 4, 4 and 6, or
        /// any list of three pairs fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool AreConsecutive(List pairs)
        {
            if (pairs.isEmpty() || (int)pairs.size() != 2)
            {
                return false;
            }
            int firstIndex = ((Integer)((Pair)(object)pairs.@get(0)).getSecond()).intValue();
            int secondIndex = ((Integer)((Pair)(object)pairs.@get(1)).getSecond()).intValue();
            if ((firstIndex + 1) == secondIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// targetId.get() throws when the Optional is empty, so ElementIdMatcher and
        /// ElementIdTargetMatcher are built only after isPresent has been checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasTargetId(Optional targetId, IOptimizationElement element)
        {
            return element.getId().Equals(targetId.@get());
        }

        /// <summary>
        /// Pillar form of HasTargetId: the pillar is read as an IOptimizationElement to get its id,
        /// and targetId must again be present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool PillarHasTargetId(Optional targetId, IPillarNode pillar)
        {
            return ((IOptimizationElement)pillar).getId().Equals(targetId.@get());
        }

        /// <summary>
        /// Applies elementsGetter to one route. If the route holds an element with elementId, it
        /// returns the first such element paired with the route; otherwise it returns empty.
        /// RouteSelectorMapper calls it for each route in FindElementWithRoute until findFirst gets
        /// a match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional FindElementInRoute(Function elementsGetter, string elementId, ILogicEntityRoute route)
        {
            Optional element;
            if ((element = ((Collection)(List)(object)elementsGetter.apply((object)route)).stream().filter((Predicate)(object)new ElementIdPredicate(elementId)).findFirst()).isPresent())
            {
                return Optional.of((object)Pair.create((object)element.@get(), route));
            }
            return Optional.empty();
        }

        /// <summary>
        /// Reads the id of the pillar in a (pillar, route) pair; it is used to list which pillars
        /// were found when fewer than requested were found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static string GetPillarId(Pair pillarWithRoute)
        {
            return ((IOptimizationElement)(IPillarNode)pillarWithRoute.getFirst()).getId();
        }

        /// <summary>
        /// Another pillar-list selector, wrapped by PillarListProvider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetPillarList(ILogicEntityRoute route)
        {
            return route.getRoutePillars();
        }

        /// <summary>
        /// Removes the element of an (element, route) pair from that route's optimizable elements
        /// and flags the route unassessed. Removal paths call it through DetachElementMapper and
        /// DetachElementMapperAlt and drop the returned element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement DetachElement(Pair elementWithRoute)
        {
            IOptimizationElement element = (IOptimizationElement)elementWithRoute.getFirst();
            ILogicEntityRoute sourceRoute = (ILogicEntityRoute)elementWithRoute.getSecond();
            ILogicEntityRoute route = sourceRoute;
            sourceRoute.removeAllFromOptimizableElements(new ArrayList((Collection)Collections.singletonList((object)element)));
            route.setIsUnassessed(true);
            return element;
        }

        /// <summary>
        /// Selector for optimizable elements, wrapped by OptimizableElementsProvider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetOptimizableElements(ILogicEntityRoute route)
        {
            return route.getRouteOptimizableElements();
        }

        /// <summary>
        /// Same steps as DetachElement, used on the move path through PairElementExtractor and
        /// ExtractedElementMapper; there the returned elements are collected and then inserted into
        /// the target route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement DetachElementForMove(Pair elementWithRoute)
        {
            IOptimizationElement element = (IOptimizationElement)elementWithRoute.getFirst();
            ILogicEntityRoute sourceRoute = (ILogicEntityRoute)elementWithRoute.getSecond();
            ILogicEntityRoute route = sourceRoute;
            sourceRoute.removeAllFromOptimizableElements(new ArrayList((Collection)Collections.singletonList((object)element)));
            route.setIsUnassessed(true);
            return element;
        }

        /// <summary>
        /// Selector for exchange lookups, reached through OptimizableListProvider and
        /// ListElementsProvider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetExchangeCandidates(ILogicEntityRoute route)
        {
            return route.getRouteOptimizableElements();
        }

        /// <summary>
        /// Selector for removal lookups, reached through RouteElementsSnapshotGetter and
        /// RouteElementsSnapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetRemovalCandidates(ILogicEntityRoute route)
        {
            return route.getRouteOptimizableElements();
        }

        /// <summary>
        /// Selector for move lookups, reached through OptimizableElementsSelector and
        /// CurrentElementsProvider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetMoveCandidates(ILogicEntityRoute route)
        {
            return route.getRouteOptimizableElements();
        }

        /// <summary>
        /// The constructor is private and empty, so no instance can be created outside the class;
        /// every method here is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteTaskApplier()
        {
        }

        /// <summary>
        /// Applies the tasks in list order and returns the final entity. Each task is cast to
        /// ILabeledCounter, and its Id picks the kind: 0 moves optimizable elements, 1 removes
        /// them, 2 exchanges two, 3 moves pillars, 4 positions one pillar; any other Id is passed
        /// over. Each kind works on a further copy of the current entity. On success that copy
        /// becomes the current entity for the next task, so a failed task changes nothing and the
        /// later tasks still run. ieca is used only by kinds 3 and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/util/d/a/d;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
        public static IEntity ApplyRouteTasks(IEntity ie, IEntityCostAssessor ieca, List tasks)
        {
            // ie is replaced by its copy before any task runs, so the edits go through the copy
            // and not through the entity the caller passed.
            ie = ie.copy();
            java.util.Iterator iterator = tasks.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                ILabeledCounter task;
                // kind holds the same value as taskId. The five if blocks below compare it with
                // different constants, so at most one block runs for each task.
                int taskId = (task = (ILabeledCounter)(object)iterator.next()).Id();
                int kind = taskId;
                MoveTask moveTask;
                Optional target;
                int workingHoursIndex;
                string resourceId;
                List elementIds;
                IEntity entity, entityCopy;
                List found;
                Optional routeOptional;
                ILogicEntityRoute targetRoute;
                List detached;
                int insertIndex;
                Optional afterElement, result;

                // Kind 0 reads the task as a MoveTask. Its label is the target resource id and its
                // priority is the working-hours index, matching FindTargetRoute's arguments;
                // GetTarget gives an optional anchor element id. The steps match MoveElements.
                if (taskId == 0)
                {
                    moveTask = (MoveTask)(object)task;
                    IEntity current = ie;
                    List moveIds = moveTask.GetElements();
                    string label = moveTask.GetLabel();
                    int priority = moveTask.GetPriority();
                    target = moveTask.GetTarget();
                    workingHoursIndex = priority;
                    resourceId = label;
                    elementIds = moveIds;
                    entity = current;
                    Optional moved;
                    // A null entity, a null id list or an empty id list fails the task before any
                    // copy is made.
                    if (((object)entity == null) || ((object)elementIds == null) || (bool)elementIds.isEmpty())
                    {
                        moved = Optional.empty();
                    }
                    else if (!((bool)FindTargetRoute(entity, resourceId, workingHoursIndex).isPresent()))
                    {
                        moved = Optional.empty();
                    }
                    else {
                        // Ids are resolved on entityCopy with OptimizableElementsSelector, so only
                        // optimizable elements match and the edits below are made on the copy. Ids
                        // that match nothing are dropped without failing the task.
                        found = FindElementsWithRoutes(entityCopy = entity.copy(), elementIds, (Function)(object)new OptimizableElementsSelector());

                        // The target route is looked up again on entityCopy, so the insertion goes
                        // to the route reached from the entity that will be returned.
                        if (!(((bool)(routeOptional = FindTargetRoute(entityCopy, resourceId, workingHoursIndex)).isPresent())))
                        {
                            moved = Optional.empty();
                        }
                        else
                        {
                            targetRoute = (ILogicEntityRoute)(object)routeOptional.@get();
                            // collect runs PairElementExtractor on each pair and detaches each
                            // element from its source route before the anchor is searched. When
                            // the target route is also a source, the moved elements are already
                            // gone from it, so the anchor index is computed on the shorter list,
                            // and an anchor that is itself being moved is not found.
                            detached = (List)(object)((Collection)found).stream().map((Function)(object)new PairElementExtractor()).collect(Collectors.toList());
                            insertIndex = -1;

                            if (((bool)target.isPresent()))
                            {
                                // ElementIdMatcher holds target, the Optional anchor id. The
                                // anchor is the first optimizable element of the target route with
                                // that id, and insertIndex is its position.
                                if (((bool)(afterElement = ((Collection)targetRoute.getRouteOptimizableElements()).stream().filter((Predicate)(object)new ElementIdMatcher(target)).findFirst()).isPresent()))
                                {
                                    insertIndex = targetRoute.getRouteOptimizableElements().indexOf((object)afterElement.@get());
                                }
                            }
                            // With an anchor at index i, the detached elements are added at i;
                            // otherwise they go at the end. Example: target [A, B, C], anchor id
                            // of B, moving [X, Y] gives index 1 and, with list-style insertion,
                            // [A, X, Y, B, C]; with no anchor or an unknown anchor id, they go
                            // after C.
                            if (insertIndex != -1)
                            {
                                targetRoute.addAllToOptimizableElements(insertIndex, detached);
                                targetRoute.setIsUnassessed(true);
                            }
                            else {
                                targetRoute.addAllToOptimizableElements(detached);
                                targetRoute.setIsUnassessed(true);
                            }
                            // The copy counts as a success even when no id was found; in that case
                            // the target route is only flagged unassessed.
                            moved = Optional.of((object)entityCopy);
                        }
                    }
                    result = moved;
                    // Only a present result replaces ie. On failure the entity from the previous
                    // task stays current and the task name goes to the debug log.
                    if (moved.isPresent())
                    {
                        ie = (IEntity)(object)result.@get();
                    }
                    else
                    {
                        Log.debug(new java.lang.StringBuilder("Moving optimizable nodes was not performed successfully. TASK: ").append(task.GetName()).toString());
                    }
                }
                // Kind 1 removes the RemoveTask's ids with the same steps as RemoveElements.
                if (kind == 1)
                {
                    RemoveTask removeTask = (RemoveTask)(object)task;
                    IEntity removalCopy;
                    IEntity current = ie;
                    elementIds = removeTask.GetElements();
                    entity = current;
                    Optional removed;
                    // Only a null entity or a null or empty id list fails a removal; unknown ids
                    // do not.
                    if (((object)entity == null) || ((object)elementIds == null) || (bool)elementIds.isEmpty())
                    {
                        removed = Optional.empty();
                    }
                    else {
                        ((Collection)FindElementsWithRoutes(removalCopy = entity.copy(), elementIds, (Function)(object)new RouteElementsSnapshotGetter())).stream().map((Function)(object)new DetachElementMapper()).collect(Collectors.toList());
                        // The stream above is collected only to make DetachElementMapper run on
                        // each found pair, because map does nothing until a terminal operation
                        // runs. The collected list is discarded, and the edited copy is the
                        // result.
                        removed = Optional.of((object)removalCopy);
                    }
                    result = removed;
                    if (removed.isPresent())
                    {
                        ie = (IEntity)(object)result.@get();
                    }
                    else
                    {
                        Log.debug(new java.lang.StringBuilder("Removing optimizable nodes was not performed successfully. TASK: ").append(task.GetName()).toString());
                    }
                }

                // Kind 2 swaps the positions of two optimizable elements given by id, with the
                // same steps as ExchangeElements. The two elements may be on the same route or on
                // two different routes.
                if (kind == 2)
                {
                    ExchangeTask exchangeTask = (ExchangeTask)(object)task;
                    IEntity current = ie;
                    string first = exchangeTask.GetFirstElement();
                    string secondId = exchangeTask.GetSecondElement();
                    string firstId = first;
                    entity = current;
                    IEntity exchangeCopy = current.copy();
                    Optional exchanged;
                    // A null or empty id on either side fails the task.
                    if (((object)entity == null) || ((object)firstId == null) || ((object)secondId == null) || (firstId.Length == 0) || (secondId.Length == 0))
                    {
                        exchanged = Optional.empty();
                    }
                    else if (firstId.Equals(secondId))
                    {
                        // Two equal ids count as a completed exchange, and the copy is returned
                        // without touching any route.
                        exchanged = Optional.of((object)exchangeCopy);
                    }
                    else {
                        List ids;
                        ((List)(ids = new ArrayList())).@add((object)firstId);
                        ((List)ids).@add((object)secondId);
                        List pairs;
                        // Both ids must resolve. If either is missing, the list has one pair or
                        // none and the task fails. Because ids are resolved in order, pairs[0]
                        // belongs to firstId and pairs[1] to secondId when both are found.
                        if ((int)(pairs = FindElementsWithRoutes(exchangeCopy, (List)ids, (Function)(object)new OptimizableListProvider())).size() != 2)
                        {
                            exchanged = Optional.empty();
                        }
                        else {
                            Pair firstPair = (Pair)(object)pairs.@get(0), secondPair = (Pair)(object)pairs.@get(1);
                            ILogicEntityRoute firstRoute = (ILogicEntityRoute)firstPair.getSecond(), secondRoute = (ILogicEntityRoute)secondPair.getSecond();
                            IOptimizationElement firstElement = (IOptimizationElement)firstPair.getFirst(), secondElement = (IOptimizationElement)secondPair.getFirst();
                            // Both positions are read before either element is removed, so each
                            // index describes its list as it was before the swap.
                            int firstIndex = firstRoute.getRouteOptimizableElements().indexOf((object)firstElement);
                            int secondIndex = secondRoute.getRouteOptimizableElements().indexOf((object)secondElement);
                            
                            firstRoute.removeOptimizableElement(firstElement);
                            secondRoute.removeOptimizableElement(secondElement);
                            // Inserting at the smaller index first keeps the larger index correct
                            // for the second insert. Trace on one route [p, X, q, r, Y, s], with X
                            // at 1 and Y at 4, and insertion at the given index: removing both
                            // leaves [p, q, r, s]; Y goes to 1, giving [p, Y, q, r, s]; X goes to
                            // 4, giving [p, Y, q, r, X, s]. The else branch does the same when
                            // firstIndex is larger.
                            if (firstIndex < secondIndex)
                            {
                                firstRoute.addOptimizableElement(secondElement, firstIndex);
                                secondRoute.addOptimizableElement(firstElement, secondIndex);
                            }
                            else {
                                secondRoute.addOptimizableElement(firstElement, secondIndex);
                                firstRoute.addOptimizableElement(secondElement, firstIndex);
                            }
                            // Both routes are flagged unassessed; in a single-route exchange the
                            // same route is flagged twice.
                            firstRoute.setIsUnassessed(true);
                            secondRoute.setIsUnassessed(true);
                            exchanged = Optional.of((object)exchangeCopy);
                        }
                    }
                    result = exchanged;
                    if (exchanged.isPresent())
                    {
                        ie = (IEntity)(object)result.@get();
                    }
                    else
                    {
                        Log.debug(new java.lang.StringBuilder("Exchanging optimizable nodes was not performed successfully. TASK: ").append(task.GetName()).toString());
                    }
                }
                // Kind 3 moves the MoveAllTask's pillars with the same steps as MovePillars. Label
                // and priority again name the target route, and GetTarget gives an optional anchor
                // pillar id.
                if (kind == 3)
                {
                    MoveAllTask moveAllTask = (MoveAllTask)(object)task;
                    IEntity current = ie;
                    List movePillarIds = moveAllTask.GetElements();
                    string label = moveAllTask.GetLabel();
                    int priority = moveAllTask.GetPriority();
                    IEntityCostAssessor assessor = ieca;
                    Optional afterPillar = moveAllTask.GetTarget();
                    IEntityCostAssessor costAssessor = assessor;
                    workingHoursIndex = priority;
                    resourceId = label;
                    elementIds = movePillarIds;
                    entity = current;
                    Optional pillarsMoved;

                    // Each failure branch below writes its own debug line before the general line
                    // written for the task.
                    if (((object)entity == null) || ((object)elementIds == null) || (bool)elementIds.isEmpty())
                    {
                        Log.debug("Either entity or movePillars is empty or null.");
                        pillarsMoved = Optional.empty();
                    }
                    else if (!(FindTargetRoute(entity, resourceId, workingHoursIndex).isPresent()))
                    {
                        Log.debug("Targetroute does not exist.");
                        pillarsMoved = Optional.empty();
                    }
                    else {
                        // Pillar ids are resolved on the copy with RoutePillarsProvider, so only
                        // pillars match and never optimizable elements. From here entity refers to
                        // the copy.
                        List foundPillars = FindElementsWithRoutes(entity = entity.copy(), elementIds, (Function)(object)new RoutePillarsProvider());
                        List pillars = foundPillars;
                        // The task fails if no requested pillar exists; if only some are missing,
                        // the found ones are still moved.
                        if ((bool)foundPillars.isEmpty())
                        {
                            Log.debug("Move pillars were not found in entity.");
                            pillarsMoved = Optional.empty();
                        }
                        else {
                            // Example: three ids with two found logs the ids of the two found
                            // pillars and moves those two.
                            if ((int)pillars.size() < (int)elementIds.size())
                            {
                                Log.debug(new java.lang.StringBuilder("Not all move pillars were not found in entity. Found pillars which will be moved: ").append((object)((Collection)pillars).stream().map((Function)(object)new PairIdProvider()).collect(Collectors.toList())).toString());
                            }
                            Optional optionalResult;
                            if (!(((bool)(optionalResult = FindTargetRoute(entity, resourceId, workingHoursIndex)).isPresent())))
                            {
                                Log.debug("Targetroute after creating safety copy does not exist.");
                                pillarsMoved = Optional.empty();
                            }
                            else
                            {
                                ILogicEntityRoute pillarTarget = (ILogicEntityRoute)(object)optionalResult.@get();
                                // collect runs DetachPillar on each found pair in id order, which
                                // removes each pillar from its source route and rebuilds that
                                // route's arrival map before the anchor pillar is searched. An
                                // anchor that is itself among the moved pillars is therefore no
                                // longer found, and the pillars are appended.
                                List detachedPillars = (List)(object)((Collection)pillars).stream().map((Function)(object)new PillarArrivalAssessor(costAssessor)).collect(Collectors.toList());
                                int pillarInsertIndex = -1;
                                if (((bool)afterPillar.isPresent()))
                                {
                                    // PillarIdMatcher holds the anchor id Optional before
                                    // afterPillar is overwritten with the found pillar, if there
                                    // is one.
                                    if (((bool)(afterPillar = ((Collection)pillarTarget.getRoutePillars()).stream().filter((Predicate)(object)new PillarIdMatcher(afterPillar)).findFirst()).isPresent()))
                                    {
                                        pillarInsertIndex = pillarTarget.getRoutePillars().indexOf((object)afterPillar.@get());
                                    }
                                    else
                                    {
                                        Log.debug("After element pillar id not found. After element needs to be a pillar. Move pillars will be putat last pillar position in target route.");
                                    }
                                }
                                // java.util.List.addAll at index i puts the pillars before the
                                // pillar at i. Example: target pillars [P1, P2, P3] with anchor P2
                                // and moved [M] become [P1, M, P2, P3]; without a usable anchor, M
                                // follows P3.
                                if (pillarInsertIndex != -1)
                                {
                                    pillarTarget.getRoutePillars().addAll(pillarInsertIndex, (Collection)detachedPillars);
                                    pillarTarget.setIsUnassessed(true);
                                }
                                else {
                                    pillarTarget.getRoutePillars().addAll((Collection)detachedPillars);
                                    pillarTarget.setIsUnassessed(true);
                                    PillarDroper.calcEffectiveLatestsPillarArrivalsMap(pillarTarget, costAssessor);
                                }
                                // As in DetachPillar, the optimizable elements are taken out while
                                // the target's latest-arrival map is rebuilt. They are restored
                                // in any case; the map is set only when one is produced.
                                ArrayList optimizables = new ArrayList((Collection)pillarTarget.getRouteOptimizableElements());
                                pillarTarget.removeAllFromOptimizableElements(optimizables);
                                if ((optionalResult = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(pillarTarget, costAssessor)).isPresent())
                                {
                                    pillarTarget.setEffectivePillarLatestArrivalMap((Map)(object)optionalResult.@get());
                                }
                                pillarTarget.addAllToOptimizableElements((List)optimizables);
                                pillarTarget.setIsUnassessed(true);
                                // The entity is flagged as well, unlike element moves, which flag
                                // only routes.
                                entity.setIsUnassessed(true);
                                pillarsMoved = Optional.of((object)entity);
                            }
                        }
                    }
                    result = pillarsMoved;
                    if (pillarsMoved.isPresent())
                    {
                        ie = (IEntity)(object)result.@get();
                    }
                    else
                    {
                        Log.debug(new java.lang.StringBuilder("Moving pillars was not performed successfully. TASK: ").append(task.GetName()).toString());
                    }
                 }
                // Kind 4 hands over to MovePillars with a one-id list: GetFirst gives the pillar
                // id, GetSecond the target resource id, GetPriority the working-hours index and
                // GetTarget the optional anchor id.
                if (kind == 4)
                {
                    MoveSingleTask singleTask = (MoveSingleTask)(object)task;
                    if ((result = MovePillars(ie, java.util.Collections.singletonList(singleTask.GetFirst()), singleTask.GetSecond(), singleTask.GetPriority(), ieca, singleTask.GetTarget())).isPresent())
                    {
                        ie = (IEntity)(object)result.@get();
                    }
                    else
                    {
                        Log.debug(new java.lang.StringBuilder("Positioning pillar was not performed successfully. TASK: ").append(task.GetName()).toString());
                    }
                }
            }
            // ie is the result of the last successful task, or the first copy if no task
            // succeeded.
            return ie;
        }

        /// <summary>
        /// Moves optimizable elements, given by id, from wherever they are on the entity to one
        /// target route, and returns the edited copy. Returns empty when the input is null or
        /// empty, or when no route matches resourceId and workingHoursIndex. Unknown ids are
        /// skipped, and an absent or unknown anchor id appends the elements at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional MoveElements(IEntity entity, List elements, string resourceId, int workingHoursIndex, Optional afterElement)
        {
            if (((object)entity == null) || ((object)elements == null) || ((bool)elements.isEmpty()))
            {
                return Optional.empty();
            }
            if (!FindTargetRoute(entity, resourceId, workingHoursIndex).isPresent())
            {
                return Optional.empty();
            }
            // elements is reused: it first held the ids, and from here it holds the (element,
            // route) pairs found on the copy.
            elements = FindElementsWithRoutes(entity = entity.copy(), elements, (Function)(object)new CurrentElementsProvider());
            Optional routeOptional;
            if ((bool)!(routeOptional = FindTargetRoute(entity, resourceId, workingHoursIndex)).isPresent())
            {
                return Optional.empty();
            }
            ILogicEntityRoute targetRoute = (ILogicEntityRoute)(object)routeOptional.@get();
            // From here elements holds the detached elements in id order; collect does the
            // detaching before the anchor search below.
            elements = (List)(object)((Collection)elements).stream().map((Function)(object)new ExtractedElementMapper()).collect(Collectors.toList());
            int insertIndex = -1;
            if (((bool)afterElement.isPresent()))
            {
                // afterElement changes meaning here too: ElementIdTargetMatcher is built from the
                // id Optional, and then the variable takes the found element.
                if (((bool)(afterElement = ((Collection)targetRoute.getRouteOptimizableElements()).stream().filter((Predicate)(object)new ElementIdTargetMatcher(afterElement)).findFirst()).isPresent()))
                {
                    insertIndex = targetRoute.getRouteOptimizableElements().indexOf((object)afterElement.@get());
                }
            }
            if (insertIndex != -1)
            {
                targetRoute.addAllToOptimizableElements(insertIndex, elements);
                targetRoute.setIsUnassessed(true);
            }
            else {
                targetRoute.addAllToOptimizableElements(elements);
                targetRoute.setIsUnassessed(true);
            }
            // Success is returned even when none of the ids were found.
            return Optional.of((object)entity);
        }

        /// <summary>
        /// Removes each found optimizable element from its route on a copy of the entity and
        /// returns the copy. It fails only on a null entity or a null or empty id list. Ids found
        /// on no route are ignored, so a call where none match still returns a present copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional RemoveElements(IEntity entity, List elementIds)
        {
            if (((object)entity == null) || ((object)elementIds == null) || ((bool)elementIds.isEmpty()))
            {
                return Optional.empty();
            }
            ((Collection)FindElementsWithRoutes(entity = entity.copy(), elementIds, (Function)(object)new RouteElementsSnapshot())).stream().map((Function)(object)new DetachElementMapperAlt()).collect(Collectors.toList());
            // The discarded collect result only drives DetachElementMapperAlt over every pair.
            return Optional.of((object)entity);
        }

        /// <summary>
        /// Swaps two optimizable elements by id on a copy of the entity, within one route or across
        /// two, putting each at the other's former position. Returns empty on null or empty ids or
        /// when either id is not found, and returns the unchanged copy when both ids are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional ExchangeElements(IEntity entity, string firstId, string secondId)
        {
            if (((object)entity == null) || ((object)firstId == null) || ((object)secondId == null) || (firstId.Length == 0) || (secondId.Length == 0))
            {
                return Optional.empty();
            }
            IEntity entityCopy = entity.copy();
            if (firstId.Equals(secondId))
            {
                return Optional.of((object)entityCopy);
            }
            ArrayList ids;
            ((List)(ids = new ArrayList())).@add((object)firstId);
            ((List)ids).@add((object)secondId);
            List pairs;
            // Exactly two pairs are needed, and they keep id order, so firstPair belongs to
            // firstId.
            if ((int)(pairs = FindElementsWithRoutes(entityCopy, (List)ids, (Function)(object)new ListElementsProvider())).size() != 2)
            {
                return Optional.empty();
            }
            Pair firstPair = (Pair)(object)pairs.@get(0), secondPair = (Pair)(object)pairs.@get(1);
            ILogicEntityRoute firstRoute = (ILogicEntityRoute)firstPair.getSecond(), secondRoute = (ILogicEntityRoute)secondPair.getSecond();
            IOptimizationElement firstElement = (IOptimizationElement)firstPair.getFirst(), secondElement = (IOptimizationElement)secondPair.getFirst();
            int firstIndex = firstRoute.getRouteOptimizableElements().indexOf((object)firstElement);
            int secondIndex = secondRoute.getRouteOptimizableElements().indexOf((object)secondElement);
            firstRoute.removeOptimizableElement(firstElement);
            secondRoute.removeOptimizableElement(secondElement);
            // Cross-route example with insertion at the given index: X at 2 on route R1 and Y at 0
            // on route R2. After both removals the else branch puts X at 0 on R2 and Y at 2 on R1.
            if (firstIndex < secondIndex)
            {
                firstRoute.addOptimizableElement(secondElement, firstIndex);
                secondRoute.addOptimizableElement(firstElement, secondIndex);
            }
            else {
                secondRoute.addOptimizableElement(firstElement, secondIndex);
                firstRoute.addOptimizableElement(secondElement, firstIndex);
            }
            firstRoute.setIsUnassessed(true);
            secondRoute.setIsUnassessed(true);
            return Optional.of((object)entityCopy);
        }

        /// <summary>
        /// Moves pillars, given by id, from their source routes to the target route chosen by
        /// resourceId and workingHoursIndex, on a copy of the entity. Each moved pillar is detached
        /// through DetachPillar, so its source route's arrival map is rebuilt; the target route's
        /// map is then rebuilt the same way. Each empty result comes with a debug line that names
        /// the reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/String;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private static Optional MovePillars(IEntity entity, List pillarIds, string resourceId, int workingHoursIndex, IEntityCostAssessor costAssessor, Optional afterPillar)
        {
            if (((object)entity == null) || ((object)pillarIds == null) || ((bool)pillarIds.isEmpty()))
            {
                Log.debug("Either entity or movePillars is empty or null.");
                return Optional.empty();
            }
            if (!((bool)FindTargetRoute(entity, resourceId, workingHoursIndex).isPresent()))
            {
                Log.debug("Targetroute does not exist.");
                return Optional.empty();
            }
            List pillars;
            // Only route pillars are searched, so an id that names an optimizable element is not
            // found here.
            if ((bool)(pillars = FindElementsWithRoutes(entity = entity.copy(), pillarIds, (Function)(object)new RoutePillarsGetter())).isEmpty())
            {
                Log.debug("Move pillars were not found in entity.");
                return Optional.empty();
            }
            // A partial match is logged and processing goes on with the pillars that were found.
            if ((int)pillars.size() < (int)pillarIds.size())
            {
                Log.debug(new java.lang.StringBuilder("Not all move pillars were not found in entity. Found pillars which will be moved: ").append((object)((Collection)pillars).stream().map((Function)(object)new PairElementIdMapper()).collect(Collectors.toList())).toString());
            }
            Optional routeOptional;
            if (!(((bool)(routeOptional = FindTargetRoute(entity, resourceId, workingHoursIndex)).isPresent())))
            {
                Log.debug("Targetroute after creating safety copy does not exist.");
                return Optional.empty();
            }
            ILogicEntityRoute targetRoute = (ILogicEntityRoute)(object)routeOptional.@get();
            // The pillars are detached inside collect, in the order of pillarIds, before the
            // anchor search.
            List detachedPillars = (List)(object)((Collection)pillars).stream().map((Function)(object)new PillarDetacher(costAssessor)).collect(Collectors.toList());
            int insertIndex = -1;
            if (((bool)afterPillar.isPresent()))
            {
                // If the anchor pillar id is not on the target route, including when the anchor
                // was one of the moved pillars, a debug line is written and the pillars are
                // appended.
                if (((bool)(afterPillar = ((Collection)targetRoute.getRoutePillars()).stream().filter((Predicate)(object)new PillarIdPredicate(afterPillar)).findFirst()).isPresent()))
                {
                    insertIndex = targetRoute.getRoutePillars().indexOf((object)afterPillar.@get());
                }
                else {
                    Log.debug("After element pillar id not found. After element needs to be a pillar. Move pillars will be putat last pillar position in target route.");
                }
            }
            // Example: pillars [P1, P2] with anchor P1 and moved [M, N] become [M, N, P1, P2].
            if (insertIndex != -1)
            {
                targetRoute.getRoutePillars().addAll(insertIndex, (Collection)detachedPillars);
                targetRoute.setIsUnassessed(true);
            }
            else {
                targetRoute.getRoutePillars().addAll((Collection)detachedPillars);
                targetRoute.setIsUnassessed(true);
                PillarDroper.calcEffectiveLatestsPillarArrivalsMap(targetRoute, costAssessor);
            }
            // The map is rebuilt with the optimizable elements removed, and the saved list is
            // restored afterwards; the map is set only when one is present.
            ArrayList optimizables = new ArrayList((Collection)targetRoute.getRouteOptimizableElements());
            targetRoute.removeAllFromOptimizableElements(optimizables);
            Optional arrivalMap;
            if ((arrivalMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(targetRoute, costAssessor)).isPresent())
            {
                targetRoute.setEffectivePillarLatestArrivalMap((Map)(object)arrivalMap.@get());
            }
            targetRoute.addAllToOptimizableElements((List)optimizables);
            targetRoute.setIsUnassessed(true);
            // The target route and the entity, which is the copy made above, both end flagged
            // unassessed.
            entity.setIsUnassessed(true);
            return Optional.of((object)entity);
        }

        /// <summary>
        /// Runs once before the class is first used: it creates this class's logger and the shared
        /// ConsecutivePairsPredicate instance.
        /// </summary>
        static RouteTaskApplier()
        {
            Log = LogManager.getLogger(ClassLiteral<RouteTaskApplier>.Value);
            ConsecutivePairsFilter = (Predicate)(object)new ConsecutivePairsPredicate();
        }
        
        [Signature("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;D:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
        [SourceFile(null)]
        [java.lang.FunctionalInterfaceAttribute(new object[] { (byte)64, "Ljava/lang/FunctionalInterface;" })]
        internal partial interface IFunction4
        {
            // Applies a function of four arguments, typed A to D by the Signature attribute, and
            // returns R.
            [Signature("(TA;TB;TC;TD;)TR;")]
            object apply(object first, object second, object third, object fourth);

            // Returns a function that applies this one and then passes its result to mapper.
            [Modifiers(Modifiers.Public)]
            [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TR;+TV;>;)Lcom/draravan/jopt/util/d/a/b$a<TA;TB;TC;TD;TV;>;")]
            IFunction4 Then(Function mapper);

            // The default-method bodies of Then, as IKVM keeps them: apply, then map the result.
            static object jjp(IFunction4 source, Function mapper, object a0, object a1, object a2, object a3) => mapper.apply(source.apply(a0, a1, a2, a3));

            // Builds the composed function; its apply calls jjp, which runs the source first and
            // then the mapper on the result.
            static IFunction4 jjq(IFunction4 source, Function mapper) => new ComposedFunction4(source, mapper);

            // Holds the source function and the mapper. Nesting allows chains such as
            // f.Then(g).Then(h), which evaluate h(g(f(a, b, c, d))).
            [SpecialName]
            internal sealed class ComposedFunction4 : IFunction4
            {
                private readonly IFunction4 Source;
                private readonly Function Mapper;

                internal ComposedFunction4(IFunction4 source, Function mapper)
                {
                    Source = source;
                    Mapper = mapper;
                }
                public object apply(object first, object second, object third, object fourth)
                {
                    return IFunction4.jjp(Source, Mapper, first, second, third, fourth);
                }

                [SpecialName]
                public IFunction4 Then(Function mapper)
                {
                    // Composing again wraps this instance as the new source, so each Then adds one
                    // layer.
                    return IFunction4.jjq(this, mapper);
                }
            }
        }

        /// <summary>
        /// Function from a route to its move candidates, the optimizable elements, passed to
        /// FindElementsWithRoutes by kind 0. It holds no state.
        /// </summary>
        [SpecialName]
        private sealed class OptimizableElementsSelector : Function
        {
            internal OptimizableElementsSelector()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetMoveCandidates((ILogicEntityRoute)value);
            }

            /// <summary>
            /// compose and andThen delegate to Function's default-method helpers; every Function
            /// class below has the same pair.
            /// </summary>
            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Maps an (element, route) pair to its element by detaching it from the route, for kind 0.
        /// The route change happens only when the stream that uses it is collected.
        /// </summary>
        [SpecialName]
        private sealed class PairElementExtractor : Function
        {
            internal PairElementExtractor()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.DetachElementForMove((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Matches optimizable elements whose id equals the anchor id in TargetId; TargetId must be
        /// present whenever test runs.
        /// </summary>
        [SpecialName]
        private sealed class ElementIdMatcher : Predicate
        {
            private readonly Optional TargetId;
            internal ElementIdMatcher(Optional targetId)
            {
                TargetId = targetId;
            }
            public bool test(object value)
            {
                return RouteTaskApplier.HasTargetId(TargetId, (IOptimizationElement)value);
            }

            /// <summary>
            /// and, negate and or delegate to Predicate's default-method helpers, as in every
            /// Predicate class here.
            /// </summary>
            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Supplies a route's removal candidates to FindElementsWithRoutes for kind 1.
        /// </summary>
        [SpecialName]
        private sealed class RouteElementsSnapshotGetter : Function
        {
            internal RouteElementsSnapshotGetter()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetRemovalCandidates((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Detaches each pair's element for kind 1; the results are collected and dropped.
        /// </summary>
        [SpecialName]
        private sealed class DetachElementMapper : Function
        {
            internal DetachElementMapper()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.DetachElement((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Route-to-optimizable-elements selector for kind 2 exchanges.
        /// </summary>
        [SpecialName]
        private sealed class OptimizableListProvider : Function
        {
            internal OptimizableListProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetExchangeCandidates((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Route-to-pillars selector for kind 3, so id lookups see only pillars.
        /// </summary>
        [SpecialName]
        private sealed class RoutePillarsProvider : Function
        {
            internal RoutePillarsProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetRoutePillars((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Maps a (pillar, route) pair to the pillar id for kind 3's partial-match log line.
        /// </summary>
        [SpecialName]
        private sealed class PairIdProvider : Function
        {
            internal PairIdProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetPillarId((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Carries the cost assessor into DetachPillar for kind 3. Each apply detaches one pillar
        /// and rebuilds its source route's arrival map.
        /// </summary>
        [SpecialName]
        private sealed class PillarArrivalAssessor : Function
        {
            private readonly IEntityCostAssessor CostAssessor;
            internal PillarArrivalAssessor(IEntityCostAssessor costAssessor)
            {
                CostAssessor = costAssessor;
            }
            public object apply(object value)
            {
                return RouteTaskApplier.DetachPillar(CostAssessor, (Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Matches pillars by the anchor id held in TargetId for kind 3; TargetId must be present.
        /// </summary>
        [SpecialName]
        private sealed class PillarIdMatcher : Predicate
        {
            private readonly Optional TargetId;
            internal PillarIdMatcher(Optional targetId)
            {
                TargetId = targetId;
            }

            public bool test(object value)
            {
                return RouteTaskApplier.PillarHasTargetId(TargetId, (IPillarNode)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Move-candidate selector used by MoveElements.
        /// </summary>
        [SpecialName]
        private sealed class CurrentElementsProvider : Function
        {
            internal CurrentElementsProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetMoveCandidates((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Detaching mapper used by MoveElements; it behaves like PairElementExtractor.
        /// </summary>
        [SpecialName]
        private sealed class ExtractedElementMapper : Function
        {
            internal ExtractedElementMapper()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.DetachElementForMove((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Anchor matcher used by MoveElements; it runs the same test as ElementIdMatcher.
        /// </summary>
        [SpecialName]
        private sealed class ElementIdTargetMatcher : Predicate
        {
            private readonly Optional TargetId;
            internal ElementIdTargetMatcher(Optional targetId)
            {
                TargetId = targetId;
            }

            public bool test(object value)
            {
                return RouteTaskApplier.HasTargetId(TargetId, (IOptimizationElement)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Removal selector used by RemoveElements.
        /// </summary>
        [SpecialName]
        private sealed class RouteElementsSnapshot : Function
        {
            internal RouteElementsSnapshot()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetRemovalCandidates((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Detaching mapper used by RemoveElements, whose results are discarded.
        /// </summary>
        [SpecialName]
        private sealed class DetachElementMapperAlt : Function
        {
            internal DetachElementMapperAlt()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.DetachElement((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Exchange selector used by ExchangeElements.
        /// </summary>
        [SpecialName]
        private sealed class ListElementsProvider : Function
        {
            internal ListElementsProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetExchangeCandidates((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Wraps GetOptimizableElements as a route-to-elements Function.
        /// </summary>
        [SpecialName]
        private sealed class OptimizableElementsProvider : Function
        {
            internal OptimizableElementsProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetOptimizableElements((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Wraps GetPillarList as a route-to-pillars Function.
        /// </summary>
        [SpecialName]
        private sealed class PillarListProvider : Function
        {
            internal PillarListProvider()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetPillarList((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Consumer that appends each accepted value, cast to IOptimizationElement, to the list it
        /// was constructed with. It stores the reference, so the caller's list receives every
        /// addition. A value of another type makes the cast throw.
        /// </summary>
        [SpecialName]
        private sealed class ElementCollector : Consumer
        {
            private readonly List Elements;
            internal ElementCollector(List elements)
            {
                Elements = elements;
            }

            public void accept(object value)
            {
                Elements.@add((object)(IOptimizationElement)value);
            }

            /// <summary>
            /// andThen delegates to Consumer's default-method helper.
            /// </summary>
            [SpecialName]
            public Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, other);
            }
        }
        /// <summary>
        /// Maps an arrival detail item to its element for FindArrivalDetails, one for one, so the
        /// two lists there stay aligned by position.
        /// </summary>
        [SpecialName]
        private sealed class DetailElementMapper : Function
        {
            internal DetailElementMapper()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetDetailElement((ILogicRouteElementDetailItem)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Appends to its own captured list in the same way as ElementCollector.
        /// </summary>
        [SpecialName]
        private sealed class ElementAccumulator : Consumer
        {
            private readonly List Elements;
            internal ElementAccumulator(List elements)
            {
                Elements = elements;
            }
            public void accept(object value)
            {
                Elements.@add((object)(IOptimizationElement)value);
            }

            [SpecialName]
            public Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, other);
            }
        }

        /// <summary>
        /// Pillar selector used by MovePillars.
        /// </summary>
        [SpecialName]
        private sealed class RoutePillarsGetter : Function
        {
            internal RoutePillarsGetter()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetRoutePillars((ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Pillar-id mapper for MovePillars' partial-match log line.
        /// </summary>
        [SpecialName]
        private sealed class PairElementIdMapper : Function
        {
            internal PairElementIdMapper()
            {
            }

            public object apply(object value)
            {
                return RouteTaskApplier.GetPillarId((Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Carries the cost assessor into DetachPillar for MovePillars.
        /// </summary>
        [SpecialName]
        private sealed class PillarDetacher : Function
        {
            private readonly IEntityCostAssessor CostAssessor;
            internal PillarDetacher(IEntityCostAssessor costAssessor)
            {
                CostAssessor = costAssessor;
            }
            public object apply(object value)
            {
                return RouteTaskApplier.DetachPillar(CostAssessor, (Pair)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Anchor pillar matcher used by MovePillars; TargetId must be present.
        /// </summary>
        [SpecialName]
        private sealed class PillarIdPredicate : Predicate
        {
            private readonly Optional TargetId;
            internal PillarIdPredicate(Optional targetId)
            {
                TargetId = targetId;
            }
            public bool test(object value)
            {
                return RouteTaskApplier.PillarHasTargetId(TargetId, (IPillarNode)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Route predicate behind FindTargetRoute. It holds the resource id and working-hours index
        /// and accepts a route only when both match.
        /// </summary>
        [SpecialName]
        private sealed class ResourceIndexPredicate : Predicate
        {
            private readonly string ResourceId;
            private readonly int WorkingHoursIndex;
            internal ResourceIndexPredicate(string resourceId, int workingHoursIndex)
            {
                ResourceId = resourceId;
                WorkingHoursIndex = workingHoursIndex;
            }
            public bool test(object value)
            {
                return RouteTaskApplier.IsRouteOfResource(ResourceId, WorkingHoursIndex, (ILogicEntityRoute)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Maps each streamed id to the Optional pair found on Entity, searching the lists that
        /// ElementsGetter returns; this is the first step of FindElementsWithRoutes.
        /// </summary>
        [SpecialName]
        private sealed class RouteFinderByIdMapper : Function
        {
            private readonly IEntity Entity;
            private readonly Function ElementsGetter;
            internal RouteFinderByIdMapper(IEntity entity, Function elementsGetter)
            {
                Entity = entity;
                ElementsGetter = elementsGetter;
            }
            public object apply(object value)
            {
                return RouteTaskApplier.FindElementWithRouteById(Entity, ElementsGetter, (string)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Keeps only present Optionals, so ids or routes without a match drop out of the stream.
        /// </summary>
        [SpecialName]
        private sealed class PresentOptionalPredicate : Predicate
        {
            internal PresentOptionalPredicate()
            {
            }
            public bool test(object value)
            {
                return ((Optional)value).isPresent();
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }

        }

        /// <summary>
        /// Unwraps a present Optional to its (element, route) pair. It runs after
        /// PresentOptionalPredicate, so get always has a value here.
        /// </summary>
        [SpecialName]
        private sealed class OptionalValueMapper : Function
        {
            internal OptionalValueMapper()
            {
            }
            public object apply(object value)
            {
                return (Pair)(object)((Optional)value).@get();
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Maps a route to the Optional pair that FindElementInRoute finds on it; this is the first
        /// step of FindElementWithRoute.
        /// </summary>
        [SpecialName]
        private sealed class RouteSelectorMapper : Function
        {
            private readonly Function ElementsGetter;
            private readonly string ElementId;
            internal RouteSelectorMapper(Function elementsGetter, string elementId)
            {
                ElementsGetter = elementsGetter;
                ElementId = elementId;
            }

            public object apply(object value)
            {
                return RouteTaskApplier.FindElementInRoute(ElementsGetter, ElementId, (ILogicEntityRoute)value);
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Unwraps a present Optional, in the same role as OptionalValueMapper but without the cast
        /// to Pair.
        /// </summary>
        [SpecialName]
        private sealed class OptionalUnwrapper : Function
        {
            internal OptionalUnwrapper()
            {
            }

            public object apply(object value)
            {
                return ((Optional)value).@get();
            }

            [SpecialName]
            public Function compose(Function other)
            {
                return Function.__DefaultMethods.compose((Function)this, other);
            }

            [SpecialName]
            public Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen((Function)this, other);
            }
        }

        /// <summary>
        /// Matches elements whose id equals ElementId; FindElementInRoute uses it on each route.
        /// </summary>
        [SpecialName]
        private sealed class ElementIdPredicate : Predicate
        {
            private readonly string ElementId;
            internal ElementIdPredicate(string elementId)
            {
                ElementId = elementId;
            }
            public bool test(object value)
            {
                return RouteTaskApplier.HasId(ElementId, (IOptimizationElement)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        /// <summary>
        /// Predicate stored in ConsecutivePairsFilter. It delegates to AreConsecutive, so the
        /// tested value must be a List of (item, Integer) pairs.
        /// </summary>
        [SpecialName]
        private sealed class ConsecutivePairsPredicate : Predicate
        {
            internal ConsecutivePairsPredicate()
            {
            }

            public bool test(object value)
            {
                return RouteTaskApplier.AreConsecutive((List)value);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, other);
            }
        }

        [Signature("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;D:Ljava/lang/Object;E:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
        [SourceFile(null)]
        [java.lang.FunctionalInterfaceAttribute(new object[] { (byte)64, "Ljava/lang/FunctionalInterface;" })]
        internal partial interface IFunction5
        {
            // Applies a function of five arguments, typed A to E by the Signature attribute, and
            // returns R.
            [Signature("(TA;TB;TC;TD;TE;)TR;")]
            object apply(object first, object second, object third, object fourth, object fifth);

            // Returns a function that applies this one and then maps its result with mapper.
            [Modifiers(Modifiers.Public)]
            [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TR;+TV;>;)Lcom/draravan/jopt/util/d/a/b$b<TA;TB;TC;TD;TE;TV;>;")]
            IFunction5 Then(Function mapper);

            // The default-method bodies of Then, as IKVM keeps them: apply, then map the result.
            static object jjr(IFunction5 source, Function mapper, object a0, object a1, object a2, object a3, object a4) => mapper.apply(source.apply(a0, a1, a2, a3, a4));

            // Builds the composed five-argument function, whose apply goes through jjr.
            static IFunction5 jjs(IFunction5 source, Function mapper) => new ComposedFunction5(source, mapper);

            // Holds the source and the mapper; apply evaluates mapper(source(a, b, c, d, e)).
            [SpecialName]
            internal sealed class ComposedFunction5 : IFunction5
            {
                private readonly IFunction5 Source;
                private readonly Function Mapper;

                internal ComposedFunction5(IFunction5 source, Function mapper)
                {
                    Source = source;
                    Mapper = mapper;
                }

                public object apply(object first, object second, object third, object fourth, object fifth)
                {
                    // The five arguments reach the source unchanged and in order; only its result
                    // goes to Mapper.
                    return IFunction5.jjr(Source, Mapper, first, second, third, fourth, fifth);
                }

                [SpecialName]
                public IFunction5 Then(Function mapper)
                {
                    // Each further Then wraps this instance as the source of a new layer.
                    return IFunction5.jjs(this, mapper);
                }
            }
        }

        [Signature("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
        [SourceFile(null)]
        [java.lang.FunctionalInterfaceAttribute(new object[] { (byte)64, "Ljava/lang/FunctionalInterface;" })]
        internal partial interface IFunction3
        {
            // Applies a function of three arguments, typed A to C by the Signature attribute, and
            // returns R.
            [Signature("(TA;TB;TC;)TR;")]
            object apply(object first, object second, object third);

            // Returns a function that applies this one and then maps its result with mapper.
            [Modifiers(Modifiers.Public)]
            [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TR;+TV;>;)Lcom/draravan/jopt/util/d/a/b$c<TA;TB;TC;TV;>;")]
            IFunction3 Then(Function mapper);

            // The default-method bodies of Then, as IKVM keeps them: apply, then map the result.
            static object jjt(IFunction3 source, Function mapper, object a0, object a1, object a2) => mapper.apply(source.apply(a0, a1, a2));

            // Builds the composed three-argument function, whose apply goes through jjt.
            static IFunction3 jju(IFunction3 source, Function mapper) => new ComposedFunction3(source, mapper);

            // Holds the source and the mapper; apply evaluates mapper(source(a, b, c)).
            [SpecialName]
            internal sealed class ComposedFunction3 : IFunction3
            {
                private readonly IFunction3 Source;
                private readonly Function Mapper;

                internal ComposedFunction3(IFunction3 source, Function mapper)
                {
                    Source = source;
                    Mapper = mapper;
                }

                public object apply(object first, object second, object third)
                {
                    // The three arguments reach the source unchanged and in order; only its result
                    // goes to Mapper.
                    return IFunction3.jjt(Source, Mapper, first, second, third);
                }

                [SpecialName]
                public IFunction3 Then(Function mapper)
                {
                    // Each further Then wraps this instance as the source of a new layer, so
                    // f.Then(g).Then(h) evaluates h(g(f(a, b, c))).
                    return IFunction3.jju(this, mapper);
                }
            }
        }
    }
}
