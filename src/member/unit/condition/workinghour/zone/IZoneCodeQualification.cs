/*
 * Declares a qualification that holds one zone code of type Z plus a list of extra codes. Z is
 * bound to IZoneCode only through the Signature attribute, because the C# interface is not
 * generic.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.workinghour.zone;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.workinghour.zone {

[Signature(@"<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;>Ljava/lang/Object;Lcom/draravan/jopt/member/unit/condition/IQualification;")]
[Implements(new string[] { "com.draravan.jopt.member.unit.condition.IQualification" })]
[SourceFile(null)]

public interface IZoneCodeQualification : 

    IQualification
    , global::java.io.Serializable.__Interface
{
    [Signature(@"()TZ;")]
    IZoneCode getCode();

    [Signature(@"(TZ;)V")]
    void setCode(IZoneCode code);

    [Signature(@"(TZ;)V")]
    void addExtraCode(IZoneCode code);

    // Returns the extra codes as a List of Z, kept apart from the single code read by getCode and
    // written by setCode.
    [Signature(@"()Ljava/util/List<TZ;>;")]
    List getExtaCodes();
}

} // com.draravan.jopt.member.unit.condition.workinghour.zone

#pragma warning restore 1591
