/*
 * Declares a pillar node that adds extendEndMillis, which takes a long millisecond amount, to
 * everything IPillarNode provides.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.node.@event {


using IKVM.Attributes;

using System;


using System.Runtime.CompilerServices;

using global::com.draravan.jopt.member.unit.violation;

[Implements(new string[] { "com.draravan.jopt.member.unit.node.IPillarNode" })]
[SourceFile(null)]
public interface IPillarExtendableNode : 
    IPillarNode,
    INode,
    IOptimizationElement,
    java.io.Serializable.__Interface
{

    void extendEndMillis(long millis);
}
}

#pragma warning restore 1591
