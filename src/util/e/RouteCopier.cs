/*
 * Deep-copies an optimization entity and adds routes to the copy, keeping each resource's
 * duty-hours list in step with the routes that visit it. CopyEntity makes the copy by exporting
 * the entity to a config and applying that config to a fresh optimization. AddRoutes rejects
 * routes already in the entity, sends each new route through AddRoute on the copy, then validates
 * the copy and assesses its cost. AddRoute and TryAddRoute either give a route its own
 * single-hours copy of its resource, or slot it into the first free time gap among that resource's
 * existing routes. The nested classes wrap these helpers as stream predicates, consumers and
 * comparators.
 */
using org.apache.logging.log4j;
using util = java.util;
using function = java.util.function;
using entity = com.draravan.jopt.member.bucket.entity;
using route = com.draravan.jopt.member.bucket.route;
using resource = com.draravan.jopt.member.unit.resource;
using hour = com.draravan.jopt.member.unit.hours;
using types = com.draravan.jopt.config.types;
using ext = com.draravan.jopt.config.types.ext;
using assessment = com.draravan.jopt.assessment.costassessor;
using property = com.draravan.jopt.framework.inputplausibility.properties;
using mapping = com.draravan.jopt.config.convert.ConfigMapping;
using convert = com.draravan.jopt.config.convert;
using optimization = com.draravan.jopt.framework.body;
using plausibility = com.draravan.jopt.framework.inputplausibility;
using scheduling = com.draravan.jopt.util.Scheduling;

namespace com.draravan.jopt.util.e {
public class RouteCopier {
	/// <summary>
	/// Failure paths below log at debug level and return empty, false or nothing. CopyEntity's
	/// conversion error is the exception: it is logged at error level.
	/// </summary>
	private static readonly Logger logger = LogManager.getLogger(java.lang.Class.of(typeof(RouteCopier)));

	/// <summary>
	/// No instances; the class is used only through its static members.
	/// </summary>
	private RouteCopier() {
	}

	public static void NoOp() {
	}

	/// <summary>
	/// Returns a deep copy made by turning the entity into an export target, building a config from
	/// it, and applying that config to a new Optimization. The copy is that optimization's work
	/// entity. Only ConvertException is caught, and it yields empty; other exceptions propagate to
	/// the caller.
	/// </summary>
	public static util::Optional CopyEntity(entity::IEntity ie) {
	    try {
	      var target = convert::ExportTarget.of(ie);
	      var manifest = new ext::CoreExtensionManifest();
	      var config = convert::RouteBudget.CreateConfig(target, manifest, false);
	      optimization::IOptimization opt = new optimization::Optimization();
	      convert::RouteBudget.ApplyConfig(opt, config, new ext::CoreExtensionManifest());
	      return util::Optional.of(opt.getWorkEntity());
	    } catch (convert::ConvertException ex) {
	      logger.error("Copy operation failed.", ex);
	      return util::Optional.empty();
	    }
	}

	/// <summary>
	/// Unwraps the optional property provider, passing null when it is empty. The validator's
	/// Optional result is returned as is, and AddRoutes treats it as the validated entity.
	/// </summary>
	private static util::Optional ValidateCopy(entity::IEntity workEntity, util::Optional provider) {
	    if (provider.isPresent()) {
	      return plausibility::EntityPlausibilityValidator.ValidateEntity(workEntity, (property::IPropertyProvider) provider.get());
	    }

	    return plausibility::EntityPlausibilityValidator.ValidateEntity(workEntity, (property::IPropertyProvider) null);
	}

	/// <summary>
	/// Two routes share a slot when they visit the same resource id and point at the same index in
	/// that resource's duty-hours list.
	/// </summary>
	private static bool IsSameSlot(route::ILogicEntityRoute referenceRoute, route::ILogicEntityRoute otherRoute) {
	    if (otherRoute.getCurrentVisitingResource().getId() == referenceRoute.getCurrentVisitingResource().getId()
	        && otherRoute.getCurrentVisitingResourceWorkingHoursIndex()
	        == referenceRoute.getCurrentVisitingResourceWorkingHoursIndex()
	    ) {
	      return true;
	    }
	    return false;
	}

