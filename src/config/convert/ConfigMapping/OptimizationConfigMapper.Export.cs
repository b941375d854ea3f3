using java.util;
using java.util.function;
using java.util.stream;
using Duration = java.time.Duration;
using Instant = java.time.Instant;
using Quantities = tec.units.ri.quantity.Quantities;
using Units = tec.units.ri.unit.Units;
using Logger = org.apache.logging.log4j.Logger;
using Pair = org.apache.commons.lang3.tuple.Pair;
using Types = com.draravan.jopt.config.types;
using IOptimization = com.draravan.jopt.framework.body.IOptimization;
using IEntityArranger = com.draravan.jopt.framework.firstentitycreation.IEntityArranger;
using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
using InputPlausibilityPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider;
using PropertyItem = com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem;
using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
using ILogicRouteCostAndViolationController = com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController;
using ILogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem;
using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;
using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
using NodeColorLimit = com.draravan.jopt.member.unit.color.NodeColorLimit;
using IConstraint = com.draravan.jopt.member.unit.condition.IConstraint;
using ResourceConditions = com.draravan.jopt.member.unit.condition.resource;
using TypeConditions = com.draravan.jopt.member.unit.condition.type;
using ExpertiseConditions = com.draravan.jopt.member.unit.condition.typewithexpertise;
using UKPostCodes = com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode;
using ZoneNumbers = com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber;
using IWorkingHoursEvaluator = com.draravan.jopt.member.unit.condition.workinghour.Evaluation.IWorkingHoursEvaluator;
using UniquePairList = com.draravan.jopt.member.unit.condition.workinghour.Evaluation.UniquePairList;
using NodeColorMultiRouteConstraint2 = com.draravan.jopt.member.unit.condition.workinghour.b.NodeColorMultiRouteConstraint2;
using IDutyHours = com.draravan.jopt.member.unit.hours.IDutyHours;
using IOpeningHours = com.draravan.jopt.member.unit.hours.IOpeningHours;
using IWorkingHours = com.draravan.jopt.member.unit.hours.IWorkingHours;
using INode = com.draravan.jopt.member.unit.node.INode;
using IPillarNode = com.draravan.jopt.member.unit.node.IPillarNode;
using IPillarTimeWindowGeoNode = com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode;
using TimeWindowGeoNode = com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode;
using EventNodes = com.draravan.jopt.member.unit.node.@event;
using ITimeDependentValue = com.draravan.jopt.member.unit.nodeedge.ITimeDependentValue;
using BucketedProfile = com.draravan.jopt.member.unit.nodeedge.BucketedProfile;
using INodeConnectorItem = com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem;
using INodeEdgeConnector = com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector;
using IExternalConnectionProvider = com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider;
using SerializationMode = com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode;
using Relations = com.draravan.jopt.member.unit.relation.node2node;
using IResource = com.draravan.jopt.member.unit.resource.IResource;
using IBasicResource = com.draravan.jopt.member.unit.resource.IBasicResource;
using CapacityResource = com.draravan.jopt.member.unit.resource.CapacityResource;
using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
using IConfigExtensionManifest = com.draravan.jopt.config.types.ext.IConfigExtensionManifest;

namespace com.draravan.jopt.config.convert.ConfigMapping;

