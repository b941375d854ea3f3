/*
 * Declares a pillar node with route-start settings: whether it overwrites the route start, whether
 * it can be turned into a start anchor, and whether it is a forced stay node. It also declares
 * isOverwritingRouteTermination again.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.node.geo {
using IKVM.Attributes;

using System;


using System.Runtime.CompilerServices;

[Implements(new string[] { "com.draravan.jopt.member.unit.node.IPillarNode" })]
[SourceFile(null)]
public interface IPillarTimeWindowGeoNode : 
    IPillarNode,
    INode,
    IOptimizationElement,
    java.io.Serializable.__Interface
{

    bool isOverwritingRouteStart();

    bool isAutoTransformable2StartAnchor();

    bool isForcedStayNode();

    bool isOverwritingRouteTermination();

    // Like setIsOverwritingRouteTermination on IPillarNode, it takes a second bool beside the main
    // flag.
    void setIsOverwritingRouteStart(bool isOverwriting, bool flag);

    void setIsForcedStayNode(bool isForced);

    void setAutoTransformable2StartAnchor(bool isTransformable);
}
}

#pragma warning restore 1591
