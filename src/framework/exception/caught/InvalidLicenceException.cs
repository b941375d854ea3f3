/*
 * Checked exception deriving from java.lang.Exception that carries only a message; the protected
 * constructor lets .NET serialization rebuild instances.
 */
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;

namespace com.draravan.jopt.framework.exception.caught
{
	[System.Serializable]
	public class InvalidLicenceException : Exception
	{
		[LineNumberTable(82)]
		public InvalidLicenceException(string str) : base(str)
		{
		}

		[HideFromJava]
		protected InvalidLicenceException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}

		private const long serialVersionUID = 1L;
	}
}
