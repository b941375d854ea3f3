/*
 * Extends the constraint contract with resource ids, each tied to an int priority. Resources are
 * added singly or as two lists, removed by id, listed, and queried both per id and for the highest
 * priority.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.resource {

[Implements(new string[] { "com.draravan.jopt.member.unit.condition.IConstraint" })]
[SourceFile(null)]

public interface IConstraintResource : 

    IConstraint
    , java.io.Serializable.__Interface
{
    bool addResource(string resourceId, int priority);

    // Per the Signature, resourceIds holds String values and priorities holds Integer values; like
    // addResource, it returns a bool.
    [Signature(@"(Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/Integer;>;)Z")]
    bool addResources(List resourceIds, List priorities);

    void removeResource(string resourceId);

    [Signature(@"()Ljava/util/List<Ljava/lang/String;>;")]
    List getResourceIds();

    int getPriority(string resourceId);

    int getMaxPriority();

}

} // com.draravan.jopt.member.unit.condition.resource

#pragma warning restore 1591
