/*
 * Signals a failed JSON read or write of a configuration and prefixes every message with
 * "Serialization failed - ". For example, the message "bad" becomes "Serialization failed - bad".
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

#pragma warning disable 109

namespace com.draravan.jopt.config.serialize
{
	[Serializable]
	[SourceFile(null)]
	public class SerializationException : global::java.lang.Exception
	{
		private const long serialVersionUID = -8967871407323481785L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SerializationException(string str)
			: base((string)new StringBuilder().append("Serialization failed - ").append(str).toString())
		{
		}

		/// <summary>
		/// Lets .NET serialization rebuild the exception.
		/// </summary>
		[HideFromJava]
		protected SerializationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
