/*
 * Converts a live optimization model (options, core build properties, arranger elements, node
 * relations, element connections and, when an entity is given, its solved routes) into the
 * immutable config types of the Types namespace. Conversions that can meet an unrecognised runtime
 * subtype return a Result, failing with a message that holds the object's text, and
 * Result.sequence gathers the per-item results before the next stage runs. Config assembly is
 * curried: WithNodes, WithResources, WithNodeRelations and WithElementConnections each capture one
 * more list and return a function for the next one. The last of these hands everything to
 * BuildOptimizationConfig. The many small nested classes adapt the static methods to the
 * java.util.function interfaces used by the streams, Optionals and ExportTarget matchers.
 */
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
using IQualification = com.draravan.jopt.member.unit.condition.IQualification;
using ResourceConditions = com.draravan.jopt.member.unit.condition.resource;
using TypeConditions = com.draravan.jopt.member.unit.condition.type;
using ExpertiseConditions = com.draravan.jopt.member.unit.condition.typewithexpertise;
using UKPostCodes = com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode;
using ZoneNumbers = com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber;
using IWorkingHoursLevelConstraint = com.draravan.jopt.member.unit.condition.workinghour.IWorkingHoursLevelConstraint;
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

namespace com.draravan.jopt.config.convert.ConfigMapping;