	/// <summary>
	/// True when the route at index starts at or after the new window's end, and the route before
	/// it (if any) ends at or before the new window's begin. Example: routes 8–10 and 12–14 with
	/// new window 10–12: index 0 fails because 8 &lt; 12; index 1 passes because 12 ≥ 12 and 10 ≤
	/// 10. Only neighbours are compared, so a true result marks a free gap only when the list is in
	/// time order.
	/// </summary>
	private static bool FitsBeforeIndex(util::List routes, long end, long begin, int index) {
	    if (((route::ILogicEntityRoute) routes.get(index)).getRouteDutyHours().getTimeWindow().getHoursBeginInMillis() >= end) {
	      if (index > 0) {
	        if (((route::ILogicEntityRoute) routes.get(index - 1)).getRouteDutyHours().getTimeWindow().getHoursEndInMillis() <= begin) {
	          return true;
	        }
	        return false;
	      }
	      return true;
	    }
	    return false;
	}

	private static bool IsNotContained(util::List routes, route::ILogicEntityRoute candidate) {
	    return !routes.contains(candidate);
	}

	/// <summary>
	/// Arguments are swapped, so sorting gives descending hours index. With indices 1 and 3,
	/// compare(1-route, 3-route) returns positive, so the index-3 route comes first.
	/// </summary>
	private static int CompareWorkingHoursIndex(route::ILogicEntityRoute first, route::ILogicEntityRoute second) {
	    return java.lang.Double.compare((double) second.getCurrentVisitingResourceWorkingHoursIndex(),
	            (double) first.getCurrentVisitingResourceWorkingHoursIndex());
	}

	/// <summary>
	/// True if any route in the list has the same resource and hours index as candidate.
	/// </summary>
	private static bool ContainsSameSlot(util::List routes, route::ILogicEntityRoute candidate) {
	    return routes.stream().anyMatch(new SameSlotPredicate(candidate));
	}

