/*
 * Correlates two duty-hour objects into an overlap returned as a long. Input is set as a pair,
 * optionally with one long offset for each side, and the overlap is then read with getOverlap.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.hours;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.hours {

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]

public interface IDutyHourCorrelator : 

    global::java.io.Serializable.__Interface
{
    long getOverlap();

    void setCorrelationInput(IDutyHours first, IDutyHours second);

    void setCorrelationInput(IDutyHours first, IDutyHours second, long firstOffset, long secondOffset);

}

} // com.draravan.jopt.member.unit.hours

#pragma warning restore 1591
