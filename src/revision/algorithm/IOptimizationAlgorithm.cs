/*
 * Declares the contract for optimization algorithms that run as Runnables. It has members for
 * setup (initial entities, optimization, run mode, streamers, post-step managers, exception
 * handler), for the run itself (prepareRun, performSingleStep, settleRun, reset) and for reading
 * state and progress. SimulatedAnnealing is an implementation through its base class. Two nested
 * classes define the run-start modes and the algorithm flavours as Java-style enums. Each has
 * fixed instances made in a static constructor, a values() copy and name lookup through
 * java.lang.Enum.valueOf.
 */
#pragma warning disable 1591, 0169, 0219, 0414
using System;

namespace com
{
	namespace draravan
	{
		namespace jopt
		{
			namespace revision
			{
				namespace algorithm
				{
					[global::IKVM.Attributes.SourceFile(null)]
					[global::IKVM.Attributes.Implements(new string[]{"java.lang.Runnable"})]
					public interface IOptimizationAlgorithm : java.lang.Runnable
					{
						 double getProgressInPercentage();

						 bool isOptimizing();

						 void jumpToEnd();

						 void pause();

						 void proceed();

						 [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/function/Supplier<Ljava/lang/String;>;Ljava/lang/String;JLjava/util/concurrent/TimeUnit;)V")]
						 void requestAsynchExecution(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.function.Supplier supplier, string text, long duration, java.util.concurrent.TimeUnit timeUnit);

						 void requestProgress();

						 void requestResult();

						 // SimulatedAnnealing answers HEURISTIC_FLAVOUR.
						 global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour();

						 // In SimulatedAnnealing this is the lowest-cost entity seen, which may be
						 // the same object as the current entity.
						 global::com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity();

						 // SimulatedAnnealing returns its iteration budget, the same number from
						 // which it derives its cooling rate.
						 int getNumTotalIterations();

						 // SimulatedAnnealing returns the text "SimulatedAnnealing".
						 string getTitle();

