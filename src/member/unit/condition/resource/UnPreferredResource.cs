/*
 * Subclass of UnPreferredResourceConstraint that marks itself non-hard when constructed and
 * inherits all other behavior unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[SourceFile(null)]
	[Serializable]
	public class UnPreferredResource : UnPreferredResourceConstraint
	{
		private const long serialVersionUID = 802044745431607288L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnPreferredResource()
		{
			this.setIsHard(false);
		}

		/// <summary>
		/// Deserialization constructor; it hands all restoring to the base class.
		/// </summary>
		[HideFromJava]
		protected UnPreferredResource(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
