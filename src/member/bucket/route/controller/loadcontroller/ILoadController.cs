/*
 * Serializable contract around a map from String to INodeDepot flex load depots. It offers
 * whole-map get and set, a single lookup returning Optional, a put returning bool, and
 * cleanByRoute, which takes a route. Both copy and partialCopy return ILoadController.
 */
using System;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.depot.node;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.route.controller.loadcontroller{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable"})]
public interface ILoadController:Serializable.__Interface
{

[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
Map getNodeDepotMap();

[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V")]
void setNodeDepotMap(Map map);

ILoadController partialCopy();

ILoadController copy();

[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
Optional getFlexLoadNodeDepot(string str);

bool putFlexLoadNodeDepot(INodeDepot ind);

bool cleanByRoute(ILogicEntityRoute iler);
}
}
