/*
 * Declares index-based traversal over text in both directions; the navigation methods return a
 * char, and DONE is the shared sentinel constant.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tec.units.ri.@internal.format.l10n
{
	[SourceFile(null)]
	internal interface CharacterIterator
	{
		public const char DONE = '\uFFFF';

		char first();

		char last();

		char current();

		char next();

		char previous();

		char setIndex(int p0);

		int getBeginIndex();

		int getEndIndex();

		int getIndex();
	}
}
