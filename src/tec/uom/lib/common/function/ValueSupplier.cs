/*
 * Contract for objects that supply a single value whose type is the generic parameter in the
 * signature.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface ValueSupplier
	{
		[Signature("()TT;")]
		object getValue();
	}
}
