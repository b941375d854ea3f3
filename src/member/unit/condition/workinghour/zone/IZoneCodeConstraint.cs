/*
 * Declares a working-hours-level constraint over a zone code type Z and a qualification type Q
 * bound to that Z. It holds a list of zone codes that can be added one at a time or replaced. It
 * matches a qualification against a code list, either as a plain bool or, given a route, cost
 * adjuster and property provider, as an Optional violation. A node's qualification is looked up
 * separately and also comes back as an Optional.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.zone;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.workinghour.zone {

/// <summary>
/// The C# interface is not generic, so Z and Q exist only in this Signature; callers must pass
/// codes and qualifications that share the same Z.
/// </summary>
[Signature(@"<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;Q::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCodeQualification<TZ;>;>Ljava/lang/Object;Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;")]
[Implements(new string[] { "com.draravan.jopt.member.unit.condition.workinghour.IWorkingHoursLevelConstraint" })]
[SourceFile(null)]

public interface IZoneCodeConstraint : 

    IWorkingHoursLevelConstraint
    , IConstraint
    , global::java.io.Serializable.__Interface
{
    [Signature(@"(TZ;)V")]
    void addZoneCode(IZoneCode zoneCode);

    [Signature(@"()Ljava/util/List<TZ;>;")]
    List getZoneCodes();

    [Signature(@"(Ljava/util/List<TZ;>;)V")]
    void setCodes(List codes);

    [Signature(@"(TQ;Ljava/util/List<TZ;>;)Z")]
    bool matchZoneCodes(IZoneCodeQualification qualification, List codes);

    // Per the Signature, returns Optional<IViolation>, so an empty Optional carries no violation,
    // unlike the bool from matchZoneCodes.
    [Signature(@"(TQ;Ljava/util/List<TZ;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
    Optional matchCodesAndPenalize(IZoneCodeQualification qualification, List codes, ILogicEntityRoute route, ICostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool flag);

    // Returns Optional<Q> per the Signature, so a node can yield an empty Optional instead of a
    // qualification.
    [Signature(@"(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<TQ;>;")]
    Optional getNodeZoneQualification(INode node);
}

} // com.draravan.jopt.member.unit.condition.workinghour.zone

#pragma warning restore 1591
