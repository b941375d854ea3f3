/*
 * Declares a resource-side depot that holds ILoadCapacity items under a depot id. ResolveNodeMatch
 * takes an INodeDepot, a route and a long and returns a DepotSearch. Lookups keyed by string give
 * integer cost factors and convert a double load through calculateMatchLoad and
 * inverseCalculateMatchLoad. Capacities are found by id, or by integer search index alongside
 * invokeSearchArray and getSearchArraySize.
 */
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.util;
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using java.util;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;

namespace com.draravan.jopt.member.unit.pnd.depot.resource
{
    /// <summary>
    /// Only SimpleResourceDepot is registered under the "_" type property.
    /// </summary>
    [SourceFile(default)]
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/depot/resource/simple/SimpleResourceDepot, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleResourceDepot" }
        }
    })]
    public interface IResourceDepot
    {
        DepotSearch ResolveNodeMatch(INodeDepot ind, ILogicEntityRoute iler, long l);

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
        List getItems();

        int getPerKilometerCostFactor(string str);

        int getEmtpyAtEndOfRouteFactor(string str);

        double calculateMatchLoad(string str, double d);

        double inverseCalculateMatchLoad(string str, double d);

        string getDepotId();

        [JsonIgnore]
        string getTypeName();

        bool @add(ILoadCapacity ilc);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;)V")]
        void @add(List l);

        bool @remove(ILoadCapacity ilc);

        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
        Optional @get(string str);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;)Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;")]
        IResourceDepot createWith(List l);

        double getMaximalTotalCapacity();

        // This overload takes a string and a double instead of an ILoadCapacity. It returns void,
        // unlike add(ILoadCapacity), which returns bool.
        void @add(string str, double d);

        // JsonIgnore keeps this getter out of JSON, as it does for getTypeName and
        // getSearchArraySize.
        [JsonIgnore]
        double getCurrentTotalMatchedLoad();

        void invokeSearchArray(string[] strarr);

        // The Optional return lets an index with no capacity be reported as empty.
        [Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
        Optional getLoadCapacityBySearchIndex(int i);

        [JsonIgnoreAttribute]
        int getSearchArraySize();

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;I)V")]
        void addAndUpdate(List l, int i);

        // Per its Signature, the Map is String to Double.
        [Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Double;>;)V")]
        void setCapacityUnitMap(Map m);
    }
}
