/*
 * Supplies shared comparators for route element detail items, each ordering items by one value
 * read from the item and compared with Double.compare. Arrival time sorts ascending. Transition
 * distance, late deviation, idle time, transition time and early deviation sort largest first,
 * because their static helpers pass the second item before the first. Each nested comparer casts
 * both arguments and calls its helper, and its other methods forward to the Java Comparator
 * default implementations. The six instances are built once in the static constructor, and only
 * the arrival and transition distance comparators are visible outside the type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	[SourceFile(null)]
	public sealed class RouteElementComparators : Object
	{
		/// <summary>
		/// Held as fields so every sort reuses one instance; assigned only in the static
		/// constructor.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static java.util.Comparator ArrivalOrder;

		/// <summary>
		/// Exposed publicly through the TransitionDistanceComparator property below.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static java.util.Comparator TransitionDistanceOrder;

		/// <summary>
		/// Private, so only code inside this type can reach this comparator and the three below.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private static java.util.Comparator LateDeviationOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private static java.util.Comparator IdleTimeOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private static java.util.Comparator TransitionTimeOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private static java.util.Comparator EarlyDeviationOrder;

		/// <summary>
		/// Has no body of its own. Because the type has a static constructor, calling this runs
		/// that constructor first if it has not run yet, so all six comparator fields are set once
		/// it returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Sorts descending because second is passed first. For early deviations 2.0 and 5.0,
		/// Double.compare(5.0, 2.0) returns 1, so the 2.0 item sorts after the 5.0 item.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareEarlyDeviation(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(second.getEarlyDeviation(), first.getEarlyDeviation());
		}

		/// <summary>
		/// Uses the same reversed argument order as the other descending helpers, putting the
		/// longest transition time first.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareTransitionTime(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(second.getTransitionTime(), first.getTransitionTime());
		}

		/// <summary>
		/// Puts the largest idle time first. Double.compare ranks NaN above every number, so with
		/// the swapped arguments a NaN value sorts ahead of all others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareIdleTime(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(second.getIdleTime(), first.getIdleTime());
		}

		/// <summary>
		/// Puts the largest late deviation first, by the same swap of arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareLateDeviation(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(second.getLateDeviation(), first.getLateDeviation());
		}

		/// <summary>
		/// Puts the largest transition distance first. Double.compare orders -0.0 below 0.0, so
		/// those two are not treated as equal here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareTransitionDistance(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(second.getTransitionDistance(), first.getTransitionDistance());
		}

		/// <summary>
		/// The only ascending helper, because first is passed first. Arrival times 10 and 30 give a
		/// negative result, so the item arriving at 10 comes first. Values are compared as doubles.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareArrivalTime(ILogicRouteElementDetailItem first, ILogicRouteElementDetailItem second)
		{
			return Double.compare(first.getArrivalTime(), second.getArrivalTime());
		}

		/// <summary>
		/// Private and empty, so the type cannot be instantiated and only hosts the static
		/// comparators.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteElementComparators()
			: base()
		{
		}

		/// <summary>
		/// Runs once before any static member is first used. The order of the assignments has no
		/// effect, since no comparator refers to another.
		/// </summary>
		static RouteElementComparators()
		{
			ArrivalOrder = new ArrivalTimeComparer();
			TransitionDistanceOrder = new TransitionDistanceComparer();
			LateDeviationOrder = new LateDeviationComparer();
			IdleTimeOrder = new IdleTimeComparer();
			TransitionTimeOrder = new TransitionTimeComparer();
			EarlyDeviationOrder = new EarlyDeviationComparer();
		}

		/// <summary>
		/// Gives public read-only access to the ascending arrival comparator, the same instance the
		/// detail controller uses for its arrival sort.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static java.util.Comparator ArrivalComparator
		{
			[HideFromJava]
			get
			{
				return ArrivalOrder;
			}
		}

		/// <summary>
		/// Gives public read-only access to the descending transition distance comparator.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static java.util.Comparator TransitionDistanceComparator
		{
			[HideFromJava]
			get
			{
				return TransitionDistanceOrder;
			}
		}

		/// <summary>
		/// Adapts CompareArrivalTime to the java.util.Comparator interface so it can be passed to
		/// Collections.sort.
		/// </summary>
		[SpecialName]
		private sealed class ArrivalTimeComparer : java.util.Comparator
		{
			internal ArrivalTimeComparer()
				: base()
			{
			}

			/// <summary>
			/// Both arguments must be ILogicRouteElementDetailItem instances; any other type fails
			/// the cast.
			/// </summary>
			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareArrivalTime((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			/// <summary>
			/// Compares by object identity, so two comparator instances are equal only when they
			/// are the same object.
			/// </summary>
			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			/// <summary>
			/// Forwards to the Comparator default, which yields the opposite order, with the latest
			/// arrival first.
			/// </summary>
			[SpecialName]
			public Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			/// <summary>
			/// Forwards to the default that adds a tie-break on a double key, used only when
			/// arrival times compare equal.
			/// </summary>
			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Same shape as the arrival comparer, but wraps the descending transition distance helper.
		/// </summary>
		[SpecialName]
		private sealed class TransitionDistanceComparer : java.util.Comparator
		{
			internal TransitionDistanceComparer()
				: base()
			{
			}

			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareTransitionDistance((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			/// <summary>
			/// Forwards to the default thenComparing, which consults other only when two items have
			/// equal transition distance.
			/// </summary>
			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Wraps the descending late deviation helper; reachable only through the private
		/// LateDeviationOrder field.
		/// </summary>
		[SpecialName]
		private sealed class LateDeviationComparer : java.util.Comparator
		{
			internal LateDeviationComparer()
				: base()
			{
			}

			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareLateDeviation((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			/// <summary>
			/// The key extractor and key comparator are applied only to items whose late deviations
			/// compare equal.
			/// </summary>
			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Wraps the descending idle time helper.
		/// </summary>
		[SpecialName]
		private sealed class IdleTimeComparer : java.util.Comparator
		{
			internal IdleTimeComparer()
				: base()
			{
			}

			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareIdleTime((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			/// <summary>
			/// Reversing this comparator gives the smallest idle time first.
			/// </summary>
			[SpecialName]
			public Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Wraps the descending transition time helper.
		/// </summary>
		[SpecialName]
		private sealed class TransitionTimeComparer : java.util.Comparator
		{
			internal TransitionTimeComparer()
				: base()
			{
			}

			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareTransitionTime((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			/// <summary>
			/// Adds a tie-break on an int key extracted from each item, used only when transition
			/// times compare equal.
			/// </summary>
			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Wraps the descending early deviation helper.
		/// </summary>
		[SpecialName]
		private sealed class EarlyDeviationComparer : java.util.Comparator
		{
			internal EarlyDeviationComparer()
				: base()
			{
			}

			public int compare(object first, object second)
			{
				return RouteElementComparators.CompareEarlyDeviation((ILogicRouteElementDetailItem)first, (ILogicRouteElementDetailItem)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// Reversed order puts the smallest early deviation first.
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			/// <summary>
			/// Like the other forwarding methods, this returns a new composed comparator and leaves
			/// this shared instance unchanged.
			/// </summary>
			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
