/*
 * Declares a load: an IPNDItem with a load value, a priority, and flags for request, timed,
 * flexible and fuzzy-visit loads. A load can give an adjusted value for a given ILoadCapacity. It
 * can be visited by a capacity with a double and a long, which returns an ILoad. It can also be
 * copied, or merged with another load into an Optional result.
 */
using com.draravan.jopt.member.unit.pnd;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.fasterxml.jackson.annotation;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.pnd.load
{
    // Jackson reads "_" to pick one of six types: SimpleLoad, UnloadAllLoad, MixedFlexLoad,
    // SupplyFlexLoad, RequestFlexLoad and TimedLoad. Each type is registered from its own package.
    [SourceFile(default)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.IPNDItem" })]
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/simple/SimpleLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleLoad" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/unload/UnloadAllLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "UnloadAllLoad" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/flexload/MixedFlexLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "MixedFlexLoad" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/flexload/SupplyFlexLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SupplyFlexLoad" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/flexload/RequestFlexLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "RequestFlexLoad" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/load/timed/TimedLoad, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "TimedLoad" }
        }
    })]
    public interface ILoad : IPNDItem
    {
        double getAdjustedLoadValue(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc);

        bool isFuzzyVisit();

        bool isRequest();

        // The method returns an ILoad rather than void, so callers should use the returned object.
        // It need not be the same instance as the receiver.
        ILoad visited(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc, double d, long l);

        [JsonIgnore]
        bool isTimed();

        ILoad copy();

        [JsonIgnore]
        bool isFlexible();

        // Like ILoadCapacity.merge, this returns an Optional of ILoad that can be empty when no
        // merged load results.
        [Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        java.util.Optional merge(ILoad il);

        double getLoadValue();

        int getPriority();

        // Takes the new value together with a bool flag whose effect is set by the implementation.
        void setLoad(double d, bool b);
    }
}
