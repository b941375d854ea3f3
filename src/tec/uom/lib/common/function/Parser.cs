/*
 * Generic contract that parses an input of one type into an output of another; it declares
 * javax.measure ParserException for failures.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	[Signature("<I:Ljava/lang/Object;O:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface Parser
	{
		[Throws(new string[]
		{
			"javax.measure.format.ParserException"
		})]
		[Signature("(TI;)TO;")]
		object parse(object obj);
	}
}
