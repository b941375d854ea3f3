/*
 * Declares a serializable controller that init sets up with an optimization element. It then
 * reports whether a preferred day exists and maps an int index to an int through
 * getDeltaPreferreIndex.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node.controller;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.node.controller {
using IKVM.Attributes;

using System;


using System.Runtime.CompilerServices;

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]
public interface IPreferredHoursInteractionController : 
    global::java.io.Serializable.__Interface
{

    int getDeltaPreferreIndex(int index);

    bool hasPreferredDay();

    void init(IOptimizationElement element);
}
}

#pragma warning restore 1591
