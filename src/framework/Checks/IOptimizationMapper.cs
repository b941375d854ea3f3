/*
 * Declares a mapper that turns an optimization into a validation result. Implementations are
 * serialized polymorphically through Jackson annotations under a subtype name.
 */
using com.draravan.jopt.framework.body;

using com.fasterxml.jackson.annotation;



namespace com.draravan.jopt.framework.Checks
{
	/// <summary>
	/// Jackson writes each implementation's subtype name into a property literally named "Module:"
	/// and reads that property back to pick the concrete class. The subtypes are registered in the
	/// JsonSubTypes annotation that follows, so any new implementation needs an entry there to
	/// deserialize.
	/// </summary>
	[JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "Module:")]
	[JsonSubTypes(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;", "value", new object[] { (byte)91,
		new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/framework/DueDateLimitation/b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Gollum" },
		new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/framework/Results/Limits/b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Aragorn" },
		new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/framework/VersionLimitation/b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Gandalf" },
		new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/framework/b/a/c/a/b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Gloin" } } })]
	public interface IOptimizationMapper
	{
		// The only member here; IOptimizationTransformer extends this interface and adds
		// GetTransform.
		ValidationResult MapOptimization(IOptimization optimization);
	}

}
