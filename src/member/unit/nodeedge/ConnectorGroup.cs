/*
 * Pairs one date matcher with a list of node edges and returns both unchanged. The constructor
 * keeps the caller's list reference, so later changes to that list show through GetItems.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.nodeedge.TimeIndexing;

namespace com.draravan.jopt.member.unit.nodeedge
{
	[SourceFile(null)]
	public sealed class ConnectorGroup : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IDateMatcher key;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/NodeEdge;>;")]
		private List items;

		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/NodeEdge;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectorGroup(IDateMatcher matcher, List edges)
		{
			// Neither argument is checked, so either may be null.
			key = matcher;
			items = edges;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/NodeEdge;>;")]
		public List GetItems()
		{
			return items;
		}

		public IDateMatcher GetKey()
		{
			return key;
		}
	}
}