	/// <summary>
	/// Adds newRoute to targetEntity without reporting success. The caller learns nothing when the
	/// route cannot be placed.
	/// </summary>
	private static void AddRoute(entity::IEntity targetEntity, route::ILogicEntityRoute newRoute) {
	    string resourceId = newRoute.getCurrentVisitingResource().getId();
	    long begin = newRoute.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
	    long end = newRoute.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
	    util::List resourceRoutes;
	    // FindRoutesById gives the routes already visiting this resource in the target entity.
	    // Their order decides where the new route goes.
	    if ((resourceRoutes = scheduling::EntityRouteRules.FindRoutesById(targetEntity, resourceId)).isEmpty()) {
	      // In this branch the passed route object itself is added and then changed, not a copy of
	      // it.
	      targetEntity.addRoute(newRoute);
	      util::Optional copiedResource;
	      // Copies the resource by converting it to a config Resource and back. If either step
	      // fails, the route stays added but still points at its original resource.
	      if ((copiedResource = mapping::OptimizationConfigMapper.ToResource(newRoute.getCurrentVisitingResource()).toOption()).isPresent()) {
	        copiedResource = mapping::ConfigConverter.ToResource((types::Resource) copiedResource.get()).toOption();
	      } else {
	        logger.debug("Json copy resource failed.");
	        copiedResource = util::Optional.empty();
	      }

	      if (copiedResource.isPresent()) {
	        resource::IResource copy = (resource::IResource) copiedResource.get();
	        // Keeps only the duty hours this route used, so the copied resource has a one-element
	        // list and the route is rebound at index 0.
	        hour::IDutyHours dutyHours = (hour::IDutyHours) copy.getDutyHours()
	            .get(newRoute.getCurrentVisitingResourceWorkingHoursIndex());
	        util::ArrayList hours = new util::ArrayList();
	        hours.add(dutyHours);
	        copy.setDutyHours(hours);
	        newRoute.setCurrentVisitingResource(copy, 0);
	      } else {
	        logger.debug("Copying res failed.");
	      }
	    } else {
	      util::OptionalInt slot;
	      // Picks the first index where the new window fits between the previous route's end and
	      // that route's begin.
	      if (!(slot = java.util.stream.IntStream.range(0, resourceRoutes.size())
	          .filter(new WindowStartIndexPredicate(resourceRoutes, end, begin)).findFirst()).isPresent()) {
	        // No gap was found, so the only remaining place is after the resource's last route.
	        long lastEnd = ((route::ILogicEntityRoute) resourceRoutes.get(resourceRoutes.size() - 1)).getRouteDutyHours().getTimeWindow()
	            .getHoursEndInMillis();
	        // If the new route overlaps the last route, nothing is added and only a debug line is
	        // logged.
	        if (begin >= lastEnd) {
	          int hoursIndex = resourceRoutes.size();
	          // Assumes the resource's routes sit together in the entity's route list. Example: if
	          // its first route is at position 4 and it has 2 routes, the new route goes to
	          // position 6 with hours index 2.
	          int routeIndex = targetEntity.getRoutes().indexOf(resourceRoutes.get(0)) + hoursIndex;
	          route::ILogicEntityRoute copiedRoute = newRoute.copy();
	          copiedRoute.setRouteId(routeIndex);
	          targetEntity.addRoute(routeIndex, copiedRoute);
	          resource::IResource visitingResource = ((route::ILogicEntityRoute) resourceRoutes.get(0)).getCurrentVisitingResource();
	          hour::IDutyHours dutyHours = newRoute.getRouteDutyHours().copy();
	          // The copied duty hours go to the end of the shared resource's list, matching
	          // hoursIndex = size.
	          visitingResource.getDutyHours().add(dutyHours);
	          copiedRoute.setCurrentVisitingResource(visitingResource, hoursIndex);
	        } else {
	          logger.debug("Extracting new index for add route failed.");
	        }
	      } else {
	        int hoursIndex = slot.getAsInt();
	        // Inserts at the gap. The duty-hours entry is inserted at the same index so that list
	        // stays parallel to the resource's route order.
	        int routeIndex = targetEntity.getRoutes().indexOf(resourceRoutes.get(0)) + hoursIndex;
	        route::ILogicEntityRoute copiedRoute = newRoute.copy();
	        copiedRoute.setRouteId(routeIndex);
	        targetEntity.addRoute(routeIndex, copiedRoute);
	        resource::IResource visitingResource = ((route::ILogicEntityRoute) resourceRoutes.get(0)).getCurrentVisitingResource();
	        hour::IDutyHours dutyHours = newRoute.getRouteDutyHours().copy();
	        visitingResource.getDutyHours().add(hoursIndex, dutyHours);
	        copiedRoute.setCurrentVisitingResource(visitingResource, hoursIndex);
	      }
	    }
	}

	/// <summary>
	/// Removes the route from the entity and drops its entry from its resource's duty-hours list.
	/// Resource and index are read before the route is removed.
	/// </summary>
	private static void RemoveRoute(entity::IEntity targetEntity, route::ILogicEntityRoute oldRoute) {
	    resource::IResource visitingResource = oldRoute.getCurrentVisitingResource();
	    int hoursIndex = oldRoute.getCurrentVisitingResourceWorkingHoursIndex();
	    targetEntity.removeRoute(oldRoute);
	    visitingResource.getDutyHours().remove(hoursIndex);
	}

	/// <summary>
	/// Copies a resource by converting it to a config Resource and back. Returns empty if either
	/// conversion fails.
	/// </summary>
	private static util::Optional CopyResource(resource::IResource original) {
	    util::Optional copiedResource;
	    if ((copiedResource = mapping::OptimizationConfigMapper.ToResource(original).toOption()).isPresent()) {
	      return mapping::ConfigConverter.ToResource((types::Resource) copiedResource.get()).toOption();
	    }
	    logger.debug("Json copy resource failed.");
	    return util::Optional.empty();
	}

