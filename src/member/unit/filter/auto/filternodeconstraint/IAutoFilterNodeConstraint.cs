/*
 * Declares a serializable auto-filter rule for nodes. It tests whether a node is in the constraint
 * state for a given route and entity, and gives a filter reason for a node. It also exposes the
 * current threshold, the threshold of the last run, and whether average filtering is allowed.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint {

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]

public interface IAutoFilterNodeConstraint : 

    global::java.io.Serializable.__Interface
{
    INodeFilterReason getFilterReason(INode node);

    double getThreshold();

    double getThresholdLastRun();

    bool isAverageFilteringAllowed();

    bool isInConstraintState(INode node, ILogicEntityRoute route, IEntity entity);

}

} // com.draravan.jopt.member.unit.filter.auto.filternodeconstraint

#pragma warning restore 1591
