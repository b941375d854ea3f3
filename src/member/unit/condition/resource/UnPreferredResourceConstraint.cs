/*
 * Subclass of ExcludingResourceConstraint whose only addition is to mark itself non-hard when
 * constructed; its deserialization constructor defers entirely to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[SourceFile(null)]
	[Serializable]
	public class UnPreferredResourceConstraint : ExcludingResourceConstraint
	{
		private const long serialVersionUID = 3118256247788370083L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnPreferredResourceConstraint()
		{
			this.setIsHard(false);
		}

		[HideFromJava]
		protected UnPreferredResourceConstraint(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
