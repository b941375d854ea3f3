/*
 * Declares operations on a list of entities plus an index into it: redistributing entity routes or
 * optimizable nodes, checking whether routes are assessed, and processing one entity's routes. The
 * parameters are raw Java collections, and each Signature attribute records the element types that
 * callers and implementations must keep to.
 */
using System.Collections.Generic;
using IKVM.Attributes;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.Placement;
using com.draravan.jopt.member.unit.node;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.Placement {
[SourceFile(null)]

public interface IEntityPlacer

{
    /// <summary>
    /// Per the Signature, entities holds IEntity items, and firstLimit and secondLimit are each
    /// Optional&lt;Long&gt;, so either may be empty.
    /// </summary>
    [Signature(@"(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")]
    void RedistributeEntityRoutes(List entities, int index, IEntityCostAssessor costAssessor, Optional firstLimit, Optional secondLimit, bool enabled);

    /// <summary>
    /// Per the Signature, elements holds IOptimizationElement items and pillarNodes holds
    /// IPillarNode items; the two limits are Optional&lt;Long&gt; as in RedistributeEntityRoutes.
    /// </summary>
    [Signature(@"(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILjava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")]
    void RedistributeOptimizableNodes(List entities, int index, List elements, List pillarNodes, Optional firstLimit, Optional secondLimit);

    [Signature(@"(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
    bool AreAllRoutesAssessed(List entities, int index, IEntityCostAssessor costAssessor);

    /// <summary>
    /// Takes one entity beside the full list and index, and only a single Optional&lt;Long&gt;
    /// limit, where RedistributeEntityRoutes takes two.
    /// </summary>
    [Signature(@"(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")]
    void ProcessEntityRoutes(IEntity entity, List entities, int index, IEntityCostAssessor costAssessor, Optional limit, bool enabled);

}

} // com.draravan.jopt.member.unit.Placement

#pragma warning restore 1591
