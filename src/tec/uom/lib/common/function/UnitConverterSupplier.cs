/*
 * Contract for objects that expose a javax.measure UnitConverter through getConverter.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using javax.measure;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	public interface UnitConverterSupplier
	{
		global::javax.measure.UnitConverter getConverter();
	}
}
