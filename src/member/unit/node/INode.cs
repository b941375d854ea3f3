/*
 * Declares a serializable optimization element for a node to be visited. It covers load and
 * unload-all settings, visit durations, importances, wait-on-early-arrival flags, duty hours,
 * qualifications, constraints, node-to-node relations, subsequent slave nodes, an optional depot,
 * a color and violations. Most settings have a paired getter and setter. An auto-filter collector
 * and a count of protected executions that can be decremented tie the node to the auto-filter. The
 * active duty hours can be narrowed for a while to a set of indices and later reset.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.filter.auto.collecting;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.violation;
using javax.measure;
using javax.measure.quantity;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.node {
using IKVM.Attributes;

using System;


using System.Runtime.CompilerServices;

using global::java.time;
using global::java.util;
using global::com.draravan.jopt.framework.firstentitycreation;
using global::com.draravan.jopt.member.bucket.route;
using global::com.draravan.jopt.member.unit;
using global::com.draravan.jopt.member.unit.node;
using global::com.draravan.jopt.member.unit.pnd.depot.node;

[Implements(new string[] { "com.draravan.jopt.member.unit.IOptimizationElement" })]
[SourceFile(null)]
public interface INode : 
    IOptimizationElement,
    java.io.Serializable.__Interface
{

    // Returns Optional<INodeDepot> per the Signature, so a node can have no depot; setNodeDepot
    // writes one.
    [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
    Optional getNodeDepot();

    // Per the Signature, a List of INode, changed through addSubsequentSlaveNode,
    // addSubsequentSlaveNodes and resetSubsequentSlaveNodes.
    [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
    List getSubsequentSlaveNodes();

    bool hasFullJobLevelRelations();

    bool hasRelations();

    int getJointVisitDurationSeconds();

    // Load is a raw double array taken back by setLoad; getUnloadAllDimension pairs with
    // setUnloadAllDimension, which takes both a dimension and a dimension count.
    double[] getLoad();

    int getUnloadAllDimension();

    // Visit duration here depends on the route passed in; getBaseVisitDuration and
    // getMinVisitDuration take no route, and hasRouteDependentVisitDuration reads the flag set by
    // setHasRouteDependentVisitDuration.
    int getVisitDuration(ILogicEntityRoute route);

    bool isDutyHoursIncludesVisitDuration();

    bool isPillarNode();

    bool isUnloadAll();

    bool isUseJointVisitDuration();

    bool isWaitOnEarlyArrival();

    bool isWaitOnEarlyArrivalFirstNode();

    IAutoFilterViolationAndConstrainCollector getAutoFilterViolationCollector();

    // Per the Signature, INode2NodeRelation items, changed through addNode2NodeRelation,
    // removeNode2NodeRelations (which returns a bool) and detachNodeRelations.
    [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
    List getNode2NodeRelations();

    bool isUnassigned();

    bool removeNode2NodeRelations(INode2NodeRelation relation);

    // Per the Signature, a List of IConstraint, changed through addConstraint, setConstraints and
    // removeConstraint, which returns a bool.
    [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
    List getConstraints();

    // This is one of three separate int importances: a general one and one each for the first and
    // last position in a route, each with its own setter.
    int getImportance();

    int getFirstNodeInRouteImportance();

    int getLastNodeInRouteImportance();

    [Signature("(Lcom/draravan/jopt/member/unit/node/INode;)V")]
    void addSubsequentSlaveNode(INode node);

    [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
    void addSubsequentSlaveNodes(List nodes);

    void resetSubsequentSlaveNodes();

    int getBaseVisitDuration();

    double getIndividualOfferedNodeMultiplier();

    bool isCausingIdleTimeCost();

    bool isOfferedNode();

    void addConstraint(IConstraint constraint);

    void addNode2NodeRelation(INode2NodeRelation relation);

    void addQualification(IQualification qualification);

    void detachNodeRelations();

    void setFirstNodeInRouteImportance(int importance);

    void setLastNodeInRouteImportance(int importance);

    void setFixCost(double fixCost);

    void setHasRouteDependentVisitDuration(bool hasRouteDependentVisitDuration);

    void setIndividualOfferedNodeMultiplier(double multiplier);

    void setIsCausingIdleTimeCost(bool isCausingIdleTimeCost);

    void setIsDutyHoursIncludesVisitDuration(bool includesVisitDuration);

    void setIsOfferedNode(bool isOfferedNode);

    void setIsOptional(bool isOptional);

    void setIsStayNode(bool isStayNode);

    // setIsWorkNode and isWorkNode are both flagged obsolete by System.Obsolete and Deprecated.
    [System.Obsolete]
    [Deprecated]
    void setIsWorkNode(bool isWorkNode);

    void setJointVisitDuration(Duration duration);

    void setLoad(double[] load);

    void setLockdownTime(long lockdownTime);

    // An int count; getCurrentLeftAutoFilterProtectedExecutions,
    // decrementCurrentAutoFilterProtectedExecutions (which returns an int) and
    // isAutoFilterProtected work on the auto-filter protection it sets up.
    void setMinAutoFilterProtectedExecutions(int executions);

    void setMinimalVisitDuration(Duration duration);

    void setNodeColor(INodeColor nodeColor);

    void setNodeDepot(INodeDepot nodeDepot);

    void setOptimizable(bool isOptimizable);

    void setUnassigned(bool isUnassigned);

    void setUnloadAll(bool isUnloadAll);

    void setUnloadAllDimension(int dimension, int dimensionCount);

    void setWaitOnEarlyArrival(bool wait);

    void setWaitOnEarlyArrivalFirstNode(bool wait);

    int getCurrentLeftAutoFilterProtectedExecutions();

    double getFixCost();

    // setLockdownTime takes a plain long, but this returns Optional<Long> per the Signature, so
    // reading back can give an empty Optional.
    [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLockdownTime();

    int getMinVisitDuration();

    INodeColor getNodeColor();

    // Keyed by Class, a subtype of IQualification, per the Signature, so the map holds at most one
    // qualification per class; addQualification adds to it.
    [Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
    Map getQualifications();

    int getTotalLoadDimension();

    bool hasRouteDependentVisitDuration();

    bool isOptimizable();

    bool isOptional();

    bool isStayNode();

    [System.Obsolete]
    [Deprecated]
    bool isWorkNode();

    // Per the Signature, a List of IDutyHours; tempSetActiveDutyHours takes a Set of Integer
    // indices, and resetDutyHoursTempActivation is its counterpart.
    [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
    List getOriginalDutyHours();

    void resetDutyHoursTempActivation();

    [Signature("(Ljava/util/Set<Ljava/lang/Integer;>;)V")]
    void tempSetActiveDutyHours(Set indices);

    int decrementCurrentAutoFilterProtectedExecutions();

    bool isAutoFilterProtected();

    void setVisitDuration(int visitDuration);

    void addViolation(IViolation violation);

    // Per the Signature, IViolation items, added one at a time through addViolation.
    [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
    List getViolations();

    void setImportance(int importance);

    [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;)V")]
    void setConstraints(List constraints);

    // Per the Signature, IAutoFilterNodeConstraint items, the same type the collector returns from
    // getAutoFilterNodeConstraints.
    [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)V")]
    void setAutoFilterConstraints(List constraints);

    bool removeConstraint(IConstraint constraint);

    // The resource constraints are detached either all at once or for one resource id;
    // getLastKnownAttachedAndRemovedResIds returns a List of String ids per its Signature.
    void detachResourceConstraints();

    void detachResourceConstraints(string resourceId);

    [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
    List getLastKnownAttachedAndRemovedResIds();
}
}

#pragma warning restore 1591
