/*
 * Maps a configured construction-algorithm choice to a concrete algorithm instance. Subclasses
 * supply the choice through algorithm(). convert() tests it against each constant of the nested
 * ConstructionOptimizationAlgorithm type and builds the matching savings or assignment algorithm
 * from the scheme's cost assessor and optimization. The nested type behaves as a Java enum: six
 * single instances made once in a static constructor with ordinals 0 to 5, lookup by name through
 * valueOf, a copied array from values(), upper-case properties for the constants, and a plain
 * __Enum listing the same names in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.draravan.jopt.framework.body.scheme.helper
{
	public abstract class AbstractConstructionOptimizationAlgorithmConfig : java.lang.Object
	{
		/// <summary>
		/// Must return one of the six constants, and the same one on every call, because convert()
		/// calls it once per branch. A null result makes the first equals call throw.
		/// </summary>
		public abstract AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm();

		[Signature("(Lcom/draravan/jopt/framework/body/scheme/IOptimizationScheme;)Ljava/util/Optional<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Optional convert(IOptimizationScheme ios)
		{
			// Stays null unless a branch below matches. The branches are separate ifs, but the
			// constants are distinct, so at most one of them assigns.
			com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase optimizationAlgorithm = null;
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SimultaneousSpaceSavingsValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.PickySimultaneousSpaceSavingsValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.PickySimultaneousSpaceSavingsAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.PickySimultaneousSpaceSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SequentialSpaceSavingsValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.SequentialSavingsAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.SequentialSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.ClusteredSequentialSpaceSavingsValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialSpaceSavingsAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialSpaceSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.ClusteredSequentialReassignmentValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialReassignmentAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialReassignmentAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algorithm().equals(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.FullAssignmentBasedValue))
			{
				com.draravan.jopt.revision.algorithm.Savings.ForwardAssignmentAlgorithm.__clinit();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Savings.ForwardAssignmentAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			// The algorithm is returned without init() and without post-step managers, unlike the
			// heuristic config's convert(). Every constant has a branch, so any of the six yields
			// a present Optional; ofNullable gives an empty one only when no branch ran.
			return java.util.Optional.ofNullable(optimizationAlgorithm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractConstructionOptimizationAlgorithmConfig()
		{
		}

		/// <summary>
		/// Six construction choices; convert() compares them by identity, as java.lang.Enum
		/// equality is identity, and the name and ordinal come from that base.
		/// </summary>
		[Serializable]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/body/scheme/helper/AbstractConstructionOptimizationAlgorithmConfig$ConstructionOptimizationAlgorithm;>;")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		public sealed class ConstructionOptimizationAlgorithm : java.lang.Enum
		{
			/// <summary>
			/// Backing fields for the constants. Each is assigned once in the static constructor
			/// and read by both convert() and the upper-case properties.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm SimultaneousSpaceSavingsValue;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm PickySimultaneousSpaceSavingsValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm SequentialSpaceSavingsValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm ClusteredSequentialSpaceSavingsValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm ClusteredSequentialReassignmentValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ConstructionOptimizationAlgorithm FullAssignmentBasedValue;
			
			/// <summary>
			/// Master array in ordinal order; values() hands out copies, so callers cannot reorder
			/// or replace these entries.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static ConstructionOptimizationAlgorithm[] allValues;

			/// <summary>
			/// The body is empty: calling it forces the static constructor to run, so the constants
			/// and allValues are set before any later use.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void EnsureInitialized()
			{
			}

			/// <summary>
			/// Finds a constant by its exact enum name. For example,
			/// "SEQUENTIAL_SPACE_SAVINGS_ALGO" gives SequentialSpaceSavingsValue, while an unknown
			/// name makes java.lang.Enum.valueOf throw IllegalArgumentException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ConstructionOptimizationAlgorithm valueOf(string str)
			{
				return (ConstructionOptimizationAlgorithm)java.lang.Enum.valueOf(ClassLiteral<ConstructionOptimizationAlgorithm>.Value, str);
			}

			/// <summary>
			/// Private, so the six instances made in the static constructor are the only ones; a is
			/// the enum name and b the ordinal handed to java.lang.Enum.
			/// </summary>
			[Signature("()V")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private ConstructionOptimizationAlgorithm(string a, int b) : base(a, b)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ConstructionOptimizationAlgorithm[] values()
			{
				// Returns a fresh array on each call, e.g. six elements with
				// SimultaneousSpaceSavingsValue at index 0 and FullAssignmentBasedValue at index
				// 5.
				return (ConstructionOptimizationAlgorithm[])allValues.Clone();
			}

			/// <summary>
			/// Ordinals follow creation order, 0 to 5. The reassignment constant's name is the
			/// longer CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO, and that is the
			/// string valueOf expects for it.
			/// </summary>
			static ConstructionOptimizationAlgorithm()
			{
				SimultaneousSpaceSavingsValue = new ConstructionOptimizationAlgorithm("SIMULTANEOUS_SPACE_SAVINGS_ALGO", 0);
				PickySimultaneousSpaceSavingsValue = new ConstructionOptimizationAlgorithm("PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO", 1);
				SequentialSpaceSavingsValue = new ConstructionOptimizationAlgorithm("SEQUENTIAL_SPACE_SAVINGS_ALGO", 2);
				ClusteredSequentialSpaceSavingsValue = new ConstructionOptimizationAlgorithm("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO", 3);
				ClusteredSequentialReassignmentValue = new ConstructionOptimizationAlgorithm("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO", 4);
				FullAssignmentBasedValue = new ConstructionOptimizationAlgorithm("FULL_ASSIGNMENT_BASED_ALGO", 5);
				// Filled last, once every constant exists, so no entry is null; array index equals
				// ordinal.
				allValues = new[]
					{
						SimultaneousSpaceSavingsValue,
						PickySimultaneousSpaceSavingsValue,
						SequentialSpaceSavingsValue,
						ClusteredSequentialSpaceSavingsValue,
						ClusteredSequentialReassignmentValue,
						FullAssignmentBasedValue
					};
			}

			/// <summary>
			/// Each upper-case property returns the backing field of the same constant, giving
			/// access under its enum name.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm SIMULTANEOUS_SPACE_SAVINGS_ALGO
			{
				[HideFromJava]
				get
				{
					return SimultaneousSpaceSavingsValue;
				}
			}
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO
			{
				[HideFromJava]
				get
				{
					return PickySimultaneousSpaceSavingsValue;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm SEQUENTIAL_SPACE_SAVINGS_ALGO
			{
				[HideFromJava]
				get
				{
					return SequentialSpaceSavingsValue;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO
			{
				[HideFromJava]
				get
				{
					return ClusteredSequentialSpaceSavingsValue;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO
			{
				[HideFromJava]
				get
				{
					return ClusteredSequentialReassignmentValue;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ConstructionOptimizationAlgorithm FULL_ASSIGNMENT_BASED_ALGO
			{
				[HideFromJava]
				get
				{
					return FullAssignmentBasedValue;
				}
			}
			
			/// <summary>
			/// Lists the six names in ordinal order, so the numeric value of each member equals the
			/// ordinal of the constant with the same name.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				SIMULTANEOUS_SPACE_SAVINGS_ALGO,
				PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO,
				SEQUENTIAL_SPACE_SAVINGS_ALGO,
				CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO,
				CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO,
				FULL_ASSIGNMENT_BASED_ALGO,
			}
		}
	}
}
