/*
 * Contract for one route as a serializable, cloneable object. It holds three element lists
 * (optimizable, optional optimizable, none optimizable), pillar nodes, start and termination
 * elements, and String-to-Long pillar latest-arrival maps. It also exposes the controllers for
 * derived route state: cost and violation, element detail, joined detail, load and cluster.
 * Several limit settings come back as java.util.Optional, so an absent setting is its own case.
 * State flags such as inactive, locked down, scheduled, unassessed and marked to be removed are
 * plain bool queries.
 */
using System;
using com.draravan.jopt.member;
using com.draravan.jopt.member.bucket.route.controller.Cluster;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.route{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
public interface ILogicEntityRoute:Serializable.__Interface, Cloneable.__Interface
{

// Flags are LogicEntityRouteFlag values, read back as a List through getFlags.
void addFlag(LogicEntityRouteFlag lerf);

// Pairs the resource with an int; setCurrentVisitingResourceWorkingHoursIndex also sets an int on
// its own, and two separate getters read them back.
void setCurrentVisitingResource(IResource ir, int i);

// String keys to Long values per the Signature attribute. A second map of the same type is set
// through setEffectivePillarLatestArrivalMap.
[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
void setEffectivePillarLatestArrivalOffsetMap(Map map);

void setIsInactive(bool b);

void setIsLockedDown(bool b);

void setRouteId(int i);

// Each of the three IOptimizationElement lists has its own whole-list setter here, plus separate
// bulk add and clear methods further down.
[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
void setRouteNoneOptimizableElements(List optimizableElements);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
void setRouteOptimizableElements(List optimizableElements);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
void setRouteOptionalOptimizableElements(List optimizableElements);

// Pillars are IPillarNode objects kept apart from the element lists, with their own add, remove
// and clear methods.
[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
void setRoutePillars(List routePillars);

void setRouteStart(IOptimizationElement ioe);

void setRouteTermination(IOptimizationElement ioe);

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getAllElements();

[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
Map getEffectivePillarLatestArrivalOffsetMap();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
List getFlags();

int getRouteId();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getRouteOptionalOptimizableElements();

bool isFinalized();

bool isInactive();

bool isLockedDown();

// Overloaded with a form that also takes an int. removeOptimizableElement likewise comes in
// element and int forms, and both return an IOptimizationElement.
void addOptimizableElement(IOptimizationElement ioe);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool removeAllFromOptimizableElements(List optimizableElements);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool addAllToOptimizableElements(List optimizableElements);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool addAllToOptionalOptimizableElements(List optimizableElements);

// Overloaded with addRoutePillar(IPillarNode) further down; removeRoutePillar also has a node form
// and an int form.
void addRoutePillar(IPillarNode ipn, int i);

void clearOptimizableElements();

// Returns ILogicEntityRoute, while the interface also inherits Cloneable, so two ways to duplicate
// a route are declared.
ILogicEntityRoute copy();

int getRouteOptimizableElementCount();

// Sets the map read by getEffectivePillarLatestArrivalMap, which is distinct from the offset map
// set above.
[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
void setEffectivePillarLatestArrivalMap(Map map);

void addOptimizableElement(IOptimizationElement ioe, int i);

IOptimizationElement getRouteOptimizableElement(int i);

bool hasOverriddenRouteStart();

// Has this no-argument form and a form taking IDutyHours further down; getRouteDutyHours returns
// an IDutyHours.
void initRouteWorkingHours();

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
void removeRoutePillars(List pillarNodesInRange);

void setCurrentVisitingResourceWorkingHoursIndex(int i);

string toString();

IOptimizationElement removeOptimizableElement(IOptimizationElement ioe);

IOptimizationElement removeOptimizableElement(int i);

[Signature("(ILjava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool addAllToOptimizableElements(int i, List optimizableElements);

void clearNoneOptimizableElements();

bool isLastOptimizableElementInRoute(IOptimizationElement ioe);

bool isFirstOptimizableElementInRoute(IOptimizationElement ioe);

void addRoutePillar(IPillarNode ipn);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool addAllToNoneOptimizableElements(List noneOptimizableElements);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
void addRoutePillars(List routePillars);

IPillarNode removeRoutePillar(IPillarNode ipn);

// Route start and stop times and the pillar arrival values are all longs. Four near-named pillar
// getters below each take an IPillarNode and return a long.
long getEffectiveRouteStartTime();

long getEffectiveRouteStopTime();

long getPillarLatestEffectiveArrival(IPillarNode ipn);

void clearRoutePillars();

void setRouteCostAndViolationController(ILogicRouteCostAndViolationController ilrcavc);

void addOptionalOptimizableElement(IOptimizationElement ioe);

bool hasSameElementsStructure(ILogicEntityRoute iler);

bool hasSameElementsStructureIgnorePillars(ILogicEntityRoute iler, bool b);

// These limit getters return Optional of Long or Boolean, so each value may be absent and must be
// checked before use.
[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getFlexTimeMillis();

[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getMaxPillarAfterHoursTime();

[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getMaxFreePostWorkDrivingTerminationTimeMillis();

[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getMaxRouteStartReductionTimeMillis();

[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getMaxRouteStartReductionTimeMillisPillar();

[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
Optional isReductionTimeOnlyUsedForDriving();

[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
Optional isReductionTimeOnlyUsedForDrivingPillar();

IPillarNode removeRoutePillar(int i);

long getPillarLatestEffectiveArrivalOffsetCorrected(IPillarNode ipn);

// Takes no argument and has no unmark counterpart in this interface; isMarkedToBeRemoved reads the
// mark.
void markAsToBeRemoved();

bool isMarkedToBeRemoved();

[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
Optional isReductionTimeIncludedInWorkingTime();

long getRouteStopTime();

// Distance and working-hours limits come back as double, while the route and pillar times are
// long.
double getMaxDistanceKilometer();

double getMaxWorkingHours();

double getTotalRouteDistanceMeter();

void initRouteWorkingHours(IDutyHours idh);

long getPillarLatestEffectiveOffsetArrival(IPillarNode ipn);

// Takes the offset as a boxed java.lang.Long but returns a primitive long.
long putEffectivePillarLatestArrivalOffset(IPillarNode ipn, Long long1);

long getPillarEffectiveLatestArrivalMinusStartMillis(IPillarNode ipn);

[Signature("(II)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getOptimizableElementsSubList(int i1, int i2);

long getRouteTimeMillis();

IDutyHours getRouteDutyHours();

IRouteCluster getRouteClusterController();

void clearOptionalOptimizableElements();

// Per the Signature attribute, this maps a Class extending IQualification to an IQualification.
// Because map keys are unique, it holds at most one entry per class.
[Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
Map getQualifications();

void setLoadController(ILoadController ilc);

[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
Map getEffectivePillarLatestArrivalMap();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getRouteOptimizableElementsIncludingSubsequentNodes();

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
bool removeAllFromOptimizableElementsInlcudingSubsequentNodes(List ioes);

void setRouteClusterController(IRouteCluster ilrcc);

IResource getCurrentVisitingResource();

int getCurrentVisitingResourceWorkingHoursIndex();

IJoinedRouteDetailController getJoinedDetailController();

ILoadController getLoadController();

// Both iterators are java.util.ListIterator over IOptimizationElement, which can move in both
// directions and, where supported, set, add and remove.
[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
ListIterator getNoneOptimizableElementIterator();

[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
ListIterator getOptimizableElementIterator();

// Optional of IResourceDepot, so callers must handle an empty result.
[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
Optional getResourceDepot();

ILogicRouteCostAndViolationController getRouteCostAndViolationController();

ILogicRouteElementDetailController getRouteElementsDetailController();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getRouteNoneOptimizableElements();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
List getRouteOptimizableElements();

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
List getRoutePillars();

IOptimizationElement getRouteStart();

long getRouteStartTime();

IOptimizationElement getRouteTermination();

bool hasRoutePillars();

bool isClosedRoute();

bool isRequestElementDetails();

bool isUnassessed();

// First and last geo elements have their own setters, separate from route start and termination.
void setFirstGeoElementWithinRoute(IOptimizationElement ioe);

void setIsScheduled(bool b);

void setIsUnassessed(bool b);

void setLastGeoElementWithinRoute(IOptimizationElement ioe);

void setRequestElementDetails(bool b);

IOptimizationElement getFirstGeoElementWithinRoute();

IOptimizationElement getLastGeoElementWithinRoute();

bool isScheduled();

bool hasOverriddenRouteTermination();
}
}
