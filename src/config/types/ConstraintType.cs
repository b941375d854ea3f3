using com.fasterxml.jackson.annotation;

namespace com.draravan.jopt.config.types
{
    // Polymorphic root of the config's Constraint kinds; JSON names the kind in the "_" property.
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/BindingResourceConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "BindingResource" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/ConnectedConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "ConnectedConstraint" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/ExcludingResourceConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "ExcludingResource" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "NodeColorMultiRouteConstraint" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/ResourceLocationConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "ResourceLocationConstraint" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/TypeConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Type" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/TypeWithExpertiseConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "TypeWithExpertise" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/UKPostCodeConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "UKPostCodeConstraint" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/config/types/ZoneNumberConstraint, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "ZoneNumberConstraint" }
        }
    })]
    public interface ConstraintType
    {
    }
}
