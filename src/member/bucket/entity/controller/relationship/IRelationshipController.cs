/*
 * Serializable contract for an entity's relationship data. It holds a double relationship cost, a
 * map from INode2NodeRelation to Double cost items, and two maps from IOptimizationElement to
 * ILogicRouteElementDetailItem, one of them named persistent. Each map has a whole-map getter and
 * setter. The detail map also has a per-item add and a per-element Optional lookup. Both copy and
 * partialCopy return the same interface.
 */
using System;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.relation.node2node;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.entity.controller.relationship{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable"})]
public interface IRelationshipController:Serializable.__Interface{

void addRelationShipDetails(ILogicRouteElementDetailItem ilredi);

double getRelationShipCost();

[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
Map getRelationShipDetailMap();

[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
void setRelationShipDetailMap(Map map);

void addRelationShipCost(double d);

[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Ljava/lang/Double;>;")]
Map getRelation2CostItemMap();

// Returns java.util.Optional of ILogicRouteElementDetailItem looked up by element, so callers must
// handle an empty result.
[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
Optional getRelationShipDetails(IOptimizationElement ioe);

void putRelation2CostItem(INode2NodeRelation node2NodeRelation, double d);

[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Ljava/lang/Double;>;)V")]
void setRelation2CostItemMap(Map map);

void setRelationShipCost(double d);

IRelationshipController copy();

[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
Map getPersistendRelationShipDetailMap();

[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
void setPersistentRelationShipDetailMap(Map map);

// partialCopy has the same return type as copy; which maps each one carries over is not fixed by
// this interface.
IRelationshipController partialCopy();
}
}