	/// <summary>
	/// Performs the same steps as RemoveRoute.
	/// </summary>
	private static void DetachRoute(entity::IEntity targetEntity, route::ILogicEntityRoute oldRoute) {
	    resource::IResource visitingResource = oldRoute.getCurrentVisitingResource();
	    int hoursIndex = oldRoute.getCurrentVisitingResourceWorkingHoursIndex();
	    targetEntity.removeRoute(oldRoute);
	    visitingResource.getDutyHours().remove(hoursIndex);
	}

	/// <summary>
	/// Follows the same placement rules as AddRoute but reports the outcome. It returns false when
	/// the resource copy fails or the route overlaps the resource's last route. In the copy-failure
	/// case the route has already been added to the entity.
	/// </summary>
	private static bool TryAddRoute(entity::IEntity targetEntity, route::ILogicEntityRoute newRoute) {
	    string resourceId = newRoute.getCurrentVisitingResource().getId();
	    long begin = newRoute.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
	    long end = newRoute.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
	    util::List resourceRoutes;
	    if ((resourceRoutes = scheduling::EntityRouteRules.FindRoutesById(targetEntity, resourceId)).isEmpty()) {
	      targetEntity.addRoute(newRoute);
	      util::Optional copiedResource;
	      if ((copiedResource = mapping::OptimizationConfigMapper.ToResource(newRoute.getCurrentVisitingResource()).toOption()).isPresent()) {
	        copiedResource = mapping::ConfigConverter.ToResource((types::Resource) copiedResource.get()).toOption();
	      } else {
	        logger.debug("Json copy resource failed.");
	        copiedResource = util::Optional.empty();
	      }

	      if (copiedResource.isPresent()) {
	        resource::IResource copy = (resource::IResource) copiedResource.get();
	        hour::IDutyHours dutyHours = (hour::IDutyHours) copy.getDutyHours()
	            .get(newRoute.getCurrentVisitingResourceWorkingHoursIndex());
	        util::ArrayList hours = new util::ArrayList();
	        hours.add(dutyHours);
	        copy.setDutyHours(hours);
	        newRoute.setCurrentVisitingResource(copy, 0);
	        return true;
	      }
	      logger.debug("Copying res failed.");
	      return false;
	    }

	    util::OptionalInt slot;
	    if (!(slot = java.util.stream.IntStream.range(0, resourceRoutes.size())
	        .filter(new WindowIndexPredicate(resourceRoutes, end, begin)).findFirst()).isPresent()) {
	      long lastEnd = ((route::ILogicEntityRoute) resourceRoutes.get(resourceRoutes.size() - 1)).getRouteDutyHours().getTimeWindow()
	          .getHoursEndInMillis();
	      if (begin >= lastEnd) {
	        int hoursIndex = resourceRoutes.size();
	        int routeIndex = targetEntity.getRoutes().indexOf(resourceRoutes.get(0)) + hoursIndex;
	        route::ILogicEntityRoute copiedRoute = newRoute.copy();
	        copiedRoute.setRouteId(routeIndex);
	        targetEntity.addRoute(routeIndex, copiedRoute);
	        resource::IResource visitingResource = ((route::ILogicEntityRoute) resourceRoutes.get(0)).getCurrentVisitingResource();
	        hour::IDutyHours dutyHours = newRoute.getRouteDutyHours().copy();
	        visitingResource.getDutyHours().add(dutyHours);
	        copiedRoute.setCurrentVisitingResource(visitingResource, hoursIndex);
	        return true;
	      }
	      logger.debug("Extracting new index for add route failed.");
	      return false;
	    }

	    // A gap was found: route and duty hours are inserted at matching positions, offset from
	    // the resource's first route in the entity list.
	    int slotIndex = slot.getAsInt();
	    int newRouteIndex = targetEntity.getRoutes().indexOf(resourceRoutes.get(0)) + slotIndex;
	    route::ILogicEntityRoute insertedRoute = newRoute.copy();
	    insertedRoute.setRouteId(newRouteIndex);
	    targetEntity.addRoute(newRouteIndex, insertedRoute);
	    resource::IResource slotResource = ((route::ILogicEntityRoute) resourceRoutes.get(0)).getCurrentVisitingResource();
	    hour::IDutyHours slotHours = newRoute.getRouteDutyHours().copy();
	    slotResource.getDutyHours().add(slotIndex, slotHours);
	    insertedRoute.setCurrentVisitingResource(slotResource, slotIndex);
	    return true;
	}

