/*
 * Declares a pillar node, an INode that can carry an attached resource and scheduling rules. The
 * rules cover scheduling only in company, scheduling before or after working hours,
 * time-adjustable anchoring, and overwriting the route start or termination.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.time;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using javax.measure;
using javax.measure.quantity;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.node {
using IKVM.Attributes;

using System;


using System.Runtime.CompilerServices;

using global::java.util;
using global::com.draravan.jopt.member.unit.resource;
using global::com.draravan.jopt.member.unit.violation;

[Implements(new string[] { "com.draravan.jopt.member.unit.node.INode" })]
[SourceFile(null)]
public interface IPillarNode : 
    INode,
    IOptimizationElement,
    java.io.Serializable.__Interface
{

    bool isOnlyScheduledInCompany();

    bool isOverwritingRouteTermination();

    // getAttachedResourceId and isResourceAttached go with attachResource, which takes an
    // IResource.
    string getAttachedResourceId();

    bool isResourceAttached();

    bool isSchedulableAfterWorkingHours();

    bool isSchedulableBeforeWorkingHours();

    bool isTimeAdjustableAnchor();

    bool isOverwritingRouteStartOrTermination();

    void attachResource(IResource resource);

    void setIsOnlyScheduledInCompany(bool isOnlyScheduledInCompany);

    // One call sets both outside-hours flags, which are read back separately through
    // isSchedulableBeforeWorkingHours and isSchedulableAfterWorkingHours.
    void setIsSchedulableOutsideWorkingHours(bool schedulableBefore, bool schedulableAfter);

    void setIsOverwritingRouteTermination(bool isOverwriting, bool flag);
}
}

#pragma warning restore 1591
