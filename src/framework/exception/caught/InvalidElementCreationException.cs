/*
 * Unchecked exception, being an IllegalStateException, that carries only a message; the protected
 * constructor lets .NET serialization rebuild instances.
 */
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;

namespace com.draravan.jopt.framework.exception.caught
{
	[System.Serializable]
	public class InvalidElementCreationException : IllegalStateException
	{
		[LineNumberTable(82)]
		public InvalidElementCreationException(string str) : base(str)
		{
		}

		[HideFromJava]
		protected InvalidElementCreationException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}

		private const long serialVersionUID = -1645236566164267465L;
	}
}
