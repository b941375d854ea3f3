/*
 * Contract for objects that can report a name as a string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tec.uom.lib.common.function
{
	[SourceFile(null)]
	public interface Nameable
	{
		string getName();
	}
}
