/*
 * Provides two shared Comparator instances for IDutyHours: one orders by the window's begin in
 * milliseconds, the other by its end. Both are created once in the static constructor and exposed
 * through read-only properties, and the class itself cannot be instantiated. Each comparator casts
 * its arguments to IDutyHours and compares the two millisecond values with Long.compare, which
 * avoids the overflow that a subtraction could hit. The remaining Comparator members forward to
 * the Java default methods, so the comparators can be reversed or chained like any other
 * Comparator.
 */
using System;

namespace com.draravan.jopt.member.unit.hours {
	[global::IKVM.Attributes.SourceFileAttribute("DutyHoursComparator.java")]
	public sealed class DutyHoursComparers : global::java.lang.Object {
		/// <summary>
		/// Singleton behind BeginComparer, set in the static constructor.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		internal static global::java.util.Comparator beginComparer;
		/// <summary>
		/// Singleton behind EndComparer, set in the static constructor.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		internal static global::java.util.Comparator endComparer;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeComparers() {
		}

		/// <summary>
		/// Compares end times only: windows ending at 1000 and 2000 give a negative result, and two
		/// windows with equal ends compare as 0 whatever their begins.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int CompareEnd(com.draravan.jopt.member.unit.hours.IDutyHours c, com.draravan.jopt.member.unit.hours.IDutyHours d) {
			return (int)global::java.lang.Long.compare(((com.draravan.jopt.member.unit.hours.IDutyHours)c).getTimeWindow().getHoursEndInMillis(), ((com.draravan.jopt.member.unit.hours.IDutyHours)d).getTimeWindow().getHoursEndInMillis());
		}

		/// <summary>
		/// Compares begin times only. Equal begins give 0, so windows that start together keep only
		/// the order a stable sort already preserves.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int CompareBegin(com.draravan.jopt.member.unit.hours.IDutyHours c, com.draravan.jopt.member.unit.hours.IDutyHours d) {
			return (int)global::java.lang.Long.compare(((com.draravan.jopt.member.unit.hours.IDutyHours)c).getTimeWindow().getHoursBeginInMillis(), ((com.draravan.jopt.member.unit.hours.IDutyHours)d).getTimeWindow().getHoursBeginInMillis());
		}

		/// <summary>
		/// Private, so the class only serves its static comparators.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DutyHoursComparers() : base() {
		}

		/// <summary>
		/// Shared begin-time comparator; every read returns the same instance.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Static)]
		public static global::java.util.Comparator BeginComparer {

			[global::IKVM.Attributes.HideFromJavaAttribute]
			get {
				return global::com.draravan.jopt.member.unit.hours.DutyHoursComparers.beginComparer;
			}
		}

		/// <summary>
		/// Shared end-time comparator; every read returns the same instance.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Static)]
		public static global::java.util.Comparator EndComparer {

			[global::IKVM.Attributes.HideFromJavaAttribute]
			get {
				return global::com.draravan.jopt.member.unit.hours.DutyHoursComparers.endComparer;
			}
		}

		/// <summary>
		/// Runs once before the type is first used, so both properties are already set when first
		/// read.
		/// </summary>
		static DutyHoursComparers() {
			beginComparer = (global::java.util.Comparator)(object)new BeginTimeComparer();
			endComparer = (global::java.util.Comparator)(object)new EndTimeComparer();
		}

		/// <summary>
		/// Begin-time Comparator; it keeps no state of its own.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BeginTimeComparer : global::java.util.Comparator {
			internal BeginTimeComparer() : base() {
			}

			/// <summary>
			/// Casts both arguments to IDutyHours: another type throws InvalidCastException, and a
			/// null reference fails when its window is read.
			/// </summary>
			public int compare(object c, object d) {
				return (int)com.draravan.jopt.member.unit.hours.DutyHoursComparers.CompareBegin((com.draravan.jopt.member.unit.hours.IDutyHours)(com.draravan.jopt.member.unit.hours.IDutyHours)(global::com.draravan.jopt.member.unit.hours.IDutyHours)c, (com.draravan.jopt.member.unit.hours.IDutyHours)(com.draravan.jopt.member.unit.hours.IDutyHours)(global::com.draravan.jopt.member.unit.hours.IDutyHours)d);
			}

			/// <summary>
			/// Tie-breaker chain: for example, BeginComparer.thenComparing(EndComparer) orders
			/// windows with equal begins by their ends.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.Comparator)c);
			}

			/// <summary>
			/// Reference identity: two comparators are equal only if they are the same object.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object c) {
				return global::java.lang.Object.instancehelper_equals((object)this, (object)c);
			}

			/// <summary>
			/// Reverse order, latest begin first.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed() {
				return global::java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
			}

			/// <summary>
			/// Ties are broken by a key extracted with the function and compared with the given
			/// comparator.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function c, global::java.util.Comparator d) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.function.Function)c, (java.util.Comparator)d);
			}

			/// <summary>
			/// Ties are broken by the natural order of an extracted Comparable key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.function.Function)c);
			}

			/// <summary>
			/// Ties are broken by an extracted int key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, (java.util.function.ToIntFunction)c);
			}

			/// <summary>
			/// Ties are broken by an extracted long key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, (java.util.function.ToLongFunction)c);
			}

			/// <summary>
			/// Ties are broken by an extracted double key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, (java.util.function.ToDoubleFunction)c);
			}
		}

		/// <summary>
		/// End-time Comparator, built the same way as BeginTimeComparer but reading the window end.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EndTimeComparer : global::java.util.Comparator {
			internal EndTimeComparer() : base() {
			}

			/// <summary>
			/// Same casting rules as the begin comparer: non-IDutyHours arguments throw
			/// InvalidCastException.
			/// </summary>
			public int compare(object c, object d) {
				return (int)com.draravan.jopt.member.unit.hours.DutyHoursComparers.CompareEnd((com.draravan.jopt.member.unit.hours.IDutyHours)(com.draravan.jopt.member.unit.hours.IDutyHours)(global::com.draravan.jopt.member.unit.hours.IDutyHours)c, (com.draravan.jopt.member.unit.hours.IDutyHours)(com.draravan.jopt.member.unit.hours.IDutyHours)(global::com.draravan.jopt.member.unit.hours.IDutyHours)d);
			}

			/// <summary>
			/// For example, EndComparer.thenComparing(BeginComparer) orders windows with the same
			/// end by their begins.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.Comparator)c);
			}

			/// <summary>
			/// Reference identity, as in the begin comparer.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object c) {
				return global::java.lang.Object.instancehelper_equals((object)this, (object)c);
			}

			/// <summary>
			/// Reverse order, latest end first.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed() {
				return global::java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
			}

			/// <summary>
			/// Ties are broken by an extracted key and the given comparator.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function c, global::java.util.Comparator d) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.function.Function)c, (java.util.Comparator)d);
			}

			/// <summary>
			/// Ties are broken by the natural order of an extracted key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, (java.util.function.Function)c);
			}

			/// <summary>
			/// Ties are broken by an extracted int key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, (java.util.function.ToIntFunction)c);
			}

			/// <summary>
			/// Ties are broken by an extracted long key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, (java.util.function.ToLongFunction)c);
			}

			/// <summary>
			/// Ties are broken by an extracted double key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction c) {
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, (java.util.function.ToDoubleFunction)c);
			}
		}
	}
}
