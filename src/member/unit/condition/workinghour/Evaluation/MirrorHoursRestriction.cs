/*
 * Keeps two linked lists per restriction, a master of owner id and required working hours and a
 * mirror of owner id and route index, and re-derives each from the other against the current
 * entity's routes. GetHoursForEntity picks the direction: from the mirror when no master exists
 * yet, otherwise from the master, and clears both lists when nothing matches. Evaluate runs that
 * sync, turns the mirror into routes and, if any of them is unassessed, hands them to the
 * subclass's EvaluateWithRoutes. ApplyCostAndViolations swaps the entity's stored cost for this
 * evaluator and collects violations. The per-route value is read and written only through the two
 * functions given to the constructor.
 */
using org.apache.commons.lang3.tuple;
using java.util;
using java.util.function;
using java.util.stream;
using java.lang;

namespace com.draravan.jopt.member.unit.condition.workinghour.Evaluation { 

    /// <summary>
    /// Working-hours restriction that keeps a list of required hours per owner (master) and the matching route positions (mirror) in sync,
    /// and books cost and violations for the routes of an entity that match them.
    /// </summary>
    public abstract partial class MirrorHoursRestriction : java.lang.Object, IWorkingHoursEvaluator
    {
      /// <summary>
      /// Owner id paired with required working hours, using hoursMatcher. It is null until
      /// MatchesHours adds the first entry or a sync rebuilds it from the mirror, and it is set
      /// back to null when a sync finds no matching route.
      /// </summary>
      private UniquePairList masterItems;

      /// <summary>
      /// Owner id paired with the index of a route in the entity's route list, using indexMatcher.
      /// It is filled by the list constructor or by a sync, and it is null whenever masterItems was
      /// cleared by a failed sync.
      /// </summary>
      private UniquePairList mirrorItems;

      /// <summary>
      /// Reads the value this restriction keeps on a route. GetRouteValue and AdjustRouteValue use
      /// it, so the stored value lives on the route, not in this object.
      /// </summary>
      private readonly ToDoubleFunction routeValueGetter;

      /// <summary>
      /// Writes the value this restriction keeps on a route, used by SetRouteValue and
      /// AdjustRouteValue.
      /// </summary>
      private readonly ObjDoubleConsumer routeValueSetter;

      /// <summary>
      /// Pair test for the master list: two working hours count as equal when HoursOverlap holds.
      /// It is shared by every instance and set in the static constructor.
      /// </summary>
      private static readonly BiPredicate hoursMatcher;