/// <summary>
/// The export entry and the two builders its stages hand their values to.
/// </summary>
public partial class OptimizationConfigMapper
{
  /// <summary>
  /// Exports the target as a config document. Nodes, resources, relations, connections and the
  /// manifest's extension are converted first; every failure of them is collected into one
  /// failure. With allDetails, the routes carry all element details.
  /// </summary>
  public static Result ToOptimizationConfig(ExportTarget target, IConfigExtensionManifest manifest, bool allDetails)
  {
    // Exactly one of the two loggers runs, because matchOptimization and matchEntity skip their
    // function for the other kind of target. Their Optional results are discarded; only the
    // logging is wanted.
    target.matchOptimization(new OptimizationLogger());
    target.matchEntity(new EntityLogger());
    // Present only for an entity target. An optimization target falls back to its work entity
    // below.
    var entity = target.matchEntity(Function.identity());
    if (!entity.isPresent())
      entity = (Optional)target.matchOptimization(new WorkEntitySelector()).flatMap(Function.identity());
    // Exactly one selector runs, chosen by the target's kind. The result must be an
    // IEntityArranger or the cast fails.
    var arranger = (IEntityArranger)target.match(new OptimizationArrangerSelector(), new EntityArrangerSelector());
    var elements = GetArrangerElements(arranger);
    // The nodes the plan left unassigned are no longer in the arranger's sets; they are exported too.
    if (entity.isPresent() && !((IEntity)entity.get()).isUnassessed())
      elements = (List)Stream.concat(((Collection)elements).stream(), ((Collection)((IJoinedDetailController)((IEntity)entity.get()).getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes()).stream()).distinct().collect(Collectors.toList());
    // Elements that are neither INode nor IResource fall into neither list, but they still reach
    // the connection mappers through elements.
    var nodes = (List)((Collection)elements).stream().filter(new ElementTypePredicate(ikvm.@internal.ClassLiteral<INode>.Value)).map(new NodeCaster(ikvm.@internal.ClassLiteral<INode>.Value)).collect(Collectors.toList());
    var resources = (List)((Collection)elements).stream().filter(new ElementTypePredicate(ikvm.@internal.ClassLiteral<IResource>.Value)).map(new ResourceCaster(ikvm.@internal.ClassLiteral<IResource>.Value)).collect(Collectors.toList());
    // A relation reached from more than one node is kept once, by equals. This is a lazy stream,
    // not a list, so it can be consumed only once, here by Result.sequence below.
    var relations = ((Collection)nodes).stream().flatMap(new NodeRelationsSelector()).distinct().map(new NodeRelationConverter());
    // Both branches see the merged element list, unassigned nodes included.
    var connections = (List)target.match(new OptimizationConnectionMapper(elements, target), new EntityConnectionSelector(elements));
    // Result.map receives the five conversions plus the entity list mapper. The entity may still
    // be empty here, and allDetails reaches only that mapper.
    return Result.map(
        Result.sequence(((Collection)nodes).stream().map(new NodeConverter())),
        Result.sequence(((Collection)resources).stream().map(new ResourceConverter())),
        Result.sequence(relations),
        Result.sequence(((Collection)connections).stream().map(new ConnectorItemConverter())),
        manifest.convertToConfig(target),
        new EntityListMapper(target, entity, allDetails));
  }

  /// <summary>
  /// Last stage of ToNode: the node's settings with its kind, qualifications and constraints.
  /// </summary>
  private static Types.Node BuildNode(INode node, Types.NodeType type, List qualifications, List constraints)
  {
    // The id and opening hours come from the IOptimizationElement view, so the node must implement
    // it or the cast fails.
    var element = (IOptimizationElement)node;
    var color = node.getNodeColor();
    // Visit durations are held as seconds and become Durations; a base visit duration of 1800
    // gives PT30M. Joint and minimum durations convert the same way. Duty hours become opening
    // hours, and importance becomes priority.
    return Types.Node.builder()
        .id(element.getId())
        .type(type)
        .visitDuration(Duration.ofSeconds(node.getBaseVisitDuration()))
        .addAllOpeningHours((java.lang.Iterable)ToOpeningHoursList(element.getDutyHours()))
        .addAllQualifications((java.lang.Iterable)qualifications)
        .addAllConstraints((java.lang.Iterable)constraints)
        .lockdownTime(node.getLockdownTime())
        .nodeDepot(node.getNodeDepot())
        .fixCost(java.lang.Double.valueOf(node.getFixCost()))
        .isCausingIdleTimeCost(node.isCausingIdleTimeCost())
        .isOpeningHoursIncludesDuration(node.isDutyHoursIncludesVisitDuration())
        .isOptimizable(node.isOptimizable())
        .isOptional(node.isOptional())
        .isStayNode(node.isStayNode())
        .isUnassigned(node.isUnassigned())
        .isWaitOnEarlyArrival(node.isWaitOnEarlyArrival())
        .isWaitOnEarlyArrivalFirstNode(node.isWaitOnEarlyArrivalFirstNode())
        .isWorkNode(node.isWorkNode())
        .jointVisitDuration(Duration.ofSeconds(node.getJointVisitDurationSeconds()))
        .minVisitDuration(Duration.ofSeconds(node.getMinVisitDuration()))
        .nodeColor(Types.NodeColor.of(color.getNodeColorCode(), color.getNodeColorId()))
        .priority(node.getImportance())
        .priorityFirst(node.getFirstNodeInRouteImportance())
        .priorityLast(node.getLastNodeInRouteImportance())
        .routeDependentVisitDuration(node.hasRouteDependentVisitDuration())
        .build();
  }

  /// <summary>
  /// Last stage of ToResource: the resource's settings with its kind, qualifications and
  /// constraints.
  /// </summary>
  private static Types.Resource BuildResource(IResource resource, List qualifications, Types.ResourceType type, List constraints)
  {
    // The resource must also implement IOptimizationElement and IBasicResource, or one of these
    // casts fails.
    var element = (IOptimizationElement)resource;
    var basic = (IBasicResource)resource;
    // destinationPosition is set only when there is an alternate destination. A null destination
    // still yields empty through ofNullable.
    return ((Types.Resource.Builder)Types.Resource.builder())
        .id(element.getId())
        .type(type)
        .position(element.getPosition())
        .maxTime(resource.getMaxWorkingTime())
        .maxDistance(resource.getMaxWorkingDistance())
        .addAllWorkingHours((java.lang.Iterable)ToWorkingHoursList(element.getDutyHours()))
        .addAllQualifications((java.lang.Iterable)qualifications)
        .constraints(constraints)
        .destinationPosition(basic.hasAlternateDestination() ? Optional.ofNullable(basic.getDestinationPosition()) : Optional.empty())
        .maxDriveTimeFirstNode(resource.getMaxDrivingTimeFirstNode())
        .maxDriveDistanceFirstNode(resource.getMaxDrivingDistanceFirstNode())
        .maxDriveTimeLastNode(resource.getMaxDrivingTimeLastNode())
        .maxDriveDistanceLastNode(resource.getMaxDrivingDistanceLastNode())
        .maxPillarAfterHoursTime(resource.getMaxPillarAfterHoursTime())
        .resourceDepot(resource.getResourceDepot())
        .kilometerCost(resource.getPerKilometerCost())
        .hourCost(resource.getPerHourCost())
        .fixCost(resource.getFixCost())
        .skillEfficiencyFactor(resource.getSkillEfficiencyFactor())
        .averageSpeed(resource.getAvgSpeed())
        .connectionTimeEfficiencyFactor(resource.getConnectionTimeEfficiencyFactor())
        .overallVisitDurationEfficiency(resource.getOverallVisitDurationEfficiencyFactor())
        .build();
  }

  private sealed class OptimizationLogger : Function
  {
    public object apply(object value) { LogWithoutEntity((IOptimization)value); return value; }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class EntityLogger : Function
  {
    public object apply(object value) { LogWithoutOptimization((IEntity)value); return value; }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class WorkEntitySelector : Function
  {
    /// <summary>
    /// A null work entity gives an empty Optional, not a present one holding null.
    /// </summary>
    public object apply(object value) { return Optional.ofNullable(((IOptimization)value).getWorkEntity()); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Without an optimization, the connections are the ones cached on the exported elements.
  /// </summary>
  private sealed class EntityConnectionSelector : Function
  {
    private readonly List elements;
    internal EntityConnectionSelector(List elements) { this.elements = elements; }
    /// <summary>
    /// The entity passed in is ignored. The connections come from the elements given at
    /// construction, and each connection is kept once, by equals.
    /// </summary>
    public object apply(object value) { return ((Collection)elements).stream().flatMap(new ElementConnectionsSelector()).distinct().collect(Collectors.toList()); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }
}
