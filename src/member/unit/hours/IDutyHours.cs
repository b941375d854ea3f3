/*
 * Contract for duty hours: a TimeWindow, a preferred-hour flag, a flavour and a copy method, with
 * Java serialization and Comparable ordering required of every implementation. DutyHoursFlavour is
 * the Java-style enum of the two flavours, with WOH_FLAVOUR at ordinal 0 and OPH_FLAVOUR at
 * ordinal 1, mirrored for .NET code by the nested __Enum.
 */
using System;

namespace com.draravan.jopt.member.unit.hours {
	[global::IKVM.Attributes.SourceFileAttribute("IDutyHours.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new global::System.String[]{"java.io.Serializable", "java.lang.Comparable"})]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/io/Serializable;Ljava/lang/Comparable<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
	public interface IDutyHours : global::java.io.Serializable.__Interface, global::java.lang.Comparable {
		// The window from which comparisons and comparators read begin and end milliseconds.
		com.draravan.jopt.member.unit.hours.TimeWindow getTimeWindow();
		// Reads the flag that setIsPrefferedHour sets.
		bool isPrefferedHour();
		// Which of the two DutyHoursFlavour constants this instance reports.
		com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour getFlavour();
		com.draravan.jopt.member.unit.hours.IDutyHours copy();
		void setIsPrefferedHour(bool b);

		// Enum class whose only instances are the two constants created in its static constructor.
		// Since no others can be made, flavours can be compared by reference.
		[global::IKVM.Attributes.SourceFileAttribute("IDutyHours.java")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Super|global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/hours/IDutyHours$DutyHoursFlavour;>;")]
		[global::System.Serializable]
		public sealed class DutyHoursFlavour : global::java.lang.Enum {
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Enum)]
			internal static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour wohFlavour;
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Enum)]
			internal static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour ophFlavour;
			/// <summary>
			/// Backing array in declaration order; values hands out a clone, so callers cannot
			/// reorder this array.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Synthetic)]
			private static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour[] allFlavours;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void InitializeFlavours() {
			}

			/// <summary>
			/// Name and ordinal go to java.lang.Enum. The constructor is private, so no further
			/// flavours can be made.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("()V")]
			private DutyHoursFlavour(string b, int c) : base(b, c) {
				global::System.GC.KeepAlive((object)this);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour[] values() {
				// The clone keeps the shared array unchanged when a caller writes into the result.
				return com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour.allFlavours.Clone() as com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour[];
			}

			/// <summary>
			/// Looks up a constant by its exact name, for example OPH_FLAVOUR. An unknown name
			/// throws IllegalArgumentException, and a null name throws NullPointerException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour valueOf(string str) {
				return (com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour)(object)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour>.Value, str);
			}

			/// <summary>
			/// Creates the constants in ordinal order, then the array that values clones. Ordinals
			/// 0 and 1 must match the __Enum values below.
			/// </summary>
			static DutyHoursFlavour() {
				wohFlavour = new com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour("WOH_FLAVOUR", 0);
				ophFlavour = new com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour("OPH_FLAVOUR", 1);
				allFlavours = new com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour[]{wohFlavour, ophFlavour};
			}

			/// <summary>
			/// Property access to the ordinal-0 constant.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Enum)]
			public static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour WOH_FLAVOUR {

				[global::IKVM.Attributes.HideFromJavaAttribute]
				get {
					return com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour.wohFlavour;
				}
			}

			/// <summary>
			/// Property access to the ordinal-1 constant.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final|global::IKVM.Attributes.Modifiers.Enum)]
			public static com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour OPH_FLAVOUR {

				[global::IKVM.Attributes.HideFromJavaAttribute]
				get {
					return com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour.ophFlavour;
				}
			}

			/// <summary>
			/// Plain .NET mirror of the constants; its numbers equal the ordinals of the Java-style
			/// constants.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			public enum __Enum : int {
				WOH_FLAVOUR = 0,
				OPH_FLAVOUR = 1,
			}
		}
	}
}
