/*
 * Declares a node-side depot that holds a list of ILoad items under a depot id, with flags for
 * flexible and timed loads. Loads can be added singly or as a list, removed, looked up by string
 * id as an Optional, or replaced by a copy. The whole list can also be read or set. New depots
 * come from partialCopy, createEmptyCopy, or createWith given a load list.
 */
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using java.util;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;

namespace com.draravan.jopt.member.unit.pnd.depot.node
{
    /// <summary>
    /// Only SimpleNodeDepot is registered for the "_" type property, so JSON naming any other type
    /// is not mapped.
    /// </summary>
    [SourceFile(default)]
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/pnd/depot/node/simple/SimpleNodeDepot, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "SimpleNodeDepot" }
        }
    })]
    public interface INodeDepot
    {
        string getDepotId();

        bool hasFlexLoad();

        bool hasTimedLoad();

        INodeDepot partialCopy();

        [JsonIgnore]
        string getTypeName();

        // This overload returns a bool, while the list overload returns nothing. A per-item result
        // is therefore only visible through this overload.
        bool @add(ILoad il);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;)V")]
        void @add(List l);

        bool @remove(ILoad il);

        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        Optional @get(string str);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;)Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;")]
        INodeDepot createWith(List l);

        INodeDepot createEmptyCopy();

        // Returns an Optional of ILoad, which may be empty for an id with no load.
        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        Optional replaceWithCopy(string str);

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        List getItems();

        void invokeSearchArray(string[] strarr);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;)V")]
        void setItems(List l);

        void setHasFlexLoad(bool b);

        void setHasTimedLoads(bool b);
    }
}
