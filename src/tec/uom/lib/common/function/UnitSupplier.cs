/*
 * Contract for objects that supply a javax.measure Unit; the signature ties the unit to the
 * generic quantity type.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using javax.measure;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	[Signature("<Q::Ljavax/measure/Quantity<TQ;>;>Ljava/lang/Object;")]
	public interface UnitSupplier
	{
		[Signature("()Ljavax/measure/Unit<TQ;>;")]
		Unit getUnit();
	}
}
