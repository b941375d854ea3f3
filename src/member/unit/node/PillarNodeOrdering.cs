/*
 * Supplies one shared comparator that orders pillar nodes by when their first duty-hours entry
 * begins. The static constructor creates a single DutyStartComparerImpl and stores it in
 * DutyStartComparator, and DutyStartOrder returns that same instance to every caller. The
 * comparer's compare casts both arguments and hands them to CompareDutyStart. Its other methods
 * build chained or reversed comparators through the Comparator default implementations.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent.atomic;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.member.unit.hours;
using System;
using System.Runtime.CompilerServices;
using Object = java.lang.Object;

namespace com.draravan.jopt.member.unit.node
{
	[SourceFile(null)]
	public sealed class PillarNodeOrdering : Object
	{
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		internal static Comparator DutyStartComparator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static)]
		private static int CompareDutyStart(IPillarNode first, IPillarNode second)
		{
			// Only index 0 of each node's duty-hours list is read, so a node with an empty list
			// cannot be compared. Long.compare gives negative, zero or positive: begin times 1000
			// and 2000 give a negative result, so the first node sorts earlier. Equal begin times
			// give 0, so whether tied nodes keep their input order depends on the sort used.
			return Long.compare(((IDutyHours)first.getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis(), ((IDutyHours)second.getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private)]
		private PillarNodeOrdering()
		{
		}

		static PillarNodeOrdering()
		{
			// Runs once at class initialization, and the comparer holds no state.
			DutyStartComparator = new DutyStartComparerImpl();
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator DutyStartOrder
		{
			[HideFromJava]
			get
			{
				return DutyStartComparator;
			}
		}

		[SpecialName]
		private sealed class DutyStartComparerImpl : Comparator
		{
			internal DutyStartComparerImpl()
			{
			}

			public int compare(object first, object second)
			{
				// An argument that is not an IPillarNode makes the cast throw before any
				// comparison.
				return PillarNodeOrdering.CompareDutyStart((IPillarNode)first, (IPillarNode)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator b)
			{
				// Nodes that tie on begin time are then ordered by b.
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, b);
			}

			[SpecialName]
			public bool equals(object other)
			{
				return Object.instancehelper_equals((object)this, other);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The result puts the latest begin time first.
				return Comparator.__DefaultMethods.reversed((Comparator)(object)this);
			}

			[SpecialName]
			public Comparator thenComparing(Function b, Comparator c)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, b, c);
			}

			[SpecialName]
			public Comparator thenComparing(Function b)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, b);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction b)
			{
				return Comparator.__DefaultMethods.thenComparingInt((Comparator)(object)this, b);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction b)
			{
				return Comparator.__DefaultMethods.thenComparingLong((Comparator)(object)this, b);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction b)
			{
				return Comparator.__DefaultMethods.thenComparingDouble((Comparator)(object)this, b);
			}
		}
	}
}
