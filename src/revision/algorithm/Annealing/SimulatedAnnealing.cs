/*
 * Runs simulated annealing on one working entity. Each performSingleStep has a roulette selector
 * pick an operator, asks that operator for a changed entity built from the current one, and has
 * the assessor price it. A candidate that costs no more is kept; a costlier one is kept with a
 * probability that shrinks as the temperature cools. ApplySettings reads the settings from the
 * assessor's property provider helper, and the constructor calls it before building the default
 * operators because one of them needs the threshold it reads. prepareRun must run before any step
 * to seed the current, best and candidate entities and their costs. settleRun puts back the
 * relationship weight that ApplySettings may have capped.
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
					namespace Annealing
					{
						[global::IKVM.Attributes.SourceFile(null)]
						public class SimulatedAnnealing : global::com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase
						{
							/// <summary>
							/// The base class static initializer runs before the logger is
							/// assigned, so base statics are set up before this class's own.
							/// </summary>
							static SimulatedAnnealing()
							{
								global::com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase.RunStaticInitializer();
								global::com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing>.Value);
							}
							
							public static void InitializeStatics()
							{
							}
							
							/// <summary>
							/// Passes no custom operators, so the three-argument constructor builds
							/// the default list and takes the iteration count from configuration.
							/// </summary>
							public SimulatedAnnealing(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.framework.body.IOptimization optimization) : this(assessor, optimization, global::java.util.Optional.empty())
							{
							}
							
							/// <summary>
							/// The chained constructor has already run ApplySettings, which may
							/// have lowered the helper's relationship weight to 100. The stored
							/// original is written back first; without that, the second
							/// ApplySettings would read 100 as the original and settleRun would
							/// later restore 100 instead of the configured value. The second call
							/// then replaces the iteration count with the argument and derives the
							/// cooling rate again from it.
							/// </summary>
							public SimulatedAnnealing(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.framework.body.IOptimization optimization, int iterations) : this(assessor, optimization, global::java.util.Optional.empty())
							{
								this.getAssessor().getPropertyProvider().getPropertyProviderHelper().setjOptWeightRelationships(this.originalWeightRelationships);
								this.ApplySettings(global::java.util.Optional.of(global::java.lang.Integer.valueOf(iterations)));
							}
							
							[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;>;)V")]
							public SimulatedAnnealing(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.Optional customOperators) : base(assessor, optimization)
							{
								// These starting values hold only until ApplySettings, a few lines
								// below, replaces iterations, initial temperature, cooling rate
								// and repetitions from the property helper; temperature is
								// recomputed on every step.
								this.stateFlag = false;
								this.numIterations = 150000;
								this.coolingRate = 0.9999997D;
								this.initialTemperature = 100.0D;
								this.numRepetitions = 1;
								this.currentIteration = 0;
								// The best cost starts at the largest double until prepareRun
								// sets it from the starting plan.
								this.bestCost = 1.7976931348623157E+308D;
								this.temperature = 100.0D;
								this.progressOutputPercentage = 1.0D;
								this.operatorUsageCounts = new global::java.util.HashMap();
								this.operatorCostDeltas = new global::java.util.HashMap();
								this.random = new global::java.util.SplittableRandom();
								// Must run before the default operators are built, because it sets
								// twoOptThreshold, which is passed to the reversal operator from
								// namespace a.
								this.ApplySettings(global::java.util.Optional.empty());
								if (customOperators.isPresent())
								{
									this.operators = (global::com.google.common.collect.ImmutableList) customOperators.@get();
								}
								// Custom operators stay only when they are present and
								// AllOperatorsMatch accepts them for this assessor. Otherwise the
								// default list replaces them, even when a custom list was assigned
								// just above.
								if (!customOperators.isPresent() || !global::com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase.AllOperatorsMatch((global::java.util.List) this.operators, assessor))
								{
									this.operators = global::com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.CreateDefaultOperators(this.getAssessor(), this.twoOptThreshold);
								}
								// The selector receives the final list, so performSingleStep draws
								// only from the operators settled here.
								this.operatorSelector = new global::com.draravan.jopt.revision.algorithm.Roulette.OperatorRouletteSelector();
								this.operatorSelector.SetOperators((global::java.util.List) this.operators);
							}
							
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
							private static global::org.apache.logging.log4j.Logger logger;
							
							private bool stateFlag;
							
							[global::IKVM.Attributes.SignatureAttribute("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private)]
							private global::com.google.common.collect.ImmutableList operators;
							
							/// <summary>
							/// Iteration budget reported by getNumTotalIterations; it also fixes
							/// the cooling rate so that the cooling factor halves every
							/// numIterations / 2 iterations.
							/// </summary>
							private int numIterations;
							
							/// <summary>
							/// Per-iteration factor; performSingleStep raises it to the iteration
							/// count instead of multiplying the temperature step by step.
							/// </summary>
							private double coolingRate;
							
							private double initialTemperature;
							
							/// <summary>
							/// Returned by getNumRepetions; the temperature divisor in
							/// performSingleStep uses GetCurrentRepetition from the base class, not
							/// this field.
							/// </summary>
							private int numRepetitions;
							
							/// <summary>
							/// Exponent of the cooling factor; advanced once per step and set back
							/// to 0 only by reset.
							/// </summary>
							private int currentIteration;
							
							/// <summary>
							/// Entity the search moves from. On acceptance it becomes the candidate
							/// object itself, so it can be the same reference as bestEntity.
							/// </summary>
							private global::com.draravan.jopt.member.bucket.entity.IEntity currentEntity;
							
							private double currentCost;
							
							private global::com.draravan.jopt.member.bucket.entity.IEntity bestEntity;
							
							/// <summary>
							/// Lowest joined cost seen so far; only a strictly lower candidate cost
							/// replaces it.
							/// </summary>
							private double bestCost;
							
							/// <summary>
							/// Entity most recently returned by an operator, assessed but possibly
							/// rejected.
							/// </summary>
							private global::com.draravan.jopt.member.bucket.entity.IEntity candidateEntity;
							
							/// <summary>
							/// Value computed at the start of each step; it stays at 100 until the
							/// first step.
							/// </summary>
							private double temperature;
							
							/// <summary>
							/// Progress-output setting from the helper, handed out as
							/// GetScalingFactor.
							/// </summary>
							private double progressOutputPercentage;
							
							/// <summary>
							/// Per-operator use counts; RecordOperatorResult updates them together
							/// with the summed cost deltas, keyed by operator instance.
							/// </summary>
							[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/revision/operator/IOperator;Ljava/lang/Integer;>;")]
							private global::java.util.Map operatorUsageCounts;
							
							[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/revision/operator/IOperator;Ljava/lang/Double;>;")]
							private global::java.util.Map operatorCostDeltas;
							
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
							private global::java.util.SplittableRandom random;
							
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
							private global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain operatorSelector;
							
							/// <summary>
							/// Threshold from the helper, passed to the reversal operator from
							/// namespace a when the defaults are built.
							/// </summary>
							private int twoOptThreshold;
							
							/// <summary>
							/// Relationship weight as configured before any cap; settleRun and the
							/// iteration-count constructor write it back to the helper.
							/// </summary>
							private double originalWeightRelationships;
							
							/// <summary>
							/// The protected setters and getter below change search state directly.
							/// They do not touch costs or the best entity, so a caller must keep
							/// each entity and its cost in step.
							/// </summary>
							protected internal void SetCurrentCost(double cost)
							{
								this.currentCost = cost;
							}
							
							protected internal void SetCurrentEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
							{
								this.currentEntity = entity;
							}
							
							protected internal void SetCandidateEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
							{
								this.candidateEntity = entity;
							}
							
							protected internal global::com.draravan.jopt.member.bucket.entity.IEntity GetCandidateEntity()
							{
								return this.candidateEntity;
							}
							
							/// <summary>
							/// Returns sixteen operators in a fixed order, including two classes
							/// named RouteExchangeOperator and two named ReversalOperator from
							/// different namespaces. Four operators get a probability score of 10
							/// and the reversal operator from namespace a gets 5; the rest keep
							/// whatever score they get elsewhere.
							/// </summary>
							[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;I)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
							private static global::com.google.common.collect.ImmutableList CreateDefaultOperators(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, int twoOptThreshold)
							{
								global::com.draravan.jopt.revision.@operator.c.b.SwapMutation swapMutation = new global::com.draravan.jopt.revision.@operator.c.b.SwapMutation(assessor);
								((global::com.draravan.jopt.revision.@operator.IOperator) swapMutation).setProbabilityScore(10);
								global::com.draravan.jopt.revision.@operator.c.b.ImportanceExchangeOperator importanceExchange = new global::com.draravan.jopt.revision.@operator.c.b.ImportanceExchangeOperator(assessor);
								((global::com.draravan.jopt.revision.@operator.IOperator) importanceExchange).setProbabilityScore(10);
								global::com.draravan.jopt.revision.@operator.c.b.SegmentMutation segmentMutation = new global::com.draravan.jopt.revision.@operator.c.b.SegmentMutation(assessor);
								((global::com.draravan.jopt.revision.@operator.IOperator) segmentMutation).setProbabilityScore(10);
								global::com.draravan.jopt.revision.@operator.c.b.SegmentSwapOperator segmentSwap = new global::com.draravan.jopt.revision.@operator.c.b.SegmentSwapOperator(assessor);
								((global::com.draravan.jopt.revision.@operator.IOperator) segmentSwap).setProbabilityScore(10);
								global::com.draravan.jopt.revision.@operator.a.ReversalOperator reversal = new global::com.draravan.jopt.revision.@operator.a.ReversalOperator(assessor, twoOptThreshold);
								((global::com.draravan.jopt.revision.@operator.IOperator) reversal).setProbabilityScore(5);
								return global::com.google.common.collect.ImmutableList.of((object) new global::com.draravan.jopt.revision.@operator.c.b.ElementSwapOperator(assessor), (object) swapMutation, (object) new global::com.draravan.jopt.revision.@operator.a.b.ExchangeOperator(assessor), (object) importanceExchange, (object) segmentMutation, (object) segmentSwap, (object) new global::com.draravan.jopt.revision.@operator.a.c.StayOutMutationOperator(assessor), (object) reversal, (object) new global::com.draravan.jopt.revision.@operator.a.c.OptionalElementMutator(assessor), (object) new global::com.draravan.jopt.revision.@operator.a.RouteExchangeOperator(assessor), (object) new global::com.draravan.jopt.revision.@operator.c.b.RouteExchangeOperator(assessor), (object) new global::com.draravan.jopt.revision.@operator.a.e.PillarSwapOperator(assessor), new global::com.draravan.jopt.revision.@operator.IOperator[]{
										new global::com.draravan.jopt.revision.@operator.a.e.ProbabilityAssigner(assessor), 
										new global::com.draravan.jopt.revision.@operator.a.c.TimeWindowOperator(assessor, global::java.time.Duration.ofMinutes(30L), global::java.time.Duration.ofMinutes(1L)), 
										new global::com.draravan.jopt.revision.@operator.a.c.LoadTransferMutator(assessor), 
										new global::com.draravan.jopt.revision.@operator.a.b.ReversalOperator(assessor)
									});
							}
							
							/// <summary>
							/// An explicit iteration count overrides the configured one; the other
							/// settings always come from the helper.
							/// </summary>
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private)]
							[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
							private void ApplySettings(global::java.util.Optional iterations)
							{
								if (iterations.isPresent())
								{
									this.numIterations = ((global::java.lang.Integer) iterations.@get()).intValue();
								}
								else
								{
									this.numIterations = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumIterations();
								}
								this.initialTemperature = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptT0();
								this.coolingRate = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptRate();
								this.numRepetitions = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumRep();
								// The rate kept is 0.5^(2 / numIterations). With 150000 iterations
								// that is about 0.99999076, so the factor is 0.5 at iteration
								// 75000 and 0.25 at 150000. With zero iterations the exponent is
								// infinite and the rate becomes 0.
								this.coolingRate = global::java.lang.Math.pow(0.5D, 2.0D / this.numIterations);
								this.progressOutputPercentage = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getSaOnProgressOutputPercentage();
								this.twoOptThreshold = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getOperator2OptThreshold();
								this.originalWeightRelationships = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getjOptWeightRelationships();
								// A weight above 100 is lowered to 100 in the helper, while the
								// configured value stays in originalWeightRelationships for
								// restoring.
								if (this.originalWeightRelationships > 100.0D)
								{
									this.getAssessor().getPropertyProvider().getPropertyProviderHelper().setjOptWeightRelationships(100.0D);
								}
							}
							
							private static readonly string AlgorithmTitle = "SimulatedAnnealing";
							
							/// <summary>
							/// Compares by reference. When current and best are one object, the
							/// list has a single entry; otherwise best comes first and current
							/// second. Before prepareRun both are null, so the list holds one null.
							/// </summary>
							[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
							public override global::java.util.List getDistinctEntityWorkingList()
							{
								if (((object) this.currentEntity) == ((object) this.bestEntity))
								{
									global::java.util.ArrayList singleEntityList = new global::java.util.ArrayList(1);
									singleEntityList.add((object) this.currentEntity);
									return singleEntityList;
								}
								global::java.util.ArrayList entityList = new global::java.util.ArrayList(2);
								entityList.add((object) this.bestEntity);
								entityList.add((object) this.currentEntity);
								return entityList;
							}
							
							/// <summary>
							/// Passes a null optimization, giving an instance with configured
							/// settings and the default operators.
							/// </summary>
							private SimulatedAnnealing(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor) : this(assessor, (global::com.draravan.jopt.framework.body.IOptimization) null)
							{
							}
							
							/// <summary>
							/// Only the first entity is used, so a list without elements fails at
							/// get(0). The flag is set before assessing, as performSingleStep does
							/// for candidates. Best cost is seeded from this assessed start,
							/// replacing the largest double set in the constructor.
							/// </summary>
							[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
							public override void prepareRun(global::java.util.List entities)
							{
								this.currentEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity) entities.@get(0);
								this.bestEntity = this.currentEntity;
								this.currentEntity.setIsUnassessed(true);
								this.getAssessor().assess(this.currentEntity, false);
								this.candidateEntity = this.currentEntity.copy();
								this.currentCost = this.currentEntity.getJoinedCost();
								this.bestCost = this.currentCost;
							}
							
							private void SetBestEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
							{
								this.bestEntity = entity;
							}
							
							private global::com.draravan.jopt.member.bucket.entity.IEntity GetBestEntity()
							{
								return this.bestEntity;
							}
							
							private double GetCurrentCost()
							{
								return this.currentCost;
							}
							
							private void SetCurrentIteration(int iteration)
							{
								this.currentIteration = iteration;
							}
							
							private int GetCurrentIteration()
							{
								return this.currentIteration;
							}
							
							private global::com.draravan.jopt.member.bucket.entity.IEntity GetCurrentEntity()
							{
								return this.currentEntity;
							}
							
							/// <summary>
							/// Gives "T " followed by the temperature of the last step, for example
							/// "T 50.0".
							/// </summary>
							public override string getDebugData()
							{
								global::java.lang.StringBuilder debugData = new global::java.lang.StringBuilder("T ");
								return debugData.append(this.temperature).toString();
							}
							
							private double GetTemperature()
							{
								return this.temperature;
							}
							
							private void SetTemperature(double value)
							{
								this.temperature = value;
							}
							
							public override void performSingleStep()
							{
								// Temperature is coolingRate^currentIteration × initialTemperature
								// / (repetition + 1). With an initial temperature of 100, 150000
								// iterations and repetition 0, iteration 75000 gives 0.5 × 100 =
								// 50; in repetition 1 the same iteration gives 25.
								this.temperature = global::org.apache.commons.math3.util.FastMath.pow(this.coolingRate, this.currentIteration) * this.initialTemperature / (((double) this.GetCurrentRepetition()) + 1.0D);
								global::com.draravan.jopt.revision.@operator.IOperator selectedOperator = this.operatorSelector.SelectOperator();
								global::java.util.ArrayList requestEntities = new global::java.util.ArrayList(1);
								requestEntities.add((object) this.currentEntity);
								// The operator gets a one-element list holding the current entity,
								// and the first entity it returns becomes the candidate.
								this.candidateEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity) selectedOperator.request(requestEntities).@get(0);
								this.candidateEntity.setIsUnassessed(true);
								this.getAssessor().assess(this.candidateEntity, false);
								double candidateCost = this.candidateEntity.getJoinedCost();
								// Equal cost counts as acceptance, so the search can move between
								// plans of the same cost. The best entity changes only on a strict
								// decrease.
								if (candidateCost <= this.currentCost)
								{
									this.currentEntity = this.candidateEntity;
									this.currentCost = candidateCost;
									if (candidateCost < this.bestCost)
									{
										this.bestCost = candidateCost;
										this.bestEntity = this.currentEntity;
									}
								}
								else
								{
									// A worse candidate is accepted with probability exp(-delta /
									// T). With delta 10 and T 50 that is exp(-0.2) ≈ 0.82; at T 5
									// it drops to exp(-2) ≈ 0.14. A rejected candidate leaves the
									// current entity and cost unchanged.
									double acceptanceProbability = global::org.apache.commons.math3.util.FastMath.exp(-(candidateCost - this.currentCost) / this.temperature);
									double randomValue = this.random.nextDouble();
									if (acceptanceProbability >= randomValue)
									{
										this.currentCost = candidateCost;
										this.currentEntity = this.candidateEntity;
									}
								}
								// The counter advances whether or not the candidate was accepted,
								// so cooling follows steps taken rather than moves made.
								this.currentIteration = this.currentIteration + 1;
							}
							
							/// <summary>
							/// Same operator selection that performSingleStep performs inline.
							/// </summary>
							private global::com.draravan.jopt.revision.@operator.IOperator NextOperator()
							{
								return this.operatorSelector.SelectOperator();
							}
							
							/// <summary>
							/// Same one-element request that performSingleStep performs inline; the
							/// first entity of the result is returned.
							/// </summary>
							private static global::com.draravan.jopt.member.bucket.entity.IEntity ApplyOperator(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.revision.@operator.IOperator selectedOperator)
							{
								global::java.util.ArrayList requestEntities = new global::java.util.ArrayList(1);
								requestEntities.add((object) entity);
								return (global::com.draravan.jopt.member.bucket.entity.IEntity) selectedOperator.request(requestEntities).@get(0);
							}
							
							/// <summary>
							/// Missing keys start at 0 and 0.0. Two calls for one operator with
							/// deltas -3 and 5 leave a count of 2 and a summed delta of 2.
							/// </summary>
							private void RecordOperatorResult(global::com.draravan.jopt.revision.@operator.IOperator usedOperator, double costDelta)
							{
								int usageCount = ((global::java.lang.Integer) this.operatorUsageCounts.getOrDefault((object) usedOperator, (object) global::java.lang.Integer.valueOf(0))).intValue();
								this.operatorUsageCounts.put((object) usedOperator, (object) global::java.lang.Integer.valueOf(usageCount + 1));
								double costDeltaSum = ((global::java.lang.Double) this.operatorCostDeltas.getOrDefault((object) usedOperator, (object) global::java.lang.Double.valueOf(0.0D))).doubleValue();
								this.operatorCostDeltas.put((object) usedOperator, (object) global::java.lang.Double.valueOf(costDeltaSum + costDelta));
							}
							
							public override string getTitle()
							{
								return "SimulatedAnnealing";
							}
							
							public override int getNumTotalIterations()
							{
								return this.numIterations;
							}
							
							/// <summary>
							/// Returns the configured progress-output percentage, which is 1.0
							/// until ApplySettings reads it.
							/// </summary>
							public sealed override double GetScalingFactor()
							{
								return this.progressOutputPercentage;
							}
							
							[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
							public override global::java.util.List getEntityWorkingList()
							{
								return this.getDistinctEntityWorkingList();
							}
							
							public override global::com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
							{
								return this.bestEntity;
							}
							
							public override int getNumRepetions()
							{
								return this.numRepetitions;
							}
							
							/// <summary>
							/// Restores the configured relationship weight that ApplySettings may
							/// have capped at 100.
							/// </summary>
							public override void settleRun()
							{
								this.getAssessor().getPropertyProvider().getPropertyProviderHelper().setjOptWeightRelationships(this.originalWeightRelationships);
							}
							
							public override global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
							{
								return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour;
							}
							
							/// <summary>
							/// Only the iteration counter returns to 0, so the next step starts
							/// again from the initial temperature while the current and best
							/// entities and their costs are kept.
							/// </summary>
							public override void reset()
							{
								this.currentIteration = 0;
							}
							
							/// <summary>
							/// Re-reads both costs from the entities without assessing them again,
							/// so costs already changed on those entities replace the cached
							/// values.
							/// </summary>
							public override void forceResortEntityWorkingList()
							{
								global::com.draravan.jopt.member.bucket.entity.IEntity best = this.bestEntity;
								global::com.draravan.jopt.member.bucket.entity.IEntity current = this.currentEntity;
								this.bestCost = best.getJoinedCost();
								this.currentCost = current.getJoinedCost();
							}
							
							public override global::com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain getOperatorSelector()
							{
								return this.operatorSelector;
							}
						}
					}
				}
			}
		}
	}
}