      /// <summary>
      /// Pair test for the mirror list, backed by IsSameIndex. It is shared by every instance and
      /// set in the static constructor.
      /// </summary>
      private static readonly BiPredicate indexMatcher;
      /// <summary>
      /// Assesses the cost and the violations of this restriction for the routes of an entity that match the mirror.
      /// </summary>
      /// <param name="entity"> single entity to be assessed </param>
      /// <param name="route"> single route to be assessed </param>
      /// <param name="routes"> routes of the entity that match the mirror </param>
      /// <param name="costAdjuster"> cost adjuster </param>
      /// <param name="propertyProvider"> property provider </param>
      /// <param name="apply"> true, if the restriction should be really applied, false, if it should only be simulated </param>
      /// <returns> result of the assessment </returns>
      ///
      public abstract com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult EvaluateWithRoutes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List routes, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, bool apply);
      /// <summary>
      /// Getter, whether this restriction applies.
      /// </summary>
      /// <returns> true, if the restriction applies, false otherwise </returns>
      ///
      public abstract bool IsApplicable();
      /// <summary>
      /// Getter </summary>
      /// <returns> a textual description of this restriction </returns>
      ///
      public abstract string GetDescription();
      protected internal static void ClearState()
      {
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public Optional GetOptionalLimit()
      {
        // Exposes the mirror as the limit. The result is empty until a mirror exists, and again
        // after a sync that cleared both lists.
        return Optional.ofNullable((object)mirrorItems);
      }
      /// <summary>
      /// Tests whether the route at index is currently visited by the pair's owner id, a string
      /// compared with equals, and has duty hours matching the pair's hours. The owner check runs
      /// first, so hoursMatcher is never asked about routes of other owners.
      /// </summary>
      private static bool RouteMatchesHours(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair, int index)
      {
        com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
        // The route is fetched by position without a bounds check. Callers only pass indices in
        // the range from 0 to the route count.
        if (java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.IOptimizationElement)(route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)entity.getRoutes().@get(index)).getCurrentVisitingResource()).getId(), pair.getLeft()))
        {
          // The master hours go first and the route's duty hours second. HoursOverlap treats both
          // alike, so the order does not change the answer.
          return hoursMatcher.test(pair.getRight(), (object)(com.draravan.jopt.member.unit.hours.IWorkingHours)(object)route.getRouteDutyHours());
        }
         return false;
      }
      /// <summary>
      /// Boxes the getter's primitive double. ApplyCostAndViolations compares this value with zero
      /// before it books cost.
      /// </summary>
      public java.lang.Double GetRouteValue(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
      {
        return java.lang.Double.valueOf(routeValueGetter.applyAsDouble((object)iler));
      }
      /// <summary>
      /// Two hours match when they are the same object, when their time windows have the same start
      /// and end, or when the correlator reports an overlap greater than zero. The cheaper checks
      /// run first, so the correlator is built only when they fail.
      /// </summary>
      private static bool HoursOverlap(com.draravan.jopt.member.unit.hours.IWorkingHours first, com.draravan.jopt.member.unit.hours.IWorkingHours second)
      {
        if ((object)first == (object)second)
        {
          return true;
        }
        
        // Both arguments are cast to IDutyHours here. Hours that are not duty hours would fail on
        // this cast.
        if (((com.draravan.jopt.member.unit.hours.IDutyHours)first).getTimeWindow().hasSameStartAndEnd(((com.draravan.jopt.member.unit.hours.IDutyHours)second).getTimeWindow()))
        {
          return true;
        }
       
        // A new correlator is made for each call, so no correlation state is carried from one
        // comparison to the next.
        com.draravan.jopt.member.unit.hours.DutyHoursCorrelator correlator;
        ((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)(correlator = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator())).setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)first, (com.draravan.jopt.member.unit.hours.IDutyHours)second);
        // Only an overlap strictly greater than zero counts. Windows that merely touch, with a
        // zero overlap, do not match here unless the check above already matched them.
        if (((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)correlator).getOverlap() > 0L)
        {
          return true;
        }
        return false;
      }
      /// <summary>
      /// Returns true only when both Integer arguments are the same object, with no numeric
      /// comparison.
      /// </summary>
      private static bool IsSameIndex(java.lang.Integer first, java.lang.Integer second)
      {
        if ((object)first == (object)second)
        {
          return true;
        }
        return false;
      }
      /// <summary>
      /// Sets the actor routes on the violation it is given and returns that same violation, so it
      /// can sit inside a stream map step.
      /// </summary>
      private static com.draravan.jopt.member.unit.violation.IViolation AssignViolationRoutes(java.util.List routes, com.draravan.jopt.member.unit.violation.IViolation violation)
      {
        violation.setViolationActorRoutes(routes);
        return violation;
      }
      /// <summary>
      /// Unwraps the OptionalInt found by FindRouteIndex into a boxed Integer. It is only reached
      /// after HasIndex has filtered out empty results, so getAsInt does not meet an empty value.
      /// </summary>
      private static Pair ToIndexPair(Pair pair)
      {
        return Pair.of(pair.getLeft(), java.lang.Integer.valueOf(((OptionalInt)pair.getRight()).getAsInt()));
      }
      /// <summary>
      /// Orders pairs by index, ascending. For example, indices 7 and 3 give a positive result, so
      /// 3 sorts first. The int values are widened to double before they are compared.
      /// </summary>
      private static int CompareByIndex(Pair first, Pair second)
      {
        return java.lang.Double.compare((double)((java.lang.Integer)first.getRight()).intValue(), (double)((java.lang.Integer)second.getRight()).intValue());
      }
      /// <summary>
      /// Master-first sync. It builds the mirror from the master, then rebuilds the master from
      /// that mirror, so both lists end up holding only owners that have a matching route in this
      /// entity.
      /// </summary>
      private Optional SyncFromMaster(com.draravan.jopt.member.bucket.entity.IEntity entity)
      {
        // This path needs a master. GetHoursForEntity only comes here when masterItems is not
        // null.
        if ((object)masterItems == null)
        {
          throw new java.lang.IllegalStateException("Unexpected error. The masterItem does not exist.");
        }
        
        Optional mirror;
        // An empty mirror means no route of this entity matches any master entry.
        if (!(mirror = BuildMirror(entity, masterItems)).isPresent())
        {
          // Both lists are dropped together. After this, IsValid returns false and the next
          // GetHoursForEntity throws.
          masterItems = null;
          mirrorItems = null;
          return Optional.empty();
        }
        
        // The mirror must be stored before BuildMaster runs, because the master is rebuilt from
        // this field.
        mirrorItems = (UniquePairList)(object)mirror.@get();
        Optional master;
        // Every mirror index was found by matching the owner on that same route, so LookupRoute
        // should find each one again. An empty master here is therefore treated as an internal
        // error.
        if (!(master = BuildMaster(entity, mirrorItems)).isPresent())
        {
          throw new java.lang.IllegalStateException("Unexpected error. The masterItem and the mirrorMaster cannot be synched.");
        }
        
        masterItems = (UniquePairList)(object)master.@get();
        return Optional.of((object)masterItems);
      }
      /// <summary>
      /// Pairs the owner with the index of the first route matching the owner and hours, scanning
      /// from 0 upward. The index is an empty OptionalInt when no route matches.
      /// </summary>
      private static Pair FindRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
      {
        object owner = pair.getLeft();
        return Pair.of(owner, IntStream.range(0, entity.getRoutes().size()).filter(new RouteMatchCopyPredicate(entity, pair)).findFirst());
      }
      /// <summary>
      /// Filter step that keeps only pairs for which FindRouteIndex found a route.
      /// </summary>
      private static bool HasIndex(Pair pair)
      {
        return ((OptionalInt)pair.getRight()).isPresent();
      }
      /// <summary>
      /// Mirror-first sync, the reverse of SyncFromMaster. It reads the owners and hours off the
      /// mirrored routes, then recomputes the mirror from that master, so each index becomes the
      /// first matching route.
      /// </summary>
      private Optional SyncFromMirror(com.draravan.jopt.member.bucket.entity.IEntity entity)
      {
        if ((object)mirrorItems == null)
        {
          throw new java.lang.IllegalStateException("Unexpected error. The mirrorItem does not exist.");
        }
        
        Optional master;
        // The master is empty when no mirrored index still points at a route visited by its owner,
        // for example because the index is past the end of the route list or the route now has
        // another visiting resource.
        if (!(master = BuildMaster(entity, mirrorItems)).isPresent())
        {
          // Both lists are cleared, as in SyncFromMaster. The constructed mirror is lost at this
          // point.
          masterItems = null;
          mirrorItems = null;
          return Optional.empty();
        }
        
        masterItems = (UniquePairList)(object)master.@get();
        Optional mirror;
        // Each master entry was read from a route of this owner, so at least that route should
        // match again. An empty mirror is treated as an internal error.
        if (!(mirror = BuildMirror(entity, masterItems)).isPresent())
        {
          throw new java.lang.IllegalStateException("Unexpected error. The masterItem and the mirrorMaster cannot be synched.");
        }
        
        mirrorItems = (UniquePairList)(object)mirror.@get();
        return Optional.of((object)masterItems);
      }
      /// <summary>
      /// Looks up the route at the pair's index and keeps it only if the index is below the route
      /// count and that route's visiting resource id equals the owner. Otherwise the right side of
      /// the result is an empty Optional.
      /// </summary>
      private static Pair LookupRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
      {
        Optional route = Optional.empty();
        // For example, with 3 routes, index 3 fails this check and yields an empty Optional
        // instead of throwing.
        if (entity.getRoutes().size() > ((java.lang.Integer)pair.getRight()).intValue())
        {
          com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate;
          if (java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.IOptimizationElement)(candidate = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)entity.getRoutes().@get(((java.lang.Integer)pair.getRight()).intValue())).getCurrentVisitingResource()).getId(), pair.getLeft()))
          {
            route = Optional.of((object)candidate);
          }
        }
        return Pair.of(pair.getLeft(), route);
      }
      /// <summary>
      /// Replaces the route with its duty hours, giving an owner-and-hours pair for the master. It
      /// is only reached after HasRoute has filtered out empty lookups.
      /// </summary>
      private static Pair ToDutyHoursPair(Pair pair)
      {
        return Pair.of(pair.getLeft(), (com.draravan.jopt.member.unit.hours.IWorkingHours)(object)((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)((Optional)pair.getRight()).@get()).getRouteDutyHours());
      }
      /// <summary>
      /// Fetches the route through entity.getRoute with no owner check. Evaluate relies on the sync
      /// just before it to have set indices valid for this entity.
      /// </summary>
      private static com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetRouteAt(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
      {
        return entity.getRoute(((java.lang.Integer)pair.getRight()).intValue());
      }
      /// <summary>
      /// Filter step that keeps only pairs for which LookupRoute found a route.
      /// </summary>
      private static bool HasRoute(Pair pair)
      {
        return ((Optional)pair.getRight()).isPresent();
      }
      /// <summary>
      /// Default constructor.
      /// </summary>
      /// <param name="tdf"> function returning the stored value of a given route </param>
      /// <param name="odc"> consumer setting the stored value of a given route </param>
      ///
      public MirrorHoursRestriction(ToDoubleFunction tdf, ObjDoubleConsumer odc)
      {
        // Both lists stay null with this constructor, so MatchesHours must add at least one entry
        // before GetHoursForEntity is called, or that call throws.
        routeValueSetter = odc;
        routeValueGetter = tdf;
      }
      /// <summary>
      /// Constructor starting from the mirror: pairs of owner id and route index.
      /// </summary>
      ///
      public MirrorHoursRestriction(java.util.List l, ToDoubleFunction tdf, ObjDoubleConsumer odc) : this(tdf, odc)
      {
        // The mirror is filled from the given pairs through TryAdd and the master stays null, so
        // the first GetHoursForEntity takes the SyncFromMirror path.
        mirrorItems = new UniquePairList(indexMatcher);
        ((java.util.Collection)l).stream().forEach(new MirrorPairConsumer(mirrorItems));
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult Evaluate(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool apply)
      {
        // Both lists are synced against this entity before any routes are looked up, so route
        // positions built for an earlier entity are never reused.
        this.GetHoursForEntity(ie);
        // The sync may have cleared both lists, so the mirror is read again rather than assumed to
        // exist.
        Optional mirror = Optional.ofNullable((object)mirrorItems);
        
        // A null result, not an empty EntityRestrictionResult, signals that nothing in this entity
        // matches the restriction.
        if (!mirror.isPresent())
        {
          return null;
        }

        // The mirror is sorted by index in BuildMirror, so the routes come out in route order.
        java.util.List routes = (java.util.List)(object)((java.util.Collection)((UniquePairList)(object)mirror.@get()).GetPairs()).stream().map(new RouteByIndexFunction(ie)).collect(Collectors.toList());
        // If every matched route is already assessed, nothing is evaluated and an empty result is
        // returned.
        if (((java.util.Collection)routes).stream().noneMatch(new UnassessedRoutePredicate()))
        {
          return new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
        }

        // The matched routes go to the subclass, which is expected to build cost and violation
        // pairs for ApplyCostAndViolations.
        return this.EvaluateWithRoutes(ie, iler, routes, costAdjuster, ipp, apply);
      }
      /// <summary>
      /// Replaces the constraint cost the entity holds for <code>evaluator</code> by the summed cost of <code>l2</code>, books that cost on an unassessed route
      /// and, if <code>apply</code> is set, collects the violations of <code>l2</code> with <code>l1</code> as their actor routes.
      /// </summary>
      /// <param name="evaluator"> evaluator the cost belongs to </param>
      /// <param name="ie"> single entity to be assessed </param>
      /// <param name="iler"> single route to be assessed </param>
      /// <param name="l1"> routes that cause the violations </param>
      /// <param name="l2"> pairs of cost and optional violation </param>
      /// <param name="apply"> true, if the result should be applied, false, if it should only be simulated </param>
      /// <returns> result of the assessment (i.e. EntityRestrictionResult) </returns>
      ///
      public static com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult ApplyCostAndViolations(IWorkingHoursEvaluator evaluator, com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, java.util.List l1, java.util.List l2, bool apply)
      {
        // The cost booked earlier for this evaluator, or 0 when none is stored, is read from the
        // entity's per-constraint map.
        double previousCost = ((java.lang.Double)(object)ie.getMultiWorkingHoursConstraintController().getConstraint2CostItemMap().getOrDefault((object)evaluator, (object)java.lang.Double.valueOf(0d))).doubleValue();
        // Subtracting the old cost before adding the new one keeps the entity total from counting
        // this evaluator twice. For example, an old cost of 5 and a new cost of 2 change the total
        // by minus 5, then plus 2.
        ie.getMultiWorkingHoursConstraintController().addWorkingHourConstraintCost(-previousCost);
        // A negative stored value on a route that is still unassessed is rejected before any new
        // cost is recorded, though after the old cost has already been subtracted.
        if (evaluator.GetRouteValue(iler).doubleValue() < 0d && iler.isUnassessed())
        {
          throw new java.lang.IllegalStateException();
        }
        
        // The left side of each pair in l2 must be a Number. For example, pairs with costs 1.5 and
        // 2 sum to 3.5, and an empty l2 sums to 0.
        double cost = ((java.util.Collection)l2).stream().mapToDouble(new PairLeftDoubleFunction()).sum();
        // The map entry is written even when the cost is 0, so the next call subtracts exactly
        // what was recorded here.
        ie.getMultiWorkingHoursConstraintController().putConstraint2CostItem(evaluator, cost);
        // Only a positive cost is added back. A zero or negative sum leaves the total reduced by
        // the old cost only.
        if (cost > 0d)
        {
          ie.getMultiWorkingHoursConstraintController().addWorkingHourConstraintCost(cost);
        }
       
        // The cost is booked on the route and added to its stored value only when the route is
        // unassessed and apply is set. A simulated run changes only the entity-level figures
        // above.
        if (iler.isUnassessed() && apply)
        {
          iler.getRouteCostAndViolationController().addCost(cost);
          // Adds the cost to the route's stored value rather than replacing it.
          evaluator.AdjustRouteValue(iler, java.lang.Double.valueOf(cost));
        }
        
        com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult result = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
        // Violations are gathered only when apply is set. In simulation the result carries no
        // violations.
        if (apply)
        {
          // Pairs whose right side is an empty Optional add cost but no violation. Every kept
          // violation gets the same l1 list as its actor routes.
          java.util.List violations = (java.util.List)(object)((java.util.Collection)l2).stream().map(new PairOptionalValueFunction()).filter(new OptionalPresentPredicate()).map(new OptionalViolationFunction()).map(new ViolationRoutesAssigner(l1)).collect(Collectors.toList());
          result.addViolations(violations);
        }
      
        return result;
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public void SetRouteValue(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, java.lang.Double d)
      {
        routeValueSetter.accept((object)iler, d.doubleValue());
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public void AdjustRouteValue(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, java.lang.Double d)
      {
        // Reads the current value and writes back the sum. For example, a stored 1.5 adjusted by 2
        // becomes 3.5.
        d = java.lang.Double.valueOf(this.GetRouteValue(iler).doubleValue() + d.doubleValue());
        routeValueSetter.accept((object)iler, d.doubleValue());
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public bool IsValid()
      {
        // The restriction counts as valid while either list exists. Both lists are null only
        // before any input, or after a sync has cleared them.
        if ((object)masterItems != null || (object)mirrorItems != null)
        {
          return true;
        }
        
        return false;
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public bool MatchesHours(string str, com.draravan.jopt.member.unit.hours.IWorkingHours iwh)
      {
        // A null owner or null hours is rejected before anything is stored.
        if (iwh == null || str == null)
        {
          throw new java.lang.IllegalStateException("Hours and owner can not be null!");
        }
        
        // The master list is created on the first call, with hoursMatcher as its pair test.
        if ((object)masterItems == null)
        {
          masterItems = new UniquePairList(hoursMatcher);
          return masterItems.TryAdd(str, (object)iwh);
        }
        
        // Returns the result of TryAdd as reported by the master list.
        return masterItems.TryAdd(str, (object)iwh);
      }
      /// <summary>
      /// {@inheritDoc} </summary>
      ///
      public Optional GetHoursForEntity(com.draravan.jopt.member.bucket.entity.IEntity ie)
      {
        // With neither list present, there is nothing to sync from.
        if ((object)masterItems == null && (object)mirrorItems == null)
        {
          throw new java.lang.IllegalStateException("Unexpected error. The masterItem and the mirror master does not exist.");
        }
        
        // The mirror is used only while no master exists. After any successful sync the master is
        // set, so later calls go master-first.
        if ((object)masterItems == null)
        {
          return this.SyncFromMirror(ie);
        }

        // Returns the rebuilt master, or an empty Optional when the sync cleared both lists.
        return this.SyncFromMaster(ie);
      }
      /// <summary>
      /// Returns the index of the first route matching the pair's owner and hours. Unlike
      /// FindRouteIndex, it does not pair the result with the owner.
      /// </summary>
      private static OptionalInt FindFirstMatchingIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
      {
        return IntStream.range(0, entity.getRoutes().size()).filter(new RouteMatchPredicate(entity, pair)).findFirst();
      }
      /// <summary>
      /// The mirror of a master: for each owner and hours the index of the first matching route, in
      /// index order. Empty when no route matches.
      /// </summary>
      private static Optional BuildMirror(com.draravan.jopt.member.bucket.entity.IEntity entity, UniquePairList master)
      {
        // Indices are first boxed, then sorted ascending before being added, so the mirror lists
        // owners in route order. Owners whose hours match no route are dropped.
        UniquePairList mirror = new UniquePairList(indexMatcher);
        ((java.util.Collection)master.GetPairs()).stream().map(new PairRouteIndexFunction(entity)).filter(new PairIndexPresentPredicate()).map(new PairIndexValueFunction()).sorted(new PairIndexComparator()).forEach(new MirrorPairConsumer(mirror));
        // An empty mirror is reported as an empty Optional, which the sync methods treat as a
        // failure to match.
        return mirror.GetPairs().isEmpty() ? Optional.empty() : Optional.of((object)mirror);
      }
      /// <summary>
      /// The master of a mirror: owner and duty hours of each mirrored route that still belongs to
      /// its owner. Empty when none does.
      /// </summary>
      private static Optional BuildMaster(com.draravan.jopt.member.bucket.entity.IEntity entity, UniquePairList mirror)
      {
        // Mirror entries whose index is out of range, or whose route now has another visiting
        // resource, are dropped. The rest yield owner and duty-hours pairs.
        UniquePairList master = new UniquePairList(hoursMatcher);
        ((java.util.Collection)mirror.GetPairs()).stream().map(new PairRouteLookupFunction(entity)).filter(new PairOptionalPresentPredicate()).map(new PairRouteDutyHoursFunction()).forEach(new MasterPairConsumer(master));
        // As in BuildMirror, no surviving pair means an empty Optional.
        return master.GetPairs().isEmpty() ? Optional.empty() : Optional.of((object)master);
      }
      /// <summary>
      /// Wraps masterItems, so the result is empty while it is null.
      /// </summary>
      private Optional GetMasterItems()
      {
        return Optional.ofNullable((object)masterItems);
      }
      /// <summary>
      /// Both matchers are stateless, so one instance of each is shared by every list and every
      /// instance.
      /// </summary>
      static MirrorHoursRestriction()
      {
        hoursMatcher = new WorkingHoursEqualityPredicate();
        indexMatcher = new IntegerIdentityPredicate();
      }
      /// <summary>
      /// Stream sink that adds each pair to the given list through TryAdd and discards the result.
      /// It fills the mirror in the constructor and in BuildMirror.
      /// </summary>
      private sealed class MirrorPairConsumer : java.util.function.Consumer
      {
        private readonly UniquePairList pairs;
        internal MirrorPairConsumer(UniquePairList pairs)
        {
          this.pairs = pairs;
        }
        public void accept(object value)
        {
          pairs.TryAdd((Pair)value);
        }
        public Consumer andThen(Consumer after)
        {
          return Consumer.__DefaultMethods.andThen((Consumer)this, after);
        }
      }
      /// <summary>
      /// Stream sink that adds each owner and hours pair to the master list built in BuildMaster,
      /// discarding the TryAdd result.
      /// </summary>
      private sealed class MasterPairConsumer : java.util.function.Consumer
      {
        private readonly UniquePairList pairs;
        internal MasterPairConsumer(UniquePairList pairs)
        {
          this.pairs = pairs;
        }
        public void accept(object value)
        {
          pairs.TryAdd((Pair)value);
        }
        public Consumer andThen(Consumer after)
        {
          return Consumer.__DefaultMethods.andThen((Consumer)this, after);
        }
      }
      /// <summary>
      /// Maps a mirror pair to the entity's route at its index, through GetRouteAt.
      /// </summary>
      private sealed class RouteByIndexFunction : java.util.function.Function
      {
        private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal RouteByIndexFunction(com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
          this.entity = entity;
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.GetRouteAt(entity, (Pair)value);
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
      /// Matches routes that are still unassessed. Evaluate uses it with noneMatch to skip
      /// evaluation when all matched routes are already assessed.
      /// </summary>
      private sealed class UnassessedRoutePredicate : java.util.function.Predicate
      {
        internal UnassessedRoutePredicate()
        {
        }
        public bool test(object value)
        {
          return ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value).isUnassessed();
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
      /// Reads a pair's left side as a double, for the cost sum in ApplyCostAndViolations.
      /// </summary>
      private sealed class PairLeftDoubleFunction : java.util.function.ToDoubleFunction
      {
        internal PairLeftDoubleFunction()
        {
        }
        public double applyAsDouble(object value)
        {
          return ((java.lang.Number)((Pair)value).getLeft()).doubleValue();
        }
      }
      /// <summary>
      /// Extracts a pair's right side, the optional violation.
      /// </summary>
      private sealed class PairOptionalValueFunction : java.util.function.Function
      {
        internal PairOptionalValueFunction()
        {
        }
        public object apply(object value)
        {
          return (Optional)((Pair)value).getRight();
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
      /// Keeps only present optionals, so pairs without a violation are dropped.
      /// </summary>
      private sealed class OptionalPresentPredicate : java.util.function.Predicate
      {
        internal OptionalPresentPredicate()
        {
        }
        public bool test(object value)
        {
          return ((Optional)value).isPresent();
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
      /// Unwraps a present optional into its violation.
      /// </summary>
      private sealed class OptionalViolationFunction : java.util.function.Function
      {
        internal OptionalViolationFunction()
        {
        }
        public object apply(object value)
        {
          return (com.draravan.jopt.member.unit.violation.IViolation)(object)((Optional)value).@get();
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
      /// Holds the actor routes and attaches that same list to every violation it maps.
      /// </summary>
      private sealed class ViolationRoutesAssigner : java.util.function.Function
      {
        private readonly java.util.List routes;
        internal ViolationRoutesAssigner(java.util.List routes)
        {
          this.routes = routes;
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.AssignViolationRoutes(routes, (com.draravan.jopt.member.unit.violation.IViolation)value);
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
      /// Maps a mirror pair to an owner and optional-route pair, through LookupRoute with the
      /// entity captured at construction.
      /// </summary>
      private sealed class PairRouteLookupFunction : java.util.function.Function
      {
        private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal PairRouteLookupFunction(com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
          this.entity = entity;
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.LookupRoute(entity, (Pair)value);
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
      /// Keeps owner pairs whose route lookup succeeded.
      /// </summary>
      private sealed class PairOptionalPresentPredicate : java.util.function.Predicate
      {
        internal PairOptionalPresentPredicate()
        {
        }
        public bool test(object value)
        {
          return MirrorHoursRestriction.HasRoute((Pair)value);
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
      /// Turns an owner and route pair into an owner and duty-hours pair.
      /// </summary>
      private sealed class PairRouteDutyHoursFunction : java.util.function.Function
      {
        internal PairRouteDutyHoursFunction()
        {
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.ToDutyHoursPair((Pair)value);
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
      /// Orders pairs by their Integer index, ascending, through CompareByIndex. Only compare
      /// carries logic, and the remaining members delegate to the interface defaults.
      /// </summary>
      private sealed class PairIndexComparator : java.util.Comparator
      {
        internal PairIndexComparator()
        {
        }
        public int compare(object first, object second)
        {
          return MirrorHoursRestriction.CompareByIndex((Pair)first, (Pair)second);
        }
        public Comparator thenComparing(Comparator other)
        {
          return Comparator.__DefaultMethods.thenComparing((Comparator)this, other);
        }
        public bool equals(object other)
        {
          return java.lang.Object.instancehelper_equals((object)this, other);
        }
        public Comparator reversed()
        {
          return Comparator.__DefaultMethods.reversed((Comparator)this);
        }
        public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
        {
          return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor, keyComparator);
        }
        public Comparator thenComparing(Function keyExtractor)
        {
          return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor);
        }
        public Comparator thenComparingInt(ToIntFunction keyExtractor)
        {
          return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, keyExtractor);
        }
        public Comparator thenComparingLong(ToLongFunction keyExtractor)
        {
          return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, keyExtractor);
        }
        public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
        {
          return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, keyExtractor);
        }
      }
      /// <summary>
      /// Maps a master pair to an owner and OptionalInt pair, holding the first route index that
      /// matches.
      /// </summary>
      private sealed class PairRouteIndexFunction : java.util.function.Function
      {
        private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
        internal PairRouteIndexFunction(com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
          this.entity = entity;
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.FindRouteIndex(entity, (Pair)value);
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
      /// Keeps owner pairs whose index lookup found a route.
      /// </summary>
      private sealed class PairIndexPresentPredicate : java.util.function.Predicate
      {
        internal PairIndexPresentPredicate()
        {
        }
        public bool test(object value)
        {
          return MirrorHoursRestriction.HasIndex((Pair)value);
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
      /// Unwraps the OptionalInt index into a boxed Integer.
      /// </summary>
      private sealed class PairIndexValueFunction : java.util.function.Function
      {
        internal PairIndexValueFunction()
        {
        }
        public object apply(object value)
        {
          return MirrorHoursRestriction.ToIndexPair((Pair)value);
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
      /// Index filter used by FindFirstMatchingIndex. It tests each route position with
      /// RouteMatchesHours for one fixed pair.
      /// </summary>
      private sealed class RouteMatchPredicate : java.util.function.IntPredicate
      {
        private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
        private readonly Pair pair;
        internal RouteMatchPredicate(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
        {
          this.entity = entity;
          this.pair = pair;
        }
        public bool test(int index)
        {
          return MirrorHoursRestriction.RouteMatchesHours(entity, pair, index);
        }
        public IntPredicate and(IntPredicate other)
        {
          return IntPredicate.__DefaultMethods.@and((IntPredicate)this, other);
        }
        public IntPredicate negate()
        {
          return IntPredicate.__DefaultMethods.negate((IntPredicate)this);
        }
        public IntPredicate or(IntPredicate other)
        {
          return IntPredicate.__DefaultMethods.@or((IntPredicate)this, other);
        }
      }
      /// <summary>
      /// Same test as RouteMatchPredicate, used by FindRouteIndex when BuildMirror scans the
      /// routes.
      /// </summary>
      private sealed class RouteMatchCopyPredicate : java.util.function.IntPredicate
      {
        private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
        private readonly Pair pair;
        internal RouteMatchCopyPredicate(com.draravan.jopt.member.bucket.entity.IEntity entity, Pair pair)
        {
          this.entity = entity;
          this.pair = pair;
        }
        public bool test(int index)
        {
          return MirrorHoursRestriction.RouteMatchesHours(entity, pair, index);
        }
        public IntPredicate and(IntPredicate other)
        {
          return IntPredicate.__DefaultMethods.@and((IntPredicate)this, other);
        }
        public IntPredicate negate()
        {
          return IntPredicate.__DefaultMethods.negate((IntPredicate)this);
        }
        public IntPredicate or(IntPredicate other)
        {
          return IntPredicate.__DefaultMethods.@or((IntPredicate)this, other);
        }
      }
      /// <summary>
      /// Bridges hoursMatcher to HoursOverlap. Both arguments must be IWorkingHours, and in
      /// practice duty hours.
      /// </summary>
      private sealed class WorkingHoursEqualityPredicate : java.util.function.BiPredicate
      {
        internal WorkingHoursEqualityPredicate()
        {
        }
        public bool test(object first, object second)
        {
          return MirrorHoursRestriction.HoursOverlap((com.draravan.jopt.member.unit.hours.IWorkingHours)first, (com.draravan.jopt.member.unit.hours.IWorkingHours)second);
        }
        public BiPredicate and(BiPredicate other)
        {
          return BiPredicate.__DefaultMethods.@and((BiPredicate)this, other);
        }
        public BiPredicate negate()
        {
          return BiPredicate.__DefaultMethods.negate((BiPredicate)this);
        }
        public BiPredicate or(BiPredicate other)
        {
          return BiPredicate.__DefaultMethods.@or((BiPredicate)this, other);
        }
      }
      /// <summary>
      /// Bridges indexMatcher to IsSameIndex. Both arguments must be java.lang.Integer.
      /// </summary>
      private sealed class IntegerIdentityPredicate : java.util.function.BiPredicate
      {
        internal IntegerIdentityPredicate()
        {
        }
        public bool test(object first, object second)
        {
          return MirrorHoursRestriction.IsSameIndex((java.lang.Integer)first, (java.lang.Integer)second);
        }
        public BiPredicate and(BiPredicate other)
        {
          return BiPredicate.__DefaultMethods.@and((BiPredicate)this, other);
        }
        public BiPredicate negate()
        {
          return BiPredicate.__DefaultMethods.negate((BiPredicate)this);
        }
        public BiPredicate or(BiPredicate other)
        {
          return BiPredicate.__DefaultMethods.@or((BiPredicate)this, other);
        }
      }
    }
}
