/*
 * Serializable store of per-element detail items for a route. Items can be read as a map keyed by
 * IOptimizationElement, one element at a time, or as a list sorted by arrival or by a given
 * Comparator. Items come in through invokeNodeDataHolder, which takes an EvaluatedNodeDataHolder,
 * or through the two setDetails overloads.
 */
using System;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.pnd.depot.node;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.route.controller.detail{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable"})]
public interface ILogicRouteElementDetailController:Serializable.__Interface
{

ILogicRouteElementDetailItem invokeNodeDataHolder(EvaluatedNodeDataHolder endh);

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
List getAsSortedListByArrival();

void setDetails(ILogicRouteElementDetailItem ilredi);

ILogicRouteElementDetailItem getElementDetails(IOptimizationElement ioe);

[Signature("(Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
List getAsSortedList(Comparator cmprtr);

// Builds and returns an item from positional values: eight longs, a bool and a double mixed among
// them, then the element, two ints, a String, a ScheduleStatus, a double array and two INodeDepot.
// Most arguments share the type long, so their order must be kept.
ILogicRouteElementDetailItem setDetails(long long1, long long2, long long3, long long4, bool b1, long long5, long long6, double d, long long7, long long8, 
IOptimizationElement element, int i1, int i2, string s, ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus, double[] darr, INodeDepot nodeDepot1, INodeDepot nodeDepot2);

[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
Map getRouteDetailMap();
}
}
