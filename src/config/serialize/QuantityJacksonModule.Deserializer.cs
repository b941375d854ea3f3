/*
 * Turns a JSON string token into a javax.measure Quantity by handing the token's text to the
 * module's shared quantity format and casting the result. Any other token is rejected with a
 * wrong-token exception that names String as the expected type. The nested deserializer passes the
 * Quantity class to its scalar base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser.std;
using com.fasterxml.jackson.databind.module;
using ikvm.@internal;
using javax.measure;

#pragma warning disable 1591

namespace com.draravan.jopt.config.serialize
{
	public partial class QuantityJacksonModule : SimpleModule
	{
		[Serializable]
		[InnerClass(null, Modifiers.Private)]
		[SourceFile(null)]
		[Signature("Lcom/fasterxml/jackson/databind/deser/std/StdScalarDeserializer<Ljavax/measure/Quantity;>;")]
		internal class QuantityJsonDeserializer : StdScalarDeserializer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"java.io.IOException"
			})]
			public override object deserialize(JsonParser b, DeserializationContext c)
			{
				// Only a VALUE_STRING token is accepted; a number or an object start token goes to
				// the exception below.
				if ((object)b.getCurrentToken() == (object)JsonToken.VALUE_STRING)
				{
					// Whatever the shared format's parse throws on unreadable text propagates
					// unchanged to the caller.
					return (Quantity)QuantityJacksonModule.GetQuantityFormat().parse((object)b.getText());
				}
				throw c.wrongTokenException(b, ClassLiteral<java.lang.String>.Value, JsonToken.VALUE_STRING, "Expected quantity value in String format");
			}

			[HideFromJava]
			protected QuantityJsonDeserializer(SerializationInfo b, StreamingContext c) : base(b, c)
			{
			}

			internal QuantityJsonDeserializer() : base(ClassLiteral<Quantity>.Value)
			{
			}
		}
	}
}
