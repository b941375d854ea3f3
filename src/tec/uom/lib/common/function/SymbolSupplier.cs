/*
 * Contract for objects that can supply a symbol as a string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	public interface SymbolSupplier
	{
		string getSymbol();
	}
}
