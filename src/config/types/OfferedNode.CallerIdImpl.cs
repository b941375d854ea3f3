/*
 * Declares the caller identity object that getCallerId creates once and passes to the dynamic
 * lookup of the Guava hash function.
 */
using System.Runtime;

using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.config.types
{
	[javax.annotation.ParametersAreNonnullByDefault]
	[SourceFile("OfferedNode.java")]
	[javax.annotation.CheckReturnValue]
	public sealed partial class OfferedNode : OptimizationConfigBase.OfferedNodeBase
	{
		private sealed class CallerIdImpl : ikvm.@internal.CallerID
		{
			[IKVM.Attributes.LineNumberTable(104)]
			internal CallerIdImpl()
			{
			}
		}
	}
}
