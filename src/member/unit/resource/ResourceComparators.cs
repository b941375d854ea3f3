/*
 * Provides a single shared comparator that orders resources by their overall visit-duration
 * efficiency factor, smallest first. The static constructor creates the one
 * EfficiencyFactorComparer, and ByEfficiencyFactor hands out that instance. Its compare casts both
 * arguments to IResource and defers to compareEfficiencyFactors. The other comparator methods
 * forward to the library's default implementations for chaining and reversing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.unit.resource
{
	[SourceFile(null)]
	public sealed class ResourceComparators : java.lang.Object
	{
		/// <summary>
		/// Assigned once in the static constructor. It is internal and not readonly, so code in the
		/// same assembly can replace it.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		internal static Comparator CachedComparer;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeComparers()
		{
		}

		/// <summary>
		/// Compares with Double.compare, so 0.8 versus 1.0 gives a negative result and the 0.8
		/// resource sorts first. A NaN factor sorts after every number.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		private static int compareEfficiencyFactors(IResource first, IResource second)
		{
			double firstFactor = first.getOverallVisitDurationEfficiencyFactor();
			double secondFactor = second.getOverallVisitDurationEfficiencyFactor();
			return java.lang.Double.compare(firstFactor, secondFactor);
		}

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ResourceComparators()
		{
		}

		static ResourceComparators()
		{
			ResourceComparators.CachedComparer = new EfficiencyFactorComparer();
		}

		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static Comparator ByEfficiencyFactor
		{
			[HideFromJava]
			get
			{
				return ResourceComparators.CachedComparer;
			}
		}

		private sealed class EfficiencyFactorComparer : Comparator
		{
			internal EfficiencyFactorComparer()
			{
			}

			/// <summary>
			/// An argument that is not an IResource fails the cast with InvalidCastException.
			/// </summary>
			public int compare(object first, object second)
			{
				return ResourceComparators.compareEfficiencyFactors((IResource)first, (IResource)second);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			/// <summary>
			/// Equal only to the same comparator instance.
			/// </summary>
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			/// <summary>
			/// Gives the descending order, largest factor first.
			/// </summary>
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
