/*
 * Declares opening hours as comparable, serializable duty hours that add service-hour offsets and
 * a solo-access flag.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
using java.time;
using java.util;
using org.apache.commons.lang3.tuple;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.hours {

[Implements(new string[] { "com.draravan.jopt.member.unit.hours.IDutyHours" })]
[SourceFile(null)]

public interface IOpeningHours : 

    IDutyHours
    , global::java.io.Serializable.__Interface
    , global::java.lang.Comparable
{
    // Per the Signature, each entry is an Apache Commons Lang Pair of two Long values.
    [Signature(@"()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
    List getServiceHoursOffsets();

    bool isSoloAccessHour();

}

} // com.draravan.jopt.member.unit.hours

#pragma warning restore 1591
