using com.fasterxml.jackson.annotation;

namespace com.draravan.jopt.config.types
{
    // Polymorphic root of the config's Node kinds; JSON names the kind in the "_" property.
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/GeoNode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Geo" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/EventNode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Event" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/IdleEventNode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "IdleEvent" }
        }
    })]
    public interface NodeType
    {
    }
}