	/// <summary>
	/// Returns the validated, cost-assessed copy of workEntity with addRoutes placed in it. It
	/// returns empty on null or empty input, routes already present, a copy failure, or a failed
	/// validation. The passed entity's route list is not changed, but a route placed on a resource
	/// with no routes is itself mutated.
	/// </summary>
	private static util::Optional AddRoutes(assessment::IEntityCostAssessor assessor, util::Optional provider,
	    entity::IEntity workEntity, util::List addRoutes) {
	    if (workEntity == null || addRoutes == null || addRoutes.isEmpty()) {
	      logger.debug("Entity or add routes is null or empty.");
	      return util::Optional.empty();
	    }

	    util::List routes = workEntity.getRoutes();
	    // Keeps the entity routes not in addRoutes. A shorter result means at least one route to
	    // add is already in the entity.
	    util::List remainingRoutes = (util::List) routes.stream().filter(new RouteAbsentPredicate(addRoutes))
	        .collect(java.util.stream.Collectors.toList());
	    if (remainingRoutes.size() != routes.size()) {
	      logger.debug("Add routes contains routes, which are already present in entity.");
	      return util::Optional.empty();
	    }

	    util::Optional copiedEntity;
	    if (!(copiedEntity = CopyEntity(workEntity)).isPresent()) {
	      logger.debug("Copying existing entity failed.");
	      return util::Optional.empty();
	    }

	    // All further changes go to the copy. AddRoute looks up resource routes by id in this
	    // copy, so shared resources are the copy's own.
	    workEntity = (entity::IEntity) copiedEntity.get();
	    // AddRoute reports no failures, so a route that fits no gap is skipped silently.
	    addRoutes.stream().forEach(new RouteCopyConsumer(workEntity));
	    // The provider variable is reused to hold the validator's result, which is also what the
	    // method returns.
	    if ((provider = ValidateCopy(workEntity, provider)).isPresent()) {
	      workEntity = (entity::IEntity) provider.get();
	      // Marks the entity unassessed before assess, so the cost is computed for the new routes.
	      workEntity.setIsUnassessed(true);
	      assessor.assess(workEntity, true);
	    }

	    return provider;
	}