						 [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
						 void setInitialEntities(global::java.util.List entities);

						 void setRunMode(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart runMode);

						 void setUncaughtExceptionHanlder(java.lang.Thread.UncaughtExceptionHandler handler);

						 // Takes hooks of the Hooks namespace type that ObservableAlgorithm
						 // implements.
						 void addPostStepManager(global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks postStepManager);

						 void init();

						 global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getAssessor();

						 [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
						 global::java.util.List getDistinctEntityWorkingList();

						 global::com.draravan.jopt.framework.body.IOptimization getOptimization();

						 bool isBatchRun();

						 java.lang.Thread.UncaughtExceptionHandler getUncaughtExceptionHanlder();

						 [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
						 void prepareRun(global::java.util.List entities);

						 // SimulatedAnnealing uses this to restore the relationship weight it may
						 // have capped during construction.
						 void settleRun();

						 // One iteration. In SimulatedAnnealing it sets the temperature, draws an
						 // operator, assesses the candidate, decides acceptance and then advances
						 // the iteration counter.
						 void performSingleStep();

						 void setOptimization(global::com.draravan.jopt.framework.body.IOptimization optimization);

						 global::com.draravan.jopt.framework.stream.progress.IProgressStreamer getProgressStreamer();

						 [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
						 global::java.util.List getInitialEntities();

						 [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
						 global::java.util.List getEntityWorkingList();

						 // SimulatedAnnealing returns its configured repetition count.
						 int getNumRepetions();

						 void invokeProgressStream(global::com.draravan.jopt.member.bucket.entity.IEntity entity, double progress, int step);

						 global::com.draravan.jopt.framework.stream.result.IResultStreamer getResultStreamer();

						 void invokeResultStream(global::com.draravan.jopt.member.bucket.entity.IEntity entity, string text);

						 // SimulatedAnnealing returns "T " followed by its current temperature.
						 string getDebugData();

						 void setProgressStreamer(global::com.draravan.jopt.framework.stream.progress.IProgressStreamer progressStreamer);

						 void setResultStreamer(global::com.draravan.jopt.framework.stream.result.IResultStreamer resultStreamer);

						 [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/c/e;>;")]
						 global::java.util.List getPostStepManager();

						 void setRunModeBatch();

						 void setRunModeContinuous();

						 // SimulatedAnnealing zeroes only its iteration counter and keeps its
						 // entities and costs.
						 void reset();

						 int getCurrentProcessStep();

						 // SimulatedAnnealing re-reads its best and current costs from the
						 // entities and does not reassess them.
						 void forceResortEntityWorkingList();

						 // SimulatedAnnealing returns the roulette selector built over its final
						 // operator list.
						 global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain getOperatorSelector();

						 void updateOperators(global::com.draravan.jopt.member.bucket.entity.IEntity entity);

						 [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
						 void addMissingOperators(global::java.util.List elements);

						 // Run-start mode as a Java-style enum with exactly two instances:
						 // STATE_MODE_BATCH at ordinal 0 and STATE_MODE_CONTINIOUS at ordinal 1.
						 // These names are the strings that valueOf matches.
						 [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
						 [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
						 [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm$OptimizationAlgorithmStart;>;")]
						 [global::IKVM.Attributes.SourceFile(null)]
						 [global::System.Serializable]
						 public sealed class OptimizationAlgorithmStart : java.lang.Enum
						 {
							/// <summary>
							/// Creates both constants and then the allValues array in ordinal
							/// order; values() depends on that array.
							/// </summary>
							static OptimizationAlgorithmStart()
							{
								OptimizationAlgorithmStart.BatchStart = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart("STATE_MODE_BATCH", 0);
								OptimizationAlgorithmStart.ContinuousStart = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart("STATE_MODE_CONTINIOUS", 1);
								global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.allValues = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart[]{global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.ContinuousStart};
							}
							
							public static void InitializeStatics()
							{
							}
							
							/// <summary>
							/// Private, so no instances exist beyond the two made in the static
							/// constructor.
							/// </summary>
							[global::IKVM.Attributes.Signature("()V")]
							private OptimizationAlgorithmStart(string name, int ordinal) : base(name, ordinal)
							{
								global::System.GC.KeepAlive(this);
							}
							
							/// <summary>
							/// Returns a clone, so a caller that writes into the result leaves the
							/// shared array and later values() results unchanged.
							/// </summary>
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart[] values()
							{
								return (global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart[]) global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.allValues.Clone();
							}
							
							/// <summary>
							/// Looks up by exact constant name, for example "STATE_MODE_BATCH".
							/// java.lang.Enum.valueOf throws IllegalArgumentException for any other
							/// string, including one that differs only in case.
							/// </summary>
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart valueOf(string str)
							{
								return (global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart) global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart>.Value, str);
							}
							
							/// <summary>
							/// Read-only accessors that return the instances held in the internal
							/// fields below.
							/// </summary>
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart STATE_MODE_BATCH
							{
								[global::IKVM.Attributes.HideFromJava]
								get
								{
									return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart;
								}
								
							}
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart STATE_MODE_CONTINIOUS
							{
								[global::IKVM.Attributes.HideFromJava]
								get
								{
									return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart.ContinuousStart;
								}
								
							}
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							internal static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart BatchStart;
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							internal static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart ContinuousStart;
							
							/// <summary>
							/// Both instances in ordinal order; only clones of it leave the class.
							/// </summary>
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
							private static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart[] allValues;
							
							/// <summary>
							/// Plain C# enum whose members take the values 0 and 1, the same
							/// ordinals given to the instances.
							/// </summary>
							[global::System.Serializable]
							[global::IKVM.Attributes.HideFromJava]
							public enum __Enum
							{
								STATE_MODE_BATCH, 
								
								STATE_MODE_CONTINIOUS
							}
						}
						
						// Algorithm flavour with two instances: CONSTRUCTION_FLAVOUR at ordinal 0
						// and HEURISTIC_FLAVOUR at ordinal 1. SimulatedAnnealing reports
						// HEURISTIC_FLAVOUR.
						[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
						[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
						[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm$OptimizationAlgorithmFlavour;>;")]
						[global::IKVM.Attributes.SourceFile(null)]
						[global::System.Serializable]
						public sealed class OptimizationAlgorithmFlavour : java.lang.Enum
						{
							/// <summary>
							/// Creates both constants and then the allValues array in ordinal
							/// order, which values() copies.
							/// </summary>
							static OptimizationAlgorithmFlavour()
							{
								OptimizationAlgorithmFlavour.ConstructionFlavour = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour("CONSTRUCTION_FLAVOUR", 0);
								OptimizationAlgorithmFlavour.HeuristicFlavour = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour("HEURISTIC_FLAVOUR", 1);
								global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.allValues = new global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour[]{global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour};
							}
							
							public static void InitializeStatics()
							{
							}
							
							/// <summary>
							/// Private, so only the two instances from the static constructor can
							/// exist.
							/// </summary>
							[global::IKVM.Attributes.Signature("()V")]
							private OptimizationAlgorithmFlavour(string name, int ordinal) : base(name, ordinal)
							{
								global::System.GC.KeepAlive(this);
							}
							
							/// <summary>
							/// Returns a clone, so changes to the result never reach the shared
							/// array.
							/// </summary>
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour[] values()
							{
								return (global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour[]) global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.allValues.Clone();
							}
							
							/// <summary>
							/// Matches exact constant names such as "HEURISTIC_FLAVOUR";
							/// java.lang.Enum.valueOf throws IllegalArgumentException for any other
							/// string.
							/// </summary>
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour valueOf(string str)
							{
								return (global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour) global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour>.Value, str);
							}
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour CONSTRUCTION_FLAVOUR
							{
								[global::IKVM.Attributes.HideFromJava]
								get
								{
									return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
								}
								
							}
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							public static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour HEURISTIC_FLAVOUR
							{
								[global::IKVM.Attributes.HideFromJava]
								get
								{
									return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour;
								}
								
							}
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							internal static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour ConstructionFlavour;
							
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
							internal static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour HeuristicFlavour;
							
							/// <summary>
							/// Both instances in ordinal order; only clones of it leave the class.
							/// </summary>
							[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
							private static global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour[] allValues;
							
							/// <summary>
							/// Plain C# enum whose members take the values 0 and 1, the same
							/// ordinals given to the instances.
							/// </summary>
							[global::System.Serializable]
							[global::IKVM.Attributes.HideFromJava]
							public enum __Enum
							{
								CONSTRUCTION_FLAVOUR, 
								
								HEURISTIC_FLAVOUR
							}
						}
					}
				}
			}
		}
	}
}
