/*
 * Extends the character iterator with attribute queries. It gives the run start and limit indexes
 * for all attributes, for one attribute or for a vector of attributes, and also returns an
 * attribute map, a single attribute value and all attribute keys.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using java.util;

#pragma warning disable 1591

namespace tec.units.ri.@internal.format.l10n
{
	[Implements(new string[]
	{
		"tec.units.ri.internal.format.l10n.CharacterIterator"
	})]
	[SourceFile(null)]
	internal interface AttributedCharacterIterator : CharacterIterator
	{
		int getRunStart();

		int getRunStart(Attribute p0);

		int getRunStart(Vector p0);

		int getRunLimit();

		int getRunLimit(Attribute p0);

		int getRunLimit(Vector p0);

		Map getAttributes();

		object getAttribute(Attribute p0);

		Vector getAllAttributeKeys();
	}
}