	/// <summary>
	/// True when candidate is in the wrapped list.
	/// </summary>
	private sealed class RouteListContainsPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteListContainsPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return routes.contains((route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Orders routes by descending hours index via CompareWorkingHoursIndex.
	/// </summary>
	private sealed class RouteHoursComparer : util::Comparator {
	    internal RouteHoursComparer() {
	    }

	    public int compare(object first, object second) {
	      return CompareWorkingHoursIndex((route::ILogicEntityRoute) first, (route::ILogicEntityRoute) second);
	    }
	}

	/// <summary>
	/// True when the wrapped list has a route in the same resource and hours slot as candidate.
	/// </summary>
	private sealed class RouteListOverlapPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteListOverlapPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return ContainsSameSlot(routes, (route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Removes each streamed route from the entity through RemoveRoute.
	/// </summary>
	private sealed class RouteRemovalConsumer : function::Consumer {
	    private readonly entity::IEntity workEntity;

	    internal RouteRemovalConsumer(entity::IEntity workEntity) {
	      this.workEntity = workEntity;
	    }

	    public void accept(object item) {
	      RemoveRoute(workEntity, (route::ILogicEntityRoute) item);
	    }
	}

	/// <summary>
	/// True when candidate is not in the wrapped list.
	/// </summary>
	private sealed class RouteNotInListPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteNotInListPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return IsNotContained(routes, (route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Adds each streamed route to the entity through AddRoute.
	/// </summary>
	private sealed class RouteAddConsumer : function::Consumer {
	    private readonly entity::IEntity workEntity;

	    internal RouteAddConsumer(entity::IEntity workEntity) {
	      this.workEntity = workEntity;
	    }

	    public void accept(object item) {
	      AddRoute(workEntity, (route::ILogicEntityRoute) item);
	    }
	}

	/// <summary>
	/// True when candidate is in the wrapped list.
	/// </summary>
	private sealed class RouteListMembershipPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteListMembershipPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return routes.contains((route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Orders routes by descending hours index via CompareWorkingHoursIndex.
	/// </summary>
	private sealed class RouteHoursOrderComparer : util::Comparator {
	    internal RouteHoursOrderComparer() {
	    }

	    public int compare(object first, object second) {
	      return CompareWorkingHoursIndex((route::ILogicEntityRoute) first, (route::ILogicEntityRoute) second);
	    }
	}

	/// <summary>
	/// True when the wrapped list has a route in the same resource and hours slot as candidate.
	/// </summary>
	private sealed class RouteListConflictPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteListConflictPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return ContainsSameSlot(routes, (route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Calls RemoveRoute for each streamed route.
	/// </summary>
	private sealed class RouteDetachConsumer : function::Consumer {
	    private readonly entity::IEntity workEntity;

	    internal RouteDetachConsumer(entity::IEntity workEntity) {
	      this.workEntity = workEntity;
	    }

	    public void accept(object item) {
	      RemoveRoute(workEntity, (route::ILogicEntityRoute) item);
	    }
	}

	/// <summary>
	/// Tests list indices with FitsBeforeIndex for TryAddRoute's gap search. It keeps the new
	/// window's end and begin in that argument order.
	/// </summary>
	private sealed class WindowIndexPredicate : function::IntPredicate {
	    private readonly util::List routes;
	    private readonly long end;
	    private readonly long begin;

	    internal WindowIndexPredicate(util::List routes, long end, long begin) {
	      this.routes = routes;
	      this.end = end;
	      this.begin = begin;
	    }

	    public bool test(int index) {
	      return FitsBeforeIndex(routes, end, begin, index);
	    }
	}

	/// <summary>
	/// Used by AddRoutes: keeps entity routes that are not among the routes to add.
	/// </summary>
	private sealed class RouteAbsentPredicate : function::Predicate {
	    private readonly util::List routes;

	    internal RouteAbsentPredicate(util::List routes) {
	      this.routes = routes;
	    }

	    public bool test(object candidate) {
	      return IsNotContained(routes, (route::ILogicEntityRoute) candidate);
	    }
	}

	/// <summary>
	/// Used by AddRoutes to place each route into the copied entity through AddRoute.
	/// </summary>
	private sealed class RouteCopyConsumer : function::Consumer {
	    private readonly entity::IEntity workEntity;

	    internal RouteCopyConsumer(entity::IEntity workEntity) {
	      this.workEntity = workEntity;
	    }

	    public void accept(object item) {
	      AddRoute(workEntity, (route::ILogicEntityRoute) item);
	    }
	}

	/// <summary>
	/// Tests list indices with FitsBeforeIndex for AddRoute's gap search.
	/// </summary>
	private sealed class WindowStartIndexPredicate : function::IntPredicate {
	    private readonly util::List routes;
	    private readonly long end;
	    private readonly long begin;

	    internal WindowStartIndexPredicate(util::List routes, long end, long begin) {
	      this.routes = routes;
	      this.end = end;
	      this.begin = begin;
	    }

	    public bool test(int index) {
	      return FitsBeforeIndex(routes, end, begin, index);
	    }
	}

	/// <summary>
	/// Tests candidates against a fixed reference route with IsSameSlot.
	/// </summary>
	private sealed class SameSlotPredicate : function::Predicate {
	    private readonly route::ILogicEntityRoute referenceRoute;

	    internal SameSlotPredicate(route::ILogicEntityRoute referenceRoute) {
	      this.referenceRoute = referenceRoute;
	    }

	    public bool test(object candidate) {
	      return IsSameSlot(referenceRoute, (route::ILogicEntityRoute) candidate);
	    }
	}
}
}
