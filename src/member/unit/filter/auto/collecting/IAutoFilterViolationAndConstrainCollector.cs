/*
 * Declares a serializable set of filter counters kept in pairs for each category: max route
 * distance, working hours exceeded, after end anchor, double booking, early, late, resource
 * mismatch, condition and relation mismatch. One counter of each pair counts violations and the
 * other counts checks without a violation. It also holds auto-filter node constraints loaded from
 * a property provider or a user list, and it exposes a connected node. It can be renewed or reset.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using java.io;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.filter.auto.collecting;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.filter.auto.collecting {

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]

public interface IAutoFilterViolationAndConstrainCollector : 

    global::java.io.Serializable.__Interface
{
    void increaseMaxRouteDistanceExceededNoViolation();

    void increaseMaxRouteDistanceExceededViolation();

    // Count overloads exist only for the max-route-distance violation counter and for both
    // working-hours-exceeded counters, and every other counter steps by one.
    void increaseMaxRouteDistanceExceededViolation(int count);

    // The WHE counters are read back through getNumWorkingHoursExceededViolations and
    // getNumWorkingHoursExceededNoViolations.
    void increaseWHENoViolation();

    void increaseWHEViolation();

    void increaseWHEViolation(int count);

    void increaseAfterEndAnchorNoViolations();

    void increaseAfterEndAnchorViolations();

    void increaseDoubleBookingNoViolation();

    void increaseDoubleBookingViolation();

    void increaseEarlyNoViolation();

    void increaseEarlyViolation();

    void increaseLateNoViolation();

    void increaseLateViolation();

    bool needsLocalFiltering();

    void increaseResourceMismatchNoViolation();

    void increaseResourceMismatchViolation();

    void increaseConditionNoViolation();

    void increaseConditionViolation();

    // Per the Signature, the list holds IAutoFilterNodeConstraint items.
    [Signature(@"()Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;")]
    List getAutoFilterNodeConstraints();

    void invokeAutoFilterConstraintsFromPropProvider(IPropertyProvider propertyProvider);

    void renew();

    void reset();

    INode getConnectedNode();

    int getNumConditionViolations();

    int getNumEarlyViolations();

    int getNumLateViolations();

    int getNumDoubleBookingViolations();

    int getNumResourceMismatchViolations();

    void increaseRelationMismatchViolation();

    int getNumConditionNoViolations();

    int getNumEarlyNoViolations();

    int getNumLateNoViolations();

    int getNumDoubleBookingNoViolations();

    int getNumResourceMismatchNoViolations();

    int getNumRelationMismatchViolations();

    void increaseRelationMismatchNoViolation();

    int getNumRelationMismatchNoViolations();

    // Takes the IAutoFilterNodeConstraint list directly from the caller, where
    // invokeAutoFilterConstraintsFromPropProvider takes it from a property provider.
    [Signature(@"(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)V")]
    void invokeAutoFilterConstraintsFromUser(List constraints);

    int getNumWorkingHoursExceededViolations();

    int getNumWorkingHoursExceededNoViolations();

    int getNumMaxRouteDistanceExceededViolations();

    int getNumMaxRouteDistanceExceededNoViolations();

    int getNumAfterEndAnchorViolations();

    int getNumAfterEndAnchorNoViolations();

    // Count overload for the working-hours-exceeded no-violation counter, declared apart from its
    // one-step form.
    void increaseWHENoViolation(int count);

}

} // com.draravan.jopt.member.unit.filter.auto.collecting

#pragma warning restore 1591