public partial class OptimizationConfigMapper : java.lang.Object
{
  /// <summary>
  /// Shared logger: info for conversions lacking an entity or optimization, and an error when
  /// route-based connection extraction falls back to the full connection list.
  /// </summary>
  private static readonly Logger Log = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<OptimizationConfigMapper>.Value);

  /// <summary>
  /// Every member is static, so the class is never instantiated.
  /// </summary>
  private OptimizationConfigMapper()
  {
  }

  /// <summary>
  /// First link of the curried builder chain: captures the converted node list and returns
  /// EntityWorkingHoursMapper, which waits for the resource list. Its result waits for relations,
  /// then connections, and the last function takes the extension Optional and calls
  /// BuildOptimizationConfig. target, entity and allDetails pass unchanged through every link, so
  /// the order nodes, resources, relations, connections, extension must be kept when applying the
  /// functions.
  /// </summary>
  private static Function WithNodes(ExportTarget target, Optional entity, bool allDetails, List nodes)
  {
    return new EntityWorkingHoursMapper(nodes, target, entity, allDetails);
  }

  /// <summary>
  /// The property map holds the provider's validated properties with any synced values laid over
  /// them, as built by ToPropertyMap.
  /// </summary>
  public static Types.OptimizationOptions ToOptimizationOptions(IOptimization optimization)
  {
    var builder = Types.OptimizationOptions.builder();
    var properties = ToPropertyMap(optimization.getPropertyProvider());
    return builder.putAllProperties(properties).build();
  }

  /// <summary>
  /// Stream.concat keeps order, so the list is all nodes, then all resources, then all pillars. No
  /// distinct step runs, so an element that sits in more than one of these sets appears once per
  /// set.
  /// </summary>
  private static List GetArrangerElements(IEntityArranger arranger)
  {
    var nodes = ((Collection)arranger.getNodesSet()).stream();
    var resources = ((Collection)arranger.getResourcesSet()).stream();
    var pillars = ((Collection)arranger.getPillars()).stream();
    var elements = Stream.concat(nodes, Stream.concat(resources, pillars));
    return (List)elements.collect(Collectors.toList());
  }

  /// <summary>
  /// Builds an insertion-ordered map in two passes. Example: validated a=1, b=2, and property items
  /// where b has synced value 5 and c has synced value 7 give {a=1, b=5, c=7}. b keeps its second
  /// place because a LinkedHashMap does not reorder on replacement, and c is appended.
  /// </summary>
  private static Map ToPropertyMap(IPropertyProvider provider)
  {
    var validated = ((Collection)provider.getValidatedProperties()).stream();
    // Keys come from getValidatedPropName and values from getValidatedPropertyValue. A repeated
    // name makes DuplicateKeyResolver throw IllegalStateException, and the collector also throws
    // NullPointerException on a null value.
    var properties = (Map)validated.collect(ToOrderedMap(new PropertyNameSelector(), new PropertyValueSelector()));
    ((Collection)provider.getPropertyItems()).stream().forEach(new PropertyMapFiller(properties));
    // The forEach pass has already written the synced values into this same map instance, so
    // nothing more is merged here.
    return properties;
  }

  /// <summary>
  /// Takes no action on the entity. EntityDetailConsumer forwards to this method.
  /// </summary>
  private static void AcceptEntity(IEntity entity)
  {
  }

  /// <summary>
  /// Collects the connections cached on every element of the route. Only connections whose
  /// destination element is also on the route are kept, and equal connections are removed. Only the
  /// destination is tested, because every connection read here already starts from an element of
  /// the route.
  /// </summary>
  private static List GetRouteConnections(ILogicEntityRoute route)
  {
    List allElements = route.getAllElements();
    var connections = ((Collection)allElements).stream().flatMap(new ElementConnectionFlatMapper());
    var filtered = connections.filter(new ConnectorPredicate(allElements)).distinct();
    return (List)filtered.collect(Collectors.toList());
  }

  /// <summary>
  /// The result depends only on the first route. ToRoute uses this selection when allDetails is
  /// false, so only non-optimizable elements get element details.
  /// </summary>
  private static List GetNonOptimizableElements(ILogicEntityRoute route, ILogicEntityRoute ignored)
  {
    return route.getRouteNoneOptimizableElements();
  }

  /// <summary>
  /// A null detail lookup becomes an empty stream, so an element without a detail item simply drops
  /// out of the surrounding flatMap. Otherwise ElementDetailStreamMapper turns the item into a
  /// one-element stream.
  /// </summary>
  private static Stream ToElementDetails(ILogicEntityRoute route, ILogicRouteCostAndViolationController costController, IOptimizationElement element)
  {
    var elementDetails = route.getRouteElementsDetailController().getElementDetails(element);
    var optional = Optional.ofNullable((object)elementDetails).map(new ElementDetailStreamMapper(costController));
    return (Stream)optional.orElse(Stream.empty());
  }

  /// <summary>
  /// Violations are looked up by element id. ToViolations never returns null, so the Optional is
  /// always present and holds an empty list when the controller has none. Start time is the begin
  /// of the element's duty hours at the chosen opening-hours index, so an index outside that list
  /// throws from List.get. Raw millisecond values become Instants or Durations, e.g. a transition
  /// time of 90000 becomes PT1M30S. Distance is wrapped as metres, and a null load change becomes
  /// an empty array.
  /// </summary>
  private static Stream ToElementDetailStream(ILogicRouteCostAndViolationController costController, ILogicRouteElementDetailItem item)
  {
    Optional violations = Optional.ofNullable((object)ToViolations(costController.getNodeViolations(item.getElement().getId())));
    var detail = Types.RouteElementDetail.builder()
        .elementId(item.getElement().getId())
        .startTime(((IDutyHours)item.getElement().getDutyHours().get(item.getChoosenOpeningHoursIndex())).getTimeWindow().getBegin())
        .arrivalTime(Instant.ofEpochMilli(item.getArrivalTime()))
        .departureTime(Instant.ofEpochMilli(item.getDepatureTime()))
        .transitionTime(Duration.ofMillis(item.getTransitionTime()))
        .idleTime(Duration.ofMillis(item.getIdleTime()))
        .durationTime(Duration.ofMillis(item.getDurationTime()))
        .transitionDistance(Quantities.getQuantity(java.lang.Double.valueOf(item.getTransitionDistance()), Units.METRE))
        .choosenWorkingHoursIndex(item.getChoosenWorkingHoursIndex())
        .earlyDeviation(Duration.ofMillis(item.getEarlyDeviation()))
        .lateDeviation(Duration.ofMillis(item.getLateDeviation()))
        .visitorId(item.getVisitorId())
        .scheduleStatus(item.getScheduleStatus())
        .whiteSpaceIdleTime(Duration.ofMillis(item.getWhiteSpaceIdleTime()))
        .isUnlocatedIdleTime(item.isUnlocatedIdleTime())
        .beforeVisitNodeDepot(item.getNodeDepotBeforeVisit())
        .afterVisitNodeDepot(item.getNodeDepotAfterVisit())
        .nodeViolations(violations)
        .loadChange(item.getLoadChange() == null ? new double[0] : item.getLoadChange())
        .build();
    // Wrapping the single detail in a stream lets Optional.map in ToElementDetails produce a
    // stream directly for flatMap.
    return Stream.of((object)detail);
  }

  /// <summary>
  /// Streams the connection items cached on the element itself. No filtering is applied.
  /// </summary>
  private static Stream GetElementConnections(IOptimizationElement element)
  {
    return ((Collection)element.getNodeConnections()).stream();
  }

  /// <summary>
  /// The colour is rebuilt from the limit's colour code and id and paired with the limit's maximum
  /// usage.
  /// </summary>
  public static Types.NodeColorCapacity ToNodeColorCapacity(NodeColorLimit limit)
  {
    var nodeColor = Types.NodeColor.of(limit.GetNodeColor().getNodeColorCode(), limit.GetNodeColor().getNodeColorId());
    return Types.NodeColorCapacity.of(nodeColor, limit.GetMaxUsage());
  }

  /// <summary>
  /// Dispatches on the runtime type, and the first matching branch wins. Both resource-based kinds
  /// turn each priority-map entry into a resource id with an int priority. The plain type
  /// constraint copies its types, and the expertise kind converts each entry and carries the skill
  /// costing model. Any other subtype yields a failure Result instead of throwing, so callers
  /// sequencing many constraints get one failed Result.
  /// </summary>
  public static Result ToConstraint(IConstraint constraint)
  {
    object type;
    if (constraint is ResourceConditions.BindingResourceConstraint)
    {
      // Entry order follows the priority map's own iteration order.
      var entries = ((Collection)((ResourceConditions.BindingResourceConstraint)constraint).getResPriorityMap().entrySet()).stream();
      type = Types.BindingResourceConstraint.of((List)entries.map(new ResourcePriorityMapper()).collect(Collectors.toList()));
    }
    else if (constraint is ResourceConditions.ExcludingResourceConstraint)
    {
      // Same entry conversion as the binding branch, through ResourceEntryMapper.
      var entries = ((Collection)((ResourceConditions.ExcludingResourceConstraint)constraint).getResPriorityMap().entrySet()).stream();
      type = Types.ExcludingResourceConstraint.of((List)entries.map(new ResourceEntryMapper()).collect(Collectors.toList()));
    }
    else if (constraint is TypeConditions.TypeConstraint)
    {
      type = Types.TypeConstraint.of(((TypeConditions.TypeConstraint)constraint).getTypes());
    }
    else if (constraint is ExpertiseConditions.TypeWithExpertiseConstraint)
    {
      var expertiseConstraint = (ExpertiseConditions.TypeWithExpertiseConstraint)constraint;
      // Each expertise entry keeps its type, level and min flag.
      var types = (List)((Collection)expertiseConstraint.getTypes()).stream().map(new TypeExpertiseConverter()).collect(Collectors.toList());
      type = Types.TypeWithExpertiseConstraint.builder().addAllTypesWithExpertise(types).costModel(expertiseConstraint.getSkillCostingModel()).build();
    }
    else
    {
      return Result.failure(new java.lang.StringBuilder("Unknown IConstraint type in Optimization: ").append((object)constraint).toString());
    }

    // Hardness is read only after the type matched, and it applies to whichever of the four kinds
    // was built.
    bool isHard = constraint.isHard();
    return Result.success(Types.Constraint.of(isHard, (Types.ConstraintType)type));
  }

  /// <summary>
  /// Dispatches on four qualification kinds and wraps each in Types.Qualification. Types are copied
  /// as a list. Expertise entries keep type, level and min flag. Post-code and zone-number kinds
  /// carry a main code plus a converted list of extra codes. An unrecognised subtype yields a
  /// failure Result whose message contains the qualification's text.
  /// </summary>
  private static Result ToQualification(IQualification qualification)
  {
    if (qualification is TypeConditions.TypeQualification)
    {
      var typeQualification = Types.TypeQualification.of(((TypeConditions.TypeQualification)qualification).getTypes());
      return Result.success(Types.Qualification.of(typeQualification));
    }

    if (qualification is ExpertiseConditions.TypeWithExpertiseQualification)
    {
      var types = ((Collection)((ExpertiseConditions.TypeWithExpertiseQualification)qualification).getTypes()).stream();
      var expertise = (List)types.map(new TypeExpertiseItemConverter()).collect(Collectors.toList());
      return Result.success(Types.Qualification.of(Types.TypeWithExpertiseQualification.of(expertise)));
    }

    if (qualification is UKPostCodes.UKPostCodeQualification)
    {
      var postCodeQualification = (UKPostCodes.UKPostCodeQualification)qualification;
      // getCode is read once per part and cast to UKPostCode each time. A code of another runtime
      // type throws ClassCastException here rather than producing a failure Result.
      var postCode = Types.UKPostCode.of(
          ((UKPostCodes.UKPostCode)postCodeQualification.getCode()).getAreadIdent(),
          ((UKPostCodes.UKPostCode)postCodeQualification.getCode()).getDistrictIdent(),
          ((UKPostCodes.UKPostCode)postCodeQualification.getCode()).getSectorIdent(),
          ((UKPostCodes.UKPostCode)postCodeQualification.getCode()).getUnitIdent());
      // Extra codes are converted one by one through ToUKPostCode, keeping list order.
      var extraCodes = (List)((Collection)postCodeQualification.getExtaCodes()).stream().map(new UKPostCodeItemConverter()).collect(Collectors.toList());
      return Result.success(Types.Qualification.of(Types.UKPostCodeQualification.of(postCode, extraCodes)));
    }

    if (qualification is ZoneNumbers.ZoneNumberQualification)
    {
      var zoneQualification = (ZoneNumbers.ZoneNumberQualification)qualification;
      var zoneNumber = Types.ZoneNumber.of(((ZoneNumbers.ZoneNumber)zoneQualification.getCode()).getZoneNumber());
      // Extra zone codes are converted through ToZoneNumber, keeping list order.
      var extraCodes = (List)((Collection)zoneQualification.getExtaCodes()).stream().map(new ZoneNumberItemConverter()).collect(Collectors.toList());
      return Result.success(Types.Qualification.of(Types.ZoneNumberQualification.of(zoneNumber, extraCodes)));
    }

    // Reached only when none of the four instance checks matched.
    return Result.failure(new java.lang.StringBuilder("Unknown IQualification type in Optimization: ").append((object)qualification).toString());
  }

  /// <summary>
  /// Only ResourceLocationConstraint is recognised, and it carries its maximum radius distance and
  /// maximum radius time. Any other subtype yields a failure Result.
  /// </summary>
  public static Result ToResourceLevelConstraint(ResourceConditions.IResourceLevelConstraint constraint)
  {
    Types.ResourceLocationConstraint locationConstraint;
    if (constraint is ResourceConditions.ResourceLocationConstraint)
    {
      var resourceLocationConstraint = (ResourceConditions.ResourceLocationConstraint)constraint;
      locationConstraint = Types.ResourceLocationConstraint.of(resourceLocationConstraint.getMaxRadiusDistance(), resourceLocationConstraint.getMaxRadiusTime());
    }
    else
    {
      return Result.failure(new java.lang.StringBuilder("Unknown IResourceLevelConstraint type in Optimization: ").append((object)constraint).toString());
    }

    // Hardness needs the IConstraint view, so the constraint object must also implement
    // IConstraint or the cast throws.
    bool isHard = ((IConstraint)constraint).isHard();
    return Result.success(Types.Constraint.of(isHard, locationConstraint));
  }

  /// <summary>
  /// Copies type, level and the min flag into the config form.
  /// </summary>
  private static Types.TypeWithExpertise ToTypeWithExpertise(ExpertiseConditions.TypeWithExpertise expertise)
  {
    return Types.TypeWithExpertise.of(expertise.getType(), expertise.getLevel(), expertise.isMin());
  }

  /// <summary>
  /// Maps a post-code constraint to its list of converted zone codes and a zone-number constraint
  /// to its list of zone numbers. Unlike ToConstraint, it returns the Constraint directly rather
  /// than a Result.
  /// </summary>
  public static Types.Constraint ToWorkingHoursConstraint(IWorkingHoursLevelConstraint constraint)
  {
    object type = null;
    if (constraint is UKPostCodes.UKPostCodeConstraint)
    {
      var codes = ((Collection)((UKPostCodes.UKPostCodeConstraint)constraint).getZoneCodes()).stream();
      type = Types.UKPostCodeConstraint.of((List)codes.map(new UKPostCodeConverter()).collect(Collectors.toList()));
    }
    else if (constraint is ZoneNumbers.ZoneNumberConstraint)
    {
      var codes = ((Collection)((ZoneNumbers.ZoneNumberConstraint)constraint).getZoneCodes()).stream();
      type = Types.ZoneNumberConstraint.of((List)codes.map(new ZoneNumberConverter()).collect(Collectors.toList()));
    }

    // Hardness is read through the IConstraint view of the working-hours constraint.
    bool isHard = ((IConstraint)constraint).isHard();
    return Types.Constraint.of(isHard, (Types.ConstraintType)type);
  }

  /// <summary>
  /// A type is built only when the evaluator is a NodeColorMultiRouteConstraint2 with a limit
  /// present. The limit's pairs become StringIntegerPair entries through IntegerPairConverter, and
  /// every colour in the colours-by-id map becomes a capacity through ToNodeColorCapacity.
  /// </summary>
  public static Types.Constraint ToMultiRouteConstraint(IWorkingHoursEvaluator evaluator)
  {
    Types.NodeColorMultiRouteConstraint multiRouteConstraint = null;
    if (evaluator is NodeColorMultiRouteConstraint2)
    {
      var colorConstraint = (NodeColorMultiRouteConstraint2)evaluator;
      Optional limit = colorConstraint.GetOptionalLimit();
      if (limit.isPresent())
      {
        var pairs = ((Collection)((UniquePairList)limit.get()).GetPairs()).stream();
        var helperItem = Types.IntegerMultiConstraintHelperItem.of((List)pairs.map(new IntegerPairConverter()).collect(Collectors.toList()));
        var capacities = (List)colorConstraint.GetColorsById().values().stream().map(new NodeColorCapacityConverter()).collect(Collectors.toList());
        multiRouteConstraint = Types.NodeColorMultiRouteConstraint.of(helperItem, capacities);
      }
    }

    // The hardness flag is fixed at false, so every multi-route constraint is exported as soft.
    return Types.Constraint.of(false, multiRouteConstraint);
  }

  private static Types.UKPostCode ToUKPostCode(UKPostCodes.UKPostCode postCode)
  {
    // Copies the area, district, sector and unit parts as they are.
    return Types.UKPostCode.of(postCode.getAreadIdent(), postCode.getDistrictIdent(), postCode.getSectorIdent(), postCode.getUnitIdent());
  }

  private static Types.ZoneNumber ToZoneNumber(ZoneNumbers.ZoneNumber zoneNumber)
  {
    return Types.ZoneNumber.of(zoneNumber.getZoneNumber());
  }

  /// <summary>
  /// Window begin, end and zone id come from the IDutyHours view of the same object. Each
  /// service-hours offset pair becomes a pair of Longs through ToLongLongPair, keeping list order.
  /// </summary>
  private static Types.OpeningHours ToOpeningHours(IOpeningHours hours)
  {
    var offsets = (List)((Collection)hours.getServiceHoursOffsets()).stream().map(new ServiceOffsetConverter()).collect(Collectors.toList());
    return Types.OpeningHours.builder()
        .begin(((IDutyHours)hours).getTimeWindow().getBegin())
        .end(((IDutyHours)hours).getTimeWindow().getEnd())
        .zoneId(((IDutyHours)hours).getTimeWindow().getZoneId())
        .isPreffered(((IDutyHours)hours).isPrefferedHour())
        .isSoloAccessHours(hours.isSoloAccessHour())
        .serviceHoursOffsets(offsets)
        .build();
  }

  /// <summary>
  /// Every optional limit becomes Optional.empty when its source value is missing. Collections
  /// become empty Optionals when empty instead of empty lists. Node-colour capacities are exported
  /// only when colour coding is in use, taken from the capacity map's values. Multi-route
  /// constraints pass through NonNullConstraintFilter, which drops null entries. Qualifications are
  /// sequenced as Results and converted with toOption.
  /// </summary>
  private static Types.WorkingHours ToWorkingHours(IWorkingHours hours)
  {
    // maxTime is present only when the float hours value is zero or more; a negative value or NaN
    // fails the >= test. Example: 8.5 hours gives 8.5*3600*1000 = 30600000 ms, i.e. PT8H30M.
    // Distance is likewise kept in kilometres. The stay-out cycle needs both cycle and start to be
    // present. Each start-reduction definition is built when its millis value is present, and it
    // then reads the matching driving-only flag with get(), which throws if that flag is absent.
    return Types.WorkingHours.builder()
        .begin(((IDutyHours)hours).getTimeWindow().getBegin())
        .end(((IDutyHours)hours).getTimeWindow().getEnd())
        .zoneId(((IDutyHours)hours).getTimeWindow().getZoneId())
        .maxTime(!(hours.getMaxHours() >= 0f)
            ? Optional.empty()
            : Optional.of(Duration.ofMillis((long)(hours.getMaxHours() * 3600d * 1000d))))
        .maxDistance(!(hours.getMaxDistanceKm() >= 0f)
            ? Optional.empty()
            : Optional.of(Quantities.getQuantity(java.lang.Double.valueOf(hours.getMaxDistanceKm()), tec.units.ri.unit.MetricPrefix.KILO(Units.METRE))))
        .stayOutCycleDefinition(!hours.getLocalStayOutCycle().isPresent() || !hours.getLocalStayOutCycleStart().isPresent()
            ? Optional.empty()
            : Optional.of(Types.StayOutCycleDefinition.of((Duration)hours.getLocalStayOutCycle().get(), (java.time.LocalDate)hours.getLocalStayOutCycleStart().get())))
        .startReductionTimeDefinition(!hours.getLocalMaxRouteStartReductionTimeMillis().isPresent()
            ? Optional.empty()
            : Optional.of(Types.StartReductionTimeDefinition.Create(
                Duration.ofMillis(((java.lang.Long)hours.getLocalMaxRouteStartReductionTimeMillis().get()).longValue()),
                ((java.lang.Boolean)hours.isLocalReductionTimeOnlyUsedForDriving().get()).booleanValue())))
        .startReductionTimePillarDefinition(!hours.getLocalMaxRouteStartReductionTimeMillisPillar().isPresent()
            ? Optional.empty()
            : Optional.of(Types.StartReductionTimePillarDefinition.of(
                Duration.ofMillis(((java.lang.Long)hours.getLocalMaxRouteStartReductionTimeMillisPillar().get()).longValue()),
                ((java.lang.Boolean)hours.isLocalReductionTimeOnlyUsedForDrivingPillar().get()).booleanValue())))
        .startReductionTimeIncludeDefinition(!hours.isLocalReductionTimeIncludedInWorkingTime().isPresent()
            ? Optional.empty()
            : Optional.of(Types.StartReductionTimeIncludeDefinition.of(((java.lang.Boolean)hours.isLocalReductionTimeIncludedInWorkingTime().get()).booleanValue())))
        .localFlexTime(!hours.getLocalFlexTimeMillis().isPresent()
            ? Optional.empty()
            : Optional.of(Duration.ofMillis(((java.lang.Long)hours.getLocalFlexTimeMillis().get()).longValue())))
        .localPostFlexTime(!hours.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().isPresent()
            ? Optional.empty()
            : Optional.of(Duration.ofMillis(((java.lang.Long)hours.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().get()).longValue())))
        .maxLocalPillarAfterHoursTime(!hours.getLocalMaxPillarAfterHoursTime().isPresent()
            ? Optional.empty()
            : Optional.of(Duration.ofMillis(((java.lang.Long)hours.getLocalMaxPillarAfterHoursTime().get()).longValue())))
        .isAvailableForStay(hours.getIsAvailableForStay())
        .isClosedRoute(hours.isClosedRoute())
        .nodeColorCapacities(!hours.isNodeColorCodingInUse()
            ? Optional.empty()
            : Optional.of(hours.getNodeColorCapacityMap().values().stream().map(new NodeColorCapacityConverter()).collect(Collectors.toList())))
        .workingHoursConstraints(hours.getConstraints().isEmpty()
            ? Optional.empty()
            : Optional.of(((Collection)hours.getConstraints()).stream().map(new WorkingHoursConstraintConverter()).collect(Collectors.toList())))
        .multiWorkingHoursConstraints(hours.getMultiConstraints().isEmpty()
            ? Optional.empty()
            : Optional.of(((Collection)hours.getMultiConstraints()).stream().map(new MultiConstraintConverter()).filter(new NonNullConstraintFilter()).collect(Collectors.toList())))
        .qualifications(hours.getQualifications().isEmpty()
            ? Optional.empty()
            : Result.sequence(hours.getQualifications().values().stream().map(new QualificationConverter())).toOption())
        .build();
  }

  /// <summary>
  /// Sets up the optional pillar view, picks the config node type by runtime class, then converts
  /// qualifications. NodeResultMapper continues with ToNodeWithQualifications to add constraints
  /// and build the node. An unrecognised node type returns a failure before any qualification is
  /// looked at.
  /// </summary>
  public static Result ToNode(INode node)
  {
    Optional pillar = Optional.empty();
    if (node is IPillarNode)
    {
      // The pillar Optional is filled only for pillar nodes, so non-pillar nodes export an empty
      // pillar part for every node kind.
      pillar = Optional.of((object)(IPillarNode)node);
    }

    object type;
    if (node is TimeWindowGeoNode)
    {
      // Geo nodes keep their position. Their pillar passes through two maps: a cast to the geo
      // pillar interface, then ToGeoPillarNode. A pillar node that is a TimeWindowGeoNode but not
      // an IPillarTimeWindowGeoNode throws ClassCastException in the first map.
      type = Types.GeoNode.of(((IOptimizationElement)node).getPosition(), pillar.map(new PillarNodeConverter()).map(new GeoPillarConverter()));
    }
    else if (node is EventNodes.InducedIdleEventNode)
    {
      var idleNode = (EventNodes.InducedIdleEventNode)node;
      // Idle event nodes use the reduced pillar form from ToIdleEventPillarNode and add master id,
      // related id and creation timestamp. This branch precedes the EventNode check, and the first
      // match wins.
      type = Types.IdleEventNode.of(pillar.map(new EventPillarConverter(node)), idleNode.getMasterNodeId(), idleNode.getRelatedNodeId(), idleNode.getCreationTimeStamp());
    }
    else if (node is EventNodes.EventNode)
    {
      // Plain event nodes use the full pillar form from ToEventPillarNode, which also carries the
      // route-termination and time-adjustable-anchor flags.
      type = Types.EventNode.of(pillar.map(new EventPillarNodeConverter(node)));
    }
    else
    {
      return Result.failure(new java.lang.StringBuilder("Unknown INode type in Optiomization: ").append((object)node).toString());
    }

    // Qualifications are taken from the node's qualification map values in that map's iteration
    // order.
    Result qualifications = Result.sequence(node.getQualifications().values().stream().map(new QualificationConverter()));
    return qualifications.flatMap(new NodeResultMapper(node, (Types.NodeType)type));
  }

  /// <summary>
  /// Second stage of node conversion: each constraint goes through ToConstraint, and the sequenced
  /// list is handed with node, type and qualifications to BuildNode through NodeTypeMapper.
  /// </summary>
  private static Result ToNodeWithQualifications(INode node, Types.NodeType type, List qualifications)
  {
    var constraints = ((Collection)node.getConstraints()).stream().map(new ConstraintConverter());
    return Result.sequence(constraints).map(new NodeTypeMapper(node, type, qualifications));
  }

  private static Types.EventPillarNode ToEventPillarNode(INode node, IPillarNode pillar)
  {
    // The resource id is set only when isResourceAttached is true, otherwise it is empty. The
    // extendable-end flag is true exactly when the node implements IPillarExtendableNode.
    return Types.EventPillarNode.of(Optional.ofNullable((object)(!pillar.isResourceAttached() ? null : pillar.getAttachedResourceId())))
        .withIsExtendableEnd(node is EventNodes.IPillarExtendableNode)
        .withOnlyScheduledInCompany(pillar.isOnlyScheduledInCompany())
        .withIsSchedulableAfterWorkingHours(pillar.isSchedulableAfterWorkingHours())
        .withIsSchedulableBeforeWorkingHours(pillar.isSchedulableBeforeWorkingHours())
        .withIsOverwritingRouteTermination(pillar.isOverwritingRouteTermination())
        .withIsTimeAdjustableAnchor(pillar.isTimeAdjustableAnchor());
  }

  private static IPillarTimeWindowGeoNode ToGeoPillar(IPillarNode pillar)
  {
    // Plain cast with no check; it throws ClassCastException for pillar nodes of other kinds.
    return (IPillarTimeWindowGeoNode)pillar;
  }

  /// <summary>
  /// Takes the attached resource id whenever it is non-null, without consulting isResourceAttached
  /// as the event forms do. It adds the geo-specific flags: forced stay, route start or termination
  /// overwrite, and auto-transformation to a start anchor.
  /// </summary>
  private static Types.GeoPillarNode ToGeoPillarNode(IPillarTimeWindowGeoNode geoPillar)
  {
    var resourceId = ((IPillarNode)geoPillar).getAttachedResourceId() != null ? ((IPillarNode)geoPillar).getAttachedResourceId() : null;
    return Types.OptimizationConfigBase.GeoPillarNodeBase.of(Optional.ofNullable((object)resourceId))
        .withOnlyScheduledInCompany(((IPillarNode)geoPillar).isOnlyScheduledInCompany())
        .withIsSchedulableAfterWorkingHours(((IPillarNode)geoPillar).isSchedulableAfterWorkingHours())
        .withIsSchedulableBeforeWorkingHours(((IPillarNode)geoPillar).isSchedulableBeforeWorkingHours())
        .withIsForcedStayNode(geoPillar.isForcedStayNode())
        .withIsOverwritingRouteStart(geoPillar.isOverwritingRouteStart())
        .withIsOverwritingRouteTermination(geoPillar.isOverwritingRouteTermination())
        .withIsTimeAdjustableAnchor(((IPillarNode)geoPillar).isTimeAdjustableAnchor())
        .withIsAutoTransformable2StartAnchor(geoPillar.isAutoTransformable2StartAnchor());
  }

  /// <summary>
  /// Base time is kept only when the item is neither auto-calculated nor created on the fly.
  /// Example: both flags false and 600000 base millis give PT10M; either flag true gives empty.
  /// Distance is always exported in metres. A missing time store leaves connectionByTime empty. A
  /// BucketedProfile exports buckets, times and distances. Any other store type fails the whole
  /// connection.
  /// </summary>
  public static Result ToElementConnection(INodeConnectorItem item)
  {
    Optional baseTime = !item.isDoAutoCalculateTime() && !item.isCreatedOnTheFly()
        ? Optional.of(Duration.ofMillis(item.getBaseTimeMillis()))
        : Optional.empty();
    javax.measure.Quantity distance = Quantities.getQuantity(java.lang.Double.valueOf(item.getDistanceMeter()), Units.METRE);
    Optional connectionByTime = Optional.empty();
    ITimeDependentValue store;
    if ((store = item.getConnectionByTimeStore()) != null)
    {
      if (store is BucketedProfile)
      {
        var profile = (BucketedProfile)store;
        connectionByTime = Optional.of(Types.ConnectionByTime.of(profile.GetBucketIndex().Buckets(), profile.GetTimes(), profile.GetDistances()));
      }
      else
      {
        return Result.failure(new java.lang.StringBuilder("Unknown IConnectionByTimeStore type in Optiomization: ").append((object)store).toString());
      }
    }

    // Source and target are exported by element id only.
    var connection = Types.ElementConnection.builder()
        .fromElementId(item.getFromOptimizationElement().getId())
        .toElementId(item.getToOptimizationElement().getId())
        .type(Types.EdgeElementConnection.of(distance, baseTime, connectionByTime))
        .build();
    return Result.success(connection);
  }

  /// <summary>
  /// Time relations carry min and max deviation plus a juncture that records whether the master and
  /// the related node are compared at their working start. Visitor relations become either the
  /// shared same-visitor instance or a new different-visitor value. Any other relation type yields
  /// a failure Result.
  /// </summary>
  public static Result ToNodeRelation(Relations.INode2NodeRelation relation)
  {
    object type;
    if (relation is Relations.tempus.RelativeTimeWindow2RelatedNodeRelation)
    {
      var timeRelation = (Relations.tempus.RelativeTimeWindow2RelatedNodeRelation)relation;
      type = Types.TimeWindowNodeRelation.of(
          timeRelation.getMinTimeDeviation(),
          timeRelation.getMaxTimeDeviation(),
          Types.TimeComparisonJuncture.of(timeRelation.isMasterNodeWorkingStart(), timeRelation.isRelatedNodeWorkingStart()));
    }
    else if (relation is Relations.visitor.RelativeVisitor2RelatedNodeRelation)
    {
      object visitorType;
      // Forced same visitor selects the same-visitor form; every other visitor relation is
      // exported as a different-visitor relation.
      if (((Relations.visitor.RelativeVisitor2RelatedNodeRelation)relation).isForcedSameVisitor())
      {
        visitorType = Types.SameVisitorNodeRelation.GetInstance();
      }
      else
      {
        visitorType = Types.DifferentVisitorNodeRelation.of();
      }

      type = visitorType;
    }
    else
    {
      return Result.failure(new java.lang.StringBuilder("Unknown INode2NodeRelation type in Optimization: ").append((object)relation).toString());
    }

    // Ids are read through the IOptimizationElement view of both nodes, and the relation mode is
    // copied unchanged.
    var builder = Types.NodeRelation.builder()
        .masterNodeId(((IOptimizationElement)relation.getMasterNode()).getId())
        .relatedNodeId(((IOptimizationElement)relation.getRelatedNode()).getId())
        .relationMode(relation.getRelationMode());
    return Result.success(builder.type((Types.NodeRelationType)type).build());
  }

  /// <summary>
  /// Only CapacityResource is recognised. Qualifications are read through the IBasicResource view
  /// and sequenced, then ToResourceWithQualifications adds constraints.
  /// </summary>
  public static Result ToResource(IResource resource)
  {
    Types.CapacityResource type;
    if (resource is CapacityResource)
    {
      type = Types.CapacityResource.of();
    }
    else
    {
      return Result.failure(new java.lang.StringBuilder("Unknown IResource type in Optimization: ").append((object)resource).toString());
    }

    var qualifications = ((IBasicResource)resource).getQualifications().values().stream().map(new QualificationConverter());
    return Result.sequence(qualifications).flatMap(new ResourceResultMapper(resource, type));
  }

  /// <summary>
  /// Resource constraints go through ToResourceLevelConstraint, so any non-location constraint
  /// fails the resource. ResourceTypeMapper takes qualifications before type, the reverse of this
  /// method's parameter order.
  /// </summary>
  private static Result ToResourceWithQualifications(IResource resource, Types.ResourceType type, List qualifications)
  {
    var constraints = ((Collection)resource.getConstraints()).stream().map(new ResourceConstraintConverter());
    return Result.sequence(constraints).map(new ResourceTypeMapper(resource, qualifications, type));
  }

  private static Types.Violation ToViolation(IViolation violation)
  {
    // Copies value, description, category, attribute, sub-attribute and code field by field.
    return Types.Violation.builder()
        .value(violation.getViolationValue())
        .desc(violation.getViolationDescription())
        .category(violation.getCategory())
        .attribute(violation.getAttribute())
        .subAttribute(violation.getSubAttribute())
        .code(violation.getCode())
        .build();
  }

  /// <summary>
  /// Used as the toMap merge function. It always throws IllegalStateException with a message such
  /// as "Duplicate key speed", so its object return only satisfies BinaryOperator and the value
  /// argument is never read.
  /// </summary>
  private static object ThrowDuplicateKey(object key, object value)
  {
    string message = java.lang.String.format("Duplicate key %s", new object[] { key });
    throw new java.lang.IllegalStateException(message);
  }

  /// <summary>
  /// Without a node connector the result is an empty immutable Guava list. Otherwise
  /// ConnectorMapper selects items according to the connector's serialization mode.
  /// </summary>
  private static List GetConnections(List elements, ExportTarget target, IOptimization optimization)
  {
    var connector = Optional.ofNullable((object)optimization.getNodeConnector());
    return (List)connector.map(new ConnectorMapper(elements, target)).orElse(com.google.common.collect.ImmutableList.of());
  }

  /// <summary>
  /// Dispatch by the external provider's JSON serialization mode. HybridSeenInstance takes
  /// connections cached on the given elements. HybridRouteBasedInstance takes per-route connections
  /// of the target's entity. SkipInstance exports none, and FullInstance exports all of the
  /// connector's connections. No provider, or a mode outside these four, also gives the full list.
  /// </summary>
  private static List GetConnectorItems(List elements, ExportTarget target, INodeEdgeConnector connector)
  {
    Optional provider;
    if ((provider = connector.getExternalConnectionProvider()).isPresent())
    {
      SerializationMode mode;
      if ((mode = ((IExternalConnectionProvider)provider.get()).getJSONConnectionSerializationMode()).equals(SerializationMode.HybridSeenInstance))
      {
        // Connections are deduplicated with equals and kept in first-seen order across the
        // elements.
        var connections = ((Collection)elements).stream().flatMap(new ElementConnectionsFlatMapper()).distinct();
        return (List)connections.collect(Collectors.toList());
      }

      if (mode.equals(SerializationMode.HybridRouteBasedInstance))
      {
        Optional entity;
        // Each route contributes only connections between its own elements (GetRouteConnections).
        // distinct then removes a connection seen on several routes.
        if ((entity = target.matchEntity(Function.identity())).isPresent())
        {
          var routes = ((Collection)((IEntity)entity.get()).getRoutes()).stream();
          var connections = routes.map(new EntityRouteSelector()).flatMap(new ListStreamMapper()).distinct();
          return (List)connections.collect(Collectors.toList());
        }

        // Without an entity from the target, the route-based mode cannot run, so the full list is
        // used and an error is logged.
        Log.error("HYBRID_ROUTE_BASED extraction failed! Taking full mode as backup.");
        return connector.getNodeConnections();
      }

      if (mode.equals(SerializationMode.SkipInstance))
      {
        // Skip mode exports an empty immutable list, so the config carries no element connections.
        return com.google.common.collect.ImmutableList.of();
      }

      if (mode.equals(SerializationMode.FullInstance))
      {
        return connector.getNodeConnections();
      }
    }

    // Reached when there is no provider or the mode matched none of the checks above.
    return connector.getNodeConnections();
  }

  private static Function WithResources(List nodes, ExportTarget target, Optional entity, bool allDetails, List resources)
  {
    // Second link of the builder chain: adds the resource list and returns a function expecting
    // node relations.
    return new RouteMapper(nodes, resources, target, entity, allDetails);
  }

  private static bool TargetsElement(List elements, INodeConnectorItem item)
  {
    // Only the destination element is tested, using the list's contains and therefore element
    // equality.
    return elements.contains(item.getToOptimizationElement());
  }

  private static Function WithNodeRelations(List nodes, List resources, ExportTarget target, Optional entity, bool allDetails, List relations)
  {
    // Third link of the builder chain: adds relations and returns a function expecting element
    // connections.
    return new ConnectorFilter(nodes, resources, relations, target, entity, allDetails);
  }

  private static Function WithElementConnections(List nodes, List resources, List relations, ExportTarget target, Optional entity, bool allDetails, List connections)
  {
    // Fourth link: adds connections and returns the final function that takes the extension
    // Optional.
    return new ConnectorBuilderMapper(nodes, resources, relations, connections, target, entity, allDetails);
  }

  /// <summary>
  /// Options and core build options both come from the optimization the target supplies through
  /// matchOptimization. The solution is present only when the entity Optional is, and the extension
  /// is passed through unchanged.
  /// </summary>
  private static Types.OptimizationConfig BuildOptimizationConfig(List nodes, List resources, List relations, List connections, ExportTarget target, Optional entity, bool allDetails, Optional extension)
  {
    return Types.OptimizationConfig.builder()
        .addAllNodes(nodes)
        .addAllResources(resources)
        .addAllNodeRelations(relations)
        .addAllElementConnections(connections)
        .optimizationOptions(target.matchOptimization(new OptimizationMatcher()))
        .coreBuildOptions(target.matchOptimization(new CoreBuildOptionsMatcher()))
        .solution(entity.map(new SolutionMapper(allDetails)))
        .@extension(extension)
        .build();
  }

  /// <summary>
  /// The key must be a String and the value an Integer, since the casts throw otherwise; a null
  /// value fails on intValue.
  /// </summary>
  private static Types.ResourceWithPriority ToResourceEntry(Map.Entry entry)
  {
    return Types.ResourceWithPriority.of((string)entry.getKey(), ((java.lang.Integer)entry.getValue()).intValue());
  }

  /// <summary>
  /// put replaces an existing value under the same name, so a synced value overrides the validated
  /// one. Items without a synced value leave the map untouched.
  /// </summary>
  private static void PutSyncedValue(Map properties, PropertyItem item)
  {
    Optional syncedValue;
    if ((syncedValue = item.getSyncedValue()).isPresent())
    {
      properties.put(item.getValidatedPropertyName(), syncedValue.get());
    }
  }

  /// <summary>
  /// Four-argument toMap: duplicate keys throw through DuplicateKeyResolver, and OrderedMapSupplier
  /// supplies a LinkedHashMap, so map order follows stream order.
  /// </summary>
  private static Collector ToOrderedMap(Function keyMapper, Function valueMapper)
  {
    return Collectors.toMap(keyMapper, valueMapper, new DuplicateKeyResolver(), new OrderedMapSupplier());
  }

  /// <summary>
  /// Both sides must be Long objects, or the casts throw ClassCastException.
  /// </summary>
  private static Types.LongLongPair ToLongLongPair(Pair pair)
  {
    return Types.LongLongPair.of((java.lang.Long)pair.getLeft(), (java.lang.Long)pair.getRight());
  }

  /// <summary>
  /// The scheduled count starts from the route count and loses one per unscheduled route; e.g. 5
  /// routes with 2 unscheduled give 3. The header is built only for assessed entities and is
  /// otherwise left empty, while routes are always exported through EntityRouteMapper.
  /// </summary>
  private static Types.Solution ToSolution(bool allDetails, IEntity entity)
  {
    int scheduledRoutes = entity.getRouteCount();
    Iterator routes = entity.getRoutes().iterator();
    while (routes.hasNext())
    {
      if (!((ILogicEntityRoute)routes.next()).isScheduled())
      {
        scheduledRoutes -= 1;
      }
    }

    // Total time is transit plus idle plus productive time; e.g. 3600000 + 600000 + 7200000 ms
    // gives PT3H10M. Termination transit time is not part of it and is exported separately.
    long totalTime = ((IJoinedDetailController)entity.getJoinedDetailController()).getCurTransitTime()
        + ((IJoinedDetailController)entity.getJoinedDetailController()).getCurIdleTime()
        + entity.getJoinedDetailController().getCurProductiveTime();
    var details = entity.getJoinedDetailController();
    var costs = entity.getEntityCostAndViolationController();
    Types.SolutionHeader header = null;
    if (!entity.isUnassessed())
    {
      // Unassigned nodes are exported by id only, through UnassignedIdSelector.
      var unassigned = ((Collection)((IJoinedDetailController)entity.getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes()).stream();
      header = Types.SolutionHeader.builder()
          .numRoutes(entity.getRouteCount())
          .numScheduledRoutes(scheduledRoutes)
          .totElements(entity.getAllEntityElements().size())
          .unassignedElementIds((java.lang.Iterable)unassigned.map(new UnassignedIdSelector()).collect(Collectors.toList()))
          .totCost(entity.getJoinedCost())
          .totTime(Duration.ofMillis(totalTime))
          .totIdleTime(Duration.ofMillis(((IJoinedDetailController)details).getCurIdleTime()))
          .totProdTime(Duration.ofMillis(details.getCurProductiveTime()))
          .totTranTime(Duration.ofMillis(((IJoinedDetailController)details).getCurTransitTime()))
          .totTermiTime(Duration.ofMillis(((IJoinedDetailController)details).getTerminationTransitTime()))
          .totDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getCurDistance()), Units.METRE))
          .totTermiDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getTerminationTransitDistance()), Units.METRE))
          .addAllJobViolations(ToViolations(costs.getJobViolations()))
          .build();
    }

    // Every route is converted, scheduled or not, with the same allDetails choice.
    var routeConfigs = ((Collection)entity.getRoutes()).stream().map(new EntityRouteMapper(allDetails)).collect(Collectors.toList());
    return Types.Solution.builder()
        .addAllRoutes((java.lang.Iterable)routeConfigs)
        .header(Optional.ofNullable(header))
        .build();
  }

  private static Types.Route ToRoute(bool allDetails, ILogicEntityRoute route)
  {
    // With allDetails every route element gets a detail entry; otherwise only the non-optimizable
    // elements do.
    Function elementSelector;
    if (allDetails)
    {
      elementSelector = new RouteDetailSelector(route);
    }
    else
    {
      elementSelector = new RouteDetailFallbackSelector(route);
    }

    var costs = route.getRouteCostAndViolationController();
    var details = route.getJoinedDetailController();
    Types.RouteHeader header = null;
    // The header, with costs, times, distances and route violations, is filled only when the route
    // has been assessed; otherwise it stays empty.
    if (!route.isUnassessed())
    {
      header = Types.RouteHeader.builder()
          .cost(costs.getCost())
          .time(Duration.ofMillis(route.getRouteTimeMillis()))
          .idleTime(Duration.ofMillis(((IJoinedDetailController)details).getCurIdleTime()))
          .prodTime(Duration.ofMillis(((IJoinedDetailController)details).getCurProductiveTime()))
          .tranTime(Duration.ofMillis(((IJoinedDetailController)details).getCurTransitTime()))
          .termiTime(Duration.ofMillis(((IJoinedDetailController)details).getTerminationTransitTime()))
          .distance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getCurDistance()), Units.METRE))
          .termiDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getTerminationTransitDistance()), Units.METRE))
          .isAlternateDestination(((IBasicResource)route.getCurrentVisitingResource()).hasAlternateDestination())
          .isClosed(route.isClosedRoute())
          .addAllRouteViolations(ToViolations(costs.getRouteViolations()))
          .build();
    }

    // The start time is the begin of the visiting resource's duty hours at the route's
    // working-hours index. An index outside that list throws from List.get.
    var resource = (IOptimizationElement)route.getCurrentVisitingResource();
    // Element ids are exported in four groups: optimizable, non-optimizable, optional optimizable
    // and pillars. Element details come from the selected elements through
    // ElementDetailsFlatMapper, which drops elements without a detail item.
    return Types.Route.builder()
        .id(route.getRouteId())
        .resourceId(resource.getId())
        .startTime(((IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).getTimeWindow().getBegin())
        .startElementId(route.getRouteStart().getId())
        .endElementId(route.getRouteTermination().getId())
        .addAllOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteOptimizableElements()).stream().map(new OptimizableIdSelector()).collect(Collectors.toList()))
        .addAllNonOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteNoneOptimizableElements()).stream().map(new NonOptimizableIdSelector()).collect(Collectors.toList()))
        .addAllOptionalOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteOptionalOptimizableElements()).stream().map(new OptionalIdSelector()).collect(Collectors.toList()))
        .addAllPillarElementIds((java.lang.Iterable)((Collection)route.getRoutePillars()).stream().map(new PillarElementIdSelector()).collect(Collectors.toList()))
        .addAllElementDetails((java.lang.Iterable)((Collection)(List)elementSelector.apply(route)).stream().flatMap(new ElementDetailsFlatMapper(route, costs)).collect(Collectors.toList()))
        .isFinalized(route.isFinalized())
        .isLockedDown(route.isLockedDown())
        .isInactive(route.isInactive())
        .pillarLatestEffectiveArrivalOffsetMap(route.getEffectivePillarLatestArrivalOffsetMap())
        .flags(route.getFlags())
        .header(Optional.ofNullable(header))
        .build();
  }

  /// <summary>
  /// Keys and values of the optimization's Hashtable are turned into strings with toString. The
  /// two-argument toMap builds an unordered map and throws IllegalStateException if two keys share
  /// the same text, e.g. Integer 1 and String "1".
  /// </summary>
  public static Types.CoreBuildOptions ToCoreBuildOptions(IOptimization optimization)
  {
    var entries = ((Collection)((Hashtable)optimization.getCoreVersionProperties()).entrySet()).stream();
    var properties = (Map)entries.collect(Collectors.toMap(new EntryKeyMapper(), new EntryValueMapper()));
    return Types.CoreBuildOptions.builder().putAllBuildCoreProperties(properties).build();
  }

  /// <summary>
  /// The entity argument is not read; only the fixed message is logged.
  /// </summary>
  private static void LogWithoutOptimization(IEntity entity)
  {
    Log.info("Converting to config without Optimization, will ignore the Optimization settings and will take cached node connector items from elements.");
  }

  private static List GetAllElements(ILogicEntityRoute route, ILogicEntityRoute ignored)
  {
    // The result depends only on the first route. This is the selection used when allDetails is
    // true.
    return route.getAllElements();
  }

  private static Stream GetNodeConnectionStream(IOptimizationElement element)
  {
    // Streams the element's cached connections for GetRouteConnections.
    return ((Collection)element.getNodeConnections()).stream();
  }

  private static Types.TypeWithExpertise ToConstraintTypeWithExpertise(ExpertiseConditions.TypeWithExpertise expertise)
  {
    // Copies type, level and min flag in the same way as ToTypeWithExpertise.
    return Types.TypeWithExpertise.of(expertise.getType(), expertise.getLevel(), expertise.isMin());
  }

  private static Types.UKPostCode ToConstraintUKPostCode(UKPostCodes.UKPostCode postCode)
  {
    // Same part-by-part copy as ToUKPostCode, used for working-hours constraints.
    return Types.UKPostCode.of(postCode.getAreadIdent(), postCode.getDistrictIdent(), postCode.getSectorIdent(), postCode.getUnitIdent());
  }

  private static Types.ZoneNumber ToConstraintZoneNumber(ZoneNumbers.ZoneNumber zoneNumber)
  {
    // Same copy as ToZoneNumber, used for working-hours constraints.
    return Types.ZoneNumber.of(zoneNumber.getZoneNumber());
  }

  private static Stream GetNodeRelations(INode node)
  {
    // Streams the node's node-to-node relations unchanged.
    return ((Collection)node.getNode2NodeRelations()).stream();
  }

  private static Types.EventPillarNode ToIdleEventPillarNode(INode node, IPillarNode pillar)
  {
    // Reduced pillar form for idle event nodes. It sets the resource id only when attached, the
    // extendable-end flag, and the three scheduling flags, but not the termination-overwrite or
    // time-adjustable-anchor flags.
    return Types.EventPillarNode.of(Optional.ofNullable((object)(!pillar.isResourceAttached() ? null : pillar.getAttachedResourceId())))
        .withIsExtendableEnd(node is EventNodes.IPillarExtendableNode)
        .withOnlyScheduledInCompany(pillar.isOnlyScheduledInCompany())
        .withIsSchedulableAfterWorkingHours(pillar.isSchedulableAfterWorkingHours())
        .withIsSchedulableBeforeWorkingHours(pillar.isSchedulableBeforeWorkingHours());
  }

  private static Types.ResourceWithPriority ToResourceWithPriority(Map.Entry entry)
  {
    // Same conversion as ToResourceEntry, used for binding constraints.
    return Types.ResourceWithPriority.of((string)entry.getKey(), ((java.lang.Integer)entry.getValue()).intValue());
  }

  private static Types.StringIntegerPair ToStringIntegerPair(Pair pair)
  {
    // The left side must be a String and the right an Integer, or the casts throw.
    return Types.StringIntegerPair.of((string)pair.getLeft(), (java.lang.Integer)pair.getRight());
  }

  private static Stream StreamNodeConnections(IOptimizationElement element)
  {
    // Streams the element's cached connections for the hybrid seen-instance mode.
    return ((Collection)element.getNodeConnections()).stream();
  }

  /// <summary>
  /// Null becomes a new empty list, so callers can hand the result to builders or Optional.of
  /// without a null check. Otherwise each violation goes through ToViolation, keeping order.
  /// </summary>
  private static List ToViolations(List violations)
  {
    if (violations == null)
    {
      return new ArrayList();
    }

    return (List)((Collection)violations).stream().map(new ViolationConverter()).collect(Collectors.toList());
  }

  private static string GetEntryValue(Map.Entry entry)
  {
    // Uses the value's toString, so every core property value is exported as text.
    return java.lang.Object.instancehelper_toString(entry.getValue());
  }

  private static IEntityArranger GetEntityArranger(IOptimization optimization)
  {
    // The arranger is reached through the optimization's setup object.
    return optimization.getOptimizationSetup().getEntityArranger();
  }

  private static string GetEntryKey(Map.Entry entry)
  {
    // Uses the key's toString, so different key objects with equal text map to the same key.
    return java.lang.Object.instancehelper_toString(entry.getKey());
  }

  private static Consumer CreateEntityConsumer(IOptimization optimization)
  {
    // Ignores the optimization and always returns an EntityDetailConsumer, which takes no action.
    return new EntityDetailConsumer();
  }

  private static void LogWithoutEntity(IOptimization optimization)
  {
    // Logs a fixed message; the optimization argument is not read.
    Log.info("Converting to config without Entity, will use work entity of Optimization if existing.");
  }

  /// <summary>
  /// Builds options straight from a plausibility provider, with the same validated-then-synced
  /// overlay as ToPropertyMap.
  /// </summary>
  private static Types.OptimizationOptions ToOptimizationOptions(InputPlausibilityPropertyProvider provider)
  {
    var builder = Types.OptimizationOptions.builder();
    return builder.putAllProperties(ToPropertyMap((IPropertyProvider)provider)).build();
  }

  /// <summary>
  /// Builds the same string-to-string map as ToCoreBuildOptions, with the same duplicate-key
  /// behaviour, but returns the map itself.
  /// </summary>
  private static Map GetCoreVersionProperties(IOptimization optimization)
  {
    var entries = ((Collection)((Hashtable)optimization.getCoreVersionProperties()).entrySet()).stream();
    return (Map)entries.collect(Collectors.toMap(new PropertyKeyMapper(), new PropertyValueMapper()));
  }

  private static List ToWorkingHoursList(List hours)
  {
    // Converts each working-hours entry through ToWorkingHours, keeping list order.
    return (List)((Collection)hours).stream().map(new WorkingHoursListItemConverter()).collect(Collectors.toList());
  }

  private static List ToOpeningHoursList(List hours)
  {
    // Converts each opening-hours entry through ToOpeningHours, keeping list order.
    return (List)((Collection)hours).stream().map(new OpeningHoursConverter()).collect(Collectors.toList());
  }

  /// <summary>
  /// Computes the same counts, totals and header as ToSolution(bool, IEntity). Unassigned ids go
  /// through ElementIdSelector, and routes go through RouteConverter, which calls ToRoute(bool,
  /// route).
  /// </summary>
  private static Types.Solution ToSolution(IEntity entity, bool allDetails)
  {
    int scheduledRoutes = entity.getRouteCount();
    Iterator routes = entity.getRoutes().iterator();
    while (routes.hasNext())
    {
      if (!((ILogicEntityRoute)routes.next()).isScheduled())
      {
        scheduledRoutes -= 1;
      }
    }

    // Total time again excludes termination transit time, which has its own header field.
    long totalTime = ((IJoinedDetailController)entity.getJoinedDetailController()).getCurTransitTime()
        + ((IJoinedDetailController)entity.getJoinedDetailController()).getCurIdleTime()
        + entity.getJoinedDetailController().getCurProductiveTime();
    var details = entity.getJoinedDetailController();
    var costs = entity.getEntityCostAndViolationController();
    Types.SolutionHeader header = null;
    if (!entity.isUnassessed())
    {
      var unassigned = ((Collection)((IJoinedDetailController)entity.getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes()).stream();
      header = Types.SolutionHeader.builder()
          .numRoutes(entity.getRouteCount())
          .numScheduledRoutes(scheduledRoutes)
          .totElements(entity.getAllEntityElements().size())
          .unassignedElementIds((java.lang.Iterable)unassigned.map(new ElementIdSelector()).collect(Collectors.toList()))
          .totCost(entity.getJoinedCost())
          .totTime(Duration.ofMillis(totalTime))
          .totIdleTime(Duration.ofMillis(((IJoinedDetailController)details).getCurIdleTime()))
          .totProdTime(Duration.ofMillis(details.getCurProductiveTime()))
          .totTranTime(Duration.ofMillis(((IJoinedDetailController)details).getCurTransitTime()))
          .totTermiTime(Duration.ofMillis(((IJoinedDetailController)details).getTerminationTransitTime()))
          .totDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getCurDistance()), Units.METRE))
          .totTermiDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getTerminationTransitDistance()), Units.METRE))
          .addAllJobViolations(ToViolations(costs.getJobViolations()))
          .build();
    }

    // Every route is converted with the same allDetails choice.
    var routeConfigs = ((Collection)entity.getRoutes()).stream().map(new RouteConverter(allDetails)).collect(Collectors.toList());
    return Types.Solution.builder()
        .addAllRoutes((java.lang.Iterable)routeConfigs)
        .header(Optional.ofNullable(header))
        .build();
  }

  /// <summary>
  /// Builds the same route form as ToRoute(bool, route). Ids are selected through ElementIdSelector
  /// and PillarIdSelector, and details through RouteElementDetailMapper, which also drops elements
  /// without a detail item.
  /// </summary>
  private static Types.Route ToRoute(ILogicEntityRoute route, bool allDetails)
  {
    Function elementSelector;
    if (allDetails)
    {
      elementSelector = new RouteElementSelector(route);
    }
    else
    {
      elementSelector = new RouteFallbackSelector(route);
    }

    var costs = route.getRouteCostAndViolationController();
    var details = route.getJoinedDetailController();
    Types.RouteHeader header = null;
    if (!route.isUnassessed())
    {
      header = Types.RouteHeader.builder()
          .cost(costs.getCost())
          .time(Duration.ofMillis(route.getRouteTimeMillis()))
          .idleTime(Duration.ofMillis(((IJoinedDetailController)details).getCurIdleTime()))
          .prodTime(Duration.ofMillis(((IJoinedDetailController)details).getCurProductiveTime()))
          .tranTime(Duration.ofMillis(((IJoinedDetailController)details).getCurTransitTime()))
          .termiTime(Duration.ofMillis(((IJoinedDetailController)details).getTerminationTransitTime()))
          .distance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getCurDistance()), Units.METRE))
          .termiDistance(Quantities.getQuantity(java.lang.Double.valueOf(((IJoinedDetailController)details).getTerminationTransitDistance()), Units.METRE))
          .isAlternateDestination(((IBasicResource)route.getCurrentVisitingResource()).hasAlternateDestination())
          .isClosed(route.isClosedRoute())
          .addAllRouteViolations(ToViolations(costs.getRouteViolations()))
          .build();
    }

    // The start time comes from the visiting resource's duty hours at the route's working-hours
    // index, so an out-of-range index throws.
    var resource = (IOptimizationElement)route.getCurrentVisitingResource();
    return Types.Route.builder()
        .id(route.getRouteId())
        .resourceId(resource.getId())
        .startTime(((IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).getTimeWindow().getBegin())
        .startElementId(route.getRouteStart().getId())
        .endElementId(route.getRouteTermination().getId())
        .addAllOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteOptimizableElements()).stream().map(new ElementIdSelector()).collect(Collectors.toList()))
        .addAllNonOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteNoneOptimizableElements()).stream().map(new ElementIdSelector()).collect(Collectors.toList()))
        .addAllOptionalOptimizableElementIds((java.lang.Iterable)((Collection)route.getRouteOptionalOptimizableElements()).stream().map(new ElementIdSelector()).collect(Collectors.toList()))
        .addAllPillarElementIds((java.lang.Iterable)((Collection)route.getRoutePillars()).stream().map(new PillarIdSelector()).collect(Collectors.toList()))
        .addAllElementDetails((java.lang.Iterable)((Collection)(List)elementSelector.apply(route)).stream().flatMap(new RouteElementDetailMapper(route, costs)).collect(Collectors.toList()))
        .isFinalized(route.isFinalized())
        .isLockedDown(route.isLockedDown())
        .isInactive(route.isInactive())
        .pillarLatestEffectiveArrivalOffsetMap(route.getEffectivePillarLatestArrivalOffsetMap())
        .flags(route.getFlags())
        .header(Optional.ofNullable(header))
        .build();
  }

  /// <summary>
  /// Fills the same fields as ToElementDetailStream, but takes the violations Optional from the
  /// caller and returns the detail itself rather than a stream.
  /// </summary>
  private static Types.RouteElementDetail ToRouteElementDetail(ILogicRouteElementDetailItem item, Optional violations)
  {
    return Types.RouteElementDetail.builder()
        .elementId(item.getElement().getId())
        .startTime(((IDutyHours)item.getElement().getDutyHours().get(item.getChoosenOpeningHoursIndex())).getTimeWindow().getBegin())
        .arrivalTime(Instant.ofEpochMilli(item.getArrivalTime()))
        .departureTime(Instant.ofEpochMilli(item.getDepatureTime()))
        .transitionTime(Duration.ofMillis(item.getTransitionTime()))
        .idleTime(Duration.ofMillis(item.getIdleTime()))
        .durationTime(Duration.ofMillis(item.getDurationTime()))
        .transitionDistance(Quantities.getQuantity(java.lang.Double.valueOf(item.getTransitionDistance()), Units.METRE))
        .choosenWorkingHoursIndex(item.getChoosenWorkingHoursIndex())
        .earlyDeviation(Duration.ofMillis(item.getEarlyDeviation()))
        .lateDeviation(Duration.ofMillis(item.getLateDeviation()))
        .visitorId(item.getVisitorId())
        .scheduleStatus(item.getScheduleStatus())
        .whiteSpaceIdleTime(Duration.ofMillis(item.getWhiteSpaceIdleTime()))
        .isUnlocatedIdleTime(item.isUnlocatedIdleTime())
        .beforeVisitNodeDepot(item.getNodeDepotBeforeVisit())
        .afterVisitNodeDepot(item.getNodeDepotAfterVisit())
        .nodeViolations(violations)
        .loadChange(item.getLoadChange() == null ? new double[0] : item.getLoadChange())
        .build();
  }

  /// <summary>
  /// Consumer adapter over an optimization that logs the entity-less conversion message.
  /// </summary>
  private sealed class EntitylessLogger : Consumer
  {
    public void accept(object value) { LogWithoutEntity((IOptimization)value); }
    public Consumer andThen(Consumer after) { return Consumer.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Consumer adapter over an entity that logs the conversion message used when there is no
  /// optimization.
  /// </summary>
  private sealed class WithoutOptimizationLogger : Consumer
  {
    public void accept(object value) { LogWithoutOptimization((IEntity)value); }
    public Consumer andThen(Consumer after) { return Consumer.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Function adapter that yields an EntityDetailConsumer for any optimization.
  /// </summary>
  private sealed class OptimizationConsumerFactory : Function
  {
    public object apply(object value) { return CreateEntityConsumer((IOptimization)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Selects every element the optimization reports.
  /// </summary>
  private sealed class OptimizationElementsSelector : Function
  {
    public object apply(object value) { return ((IOptimization)value).getAllElements(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Selects every element of an entity.
  /// </summary>
  private sealed class EntityElementsSelector : Function
  {
    public object apply(object value) { return ((IEntity)value).getAllEntityElements(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Selects the arranger from an optimization's setup.
  /// </summary>
  private sealed class OptimizationArrangerSelector : Function
  {
    public object apply(object value) { return GetEntityArranger((IOptimization)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Selects the arranger held directly by an entity.
  /// </summary>
  private sealed class EntityArrangerSelector : Function
  {
    public object apply(object value) { return ((IEntity)value).getEntityArranger(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Maps an arranger to its nodes, resources and pillars in that order (GetArrangerElements).
  /// </summary>
  private sealed class ArrangerNodesSelector : Function
  {
    public object apply(object value) { return GetArrangerElements((IEntityArranger)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Tests whether an element is an instance of the captured class. The value is cast to
  /// IOptimizationElement first, so a value of another type throws instead of returning false.
  /// </summary>
  private sealed class ElementTypePredicate : Predicate
  {
    private readonly java.lang.Class elementType;
    internal ElementTypePredicate(java.lang.Class elementType) { this.elementType = elementType; }
    public bool test(object value) { return elementType.isInstance((IOptimizationElement)value); }
    public Predicate @and(Predicate other) { return Predicate.__DefaultMethods.@and(this, other); }
    public Predicate negate() { return Predicate.__DefaultMethods.negate(this); }
    public Predicate @or(Predicate other) { return Predicate.__DefaultMethods.@or(this, other); }
  }

  /// <summary>
  /// Casts an element to the captured node class with Class.cast, which throws ClassCastException
  /// for non-instances. It is meant to follow an ElementTypePredicate filter with the same class.
  /// </summary>
  private sealed class NodeCaster : Function
  {
    private readonly java.lang.Class nodeType;
    internal NodeCaster(java.lang.Class nodeType) { this.nodeType = nodeType; }
    public object apply(object value) { return (INode)nodeType.cast((IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Casts an element to the captured resource class; non-instances throw ClassCastException, so
  /// filter by type first.
  /// </summary>
  private sealed class ResourceCaster : Function
  {
    private readonly java.lang.Class resourceType;
    internal ResourceCaster(java.lang.Class resourceType) { this.resourceType = resourceType; }
    public object apply(object value) { return (IResource)resourceType.cast((IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Streams a node's relations, for flatMap over nodes.
  /// </summary>
  private sealed class NodeRelationsSelector : Function
  {
    public object apply(object value) { return GetNodeRelations((INode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures elements and target and, given an optimization, selects connections through
  /// GetConnections.
  /// </summary>
  private sealed class OptimizationConnectionMapper : Function
  {
    private readonly List elements;
    private readonly ExportTarget target;
    internal OptimizationConnectionMapper(List elements, ExportTarget target) { this.elements = elements; this.target = target; }
    public object apply(object value) { return GetConnections(elements, target, (IOptimization)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Streams an element's cached connections through GetElementConnections.
  /// </summary>
  private sealed class ElementConnectionsSelector : Function
  {
    public object apply(object value) { return GetElementConnections((IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Stream adapter for ToNode; yields a Result per node.
  /// </summary>
  private sealed class NodeConverter : Function
  {
    public object apply(object value) { return ToNode((INode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Stream adapter for ToResource; yields a Result per resource.
  /// </summary>
  private sealed class ResourceConverter : Function
  {
    public object apply(object value) { return ToResource((IResource)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Stream adapter for ToNodeRelation; yields a Result per relation.
  /// </summary>
  private sealed class NodeRelationConverter : Function
  {
    public object apply(object value) { return ToNodeRelation((Relations.INode2NodeRelation)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Stream adapter for ToElementConnection; yields a Result per connector item.
  /// </summary>
  private sealed class ConnectorItemConverter : Function
  {
    public object apply(object value) { return ToElementConnection((INodeConnectorItem)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Entry point of the curried builder chain: applied to the converted node list, it returns the
  /// function that waits for resources.
  /// </summary>
  private sealed class EntityListMapper : Function
  {
    private readonly ExportTarget target;
    private readonly Optional entity;
    private readonly bool allDetails;
    internal EntityListMapper(ExportTarget target, Optional entity, bool allDetails) { this.target = target; this.entity = entity; this.allDetails = allDetails; }
    public object apply(object value) { return WithNodes(target, entity, allDetails, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class EntryKeyMapper : Function
  {
    /// <summary>
    /// Turns a map entry into its key text for toMap.
    /// </summary>
    public object apply(object value) { return GetEntryKey((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class EntryValueMapper : Function
  {
    /// <summary>
    /// Turns a map entry into its value text for toMap.
    /// </summary>
    public object apply(object value) { return GetEntryValue((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PropertyKeyMapper : Function
  {
    /// <summary>
    /// Key text of an entry, as used by GetCoreVersionProperties.
    /// </summary>
    public object apply(object value) { return GetEntryKey((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PropertyValueMapper : Function
  {
    /// <summary>
    /// Value text of an entry, as used by GetCoreVersionProperties.
    /// </summary>
    public object apply(object value) { return GetEntryValue((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PropertyNameSelector : Function
  {
    /// <summary>
    /// Map key for validated properties, read with getValidatedPropName.
    /// </summary>
    public object apply(object value) { return ((PropertyItem)value).getValidatedPropName(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PropertyValueSelector : Function
  {
    /// <summary>
    /// Map value for validated properties, the validated value.
    /// </summary>
    public object apply(object value) { return ((PropertyItem)value).getValidatedPropertyValue(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Writes each item's synced value, when present, into the captured map, replacing any validated
  /// value under the same name.
  /// </summary>
  private sealed class PropertyMapFiller : Consumer
  {
    private readonly Map properties;
    internal PropertyMapFiller(Map properties) { this.properties = properties; }
    public void accept(object value) { PutSyncedValue(properties, (PropertyItem)value); }
    public Consumer andThen(Consumer after) { return Consumer.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Merge function that never merges: any key collision throws through ThrowDuplicateKey.
  /// </summary>
  private sealed class DuplicateKeyResolver : BinaryOperator
  {
    public object apply(object left, object right) { return ThrowDuplicateKey(left, right); }
    public BiFunction andThen(Function after) { return BiFunction.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OrderedMapSupplier : Supplier
  {
    /// <summary>
    /// A new LinkedHashMap for each collection, so map iteration follows stream order.
    /// </summary>
    public object get() { return new LinkedHashMap(); }
  }

  private sealed class PillarNodeConverter : Function
  {
    /// <summary>
    /// First pillar map for geo nodes: an unchecked cast to the geo pillar interface.
    /// </summary>
    public object apply(object value) { return ToGeoPillar((IPillarNode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class GeoPillarConverter : Function
  {
    /// <summary>
    /// Second pillar map for geo nodes: builds the config pillar with its geo flags.
    /// </summary>
    public object apply(object value) { return ToGeoPillarNode((IPillarTimeWindowGeoNode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures the idle node so the reduced pillar form can test whether that node has an extendable
  /// end.
  /// </summary>
  private sealed class EventPillarConverter : Function
  {
    private readonly INode node;
    internal EventPillarConverter(INode node) { this.node = node; }
    public object apply(object value) { return ToIdleEventPillarNode(node, (IPillarNode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures the event node so the full pillar form can test whether that node has an extendable
  /// end.
  /// </summary>
  private sealed class EventPillarNodeConverter : Function
  {
    private readonly INode node;
    internal EventPillarNodeConverter(INode node) { this.node = node; }
    public object apply(object value) { return ToEventPillarNode(node, (IPillarNode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class QualificationConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToQualification, shared by nodes, resources and working hours.
    /// </summary>
    public object apply(object value) { return ToQualification((IQualification)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Holds node and type while qualifications are sequenced, then continues with the constraint
  /// stage.
  /// </summary>
  private sealed class NodeResultMapper : Function
  {
    private readonly INode node;
    private readonly Types.NodeType type;
    internal NodeResultMapper(INode node, Types.NodeType type) { this.node = node; this.type = type; }
    public object apply(object value) { return ToNodeWithQualifications(node, type, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ResourcePriorityMapper : Function
  {
    /// <summary>
    /// Entry adapter for binding-constraint priorities.
    /// </summary>
    public object apply(object value) { return ToResourceWithPriority((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ResourceEntryMapper : Function
  {
    /// <summary>
    /// Entry adapter for excluding-constraint priorities.
    /// </summary>
    public object apply(object value) { return ToResourceEntry((Map.Entry)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class TypeExpertiseConverter : Function
  {
    /// <summary>
    /// Converts expertise entries inside type-with-expertise constraints.
    /// </summary>
    public object apply(object value) { return ToConstraintTypeWithExpertise((ExpertiseConditions.TypeWithExpertise)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class UKPostCodeConverter : Function
  {
    /// <summary>
    /// Converts zone codes of working-hours post-code constraints.
    /// </summary>
    public object apply(object value) { return ToConstraintUKPostCode((UKPostCodes.UKPostCode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ZoneNumberConverter : Function
  {
    /// <summary>
    /// Converts zone codes of working-hours zone-number constraints.
    /// </summary>
    public object apply(object value) { return ToConstraintZoneNumber((ZoneNumbers.ZoneNumber)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class IntegerPairConverter : Function
  {
    /// <summary>
    /// Converts limit pairs of a multi-route colour constraint into string-integer pairs.
    /// </summary>
    public object apply(object value) { return ToStringIntegerPair((Pair)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class NodeColorCapacityConverter : Function
  {
    /// <summary>
    /// Converts each colour limit into a node-colour capacity.
    /// </summary>
    public object apply(object value) { return ToNodeColorCapacity((NodeColorLimit)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Holds resource and type while qualifications are sequenced, then continues with resource
  /// constraints.
  /// </summary>
  private sealed class ResourceResultMapper : Function
  {
    private readonly IResource resource;
    private readonly Types.ResourceType type;
    internal ResourceResultMapper(IResource resource, Types.ResourceType type) { this.resource = resource; this.type = type; }
    public object apply(object value) { return ToResourceWithQualifications(resource, type, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Casts duty hours to the captured working-hours class; non-instances throw ClassCastException.
  /// </summary>
  private sealed class WorkingHoursCaster : Function
  {
    private readonly java.lang.Class hoursType;
    internal WorkingHoursCaster(java.lang.Class hoursType) { this.hoursType = hoursType; }
    public object apply(object value) { return (IWorkingHours)hoursType.cast((IDutyHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class WorkingHoursConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToWorkingHours.
    /// </summary>
    public object apply(object value) { return ToWorkingHours((IWorkingHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class TypeExpertiseItemConverter : Function
  {
    /// <summary>
    /// Converts expertise entries inside type-with-expertise qualifications.
    /// </summary>
    public object apply(object value) { return ToTypeWithExpertise((ExpertiseConditions.TypeWithExpertise)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class UKPostCodeItemConverter : Function
  {
    /// <summary>
    /// Converts extra codes of post-code qualifications.
    /// </summary>
    public object apply(object value) { return ToUKPostCode((UKPostCodes.UKPostCode)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ZoneNumberItemConverter : Function
  {
    /// <summary>
    /// Converts extra codes of zone-number qualifications.
    /// </summary>
    public object apply(object value) { return ToZoneNumber((ZoneNumbers.ZoneNumber)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class WorkingHoursListItemConverter : Function
  {
    /// <summary>
    /// Item adapter used by ToWorkingHoursList.
    /// </summary>
    public object apply(object value) { return ToWorkingHours((IWorkingHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OpeningHoursConverter : Function
  {
    /// <summary>
    /// Item adapter used by ToOpeningHoursList.
    /// </summary>
    public object apply(object value) { return ToOpeningHours((IOpeningHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ElementIdSelector : Function
  {
    /// <summary>
    /// Reads the id of any optimization element.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Carries the allDetails choice into ToRoute for each route of a solution.
  /// </summary>
  private sealed class RouteConverter : Function
  {
    private readonly bool allDetails;
    internal RouteConverter(bool allDetails) { this.allDetails = allDetails; }
    public object apply(object value) { return ToRoute(allDetails, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ViolationConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToViolation.
    /// </summary>
    public object apply(object value) { return ToViolation((IViolation)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Full-detail selection: all of the captured route's elements, whatever route is passed in.
  /// </summary>
  private sealed class RouteElementSelector : Function
  {
    private readonly ILogicEntityRoute route;
    internal RouteElementSelector(ILogicEntityRoute route) { this.route = route; }
    public object apply(object value) { return GetAllElements(route, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Reduced selection: only the captured route's non-optimizable elements.
  /// </summary>
  private sealed class RouteFallbackSelector : Function
  {
    private readonly ILogicEntityRoute route;
    internal RouteFallbackSelector(ILogicEntityRoute route) { this.route = route; }
    public object apply(object value) { return GetNonOptimizableElements(route, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PillarIdSelector : Function
  {
    /// <summary>
    /// Reads a pillar's id through its element view; the value must be both an IPillarNode and an
    /// element.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)(IPillarNode)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures route and cost controller so each element yields a stream of zero or one details.
  /// </summary>
  private sealed class RouteElementDetailMapper : Function
  {
    private readonly ILogicEntityRoute route;
    private readonly ILogicRouteCostAndViolationController costController;
    internal RouteElementDetailMapper(ILogicEntityRoute route, ILogicRouteCostAndViolationController costController) { this.route = route; this.costController = costController; }
    public object apply(object value) { return ToElementDetails(route, costController, (IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures the cost controller so violations can be looked up for a detail item.
  /// </summary>
  private sealed class ElementDetailStreamMapper : Function
  {
    private readonly ILogicRouteCostAndViolationController costController;
    internal ElementDetailStreamMapper(ILogicRouteCostAndViolationController costController) { this.costController = costController; }
    public object apply(object value) { return ToElementDetailStream(costController, (ILogicRouteElementDetailItem)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Full-detail selection used by ToRoute(bool, route).
  /// </summary>
  private sealed class RouteDetailSelector : Function
  {
    private readonly ILogicEntityRoute route;
    internal RouteDetailSelector(ILogicEntityRoute route) { this.route = route; }
    public object apply(object value) { return GetAllElements(route, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Reduced selection used by ToRoute(bool, route) when allDetails is false.
  /// </summary>
  private sealed class RouteDetailFallbackSelector : Function
  {
    private readonly ILogicEntityRoute route;
    internal RouteDetailFallbackSelector(ILogicEntityRoute route) { this.route = route; }
    public object apply(object value) { return GetNonOptimizableElements(route, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OptimizableIdSelector : Function
  {
    /// <summary>
    /// Id of an optimizable route element.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class NonOptimizableIdSelector : Function
  {
    /// <summary>
    /// Id of a non-optimizable route element.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OptionalIdSelector : Function
  {
    /// <summary>
    /// Id of an optional optimizable route element.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class PillarElementIdSelector : Function
  {
    /// <summary>
    /// Id of a route pillar, read through its element view.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)(IPillarNode)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Per-element detail stream for ToRoute(bool, route); elements without details yield an empty
  /// stream.
  /// </summary>
  private sealed class ElementDetailsFlatMapper : Function
  {
    private readonly ILogicEntityRoute route;
    private readonly ILogicRouteCostAndViolationController costController;
    internal ElementDetailsFlatMapper(ILogicEntityRoute route, ILogicRouteCostAndViolationController costController) { this.route = route; this.costController = costController; }
    public object apply(object value) { return ToElementDetails(route, costController, (IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ServiceOffsetConverter : Function
  {
    /// <summary>
    /// Converts one service-hours offset pair into a pair of Longs.
    /// </summary>
    public object apply(object value) { return ToLongLongPair((Pair)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class WorkingHoursConstraintConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToWorkingHoursConstraint.
    /// </summary>
    public object apply(object value) { return ToWorkingHoursConstraint((IWorkingHoursLevelConstraint)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class MultiConstraintConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToMultiRouteConstraint.
    /// </summary>
    public object apply(object value) { return ToMultiRouteConstraint((IWorkingHoursEvaluator)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class NonNullConstraintFilter : Predicate
  {
    /// <summary>
    /// Drops null constraints from the multi-constraint stream.
    /// </summary>
    public bool test(object value) { return Objects.nonNull((Types.Constraint)value); }
    public Predicate @and(Predicate other) { return Predicate.__DefaultMethods.@and(this, other); }
    public Predicate negate() { return Predicate.__DefaultMethods.negate(this); }
    public Predicate @or(Predicate other) { return Predicate.__DefaultMethods.@or(this, other); }
  }

  private sealed class ResourceConstraintConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToResourceLevelConstraint, yielding Results.
    /// </summary>
    public object apply(object value) { return ToResourceLevelConstraint((ResourceConditions.IResourceLevelConstraint)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Final resource stage: hands resource, qualifications, type and the sequenced constraint list
  /// to BuildResource.
  /// </summary>
  private sealed class ResourceTypeMapper : Function
  {
    private readonly IResource resource;
    private readonly List qualifications;
    private readonly Types.ResourceType type;
    internal ResourceTypeMapper(IResource resource, List qualifications, Types.ResourceType type) { this.resource = resource; this.qualifications = qualifications; this.type = type; }
    public object apply(object value) { return BuildResource(resource, qualifications, type, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Casts duty hours to the captured working-hours class, like WorkingHoursCaster.
  /// </summary>
  private sealed class WorkingHoursCastMapper : Function
  {
    private readonly java.lang.Class hoursType;
    internal WorkingHoursCastMapper(java.lang.Class hoursType) { this.hoursType = hoursType; }
    public object apply(object value) { return (IWorkingHours)hoursType.cast((IDutyHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class WorkingHoursItemMapper : Function
  {
    /// <summary>
    /// Stream adapter for ToWorkingHours.
    /// </summary>
    public object apply(object value) { return ToWorkingHours((IWorkingHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ConstraintConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToConstraint, yielding Results.
    /// </summary>
    public object apply(object value) { return ToConstraint((IConstraint)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Final node stage: hands node, type, qualifications and the sequenced constraint list to
  /// BuildNode.
  /// </summary>
  private sealed class NodeTypeMapper : Function
  {
    private readonly INode node;
    private readonly Types.NodeType type;
    private readonly List qualifications;
    internal NodeTypeMapper(INode node, Types.NodeType type, List qualifications) { this.node = node; this.type = type; this.qualifications = qualifications; }
    public object apply(object value) { return BuildNode(node, type, qualifications, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Casts duty hours to the captured opening-hours class; non-instances throw ClassCastException.
  /// </summary>
  private sealed class OpeningHoursCaster : Function
  {
    private readonly java.lang.Class hoursType;
    internal OpeningHoursCaster(java.lang.Class hoursType) { this.hoursType = hoursType; }
    public object apply(object value) { return (IOpeningHours)hoursType.cast((IDutyHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OpeningHoursItemConverter : Function
  {
    /// <summary>
    /// Stream adapter for ToOpeningHours.
    /// </summary>
    public object apply(object value) { return ToOpeningHours((IOpeningHours)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Second link of the curried chain: holds nodes and, given resources, returns the relations
  /// step.
  /// </summary>
  private sealed class EntityWorkingHoursMapper : Function
  {
    private readonly List nodes;
    private readonly ExportTarget target;
    private readonly Optional entity;
    private readonly bool allDetails;
    internal EntityWorkingHoursMapper(List nodes, ExportTarget target, Optional entity, bool allDetails) { this.nodes = nodes; this.target = target; this.entity = entity; this.allDetails = allDetails; }
    public object apply(object value) { return WithResources(nodes, target, entity, allDetails, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Third link: holds nodes and resources and, given relations, returns the connections step.
  /// </summary>
  private sealed class RouteMapper : Function
  {
    private readonly List nodes;
    private readonly List resources;
    private readonly ExportTarget target;
    private readonly Optional entity;
    private readonly bool allDetails;
    internal RouteMapper(List nodes, List resources, ExportTarget target, Optional entity, bool allDetails) { this.nodes = nodes; this.resources = resources; this.target = target; this.entity = entity; this.allDetails = allDetails; }
    public object apply(object value) { return WithNodeRelations(nodes, resources, target, entity, allDetails, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Fourth link: holds nodes, resources and relations and, given connections, returns the final
  /// step.
  /// </summary>
  private sealed class ConnectorFilter : Function
  {
    private readonly List nodes;
    private readonly List resources;
    private readonly List relations;
    private readonly ExportTarget target;
    private readonly Optional entity;
    private readonly bool allDetails;
    internal ConnectorFilter(List nodes, List resources, List relations, ExportTarget target, Optional entity, bool allDetails) { this.nodes = nodes; this.resources = resources; this.relations = relations; this.target = target; this.entity = entity; this.allDetails = allDetails; }
    public object apply(object value) { return WithElementConnections(nodes, resources, relations, target, entity, allDetails, (List)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Final link: holds all four lists and, given the extension Optional, builds the whole config.
  /// </summary>
  private sealed class ConnectorBuilderMapper : Function
  {
    private readonly List nodes;
    private readonly List resources;
    private readonly List relations;
    private readonly List connections;
    private readonly ExportTarget target;
    private readonly Optional entity;
    private readonly bool allDetails;
    internal ConnectorBuilderMapper(List nodes, List resources, List relations, List connections, ExportTarget target, Optional entity, bool allDetails) { this.nodes = nodes; this.resources = resources; this.relations = relations; this.connections = connections; this.target = target; this.entity = entity; this.allDetails = allDetails; }
    public object apply(object value) { return BuildOptimizationConfig(nodes, resources, relations, connections, target, entity, allDetails, (Optional)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class OptimizationMatcher : Function
  {
    /// <summary>
    /// Maps the target's optimization to its options.
    /// </summary>
    public object apply(object value) { return ToOptimizationOptions((IOptimization)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class CoreBuildOptionsMatcher : Function
  {
    /// <summary>
    /// Maps the target's optimization to its core build options.
    /// </summary>
    public object apply(object value) { return ToCoreBuildOptions((IOptimization)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Carries allDetails into ToSolution when the entity Optional is present.
  /// </summary>
  private sealed class SolutionMapper : Function
  {
    private readonly bool allDetails;
    internal SolutionMapper(bool allDetails) { this.allDetails = allDetails; }
    public object apply(object value) { return ToSolution(allDetails, (IEntity)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class UnassignedIdSelector : Function
  {
    /// <summary>
    /// Id of an unassigned node.
    /// </summary>
    public object apply(object value) { return ((IOptimizationElement)value).getId(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Carries allDetails into ToRoute for each route of the entity.
  /// </summary>
  private sealed class EntityRouteMapper : Function
  {
    private readonly bool allDetails;
    internal EntityRouteMapper(bool allDetails) { this.allDetails = allDetails; }
    public object apply(object value) { return ToRoute(allDetails, (ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Captures elements and target and picks connector items by serialization mode.
  /// </summary>
  private sealed class ConnectorMapper : Function
  {
    private readonly List elements;
    private readonly ExportTarget target;
    internal ConnectorMapper(List elements, ExportTarget target) { this.elements = elements; this.target = target; }
    public object apply(object value) { return GetConnectorItems(elements, target, (INodeEdgeConnector)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ElementConnectionsFlatMapper : Function
  {
    /// <summary>
    /// Streams an element's cached connections for the seen-instance mode.
    /// </summary>
    public object apply(object value) { return StreamNodeConnections((IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class EntityRouteSelector : Function
  {
    /// <summary>
    /// Maps a route to its internal connections list.
    /// </summary>
    public object apply(object value) { return GetRouteConnections((ILogicEntityRoute)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ListStreamMapper : Function
  {
    /// <summary>
    /// Turns each per-route list into a stream so routes can be flattened.
    /// </summary>
    public object apply(object value) { return ((Collection)(List)value).stream(); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  private sealed class ElementConnectionFlatMapper : Function
  {
    /// <summary>
    /// Streams an element's connections inside GetRouteConnections.
    /// </summary>
    public object apply(object value) { return GetNodeConnectionStream((IOptimizationElement)value); }
    public Function compose(Function before) { return Function.__DefaultMethods.compose(this, before); }
    public Function andThen(Function after) { return Function.__DefaultMethods.andThen(this, after); }
  }

  /// <summary>
  /// Keeps connector items whose destination is among the captured route elements.
  /// </summary>
  private sealed class ConnectorPredicate : Predicate
  {
    private readonly List elements;
    internal ConnectorPredicate(List elements) { this.elements = elements; }
    public bool test(object value) { return TargetsElement(elements, (INodeConnectorItem)value); }
    public Predicate @and(Predicate other) { return Predicate.__DefaultMethods.@and(this, other); }
    public Predicate negate() { return Predicate.__DefaultMethods.negate(this); }
    public Predicate @or(Predicate other) { return Predicate.__DefaultMethods.@or(this, other); }
  }

  /// <summary>
  /// Consumer adapter that forwards an entity to AcceptEntity, which takes no action.
  /// </summary>
  private sealed class EntityDetailConsumer : Consumer
  {
    public void accept(object value) { AcceptEntity((IEntity)value); }
    public Consumer andThen(Consumer after) { return Consumer.__DefaultMethods.andThen(this, after); }
  }
}
