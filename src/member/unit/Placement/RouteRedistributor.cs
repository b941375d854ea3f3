/*
 * Pushes one entity's route at a given route index onto the matching routes of other entities,
 * then fixes that route by locking it down or marking it inactive, while keeping moved elements
 * from showing up twice across an entity's routes. The first entity of a list, or an explicitly
 * given entity, supplies the reference route. Each other entity whose route at that index is a
 * different object is brought in line by SynchronizeRoute, or by RedistributeNodes for a
 * node-level move. SynchronizeRoute can recurse through RedistributeRoute into further routes of
 * the source entity. Routes, nodes and the entity list passed in are all changed in place.
 * AreAllRoutesAssessed is a separate check that also refreshes each route's effective pillar
 * latest-arrival map as a side effect, and the many nested classes adapt the private static
 * helpers to the Java Predicate, Consumer and Function interfaces used by the stream calls.
 */
namespace com.draravan.jopt.member.unit.Placement
{
    public partial class RouteRedistributor : java.lang.Object, com.draravan.jopt.member.unit.Placement.IEntityPlacer
    {
        /// <summary>
        /// Static log4j logger for the class; in the code shown, only SynchronizeRoute writes to
        /// it, with a debug message before it moves removed elements.
        /// </summary>
        private static readonly org.apache.logging.log4j.Logger logger;

        static RouteRedistributor()
        {
            logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<RouteRedistributor>.Value);
        }

        /// <summary>
        /// The class has no instance fields, so construction does no work; nested consumers hold
        /// the instance only to call its private instance methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RouteRedistributor()
        {
        }

        public static void DoNothing()
        {
        }

        /// <summary>
        /// Body of the predicate used by AreAllRoutesAssessed. It returns true only when the
        /// entity's route at routeIndex has pillars and PillarDroper yields no latest-arrival map
        /// for it. The check also changes state: in both cases that return false, the route is set
        /// active, its flags are cleared and it is marked unassessed.
        /// </summary>
        private static bool NeedsAssessment(int routeIndex, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = e.getRoute(routeIndex);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = route;
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute iLogicEntityRoute;
            // A route without pillars has nothing to check, so it is reset and counted as
            // assessed.
            if (!route.hasRoutePillars())
            {
                logicEntityRoute.setIsInactive(false);
                logicEntityRoute.getFlags().clear();
                logicEntityRoute.setIsUnassessed(true);
                return false;
            }
            // The inactive flag is lifted for the calculation and restored afterwards, so the map
            // is computed on an active route and the route's inactive state is unchanged when no
            // map is found.
            bool isInactive = logicEntityRoute.isInactive();
            bool wasInactive = isInactive;
            if (isInactive)
            {
                logicEntityRoute.setIsInactive(false);
            }
            iLogicEntityRoute = logicEntityRoute;
            // When optimizables are present, the calculation runs on the route returned by copy()
            // with its optimizables cleared. When there are none, the route itself is used and is
            // flagged unassessed first.
            if (!logicEntityRoute.getRouteOptimizableElements().isEmpty())
            {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute2 = logicEntityRoute.copy();
                (iLogicEntityRoute = logicEntityRoute2).clearOptimizableElements();
            }
            else
            {
                logicEntityRoute.setIsUnassessed(true);
            }
            // The latest pillar arrivals are computed against whichever route was chosen above; an
            // empty Optional leads to returning true further down.
            java.util.Optional optional = com.draravan.jopt.framework.firstentitycreation.PillarDroper.calcEffectiveLatestsPillarArrivalsMap(iLogicEntityRoute, assessor);
            if (wasInactive)
            {
                logicEntityRoute.setIsInactive(true);
            }
            // A present map is stored on the real route, not on the copy, and the route is then
            // reset the same way as a route without pillars.
            if (optional.isPresent())
            {
                logicEntityRoute.setEffectivePillarLatestArrivalMap((java.util.Map)optional.get());
                logicEntityRoute.setIsInactive(false);
                logicEntityRoute.getFlags().clear();
                logicEntityRoute.setIsUnassessed(true);
                return false;
            }
            // Reached only with pillars present and no map; the route's inactive state is the same
            // as on entry.
            return true;
        }

        /// <summary>
        /// True when the entity's route at routeIndex is not finalized; the lockdown methods copy
        /// the lockdown or inactive state from the reference route onto such entities.
        /// </summary>
        private static bool IsRouteNotFinalized(int routeIndex, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            return !e.getRoute(routeIndex).isFinalized();
        }

        /// <summary>
        /// Compares references, not equals. An entity is picked by RedistributeOptimizableNodes
        /// only when its route at routeIndex is a different object from the reference route. The
        /// first entity itself, and any entity already sharing that route object, are therefore
        /// skipped.
        /// </summary>
        private static bool IsOtherRoute(int routeIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            return (object)e.getRoute(routeIndex) != (object)route;
        }

        /// <summary>
        /// Same reference test as IsOtherRoute; the two lockdown methods use it to choose which
        /// entities receive the reference route through ExchangeRoute.
        /// </summary>
        private static bool IsDifferentRoute(int routeIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            return (object)e.getRoute(routeIndex) != (object)route;
        }

