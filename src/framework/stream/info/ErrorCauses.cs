/*
 * Groups the exception types used when reporting errors. The private constructor keeps the outer
 * class from being instantiated, and the nested InvalidProperty is a checked exception that
 * carries only a message.
 */
using System;
namespace com.draravan.jopt.framework.stream.info
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;

	using IKVM.Attributes;
	using ikvm.@internal;
	using SerializationInfo = global::System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = global::System.Runtime.Serialization.StreamingContext;

	public class ErrorCauses : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorCauses()
		{
		}

		[Serializable]
		public class InvalidProperty : global::java.lang.Exception
		{
			private const long serialVersionUID = -605193048223427443L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public InvalidProperty(string str) : base(str)
			{
			}

			/// <summary>
			/// Lets the exception be rebuilt during .NET serialization.
			/// </summary>
			[HideFromJava]
			protected InvalidProperty(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
	}
}
