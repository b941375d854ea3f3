/*
 * Supplies three comparators over IOptimizationElement values: ascending by id, descending by id,
 * and one that tests whether two elements sit at the same place. The static constructor creates
 * one instance of each nested comparer class and keeps it in a private static field, so every use
 * shares the same three objects. Each nested class casts its two arguments to IOptimizationElement
 * and hands them to one of the private static compare methods, which hold all of the ordering
 * logic. Apart from equals, the other Comparator methods on these classes forward to the
 * interface's default implementations.
 */
using System;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.unit
{
	/// <summary>
	/// Holds only static state and static helpers, and the private constructor means no instance is
	/// created outside this class.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class OptimizationElementComparators : global::java.lang.Object
	{
		/// <summary>
		/// Shared instance of AscendingIdComparer, set once by the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private static global::java.util.Comparator ascendingIdComparator;

		/// <summary>
		/// Shared instance of DescendingIdComparer, set once by the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private static global::java.util.Comparator descendingIdComparator;

		/// <summary>
		/// Shared instance of LocationComparer, set once by the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private static global::java.util.Comparator locationComparator;

		/// <summary>
		/// The body is empty, but the runtime runs the static constructor before any static method
		/// of the class runs, so calling this makes sure the three comparators exist before other
		/// code needs them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Reports 0 when the two elements count as the same place and 1 otherwise. It never
		/// returns a negative value, so the result says only same or different, whichever argument
		/// comes first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int compareLocations(IOptimizationElement first, IOptimizationElement second)
		{
			// An element without a real geo location matches anything, so if either side lacks one
			// the pair counts as equal, even when the other side has coordinates.
			if (!first.hasRealGeoLocation() || !second.hasRealGeoLocation())
			{
				return 0;
			}
			// Reached only when both elements have real locations.
			if (first.hasRealGeoLocation() && second.hasRealGeoLocation())
			{
				double latitudeDifference = global::System.Math.Abs(first.getLatitude() - second.getLatitude());
				double longitudeDifference = global::System.Math.Abs(first.getLongitude() - second.getLongitude());
				// Both coordinate gaps must be below 1E-05. Latitudes 52.000001 and 52.000008
				// differ by 0.000007, which passes, while a longitude gap of 0.00002 fails and the
				// method falls through to return 1.
				if (latitudeDifference < 1E-05 && longitudeDifference < 1E-05)
				{
					return 0;
				}
			}
			// Any pair with both locations set and at least one coordinate gap of 1E-05 or more
			// ends here.
			return 1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int compareIdsDescending(IOptimizationElement first, IOptimizationElement second)
		{
			// Swapping the arguments reverses the string order. For ids "a" and "b" this computes
			// "b".compareTo("a"), a positive value, so "a" sorts after "b".
			return global::java.lang.String.instancehelper_compareTo(second.getId(), first.getId());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int compareIdsAscending(IOptimizationElement first, IOptimizationElement second)
		{
			// Uses the plain character-by-character order of String.compareTo, so "10" sorts
			// before "9" because ids are not compared as numbers.
			return global::java.lang.String.instancehelper_compareTo(first.getId(), second.getId());
		}

		/// <summary>
		/// Private so the class is never instantiated, since all of its members are static.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private OptimizationElementComparators()
		{
		}

		/// <summary>
		/// Runs once, before the first use of any static member, and fills the three comparator
		/// fields.
		/// </summary>
		static OptimizationElementComparators()
		{
			ascendingIdComparator = new AscendingIdComparer();
			descendingIdComparator = new DescendingIdComparer();
			locationComparator = new LocationComparer();
		}

		/// <summary>
		/// Comparator that puts ids in ascending string order by delegating to compareIdsAscending.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AscendingIdComparer : global::java.util.Comparator
		{
			internal AscendingIdComparer()
			{
			}

			/// <summary>
			/// Both arguments are cast to IOptimizationElement, so passing any other type throws an
			/// InvalidCastException before any id is read.
			/// </summary>
			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.member.unit.OptimizationElementComparators.compareIdsAscending((IOptimizationElement)first, (IOptimizationElement)second);
			}

			/// <summary>
			/// Chains a second comparator that is consulted only when this one returns 0 for equal
			/// ids, using the Comparator default behavior.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			/// <summary>
			/// Uses identity equality inherited from Object, so two comparers are equal only when
			/// they are the same instance.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object d)
			{
				return global::java.lang.Object.instancehelper_equals((object)this, d);
			}

			/// <summary>
			/// Returns a comparator with the opposite order, built by the Comparator default
			/// method.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
			}

			/// <summary>
			/// The key-extractor overloads from here on build the tie-breaker from a function
			/// applied to each element, again through the Comparator defaults.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d, global::java.util.Comparator e)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, d);
			}
		}

		/// <summary>
		/// Same shape as AscendingIdComparer, but delegates to compareIdsDescending, so ids come
		/// out in reverse string order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DescendingIdComparer : global::java.util.Comparator
		{
			internal DescendingIdComparer()
			{
			}

			/// <summary>
			/// Casts both arguments to IOptimizationElement, so any other type throws before any
			/// comparison happens.
			/// </summary>
			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.member.unit.OptimizationElementComparators.compareIdsDescending((IOptimizationElement)first, (IOptimizationElement)second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object d)
			{
				return global::java.lang.Object.instancehelper_equals((object)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d, global::java.util.Comparator e)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, d);
			}
		}

		/// <summary>
		/// Comparator form of compareLocations, whose compare yields only 0 for the same place or 1
		/// for different places.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class LocationComparer : global::java.util.Comparator
		{
			internal LocationComparer()
			{
			}

			/// <summary>
			/// Casts both arguments to IOptimizationElement. Because compareLocations uses absolute
			/// differences, the answer does not change when the arguments are swapped.
			/// </summary>
			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.member.unit.OptimizationElementComparators.compareLocations((IOptimizationElement)first, (IOptimizationElement)second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object d)
			{
				return global::java.lang.Object.instancehelper_equals((object)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d, global::java.util.Comparator e)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, d);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction d)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, d);
			}
		}
	}
}