        /// <summary>
        /// Copies a lockdown or inactive decision onto another entity: the state change and the
        /// finalizer flag are set on the entity's own route at routeIndex.
        /// </summary>
        private static void ApplyLockdown(int routeIndex, bool lockDown, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute entityState = e.getRoute(routeIndex);
            if (lockDown)
            {
                entityState.setIsLockedDown(true);
                entityState.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.FinalizedRouteFinalizerFlag);
            }
            else
            {
                entityState.setIsInactive(true);
                entityState.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.InactiveRouteFinalizerFlag);
            }
            // Both branches end with the route flagged unassessed; the calling method reassesses
            // every entity of its list right after this is applied.
            entityState.setIsUnassessed(true);
        }

        /// <summary>
        /// Flags the entity unassessed and then calls assess with false. The lockdown methods do
        /// this for every entity in their list, whether or not that entity's routes changed.
        /// </summary>
        private static void Reassess(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.bucket.entity.IEntity e)
        {
            e.setIsUnassessed(true);
            assessor.assess(e, false);
        }

        /// <summary>
        /// True when EntityRouteRules.GetExclusiveElements returns a non-empty collection for the
        /// pair; RedistributeOptimizableNodes uses it, through EntityExclusionFilter, to pick
        /// entities.
        /// </summary>
        private static bool HasExclusiveElements(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.entity.IEntity other)
        {
            return !com.draravan.jopt.util.Scheduling.EntityRouteRules.GetExclusiveElements(entity, other).isEmpty();
        }

        /// <summary>
        /// Same test as HasExclusiveElements; the filters of RedistributeEntityRoutes and
        /// ProcessEntityRoutes use it.
        /// </summary>
        private static bool HasDistinctElements(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.entity.IEntity other)
        {
            return !com.draravan.jopt.util.Scheduling.EntityRouteRules.GetExclusiveElements(entity, other).isEmpty();
        }

        /// <summary>
        /// Synchronizes e2's counterpart of route2, meaning the route at the same position in e2
        /// that route2 holds in e.
        /// </summary>
        private void RedistributeRoute(com.draravan.jopt.member.bucket.entity.IEntity e, com.draravan.jopt.member.bucket.entity.IEntity e2, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2)
        {
            // indexOf matches by equals and returns the first such position; route2 comes from e's
            // own route list, picked in SynchronizeRoute.
            int idx = e.getRoutes().indexOf(route2);
            this.SynchronizeRoute(e, route2, e2, idx);
        }

        /// <summary>
        /// Argument-order adapter: the consumers pass the reference entity, its route and the
        /// index, and the entity being updated becomes the target of SynchronizeRoute.
        /// </summary>
        private void ExchangeRoute(com.draravan.jopt.member.bucket.entity.IEntity e, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int index, com.draravan.jopt.member.bucket.entity.IEntity target)
        {
            this.SynchronizeRoute(e, route, target, index);
        }

        /// <summary>
        /// Makes entity's route at idx agree with route2, which belongs to e. The end state always
        /// has route2 in that slot. Elements it brings are stripped from the target entity's other
        /// routes, and elements the old route held but route2 lacks are handled by synchronizing
        /// the routes of e that hold them.
        /// </summary>
        private void SynchronizeRoute(com.draravan.jopt.member.bucket.entity.IEntity e, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2, com.draravan.jopt.member.bucket.entity.IEntity entity, int idx)
        {
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2Redistribute = entity.getRoute(idx);
            // A matching element structure means swapping the route objects is enough.
            if (route2.hasSameElementsStructure(route2Redistribute))
            {
                entity.exchangeExistingRouteWithExistingRoute(route2Redistribute, route2);
                return;
            }
            // The element lists of both routes are read before anything changes. The six
            // Difference calls below compute, for each element kind, what route2 has that the
            // target route lacks, and the reverse.
            java.util.List origR2Optimizables = route2.getRouteOptimizableElements();
            java.util.List origR2NoneOptimizables = route2.getRouteNoneOptimizableElements();
            java.util.List origR2Pillars = route2.getRoutePillars();
            java.util.List origR1Optimizables = route2Redistribute.getRouteOptimizableElements();
            java.util.List origR1NoneOptimizables = route2Redistribute.getRouteNoneOptimizableElements();
            java.util.List origR1Pillars = route2Redistribute.getRoutePillars();
            // Example: route2 optimizables [a,b,c] and target [b,c,d] give r1newOptimizablesToAdd
            // [a] and toRemFromR1Optimizables [d]. Difference ignores order, so [a,b] against
            // [b,a] gives nothing in either direction.
            java.util.List r1newOptimizablesToAdd = Difference(origR2Optimizables, origR1Optimizables);
            java.util.List r1newNoneOptimizablesToAdd = Difference(origR2NoneOptimizables, origR1NoneOptimizables);
            java.util.List r1newPillarsToAdd = Difference(origR2Pillars, origR1Pillars);
            java.util.List toRemFromR1Optimizables = Difference(origR1Optimizables, origR2Optimizables);
            java.util.List toRemFromR1NoneOptimizables = Difference(origR1NoneOptimizables, origR2NoneOptimizables);
            java.util.List toRemFromR1Pillars = Difference(origR1Pillars, origR2Pillars);
            // r1adds is true when any of the three add lists is non-empty, and r1removes is true
            // when any of the three remove lists is non-empty.
            bool r1adds = r1newOptimizablesToAdd.isEmpty() && r1newNoneOptimizablesToAdd.isEmpty() && r1newPillarsToAdd.isEmpty() ? false : true;
            bool r1removes = toRemFromR1Optimizables.isEmpty() && toRemFromR1NoneOptimizables.isEmpty() && toRemFromR1Pillars.isEmpty() ? false : true;
            // Same elements in another arrangement, so route2 simply replaces the target route.
            // After each exchange, route2Redistribute is repointed to route2, the object that now
            // sits at idx.
            if (!r1adds && !r1removes)
            {
                entity.exchangeExistingRouteWithExistingRoute(route2Redistribute, route2);
                route2Redistribute = route2;
            }
            // Added elements are first stripped from every route of the target entity, so they do
            // not appear twice once route2 is swapped in.
            if (r1adds)
            {
                // In the example, a is removed from every route of the target entity that holds
                // it, including the old target route. The entity is flagged unassessed before
                // route2 takes the slot.
                entity.getRoutes().forEach(new RouteRemovalConsumer(r1newOptimizablesToAdd, r1newNoneOptimizablesToAdd, r1newPillarsToAdd));
                entity.setIsUnassessed(true);
                entity.exchangeExistingRouteWithExistingRoute(route2Redistribute, route2);
                route2Redistribute = route2;
                route2.setIsUnassessed(true);
            }
            // Elements the target route loses (d in the example) must end up somewhere. Each other
            // route of e that holds any of them is found, and its counterpart in the target entity
            // is synchronized in turn through RedistributeRoute, which can come back into this
            // method.
            if (r1removes)
            {
                logger.debug("need2RedistributeNodesInSlaveRoute: " + toRemFromR1Optimizables);
                // distinct() stops a route listed twice in e from being synchronized twice. The
                // list is collected before the exchange below, so the exchange does not change
                // which routes are picked.
                java.util.List sameEntityOrderedRoutes = (java.util.List)e.getRoutes().stream().filter(new RedistributionFilter(route2, toRemFromR1Optimizables, toRemFromR1NoneOptimizables, toRemFromR1Pillars)).distinct().collect(java.util.stream.Collectors.toList());
                entity.exchangeExistingRouteWithExistingRoute(route2Redistribute, route2);
                route2.setIsUnassessed(true);
                sameEntityOrderedRoutes.stream().forEach(new RouteRedistributeConsumer(this, e, entity));
            }
        }

        /// <summary>
        /// Brings the target entity's route at curVisRes in line with route for a node-level move.
        /// When the pillar layouts allow it, only the given optimizables are moved: they are taken
        /// out of every route of the target entity and added to the target route as
        /// none-optimizable elements. Otherwise the full SynchronizeRoute is used.
        /// </summary>
        private void RedistributeNodes(com.draravan.jopt.member.bucket.entity.IEntity e, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List optimizeables, int curVisRes, java.util.Optional o1, java.util.Optional o2, com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = entity.getRoute(curVisRes);
            if (route.hasSameElementsStructure(targetRoute))
            {
                entity.exchangeExistingRouteWithExistingRoute(targetRoute, route);
                return;
            }
            bool redistribute = true;
            // When neither route has pillars, synchronization is skipped and the node move runs
            // directly.
            if (route.getRoutePillars().isEmpty() && targetRoute.getRoutePillars().isEmpty())
            {
                redistribute = false;
            }
            // A route whose last pillar is not extendable keeps redistribute true and is
            // synchronized in full. So is a route without pillars facing a target that has
            // pillars.
            if (!route.getRoutePillars().isEmpty() && redistribute)
            {
                com.draravan.jopt.member.unit.node.IPillarNode lastPillar = (com.draravan.jopt.member.unit.node.IPillarNode)route.getRoutePillars().get(route.getRoutePillars().size() - 1);
                bool isExtendable = lastPillar is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode;
                com.draravan.jopt.member.unit.node.IPillarNode targetLastPillar = null;
                if (!targetRoute.getRoutePillars().isEmpty())
                {
                    targetLastPillar = (com.draravan.jopt.member.unit.node.IPillarNode)targetRoute.getRoutePillars().get(targetRoute.getRoutePillars().size() - 1);
                }
                // An extendable last pillar is compared apart from the others. If the remaining
                // pillars match, that pillar is appended to the target and the node move is used
                // instead of a full synchronization.
                if (isExtendable)
                {
                    // Example: route pillars [P1,P2,X] with X extendable, and target [P1,P2,Y]
                    // with Y extendable. Both lists become [P1,P2] and match, so X is appended to
                    // the target (Y stays) and the node move follows. A target of [P1,Q] would not
                    // match and leads to a full synchronization.
                    java.util.ArrayList pillars = new java.util.ArrayList(route.getRoutePillars());
                    pillars.remove((object)lastPillar);
                    java.util.ArrayList targetPillars = new java.util.ArrayList(targetRoute.getRoutePillars());
                    if (targetLastPillar is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode)
                    {
                        targetPillars.remove((object)targetLastPillar);
                    }
                    if (targetPillars.equals(pillars))
                    {
                        targetRoute.addRoutePillar(lastPillar);
                        redistribute = false;
                    }
                }
            }
            if (redistribute)
            {
                this.SynchronizeRoute(e, route, entity, curVisRes);
                return;
            }
            // The node move: the optimizables leave every route of the target entity, with
            // lockdown times written where a removal changed a route, and are then added to the
            // target route as none-optimizable elements.
            entity.getRoutes().stream().forEach(new RouteRedistributionConsumer(optimizeables, o1, o2));
            entity.setIsUnassessed(true);
            targetRoute.addAllToNoneOptimizableElements(optimizeables);
            targetRoute.setIsUnassessed(true);
        }

        /// <summary>
        /// True for a route other than route that holds any of the removed optimizables,
        /// none-optimizables or pillars.
        /// </summary>
        private static bool NeedsRedistribution(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List optimizeables, java.util.List noneOptimizeables, java.util.List pillars, com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate)
        {
            if ((object)candidate == (object)route)
            {
                return false;
            }
            // Collections.disjoint is false as soon as one equal element is shared, so a single
            // common pillar is enough to pick the candidate.
            return !java.util.Collections.disjoint(candidate.getRouteOptimizableElements(), optimizeables)
                || !java.util.Collections.disjoint(candidate.getRouteNoneOptimizableElements(), noneOptimizeables)
                || !java.util.Collections.disjoint(candidate.getRoutePillars(), pillars);
        }

        /// <summary>
        /// Cast applied after ElementNodeFilter has kept only INode elements, so it cannot fail in
        /// that pipeline.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode ToNode(com.draravan.jopt.member.unit.IOptimizationElement e)
        {
            return (com.draravan.jopt.member.unit.node.INode)e;
        }

        /// <summary>
        /// Unboxes the lockdown time onto the pillar; PillarLockdownConsumer calls it only when the
        /// Optional holds a value.
        /// </summary>
        private static void SetPillarLockdownTime(com.draravan.jopt.member.unit.node.IPillarNode pillar, java.lang.Long o)
        {
            pillar.setLockdownTime(o.longValue());
        }

        /// <summary>
        /// The first entity is the reference whose route at the given index is pushed onto the
        /// others. A null or empty list fails with IllegalStateException before any route is
        /// touched.
        /// </summary>
        private static com.draravan.jopt.member.bucket.entity.IEntity GetFirstEntity(java.util.List l)
        {
            if (l == null)
            {
                throw new java.lang.IllegalStateException("Entities can not be null.");
            }
            if (l.isEmpty())
            {
                throw new java.lang.IllegalStateException("Entities can not be empty.");
            }
            return (com.draravan.jopt.member.bucket.entity.IEntity)l.get(0);
        }

        private static void InsertEntityFirst(java.util.List res, com.draravan.jopt.member.bucket.entity.IEntity e, com.draravan.jopt.member.bucket.entity.IEntity e4)
        {
            res.add(0, e);
        }

        /// <summary>
        /// Returns a new list and leaves both inputs unchanged: the elements in their original
        /// order, minus every element equal to one in toRemove. Duplicates all go, so [a,b,a,c]
        /// minus [a] gives [b,c]; an empty toRemove returns a plain copy of elements.
        /// </summary>
        private static java.util.List Difference(java.util.List elements, java.util.List toRemove)
        {
            java.util.ArrayList list = new java.util.ArrayList(elements);
            list.removeAll(toRemove);
            return list;
        }

        /// <summary>
        /// Only non-empty lists touch the route, so routes that are left unchanged keep their
        /// assessment state.
        /// </summary>
        private static void RemoveElements(java.util.List optimizeables, java.util.List noneOptimizeables, java.util.List pillars, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            if (!optimizeables.isEmpty())
            {
                route.removeAllFromOptimizableElements(optimizeables);
                route.setIsUnassessed(true);
            }
            if (!noneOptimizeables.isEmpty())
            {
                route.getRouteNoneOptimizableElements().removeAll(noneOptimizeables);
                route.setIsUnassessed(true);
            }
            if (!pillars.isEmpty())
            {
                route.removeRoutePillars(pillars);
                route.setIsUnassessed(true);
            }
        }

        /// <summary>
        /// Only elements that are INode get a lockdown time; other optimization elements in the
        /// list pass through untouched, and nothing is written when o holds no value.
        /// </summary>
        private static void LockNodes(java.util.List l, java.util.Optional o, java.lang.Long optimizablesLockdownTime)
        {
            l.stream().filter(new ElementNodeFilter()).map(new ElementToNodeMapper()).forEach(new NodeLockdownConsumer(o));
        }

        /// <summary>
        /// Per-route step of the node move. Only when removeAllFromOptimizableElements returns true
        /// is the route flagged unassessed and, if o1 has a value, lockdown times written to the
        /// given nodes. A route that held none of them keeps its assessment state.
        /// </summary>
        private static void RemoveOptimizables(java.util.List optimizeables, java.util.Optional o1, java.util.Optional o2, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            if (route.removeAllFromOptimizableElements(optimizeables))
            {
                route.setIsUnassessed(true);
                o1.ifPresent(new LockdownClearConsumer(optimizeables, o2));
            }
        }

        /// <summary>
        /// Fixes a pillar on the route: it stops being optimizable and takes the lockdown time when
        /// o has one. It is attached to the route's current visiting resource only if no resource
        /// is attached yet, so an existing attachment is kept.
        /// </summary>
        private static void LockPillar(java.util.Optional o, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.IPillarNode node)
        {
            node.setOptimizable(false);
            o.ifPresent(new PillarLockdownConsumer(node));
            if (!node.isResourceAttached())
            {
                node.attachResource(route.getCurrentVisitingResource());
            }
        }

        /// <summary>
        /// Does nothing for an empty Optional; otherwise the boxed Long is unboxed onto the node.
        /// </summary>
        private static void SetNodeLockdownTime(java.util.Optional o, com.draravan.jopt.member.unit.node.INode node)
        {
            if (o.isPresent())
            {
                node.setLockdownTime(((java.lang.Long)o.get()).longValue());
            }
        }

        /// <summary>
        /// Filter step for LockNodes: non-node elements are dropped before the cast in ToNode.
        /// </summary>
        private static bool IsNodeElement(com.draravan.jopt.member.unit.IOptimizationElement e)
        {
            return e is com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Same as SetPillarLockdownTime; PillarLockdownApplyConsumer calls it from
        /// LockRoutePillar.
        /// </summary>
        private static void ApplyPillarLockdownTime(com.draravan.jopt.member.unit.node.IPillarNode pillar, java.lang.Long o)
        {
            pillar.setLockdownTime(o.longValue());
        }

        private static void AddEntityFirst(java.util.List l1, com.draravan.jopt.member.bucket.entity.IEntity e2, com.draravan.jopt.member.bucket.entity.IEntity e1)
        {
            l1.add(0, e2);
        }

        /// <summary>
        /// Same pipeline as LockNodes, for RedistributeOptimizableNodes: only INode elements are
        /// handled, and a lockdown time is written only when o has one.
        /// </summary>
        private static void ApplyNodesLockdown(java.util.List o_l, java.util.Optional o, java.lang.Long lockdownTime)
        {
            o_l.stream().filter(new NodeElementFilter()).map(new NodeElementMapper()).forEach(new NodeOptionalLockdownConsumer(o));
        }

        /// <summary>
        /// Same steps as LockPillar. The pillar consumers of RedistributeEntityRoutes and
        /// ProcessEntityRoutes call it when lockDown is true.
        /// </summary>
        private static void LockRoutePillar(java.util.Optional o, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.IPillarNode node)
        {
            node.setOptimizable(false);
            o.ifPresent(new PillarLockdownApplyConsumer(node));
            if (!node.isResourceAttached())
            {
                node.attachResource(route.getCurrentVisitingResource());
            }
        }

        /// <summary>
        /// Same as SetNodeLockdownTime; a missing value leaves the node unchanged.
        /// </summary>
        private static void ApplyNodeLockdownTime(java.util.Optional o, com.draravan.jopt.member.unit.node.INode node)
        {
            if (o.isPresent())
            {
                node.setLockdownTime(((java.lang.Long)o.get()).longValue());
            }
        }

        /// <summary>
        /// Cast paired with NodeElementFilter, which has already checked that the element is an
        /// INode.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsNode(com.draravan.jopt.member.unit.IOptimizationElement e)
        {
            return (com.draravan.jopt.member.unit.node.INode)e;
        }

        /// <summary>
        /// Filter step for ApplyNodesLockdown.
        /// </summary>
        private static bool IsNode(com.draravan.jopt.member.unit.IOptimizationElement e)
        {
            return e is com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// True when no distinct entity of l needs assessment according to NeedsAssessment; an
        /// empty list returns true. The results are collected before isEmpty is checked, so the
        /// filter runs on every distinct entity. Each route's latest-arrival map and flags are
        /// therefore refreshed even after a first entity that fails.
        /// </summary>
        public virtual bool AreAllRoutesAssessed(java.util.List l, int routeIndex, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
        {
            return ((java.util.List)l.stream().distinct().filter(new RouteAssessmentFilter(routeIndex, assessor)).collect(java.util.stream.Collectors.toList())).isEmpty();
        }

        /// <summary>
        /// Makes the first entity's route at curVisRes the common route for the listed entities,
        /// fixes it by lockdown or inactivation, copies that state to the other entities'
        /// unfinalized routes at the same index, and reassesses them all.
        /// </summary>
        public virtual void RedistributeEntityRoutes(java.util.List l, int curVisRes, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional optimizablesLockdownTime, java.util.Optional pillarsLockdownTime, bool lockDown)
        {
            com.draravan.jopt.member.bucket.entity.IEntity entityState = GetFirstEntity(l);
            // route is the reference. The following statement hands it to each distinct entity
            // whose route at curVisRes is another object, through ExchangeRoute and
            // SynchronizeRoute, before any state on route changes.
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entityState.getRoute(curVisRes);
            ((java.util.List)l.stream().distinct().filter(new RouteDifferenceFilter(curVisRes, route)).collect(java.util.stream.Collectors.toList())).stream().forEach(new ExchangeEntityRouteConsumer(this, entityState, route, curVisRes));
            // Lockdown marks the route locked and adds the finalized flag; otherwise the route
            // becomes inactive and gets the inactive flag. Either way it is then flagged
            // unassessed.
            if (lockDown)
            {
                route.setIsLockedDown(true);
                route.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.FinalizedRouteFinalizerFlag);
            }
            else
            {
                route.setIsInactive(true);
                route.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.InactiveRouteFinalizerFlag);
            }
            route.setIsUnassessed(true);
            // On lockdown the optimizables become none-optimizable. They are added to the
            // none-optimizable list before they are removed from the optimizable list. When
            // lockDown is false, or the route has no optimizables, this step is skipped.
            if (!route.getRouteOptimizableElements().isEmpty() && lockDown)
            {
                route.addAllToNoneOptimizableElements(route.getRouteOptimizableElements());
                route.removeAllFromOptimizableElements(route.getRouteOptimizableElements());
            }
            // On lockdown each pillar of the route is made non-optimizable, given
            // pillarsLockdownTime when present, and attached to the route's current visiting
            // resource if it has no resource yet.
            if (lockDown)
            {
                route.getRoutePillars().stream().forEach(new PillarAttachConsumer(pillarsLockdownTime, route));
            }
            java.util.List sameEntities = (java.util.List)l.stream().filter(new SameEntityFilter(entityState)).collect(java.util.stream.Collectors.toList());
            l.removeAll(sameEntities);
            sameEntities.stream().forEach(new InsertEntityConsumer(l, entityState));
            // Entities whose route at curVisRes is not finalized receive the same lockdown or
            // inactive state and flag on their own route at that index; distinct() stops an entity
            // listed twice from being handled twice.
            java.util.List openEntities = (java.util.List)l.stream().distinct().filter(new SharedRouteFilter(curVisRes)).collect(java.util.stream.Collectors.toList());
            if (!openEntities.isEmpty())
            {
                openEntities.stream().forEach(new ApplyLockdownConsumer(curVisRes, lockDown, route));
            }
            // Every entity left in l is reassessed once all route changes are done; this step has
            // no distinct(), so an entity listed twice is assessed twice.
            l.stream().forEach(new AssessEntityConsumer(ieca));
        }

        /// <summary>
        /// Same sequence as RedistributeEntityRoutes, but the reference entity is ie rather than
        /// the first element of the list. There is therefore no null or empty check on l, and no
        /// optimizables lockdown time is taken.
        /// </summary>
        public virtual void ProcessEntityRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, java.util.List l, int curVisRes, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional pillarsLockdownTime, bool lockDown)
        {
            // route is the reference; entities of l whose route at curVisRes is another object are
            // synchronized to it before it is locked down or made inactive.
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = ie.getRoute(curVisRes);
            ((java.util.List)l.stream().distinct().filter(new RouteMismatchFilter(curVisRes, route)).collect(java.util.stream.Collectors.toList())).stream().forEach(new ExchangeRouteIndexConsumer(this, ie, route, curVisRes));
            if (lockDown)
            {
                route.setIsLockedDown(true);
                route.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.FinalizedRouteFinalizerFlag);
            }
            else
            {
                route.setIsInactive(true);
                route.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.InactiveRouteFinalizerFlag);
            }
            route.setIsUnassessed(true);
            // On lockdown, as in RedistributeEntityRoutes, the optimizables are added to the
            // none-optimizable list before they are removed.
            if (!route.getRouteOptimizableElements().isEmpty() && lockDown)
            {
                route.addAllToNoneOptimizableElements(route.getRouteOptimizableElements());
                route.removeAllFromOptimizableElements(route.getRouteOptimizableElements());
            }
            if (lockDown)
            {
                route.getRoutePillars().stream().forEach(new PillarAttachResourceConsumer(pillarsLockdownTime, route));
            }
            java.util.List sameEntities = (java.util.List)l.stream().filter(new EntityMatchFilter(ie)).collect(java.util.stream.Collectors.toList());
            l.removeAll(sameEntities);
            sameEntities.stream().forEach(new EntityInsertConsumer(l, ie));
            // Other entities whose route at curVisRes is not finalized get the same state; every
            // entity of l is then reassessed.
            java.util.List openEntities = (java.util.List)l.stream().distinct().filter(new RouteIndexFilter(curVisRes)).collect(java.util.stream.Collectors.toList());
            if (!openEntities.isEmpty())
            {
                openEntities.stream().forEach(new LockdownApplyConsumer(curVisRes, lockDown, route));
            }
            l.stream().forEach(new EntityAssessConsumer(ieca));
        }

        /// <summary>
        /// Moves the given optimizables and pillars onto the first entity's route at curVisRes and
        /// fixes them there. Unlike the two lockdown methods, it sets no lockdown or inactive flag
        /// and reassesses nothing. Other distinct entities whose route at that index is another
        /// object go through RedistributeNodes, which either moves just these optimizables or
        /// synchronizes the whole route.
        /// </summary>
        public virtual void RedistributeOptimizableNodes(java.util.List l_inE, int curVisRes, java.util.List l_optimizable, java.util.List l_pillars, java.util.Optional optimizablesLockdownTime, java.util.Optional pillarsLockdownTime)
        {
            com.draravan.jopt.member.bucket.entity.IEntity e = GetFirstEntity(l_inE);
            // Reference route; the next statement runs RedistributeNodes for every other selected
            // entity before this route is changed.
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = e.getRoute(curVisRes);
            ((java.util.List)l_inE.stream().distinct().filter(new RouteEntityFilter(curVisRes, route)).collect(java.util.stream.Collectors.toList())).stream().forEach(new RouteExchangeConsumer(this, e, route, l_optimizable, curVisRes, optimizablesLockdownTime, pillarsLockdownTime));
            // Flagged unassessed even when nothing below changes the route.
            route.setIsUnassessed(true);
            // The given l_optimizable, not the route's whole optimizable list, is moved to
            // none-optimizable, and only when the route has any optimizables at all; lockdown
            // times are written only when optimizablesLockdownTime has a value.
            if (!route.getRouteOptimizableElements().isEmpty())
            {
                route.addAllToNoneOptimizableElements(l_optimizable);
                route.removeAllFromOptimizableElements(l_optimizable);
                optimizablesLockdownTime.ifPresent(new LockdownTimeConsumer(l_optimizable, pillarsLockdownTime));
            }
            // Each given pillar is fixed through LockPillar against this route, whether or not it
            // appears in the route's pillar list.
            l_pillars.stream().forEach(new PillarRouteAttachConsumer(pillarsLockdownTime, route));
            java.util.List excludedEntities = (java.util.List)l_inE.stream().filter(new EntityExclusionFilter(e)).collect(java.util.stream.Collectors.toList());
            l_inE.removeAll(excludedEntities);
            excludedEntities.stream().forEach(new EntityRemovalConsumer(l_inE, e));
        }

        /// <summary>
        /// Predicate wrapper that calls NeedsAssessment with a fixed route index and assessor.
        /// Testing an entity changes its route state, so running the test twice on an entity
        /// repeats those changes.
        /// </summary>
        private sealed class RouteAssessmentFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;
            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;

            internal RouteAssessmentFilter(int routeIndex, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
            {
                this.routeIndex = routeIndex;
                this.assessor = assessor;
            }

            public bool test(object e)
            {
                return RouteRedistributor.NeedsAssessment(routeIndex, assessor, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            /// <summary>
            /// and, negate and or delegate to the interface's default implementations; every nested
            /// predicate below follows the same pattern.
            /// </summary>
            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Selects entities whose route at routeIndex is a different object from the reference
        /// route, for RedistributeEntityRoutes.
        /// </summary>
        private sealed class RouteDifferenceFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal RouteDifferenceFilter(int routeIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.routeIndex = routeIndex;
                this.route = route;
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsDifferentRoute(routeIndex, route, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Hands each selected entity to ExchangeRoute as the target, together with the captured
        /// reference entity, route and index.
        /// </summary>
        private sealed class ExchangeEntityRouteConsumer : java.util.function.Consumer
        {
            private readonly RouteRedistributor owner;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            private readonly int routeIndex;

            internal ExchangeEntityRouteConsumer(RouteRedistributor owner, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int routeIndex)
            {
                this.owner = owner;
                this.entity = entity;
                this.route = route;
                this.routeIndex = routeIndex;
            }

            public void accept(object e)
            {
                owner.ExchangeRoute(entity, route, routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            /// <summary>
            /// andThen delegates to the Consumer default implementation; every nested consumer
            /// below does the same.
            /// </summary>
            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Locks each pillar of the reference route through LockRoutePillar when
        /// RedistributeEntityRoutes runs with lockDown true.
        /// </summary>
        private sealed class PillarAttachConsumer : java.util.function.Consumer
        {
            private readonly java.util.Optional lockdownTime;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal PillarAttachConsumer(java.util.Optional lockdownTime, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.lockdownTime = lockdownTime;
                this.route = route;
            }

            public void accept(object e)
            {
                RouteRedistributor.LockRoutePillar(lockdownTime, route, (com.draravan.jopt.member.unit.node.IPillarNode)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Tests each entity against the captured reference entity with HasDistinctElements, for
        /// RedistributeEntityRoutes.
        /// </summary>
        private sealed class SameEntityFilter : java.util.function.Predicate
        {
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal SameEntityFilter(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public bool test(object e)
            {
                return RouteRedistributor.HasDistinctElements(entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        private sealed class InsertEntityConsumer : java.util.function.Consumer
        {
            private readonly java.util.List entities;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal InsertEntityConsumer(java.util.List entities, com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entities = entities;
                this.entity = entity;
            }

            public void accept(object e)
            {
                RouteRedistributor.AddEntityFirst(entities, entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Keeps entities whose route at routeIndex is not finalized, for RedistributeEntityRoutes.
        /// </summary>
        private sealed class SharedRouteFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;

            internal SharedRouteFilter(int routeIndex)
            {
                this.routeIndex = routeIndex;
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsRouteNotFinalized(routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Applies the lockdown or inactive decision to each open entity through ApplyLockdown.
        /// </summary>
        private sealed class ApplyLockdownConsumer : java.util.function.Consumer
        {
            private readonly int routeIndex;
            private readonly bool lockDown;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal ApplyLockdownConsumer(int routeIndex, bool lockDown, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.routeIndex = routeIndex;
                this.lockDown = lockDown;
                this.route = route;
            }

            public void accept(object e)
            {
                RouteRedistributor.ApplyLockdown(routeIndex, lockDown, route, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Reassesses each entity of the list with the captured assessor, through Reassess.
        /// </summary>
        private sealed class AssessEntityConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;

            internal AssessEntityConsumer(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
            {
                this.assessor = assessor;
            }

            public void accept(object e)
            {
                RouteRedistributor.Reassess(assessor, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Same test as RouteDifferenceFilter, used by ProcessEntityRoutes.
        /// </summary>
        private sealed class RouteMismatchFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal RouteMismatchFilter(int routeIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.routeIndex = routeIndex;
                this.route = route;
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsDifferentRoute(routeIndex, route, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Same as ExchangeEntityRouteConsumer, for ProcessEntityRoutes, where the captured entity
        /// is ie.
        /// </summary>
        private sealed class ExchangeRouteIndexConsumer : java.util.function.Consumer
        {
            private readonly RouteRedistributor owner;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            private readonly int routeIndex;

            internal ExchangeRouteIndexConsumer(RouteRedistributor owner, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int routeIndex)
            {
                this.owner = owner;
                this.entity = entity;
                this.route = route;
                this.routeIndex = routeIndex;
            }

            public void accept(object e)
            {
                owner.ExchangeRoute(entity, route, routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// ProcessEntityRoutes' counterpart of PillarAttachConsumer; it also locks through
        /// LockRoutePillar.
        /// </summary>
        private sealed class PillarAttachResourceConsumer : java.util.function.Consumer
        {
            private readonly java.util.Optional lockdownTime;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal PillarAttachResourceConsumer(java.util.Optional lockdownTime, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.lockdownTime = lockdownTime;
                this.route = route;
            }

            public void accept(object e)
            {
                RouteRedistributor.LockRoutePillar(lockdownTime, route, (com.draravan.jopt.member.unit.node.IPillarNode)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// ProcessEntityRoutes' counterpart of SameEntityFilter, testing against ie with
        /// HasDistinctElements.
        /// </summary>
        private sealed class EntityMatchFilter : java.util.function.Predicate
        {
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal EntityMatchFilter(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public bool test(object e)
            {
                return RouteRedistributor.HasDistinctElements(entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        private sealed class EntityInsertConsumer : java.util.function.Consumer
        {
            private readonly java.util.List entities;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal EntityInsertConsumer(java.util.List entities, com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entities = entities;
                this.entity = entity;
            }

            public void accept(object e)
            {
                RouteRedistributor.AddEntityFirst(entities, entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// ProcessEntityRoutes' counterpart of SharedRouteFilter.
        /// </summary>
        private sealed class RouteIndexFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;

            internal RouteIndexFilter(int routeIndex)
            {
                this.routeIndex = routeIndex;
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsRouteNotFinalized(routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// ProcessEntityRoutes' counterpart of ApplyLockdownConsumer.
        /// </summary>
        private sealed class LockdownApplyConsumer : java.util.function.Consumer
        {
            private readonly int routeIndex;
            private readonly bool lockDown;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal LockdownApplyConsumer(int routeIndex, bool lockDown, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.routeIndex = routeIndex;
                this.lockDown = lockDown;
                this.route = route;
            }

            public void accept(object e)
            {
                RouteRedistributor.ApplyLockdown(routeIndex, lockDown, route, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// ProcessEntityRoutes' counterpart of AssessEntityConsumer.
        /// </summary>
        private sealed class EntityAssessConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;

            internal EntityAssessConsumer(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
            {
                this.assessor = assessor;
            }

            public void accept(object e)
            {
                RouteRedistributor.Reassess(assessor, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Strips the captured added elements from each route of the target entity during
        /// SynchronizeRoute, through RemoveElements.
        /// </summary>
        private sealed class RouteRemovalConsumer : java.util.function.Consumer
        {
            private readonly java.util.List optimizeables;
            private readonly java.util.List noneOptimizeables;
            private readonly java.util.List pillars;

            internal RouteRemovalConsumer(java.util.List optimizeables, java.util.List noneOptimizeables, java.util.List pillars)
            {
                this.optimizeables = optimizeables;
                this.noneOptimizeables = noneOptimizeables;
                this.pillars = pillars;
            }

            public void accept(object e)
            {
                RouteRedistributor.RemoveElements(optimizeables, noneOptimizeables, pillars, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Picks routes of the source entity, other than route itself, that hold any element the
        /// target route loses.
        /// </summary>
        private sealed class RedistributionFilter : java.util.function.Predicate
        {
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            private readonly java.util.List optimizeables;
            private readonly java.util.List noneOptimizeables;
            private readonly java.util.List pillars;

            internal RedistributionFilter(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List optimizeables, java.util.List noneOptimizeables, java.util.List pillars)
            {
                this.route = route;
                this.optimizeables = optimizeables;
                this.noneOptimizeables = noneOptimizeables;
                this.pillars = pillars;
            }

            public bool test(object e)
            {
                return RouteRedistributor.NeedsRedistribution(route, optimizeables, noneOptimizeables, pillars, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Synchronizes the target entity's counterpart of each picked route. Source and target
        /// keep their roles, so the recursion always pushes from the source entity into the target.
        /// </summary>
        private sealed class RouteRedistributeConsumer : java.util.function.Consumer
        {
            private readonly RouteRedistributor owner;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity source;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity target;

            internal RouteRedistributeConsumer(RouteRedistributor owner, com.draravan.jopt.member.bucket.entity.IEntity source, com.draravan.jopt.member.bucket.entity.IEntity target)
            {
                this.owner = owner;
                this.source = source;
                this.target = target;
            }

            public void accept(object e)
            {
                owner.RedistributeRoute(source, target, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Selects entities for RedistributeOptimizableNodes by reference inequality of their route
        /// at routeIndex.
        /// </summary>
        private sealed class RouteEntityFilter : java.util.function.Predicate
        {
            private readonly int routeIndex;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal RouteEntityFilter(int routeIndex, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.routeIndex = routeIndex;
                this.route = route;
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsOtherRoute(routeIndex, route, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Runs RedistributeNodes for each selected entity with the captured optimizables, index
        /// and both lockdown-time Optionals.
        /// </summary>
        private sealed class RouteExchangeConsumer : java.util.function.Consumer
        {
            private readonly RouteRedistributor owner;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            private readonly java.util.List optimizeables;
            private readonly int routeIndex;
            private readonly java.util.Optional optimizablesLockdownTime;
            private readonly java.util.Optional pillarsLockdownTime;

            internal RouteExchangeConsumer(RouteRedistributor owner, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List optimizeables, int routeIndex, java.util.Optional optimizablesLockdownTime, java.util.Optional pillarsLockdownTime)
            {
                this.owner = owner;
                this.entity = entity;
                this.route = route;
                this.optimizeables = optimizeables;
                this.routeIndex = routeIndex;
                this.optimizablesLockdownTime = optimizablesLockdownTime;
                this.pillarsLockdownTime = pillarsLockdownTime;
            }

            public void accept(object e)
            {
                owner.RedistributeNodes(entity, route, optimizeables, routeIndex, optimizablesLockdownTime, pillarsLockdownTime, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        private sealed class LockdownTimeConsumer : java.util.function.Consumer
        {
            private readonly java.util.List optimizeables;
            private readonly java.util.Optional lockdownTime;

            internal LockdownTimeConsumer(java.util.List optimizeables, java.util.Optional lockdownTime)
            {
                this.optimizeables = optimizeables;
                this.lockdownTime = lockdownTime;
            }

            public void accept(object e)
            {
                RouteRedistributor.ApplyNodesLockdown(optimizeables, lockdownTime, (java.lang.Long)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Fixes each given pillar onto the reference route through LockPillar, for
        /// RedistributeOptimizableNodes.
        /// </summary>
        private sealed class PillarRouteAttachConsumer : java.util.function.Consumer
        {
            private readonly java.util.Optional lockdownTime;
            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal PillarRouteAttachConsumer(java.util.Optional lockdownTime, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.lockdownTime = lockdownTime;
                this.route = route;
            }

            public void accept(object e)
            {
                RouteRedistributor.LockPillar(lockdownTime, route, (com.draravan.jopt.member.unit.node.IPillarNode)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Tests each entity against the first entity with HasExclusiveElements, for
        /// RedistributeOptimizableNodes.
        /// </summary>
        private sealed class EntityExclusionFilter : java.util.function.Predicate
        {
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal EntityExclusionFilter(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public bool test(object e)
            {
                return RouteRedistributor.HasExclusiveElements(entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        private sealed class EntityRemovalConsumer : java.util.function.Consumer
        {
            private readonly java.util.List entities;
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal EntityRemovalConsumer(java.util.List entities, com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entities = entities;
                this.entity = entity;
            }

            public void accept(object e)
            {
                RouteRedistributor.InsertEntityFirst(entities, entity, (com.draravan.jopt.member.bucket.entity.IEntity)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        private sealed class LockdownClearConsumer : java.util.function.Consumer
        {
            private readonly java.util.List optimizeables;
            private readonly java.util.Optional lockdownTime;

            internal LockdownClearConsumer(java.util.List optimizeables, java.util.Optional lockdownTime)
            {
                this.optimizeables = optimizeables;
                this.lockdownTime = lockdownTime;
            }

            public void accept(object e)
            {
                RouteRedistributor.LockNodes(optimizeables, lockdownTime, (java.lang.Long)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Keeps only INode elements for LockNodes.
        /// </summary>
        private sealed class ElementNodeFilter : java.util.function.Predicate
        {
            internal ElementNodeFilter()
            {
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsNodeElement((com.draravan.jopt.member.unit.IOptimizationElement)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Casts the kept elements to INode for LockNodes.
        /// </summary>
        private sealed class ElementToNodeMapper : java.util.function.Function
        {
            internal ElementToNodeMapper()
            {
            }

            public object apply(object e)
            {
                return RouteRedistributor.ToNode((com.draravan.jopt.member.unit.IOptimizationElement)e);
            }

            public java.util.function.Function compose(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            public java.util.function.Function andThen(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Writes the captured lockdown time, if it has a value, onto each node for LockNodes.
        /// </summary>
        private sealed class NodeLockdownConsumer : java.util.function.Consumer
        {
            private readonly java.util.Optional lockdownTime;

            internal NodeLockdownConsumer(java.util.Optional lockdownTime)
            {
                this.lockdownTime = lockdownTime;
            }

            public void accept(object e)
            {
                RouteRedistributor.SetNodeLockdownTime(lockdownTime, (com.draravan.jopt.member.unit.node.INode)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Sets the Long it receives as the captured pillar's lockdown time; LockPillar invokes it
        /// through Optional.ifPresent.
        /// </summary>
        private sealed class PillarLockdownConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            internal PillarLockdownConsumer(com.draravan.jopt.member.unit.node.IPillarNode pillar)
            {
                this.pillar = pillar;
            }

            public void accept(object e)
            {
                RouteRedistributor.SetPillarLockdownTime(pillar, (java.lang.Long)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Keeps only INode elements for ApplyNodesLockdown.
        /// </summary>
        private sealed class NodeElementFilter : java.util.function.Predicate
        {
            internal NodeElementFilter()
            {
            }

            public bool test(object e)
            {
                return RouteRedistributor.IsNode((com.draravan.jopt.member.unit.IOptimizationElement)e);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, e);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate e)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, e);
            }
        }

        /// <summary>
        /// Casts the kept elements to INode for ApplyNodesLockdown.
        /// </summary>
        private sealed class NodeElementMapper : java.util.function.Function
        {
            internal NodeElementMapper()
            {
            }

            public object apply(object e)
            {
                return RouteRedistributor.AsNode((com.draravan.jopt.member.unit.IOptimizationElement)e);
            }

            public java.util.function.Function compose(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            public java.util.function.Function andThen(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Writes the captured lockdown time, if it has a value, onto each node for
        /// ApplyNodesLockdown.
        /// </summary>
        private sealed class NodeOptionalLockdownConsumer : java.util.function.Consumer
        {
            private readonly java.util.Optional lockdownTime;

            internal NodeOptionalLockdownConsumer(java.util.Optional lockdownTime)
            {
                this.lockdownTime = lockdownTime;
            }

            public void accept(object e)
            {
                RouteRedistributor.ApplyNodeLockdownTime(lockdownTime, (com.draravan.jopt.member.unit.node.INode)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Runs RemoveOptimizables on each route of the target entity during the node move in
        /// RedistributeNodes.
        /// </summary>
        private sealed class RouteRedistributionConsumer : java.util.function.Consumer
        {
            private readonly java.util.List optimizeables;
            private readonly java.util.Optional optimizablesLockdownTime;
            private readonly java.util.Optional pillarsLockdownTime;

            internal RouteRedistributionConsumer(java.util.List optimizeables, java.util.Optional optimizablesLockdownTime, java.util.Optional pillarsLockdownTime)
            {
                this.optimizeables = optimizeables;
                this.optimizablesLockdownTime = optimizablesLockdownTime;
                this.pillarsLockdownTime = pillarsLockdownTime;
            }

            public void accept(object e)
            {
                RouteRedistributor.RemoveOptimizables(optimizeables, optimizablesLockdownTime, pillarsLockdownTime, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Sets the Long it receives as the captured pillar's lockdown time; LockRoutePillar
        /// invokes it through Optional.ifPresent.
        /// </summary>
        private sealed class PillarLockdownApplyConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            internal PillarLockdownApplyConsumer(com.draravan.jopt.member.unit.node.IPillarNode pillar)
            {
                this.pillar = pillar;
            }

            public void accept(object e)
            {
                RouteRedistributor.ApplyPillarLockdownTime(pillar, (java.lang.Long)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }
    }
}
