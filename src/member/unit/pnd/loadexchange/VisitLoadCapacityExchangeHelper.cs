/*
 * Bundles the result of a load-against-capacity exchange check for one visit: the load, its
 * capacity, three amounts, a time value and a list of status codes. All of these are set once in
 * the constructor and only read back afterwards; nothing in the class changes them. HasExchange is
 * the one derived answer. It treats the instance as carrying an exchange when any amount is
 * non-zero or the time is positive. The nested ExchangeCode enum defines the seven status values
 * that can appear in the list. It also offers name lookup and a values() call that returns a copy.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace com.draravan.jopt.member.unit.pnd.loadexchange
{
	/// <summary>
	/// Holder with no setters, so a caller that needs different amounts or codes must build a new
	/// instance.
	/// </summary>
	[SourceFile(null)]
	public sealed class VisitLoadCapacityExchangeHelper : global::java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.draravan.jopt.member.unit.pnd.load.ILoad load;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity loadCapacity;

		/// <summary>
		/// The three amounts are kept as given, with no range check. Negative values count as an
		/// exchange in HasExchange, because it tests only for non-zero.
		/// </summary>
		private double firstAmount;

		private double secondAmount;

		private double thirdAmount;

		/// <summary>
		/// Holds the list reference passed to the constructor. It is not copied, so later changes
		/// made through the caller's list, or through GetExchangeCodes, show up here.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper$ExchangeCode;>;")]
		private global::java.util.List exchangeCodes;

		/// <summary>
		/// Unlike the amounts, only a value above zero counts as an exchange. A negative maxTime is
		/// stored but ignored by HasExchange.
		/// </summary>
		private long maxTime;

		public double GetFirstAmount()
		{
			return firstAmount;
		}

		public double GetSecondAmount()
		{
			return secondAmount;
		}

		public double GetThirdAmount()
		{
			return thirdAmount;
		}

		public com.draravan.jopt.member.unit.pnd.load.ILoad GetLoad()
		{
			return load;
		}

		/// <summary>
		/// Returns the stored list itself rather than a copy, so callers share it with this
		/// instance.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper$ExchangeCode;>;")]
		public global::java.util.List GetExchangeCodes()
		{
			return exchangeCodes;
		}

		public long GetMaxTime()
		{
			return maxTime;
		}

		/// <summary>
		/// The constructor first writes default values and then overwrites every field from the
		/// arguments, so the final state depends only on the arguments. The list l2 is stored by
		/// reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;DDDJLjava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper$ExchangeCode;>;)V")]
		public VisitLoadCapacityExchangeHelper(com.draravan.jopt.member.unit.pnd.load.ILoad il, com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc, double d1, double d2, double d3, long l1, global::java.util.List l2)
		{
			firstAmount = 0f;
			secondAmount = 0f;
			thirdAmount = 0f;
			exchangeCodes = new global::java.util.ArrayList();
			maxTime = 0L;
			load = il;
			loadCapacity = ilc;
			firstAmount = (double)(double)d1;
			secondAmount = (double)(double)d2;
			thirdAmount = (double)(double)d3;
			maxTime = l1;
			exchangeCodes = l2;
		}

		public com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity GetLoadCapacity()
		{
			return loadCapacity;
		}

		/// <summary>
		/// Worked case: amounts 0, 0, 0 with maxTime 0 gives false. Amounts 0, -2.5, 0 gives true.
		/// Amounts all 0 with maxTime -5 gives false, since time must be strictly positive.
		/// </summary>
		public bool HasExchange()
		{
			return ((secondAmount) != (0f) || (firstAmount) != (0f) || (thirdAmount) != (0f) || (maxTime) > (0L));
		}

		/// <summary>
		/// Java-style enum class: each constant is a single shared instance with a name and an
		/// ordinal, so constants can be compared by reference.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper$ExchangeCode;>;")]
		[SourceFile(null)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		public sealed class ExchangeCode : global::java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode OkCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode TotalOverloadCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode OverloadCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode UnderloadCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode NoMatchUnderloadCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode NoMatchOverloadCode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static VisitLoadCapacityExchangeHelper.ExchangeCode MaxTimeCode;

			/// <summary>
			/// Holds the constants in ordinal order, 0 for OK through 6 for MAXTIME. values()
			/// clones it so callers cannot reorder or replace the shared array.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static VisitLoadCapacityExchangeHelper.ExchangeCode[] allCodes;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void InitializeCodes()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()V")]
			private ExchangeCode(string i, int j)
				: base(i, j)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode[] values()
			{
				// Clone gives a new array each call holding the same constant instances, so
				// writing into the result leaves allCodes untouched.
				return (VisitLoadCapacityExchangeHelper.ExchangeCode[])allCodes.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode valueOf(string str)
			{
				// Looks up by the exact constant name such as "NO_MATCH_OVERLOAD", not by the C#
				// field name. An unknown name makes java.lang.Enum.valueOf throw
				// IllegalArgumentException.
				return (VisitLoadCapacityExchangeHelper.ExchangeCode)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<VisitLoadCapacityExchangeHelper.ExchangeCode>.Value, str);
			}

			/// <summary>
			/// The constructor arguments fix each constant's name and ordinal. Reordering these
			/// lines or changing the numbers would change ordinals seen by any code that compares
			/// or stores them.
			/// </summary>
			static ExchangeCode()
			{
				OkCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("OK", 0);
				TotalOverloadCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("TOTAL_OVERLOAD", 1);
				OverloadCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("OVERLOAD", 2);
				UnderloadCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("UNDERLOAD", 3);
				NoMatchUnderloadCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("NO_MATCH_UNDERLOAD", 4);
				NoMatchOverloadCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("NO_MATCH_OVERLOAD", 5);
				MaxTimeCode = new VisitLoadCapacityExchangeHelper.ExchangeCode("MAXTIME", 6);
				allCodes = new VisitLoadCapacityExchangeHelper.ExchangeCode[]{OkCode, TotalOverloadCode, OverloadCode, UnderloadCode, NoMatchUnderloadCode, NoMatchOverloadCode, MaxTimeCode};
			}

			/// <summary>
			/// Each public property returns the same instance created in the static constructor, so
			/// OK and OkCode are the identical object.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode OK
			{
				[HideFromJava]
				get
				{
					return OkCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode TOTAL_OVERLOAD
			{
				[HideFromJava]
				get
				{
					return TotalOverloadCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode OVERLOAD
			{
				[HideFromJava]
				get
				{
					return OverloadCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode UNDERLOAD
			{
				[HideFromJava]
				get
				{
					return UnderloadCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode NO_MATCH_UNDERLOAD
			{
				[HideFromJava]
				get
				{
					return NoMatchUnderloadCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode NO_MATCH_OVERLOAD
			{
				[HideFromJava]
				get
				{
					return NoMatchOverloadCode;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static VisitLoadCapacityExchangeHelper.ExchangeCode MAXTIME
			{
				[HideFromJava]
				get
				{
					return MaxTimeCode;
				}
			}

			/// <summary>
			/// Plain C# enum listing the same names in the same order, so each member's numeric
			/// value equals the matching constant's ordinal. Keep both lists in step when adding a
			/// code.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				OK,
				TOTAL_OVERLOAD,
				OVERLOAD,
				UNDERLOAD,
				NO_MATCH_UNDERLOAD,
				NO_MATCH_OVERLOAD,
				MAXTIME
			}
		}
	}
}
