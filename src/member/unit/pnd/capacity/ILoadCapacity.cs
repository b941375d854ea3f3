/*
 * Declares a load capacity: an IPNDItem with a current load and a maximal individual capacity. It
 * can merge with another capacity, and it can be visited with an ILoad at an IResourceDepot on a
 * route at a given long value. A visit returns a VisitLoadCapacityExchangeHelper.
 * setLoadPickupTime stores a long that getLoadPickupTime returns as an Optional of Long.
 */
using com.draravan.jopt.member.unit.pnd;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.pnd.capacity
{
    /// <summary>
    /// Jackson picks the implementation from the "_" property. Only SimpleLoadCapacity and
    /// DegradingLoadCapacity are registered, and the latter maps to the type a in the degrading
    /// package.
    /// </summary>
    [SourceFile(default)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.IPNDItem" })]
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/capacity/simple/SimpleLoadCapacity, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleLoadCapacity" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/capacity/degrading/a, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DegradingLoadCapacity" }
        }
    })]
    public interface ILoadCapacity : IPNDItem
    {
        double getCurrentLoad();

        double getMaximalIndividualLoadCapacity();

        // The return type is an Optional of ILoadCapacity, so a merge can yield no capacity at
        // all. Callers must handle the empty case.
        [Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
        java.util.Optional merge(ILoadCapacity ilc);

        com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(com.draravan.jopt.member.unit.pnd.load.ILoad il, com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, double d, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l);

        void setLoadPickupTime(long l);

        // The Optional lets an unset pickup time be reported as empty instead of as a sentinel
        // long.
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLoadPickupTime();
    }
}
