/*
 * Maps a configured improvement-heuristic choice to an algorithm ready to join a chain. Subclasses
 * name the choice through algorithm() and may supply an iteration count through
 * simulatedAnnealingOverrideNumIterationsValue(). convert() builds SimulatedAnnealing,
 * ParallelSimulatedAnnealing or GeneticEvolution from the scheme's cost assessor and optimization.
 * It then attaches post-step managers: the scheme's auto filter when hasAutoFilter() is true, and
 * a new UnassignNodesAlgorithm that is also passed to the optimization's property provider.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using com.draravan.jopt.assessment.costassessor;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.draravan.jopt.framework.body.scheme.helper
{
	public abstract class AbstractHeuristicOptimizationAlgorithmConfig : java.lang.Object
	{
		/// <summary>
		/// Must return one of the three constants, and the same one each time, since convert()
		/// calls it once per branch; a null result makes the first equals call throw.
		/// </summary>
		public abstract AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig algorithm();

		/// <summary>
		/// Optional of Integer. When present, SimulatedAnnealing is built with that iteration
		/// count; when empty, its two-argument constructor is used.
		/// </summary>
		[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		public abstract java.util.Optional simulatedAnnealingOverrideNumIterationsValue();

		[Signature("(Lcom/draravan/jopt/framework/body/scheme/IOptimizationScheme;)Ljava/util/Optional<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Optional convert(IOptimizationScheme ios)
		{
			com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase optimizationAlgorithm = null;
			java.util.Optional optional;
			if (algorithm().equals(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.SimulatedAnnealingValue))
			{
				// With an override such as Optional.of(5000), the Integer is unboxed to 5000 and
				// passed as the third constructor argument.
				if ((optional = simulatedAnnealingOverrideNumIterationsValue()).isPresent())
				{
					com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.InitializeStatics();
					optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing(ios.getCostAssessor(), ios.getOptimization(), ((java.lang.Integer)optional.get()).intValue());
				}
				else
				{
					com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.InitializeStatics();
					optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing(ios.getCostAssessor(), ios.getOptimization());
				}
			}
			if (algorithm().equals(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.ParallelSimulatedAnnealingValue))
			{
				// Unlike the single-threaded branch, the Optional is passed on unchanged, whether
				// present or empty.
				optional = simulatedAnnealingOverrideNumIterationsValue();
				com.draravan.jopt.revision.algorithm.Annealing.ParallelSimulatedAnnealing.EnsureLoaded();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Annealing.ParallelSimulatedAnnealing(ios.getCostAssessor(), ios.getOptimization(), optional);
			}
			if (algorithm().equals(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.GeneticEvolutionValue))
			{
				com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution.Initialize();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution(ios.getCostAssessor(), ios.getOptimization());
			}
			// The auto filter is attached before the unassign bucket, so when both apply the
			// algorithm's managers hold them in that order.
			if (optimizationAlgorithm != null && hasAutoFilter())
			{
				optimizationAlgorithm.addPostStepManager(ios.getAutoFilter());
			}
			if (optimizationAlgorithm != null)
			{
				// Each convert() that builds an algorithm creates its own new bucket and hands it
				// to setInvalidNodeBucket before attaching it.
				com.draravan.jopt.member.unit.unassign.UnassignNodesAlgorithm unassignedNodeSearchBucket = new com.draravan.jopt.member.unit.unassign.UnassignNodesAlgorithm(ios.getCostAssessor(), ios.getOptimization());
				ios.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedNodeSearchBucket);
				optimizationAlgorithm.addPostStepManager(unassignedNodeSearchBucket);
			}
			// Empty only when no branch ran; init() is not called here, so the caller must still
			// initialise the algorithm.
			return java.util.Optional.ofNullable(optimizationAlgorithm);
		}

		/// <summary>
		/// Defaults to false; a subclass overrides it to have convert() attach the scheme's auto
		/// filter.
		/// </summary>
		public virtual bool hasAutoFilter()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractHeuristicOptimizationAlgorithmConfig()
		{
		}

		/// <summary>
		/// Three heuristic choices with ordinals 0 to 2; convert() compares against the backing
		/// fields below by identity.
		/// </summary>
		[Serializable]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/body/scheme/helper/AbstractHeuristicOptimizationAlgorithmConfig$OptimizationAlgorithmConfig;>;")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		public sealed class OptimizationAlgorithmConfig : java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static OptimizationAlgorithmConfig SimulatedAnnealingValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static OptimizationAlgorithmConfig ParallelSimulatedAnnealingValue;
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static OptimizationAlgorithmConfig GeneticEvolutionValue;
			
			/// <summary>
			/// values() returns a clone of this array, so its three entries keep their ordinal
			/// order for every caller.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static OptimizationAlgorithmConfig[] allValues;

			/// <summary>
			/// The body is empty: calling it forces the static constructor to run, so the constants
			/// exist before later use.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void EnsureInitialized()
			{
			}

			/// <summary>
			/// Finds a constant by its exact name, e.g. "GENETIC_EVOLUTION_ALGO" gives
			/// GeneticEvolutionValue; an unknown name throws IllegalArgumentException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static OptimizationAlgorithmConfig valueOf(string str)
			{
				return (OptimizationAlgorithmConfig)java.lang.Enum.valueOf(ClassLiteral<OptimizationAlgorithmConfig>.Value, str);
			}

			[Signature("()V")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private OptimizationAlgorithmConfig(string a, int b) : base(a, b)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static OptimizationAlgorithmConfig[] values()
			{
				return (OptimizationAlgorithmConfig[])allValues.Clone();
			}

			/// <summary>
			/// Runs once, creating the only three instances in ordinal order before allValues is
			/// filled from them.
			/// </summary>
			static OptimizationAlgorithmConfig()
			{
				SimulatedAnnealingValue = new OptimizationAlgorithmConfig("SIMULATED_ANNEALING_ALGO", 0);
				ParallelSimulatedAnnealingValue = new OptimizationAlgorithmConfig("PARALLEL_SIMULATED_ANNEALING_ALGO", 1);
				GeneticEvolutionValue = new OptimizationAlgorithmConfig("GENETIC_EVOLUTION_ALGO", 2);
				allValues = new[]
					{
						SimulatedAnnealingValue,
						ParallelSimulatedAnnealingValue,
						GeneticEvolutionValue
					};
			}

			/// <summary>
			/// Each upper-case property returns the matching backing field under its enum name.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static OptimizationAlgorithmConfig SIMULATED_ANNEALING_ALGO
			{
				[HideFromJava]
				get
				{
					return SimulatedAnnealingValue;
				}
			}
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static OptimizationAlgorithmConfig PARALLEL_SIMULATED_ANNEALING_ALGO
			{
				[HideFromJava]
				get
				{
					return ParallelSimulatedAnnealingValue;
				}
			}
			
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static OptimizationAlgorithmConfig GENETIC_EVOLUTION_ALGO
			{
				[HideFromJava]
				get
				{
					return GeneticEvolutionValue;
				}
			}
			
			/// <summary>
			/// The same three names in ordinal order, so their numeric values 0 to 2 match the
			/// constants' ordinals.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				SIMULATED_ANNEALING_ALGO,
				PARALLEL_SIMULATED_ANNEALING_ALGO,
				GENETIC_EVOLUTION_ALGO,
			}
		}
	}
}
