/*
 * Declares working hours as comparable, serializable duty hours that carry per-shift limits and
 * settings. These cover maximum working time and distance, stay availability, a closed-route flag,
 * local time overrides, a stay-out cycle, node color capacities, qualifications, constraints and
 * an optional resource depot. Most local settings are read back as Optional values that may be
 * empty, while setters take Duration, LocalDate or Quantity inputs. copy returns another
 * IWorkingHours.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using javax.measure.quantity;
using org.apache.commons.lang3.tuple;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using System.ComponentModel;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.hours {

[Implements(new string[] { "com.draravan.jopt.member.unit.hours.IDutyHours" })]
[SourceFile(null)]

public interface IWorkingHours : 

    IDutyHours
    , global::java.io.Serializable.__Interface
    , global::java.lang.Comparable
{
    [Signature(@"()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/a/c;>;")]
    List getMultiConstraints();

    // Per the Signature, the list holds IWorkingHoursLevelConstraint items; addConstraint has one
    // overload taking such a constraint and another taking an IWorkingHoursEvaluator.
    [Signature(@"()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;>;")]
    List getConstraints();

    [Signature(@"(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/a;>;")]
    Optional getColorCapacityItemByColorCode(int colorCode);

    // Per the Signature, a Set of Integer color codes, the same int code that
    // getColorCapacityItemByColorCode takes.
    [Signature(@"()Ljava/util/Set<Ljava/lang/Integer;>;")]
    Set getPresentColorCodes();

    bool isNodeColorCodingInUse();

    // getMaxDistanceKm and getMaxHours return plain doubles, while setMaxDistance takes a
    // javax.measure Quantity of Length and setMaxWorkingTime takes a Duration.
    double getMaxDistanceKm();

    double getMaxHours();

    bool getIsAvailableForStay();

    // Per their Signatures, this getter and the four after it each return Optional<Long> and may
    // be empty.
    [Signature(@"()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLocalFlexTimeMillis();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLocalMaxFreePostWorkDrivingTerminationTimeMillis();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLocalMaxPillarAfterHoursTime();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLocalMaxRouteStartReductionTimeMillis();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Long;>;")]
    Optional getLocalMaxRouteStartReductionTimeMillisPillar();

    // The stay-out cycle is read as an Optional Duration and an Optional LocalDate start, and both
    // are written together by setLocalStayOutCycleDefinition.
    [Signature(@"()Ljava/util/Optional<Ljava/time/Duration;>;")]
    Optional getLocalStayOutCycle();

    [Signature(@"()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
    Optional getLocalStayOutCycleStart();

    // Per the Signature, the map is keyed by an Integer color code.
    [Signature(@"()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/a;>;")]
    Map getNodeColorCapacityMap();

    // Per the Signature, qualifications are keyed by their Class, a subtype of IQualification, so
    // the map holds at most one qualification per class.
    [Signature(@"()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
    Map getQualifications();

    bool isClosedRoute();

    // This flag and the next two are Optional<Boolean>, so each can be empty as well as true or
    // false.
    [Signature(@"()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
    Optional isLocalReductionTimeIncludedInWorkingTime();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
    Optional isLocalReductionTimeOnlyUsedForDriving();

    [Signature(@"()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
    Optional isLocalReductionTimeOnlyUsedForDrivingPillar();

    [Signature(@"()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
    Optional getResourceDepot();

    IWorkingHours copy();

    void setIsAvailableForStay(bool isAvailable);

    void setMaxWorkingTime(Duration duration);

    // Flagged obsolete by System.Obsolete and Deprecated; setMaxWorkingTime takes the same
    // Duration argument.
    [System.Obsolete]
    [Deprecated]
    void setMaxHours(Duration duration);

    [Signature(@"(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
    void setMaxDistance(Quantity distance);

    void setIsClosedRoute(bool isClosed);

    void setLocalStayOutCycleDefinition(Duration cycle, LocalDate cycleStart);

    // This and the other set-local methods that return bool hand an outcome back to the caller,
    // unlike the void setters.
    bool setLocalMaxRouteStartReductionTime(Duration duration, bool isOnlyUsedForDriving);

    bool setLocalMaxRouteStartReductionTimePillar(Duration duration, bool isOnlyUsedForDriving);

    void setLocalReductionTimeIsIncludedInWorkingTime(bool isIncluded);

    bool setLocalFlexTime(Duration flexTime);

    bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration duration);

    bool setLocalMaxPillarAfterHoursTime(Duration duration);

    void addConstraint(IWorkingHoursLevelConstraint constraint);

    void addConstraint(IWorkingHoursEvaluator evaluator);

    void addNodeColorCapacity(NodeColorLimit colorLimit);

    void addQualification(IQualification qualification);

    void setResourceDepot(IResourceDepot resourceDepot);

    // Carries bridge and synthetic modifiers and is hidden from editors by EditorBrowsable(Never);
    // it returns an IDutyHours.
    [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IDutyHours GetDutyHoursBase();

}

} // com.draravan.jopt.member.unit.hours

#pragma warning restore 1591
