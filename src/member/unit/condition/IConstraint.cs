/*
 * Declares a serializable constraint that turns an entity, route and node into a restriction
 * result, or checks on its own whether it is satisfied. Each constraint carries a settable hard
 * flag, a title and a check for whether it has members.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition {

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]

public interface IConstraint : 

    global::java.io.Serializable.__Interface
{
    IEntityRestrictionResult assessConstraint(IEntity entity, ILogicEntityRoute route, INode node, ICostAdjuster costAdjuster, IEntityCostAssessor costAssessor, IPropertyProvider propertyProvider, bool flag);

    void setIsHard(bool isHard);

    bool isHard();

    // Needs only the cost assessor, node and route, a smaller input set than assessConstraint,
    // which also takes the entity, cost adjuster, property provider and a flag.
    bool isSatisfied(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route);

    string getTitle();

    bool hasMembers();

}

} // com.draravan.jopt.member.unit.condition

#pragma warning restore 1591
