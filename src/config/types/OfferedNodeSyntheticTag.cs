/*
 * Marker type whose constructor always throws, so that constructor never yields an instance.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime;

namespace com.draravan.jopt.config.types
{
	[SourceFile("OfferedNode.java")]
	[Modifiers(Modifiers.Synthetic | Modifiers.Super | Modifiers.Final)]
	internal sealed class OfferedNodeSyntheticTag : global::java.lang.Object
	{
		internal OfferedNodeSyntheticTag()
		{
			throw null;
		}
	}
}
