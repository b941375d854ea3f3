using com.fasterxml.jackson.annotation;

namespace com.draravan.jopt.config.types
{
    // Polymorphic root of the config's Resource kinds; JSON names the kind in the "_" property.
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/CapacityResource, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Capacity" }
        }
    })]
    public interface ResourceType
    {
    }
}
