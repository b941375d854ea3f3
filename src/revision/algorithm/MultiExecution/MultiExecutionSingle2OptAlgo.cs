/*
 * Two optimization pieces live here. MultiExecutionSingle2OptAlgo works only on the first entity
 * of the list given to prepareRun, which must run before any step. Each performSingleStep runs a
 * route improvement pass with two reversal operators in turn, and an operator whose pass reports
 * zero is skipped until reset. PopulationSampler breeds offspring for a genetic population: a
 * roulette operator chain picks an operator, selectors pick its parents from random samples, and
 * each offspring is cost-assessed. The offspring are then merged with existing entities,
 * de-duplicated by joined cost and sorted. GenerateOffspring flips a shared flag so that later
 * SelectElite calls breed with the secondary operator chain instead of the primary one.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.revision.algorithm.MultiExecution
{
	/// <summary>
	/// A single-entity heuristic: getCurrentBestEntity returns the same entity object the steps
	/// hand to the route improver, and no step reassigns it.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public class MultiExecutionSingle2OptAlgo : global::com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase
	{
		private const int MaxImprovementIterations = 100;
		/// <summary>
		/// Runs first in every step. It is built anew on each prepareRun from the cost assessor.
		/// </summary>
		private com.draravan.jopt.revision.@operator.a.IOperatorRule primaryOperator;
		private com.draravan.jopt.revision.@operator.a.IOperatorRule secondaryOperator;
		/// <summary>
		/// Set once an ImproveRoutes pass with the matching operator returns 0, and while set
		/// performSingleStep skips that operator. Only reset clears both; prepareRun sets just the
		/// secondary flag.
		/// </summary>
		private bool primaryOperatorExhausted;
		private bool secondaryOperatorExhausted;
		/// <summary>
		/// Created in the static constructor. ImproveRoutes writes to it at debug level before and
		/// after each pass.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger logger;
		/// <summary>
		/// The list reference passed to prepareRun, stored as is and returned by both list getters.
		/// It is null until prepareRun runs.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private global::java.util.List entityWorkingList;
		/// <summary>
		/// Element 0 of the list given to prepareRun, and the only entity this class improves or
		/// reports as best.
		/// </summary>
		private global::com.draravan.jopt.member.bucket.entity.IEntity currentEntity;
		private static global::System.String title;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public new static void RunStaticInitializer()
		{
		}

		/// <summary>
		/// Runs one RouteImprover.ImproveAllRoutes pass of the given rule over the entity and
		/// returns the count it reports. performSingleStep treats 0 as meaning the operator has
		/// nothing more to do. The first log line shows the current step against
		/// getNumTotalIterations, for example "Step 3 from 10000".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int ImproveRoutes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.revision.@operator.a.IOperatorRule rule, int maxIterations)
		{
			logger.debug(new java.lang.StringBuilder("Improving routes: Step ").append(getCurrentProcessStep()).append(" from ").append(getNumTotalIterations()).toString());
			var improved = com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ImproveAllRoutes(entity, rule, 100);
			// The rule's runtime class is logged with the count, which tells the two reversal
			// operators apart, since they come from different packages.
			logger.debug(new java.lang.StringBuilder("Improved routes ").append(improved).append(" by ").append((global::System.Object)java.lang.Object.instancehelper_getClass((global::System.Object)rule)).toString());
			return improved;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List getDistinctEntityWorkingList()
		{
			return entityWorkingList;
		}

		/// <summary>
		/// Fixed at 10000 and shown as the denominator in the progress log. Nothing in this class
		/// stops after that many steps.
		/// </summary>
		public override int getNumTotalIterations()
		{
			return 10000;
		}

		/// <summary>
		/// Private, so only code inside this class can create instances. Both operators start not
		/// exhausted, and the operator fields stay null until prepareRun.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MultiExecutionSingle2OptAlgo(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.framework.body.IOptimization optimization) : base(assessor, optimization)
		{
			this.primaryOperatorExhausted = false;
			secondaryOperatorExhausted = false;
		}

		/// <summary>
		/// Runs at most two passes per call, primary first, so the secondary operator works on
		/// routes the primary has just changed. For example, if the primary pass returns 3 and the
		/// secondary 0, the primary runs again next step and the secondary is skipped from then on.
		/// Once both flags are set the call does nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			MultiExecutionSingle2OptAlgo algorithm = this;
			if (!this.primaryOperatorExhausted)
			{
				if (algorithm.ImproveRoutes(currentEntity, this.primaryOperator, 100) == 0)
				{
					this.primaryOperatorExhausted = true;
				}
			}

			if (!secondaryOperatorExhausted)
			{
				if (algorithm.ImproveRoutes(currentEntity, this.secondaryOperator, 100) == 0)
				{
					secondaryOperatorExhausted = true;
				}
			}
		}

		public override global::System.String getTitle()
		{
			return "MultiExecutionSingle2OptAlgo";
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(global::java.util.List entities)
		{
			// A null or empty list is rejected before any field is written, so a failed call
			// leaves the previous run's state as it was.
			if (((global::java.util.List)entities) == ((global::java.util.List)null) || entities.isEmpty())
			{
				global::System.String message = "Entities can not be empty or null.";
				throw new java.lang.IllegalArgumentException(message);
			}

			entityWorkingList = entities;
			// Only element 0 is worked on; the rest of the list is just stored. It must be set
			// before the presence check, which reads this entity's elements.
			currentEntity = (com.draravan.jopt.member.bucket.entity.IEntity)entities.@get(0);
			// If the joint-visit test on the entity's elements and the assessor's property
			// provider returns false, the secondary operator starts exhausted and is skipped until
			// reset. If the test returns true, the flag is cleared. The primary flag is left as it
			// was.
			secondaryOperatorExhausted = !global::com.draravan.jopt.framework.OperatorPresence.OperatorPresenceCheck.JointVisitNodeTest.test((global::System.Object)currentEntity.getAllEntityElements(), (global::System.Object)getAssessor().getPropertyProvider());
			// Both operators are fresh per run and built from the same assessor; the two
			// ReversalOperator classes live in different packages.
			this.primaryOperator = new com.draravan.jopt.revision.@operator.a.ReversalOperator(getAssessor());
			this.secondaryOperator = new com.draravan.jopt.revision.@operator.a.b.ReversalOperator(getAssessor());
		}

		public override void settleRun()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List getEntityWorkingList()
		{
			// Returns the same list reference as getDistinctEntityWorkingList.
			return getDistinctEntityWorkingList();
		}

		public override com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
		{
			return currentEntity;
		}

		public override int getNumRepetions()
		{
			return 1;
		}

		public override global::System.String getDebugData()
		{
			return "";
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour;
		}

		/// <summary>
		/// Clears both exhausted flags and the process step, so the next steps run both operators
		/// again, whatever the presence check in prepareRun decided. The entity, the list and the
		/// operators are kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void reset()
		{
			this.primaryOperatorExhausted = false;
			secondaryOperatorExhausted = false;
			this.SetCurrentProcessStep(0);
		}

		public override void forceResortEntityWorkingList()
		{
		}

		/// <summary>
		/// This algorithm uses no operator chain, so callers get null here and must allow for it.
		/// </summary>
		public override com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain getOperatorSelector()
		{
			return null;
		}

		/// <summary>
		/// The base class's static initializer runs first, then the logger is created for this
		/// class; ImproveRoutes depends on that logger.
		/// </summary>
		static MultiExecutionSingle2OptAlgo()
		{
			title = "MultiExecutionSingle2OptAlgo";
			global::com.draravan.jopt.revision.algorithm.OptimizationAlgorithmBase.RunStaticInitializer();
			logger = global::org.apache.logging.log4j.LogManager.getLogger((global::java.lang.Class)global::ikvm.@internal.ClassLiteral<com.draravan.jopt.revision.algorithm.MultiExecution.MultiExecutionSingle2OptAlgo>.Value);
		}
	}
}

namespace com.draravan.jopt.revision.algorithm.Genetic
{
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public sealed partial class PopulationSampler : global::java.lang.Object
	{
		/// <summary>
		/// Set in the constructor to round(populationSize / 10). For example, 50 gives 5, 24 gives
		/// 2 and 25 gives 3, because Math.round rounds halves up.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int eliteCount;
		/// <summary>
		/// Read from the property provider helper. It caps the list SelectElite returns and sets
		/// the initial capacity of result lists.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int populationSize;
		/// <summary>
		/// The number of parallel breeding tasks SelectElite starts, one for each index from 0 to
		/// numCpuCores - 1.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int numCpuCores;
		/// <summary>
		/// Read from the helper and used by SelectElite's per-core breeding.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int selectionSampleSize;
		/// <summary>
		/// The number of offspring each SelectElite task breeds; the constructor derives it.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int offspringPerCore;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int firstFactor;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int secondFactor;
		/// <summary>
		/// Picks the operator for each breeding event in GenerateOffspring. SelectElite also uses
		/// it until GenerateOffspring has run once.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain primaryOperatorChain;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain secondaryOperatorChain;
		/// <summary>
		/// Chooses parents in GenerateOffspring; secondarySelector below chooses them in
		/// SelectElite's per-core tasks.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.revision.algorithm.Selection.ISelector parentSelector;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.revision.algorithm.Selection.ISelector secondarySelector;
		/// <summary>
		/// Supplies the size settings to the constructor and assesses every offspring right after
		/// it is created.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
		private bool isActive;
		/// <summary>
		/// False until the first GenerateOffspring call sets it, and no method of this class clears
		/// it. GetActiveOperator reads it.
		/// </summary>
		private bool useSecondaryOperators;

		/// <summary>
		/// Collects into a java.util.ArrayList with the given initial capacity. The capacity is
		/// only a starting size, so the list holds exactly the elements collected, whether that is
		/// fewer or more.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(I)Ljava/util/stream/Collector<TT;*Ljava/util/ArrayList<TT;>;>;")]
		private static global::java.util.stream.Collector ToSizedArrayList(int capacity)
		{
			return global::java.util.stream.Collectors.toCollection((global::java.util.function.Supplier)new PopulationSampler.CollectionSupplier(capacity));
		}

		/// <summary>
		/// Called on each offspring from ApplyOperator, before any filter or sort reads its joined
		/// cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void AssessEntity(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			assessor.assess(entity, false);
		}

		/// <summary>
		/// Picks one parent with the selector's SelectBestOfRandomSample, using a sample of
		/// sampleSize entities from the population.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static com.draravan.jopt.member.bucket.entity.IEntity SelectEntity(com.draravan.jopt.revision.algorithm.Selection.ISelector selector, global::java.util.List population, int sampleSize, int index)
		{
			return selector.SelectBestOfRandomSample(population, sampleSize);
		}

		/// <summary>
		/// One breeding event. The chain picks an operator, and the operator's
		/// getNumRequiredEntites sets how many parents are drawn, each from its own sample. request
		/// turns those parents into offspring, and each offspring is assessed. The offspring list
		/// that request returns is passed on whole, so one event can add several entities.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List ApplyOperator(com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain operatorChain, com.draravan.jopt.revision.algorithm.Selection.ISelector selector, global::java.util.List population, int sampleSize, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
		{
			com.draravan.jopt.revision.@operator.IOperator selectedOperator = operatorChain.SelectOperator();
			int requiredCount = selectedOperator.getNumRequiredEntites();
			var parents = (global::java.util.List)global::java.util.stream.IntStream.range(0, requiredCount).mapToObj((global::java.util.function.IntFunction)new PopulationSampler.RequiredEntitySelector(selector, population, sampleSize)).collect(ToSizedArrayList(requiredCount));
			global::java.util.List offspring = selectedOperator.request(parents);
			((global::java.lang.Iterable)offspring).forEach((global::java.util.function.Consumer)new PopulationSampler.CostAssessConsumer(assessor));
			return offspring;
		}

		/// <summary>
		/// Builds a lazy, unbounded stream of breeding events, flattens each event's offspring list
		/// into single entities and stops after limit entities, so ApplyOperator runs only as often
		/// as the terminal operation needs. For example, a limit of 26 with operators returning 2
		/// offspring each takes 13 events. With 3 each it takes 9 events, and the last event's
		/// third offspring is dropped. A negative limit makes Stream.limit throw
		/// IllegalArgumentException as soon as the stream is built.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/revision/algorithm/Selection/ISelector;Lcom/draravan/jopt/revision/algorithm/Roulette/IOperatorChain;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;II)Ljava/util/stream/Stream<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private static global::java.util.stream.Stream GenerateSampleStream(global::java.util.List population, com.draravan.jopt.revision.algorithm.Selection.ISelector selector, com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain operatorChain, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, int limit, int sampleSize)
		{
			return global::java.util.stream.Stream.generate((global::java.util.function.Supplier)new PopulationSampler.SampleStreamSupplier(operatorChain, selector, population, sampleSize, assessor)).flatMap((global::java.util.function.Function)new PopulationSampler.StreamFlattener()).limit((long)limit);
		}

		/// <summary>
		/// Set.add returns true only the first time a key enters the set, so the filter keeps only
		/// the first entity that reaches it with each joined cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::System.Boolean AddKey(global::java.util.Set seenKeys, global::java.util.function.Function keyExtractor, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			return seenKeys.@add(keyExtractor.apply(entity));
		}

		/// <summary>
		/// Each call creates a new concurrent key set, so de-duplication applies within one stream
		/// only. Entities whose joined costs are equal as Double values count as duplicates even if
		/// their plans differ. In SelectElite the stream is parallel, so which of two equal-cost
		/// entities survives is not fixed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/lang/Double;>;)Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private static global::java.util.function.Predicate DistinctByKey(global::java.util.function.Function keyExtractor)
		{
			return new PopulationSampler.DistinctByKeyPredicate(global::java.util.concurrent.ConcurrentHashMap.newKeySet(), keyExtractor);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.ArrayList CreateArrayList(int capacity)
		{
			return new global::java.util.ArrayList(capacity);
		}

		/// <summary>
		/// Sets up both selectors and both roulette chains from the two operator lists. It then
		/// reads the population size, core count and selection sample size from the assessor's
		/// property provider helper and derives eliteCount and offspringPerCore from them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;)V")]
		public PopulationSampler(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.google.common.collect.ImmutableList il1, com.google.common.collect.ImmutableList il2)
		{
			firstFactor = 1;
			secondFactor = 1;
			parentSelector = new com.draravan.jopt.revision.algorithm.Selection.TournamentSelector();
			secondarySelector = new com.draravan.jopt.revision.algorithm.Selection.TournamentSelector();
			isActive = true;
			useSecondaryOperators = false;
			primaryOperatorChain = new com.draravan.jopt.revision.algorithm.Roulette.OperatorRouletteSelector();
			// ImmutableList implements java.util.List, so the cast gives the chain the list object
			// itself.
			primaryOperatorChain.SetOperators((global::java.util.List)il1);
			secondaryOperatorChain = new com.draravan.jopt.revision.algorithm.Roulette.OperatorRouletteSelector();
			secondaryOperatorChain.SetOperators((global::java.util.List)il2);
			costAssessor = ieca;
			var helper = ieca.getPropertyProvider().getPropertyProviderHelper();
			populationSize = helper.getjOptPopulationSize();
			numCpuCores = helper.getjOptNumCPUCores();
			this.selectionSampleSize = helper.getSampleSizeForSelection();
			eliteCount = (int)global::java.lang.Math.round(populationSize / 10d);
			int nonEliteCount = populationSize - eliteCount;
			// A core count of -1 gives the negated non-elite count, for example -45. Any other
			// value divides, and integer division drops the remainder: with populationSize 50 and
			// 4 cores, (50 - 5) / 4 = 11, so the tasks breed 44 offspring, not 45.
			offspringPerCore = numCpuCores == -1 ? -nonEliteCount : nonEliteCount / numCpuCores;
		}

		/// <summary>
		/// Returns the primary chain until GenerateOffspring has run once, and the secondary chain
		/// from then on.
		/// </summary>
		public com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain GetActiveOperator()
		{
			if (useSecondaryOperators)
			{
				return secondaryOperatorChain;
			}

			return primaryOperatorChain;
		}

		/// <summary>
		/// Adds four copies of the first entity to the caller's own list, so that list must be
		/// non-empty and modifiable, and it keeps the copies. The offspring fill the gap up to
		/// populationSize. For example, populationSize 50 with 20 incoming gives 24 after the
		/// copies and 26 offspring. population.size() + 4 must not exceed populationSize, or the
		/// negative limit throws.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public global::java.util.List GenerateOffspring(global::java.util.List population)
		{
			population.@add(((com.draravan.jopt.member.bucket.entity.IEntity)population.@get(0)).copy());
			population.@add(((com.draravan.jopt.member.bucket.entity.IEntity)population.@get(0)).copy());
			population.@add(((com.draravan.jopt.member.bucket.entity.IEntity)population.@get(0)).copy());
			population.@add(((com.draravan.jopt.member.bucket.entity.IEntity)population.@get(0)).copy());
			var offspringCount = population.size();
			offspringCount = populationSize - offspringCount;
			// The limit applies before duplicates by cost are dropped, so the result can be
			// shorter than populationSize. The result holds the given plans and the new
			// offspring, sorted from cheapest to most expensive. The tournament sample size here
			// is fixed at 10 rather than read from selectionSampleSize.
			population = (global::java.util.List)global::java.util.stream.Stream.concat(((global::java.util.Collection)population).stream(), GenerateSampleStream(population, parentSelector, primaryOperatorChain, costAssessor, offspringCount, 10)).filter(DistinctByKey((global::java.util.function.Function)new PopulationSampler.JoinedCostFunction())).sorted(com.draravan.jopt.member.bucket.entity.EntityComparers.AscendingJoinedCost).collect(ToSizedArrayList(populationSize));
			// Set only after collection, so this call's offspring came from the primary chain and
			// only later SelectElite calls use the secondary chain.
			useSecondaryOperators = true;
			return population;
		}

		/// <summary>
		/// Keeps the leading entries of population as elites, so it relies on the list being sorted
		/// cheapest first, as GenerateOffspring returns it. numCpuCores parallel tasks then breed
		/// offspringPerCore offspring each. Elites and offspring are then de-duplicated by joined
		/// cost, sorted and cut to populationSize.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public global::java.util.List SelectElite(global::java.util.List population)
		{
			// Uses eliteCount when the list holds at least that many, otherwise a tenth of the
			// list size, rounded. With eliteCount 5: a size of 30 keeps 5, a size of 3 gives
			// round(0.3) = 0, and a size of 0 keeps 0, so subList(0, 0) is empty.
			int eliteLimit = population.size() >= eliteCount ? eliteCount : (int)global::java.lang.Math.round(population.size() / 10d);
			int retainedCount = eliteLimit;
			// A non-empty population always keeps at least its first entity, even when eliteCount
			// itself is 0 (populationSize 4 or less).
			if (eliteLimit == 0 && !population.isEmpty())
			{
				retainedCount = 1;
			}

			global::java.util.stream.Stream elites = ((global::java.util.Collection)population.subList(0, retainedCount)).stream();
			// Each task index maps to a stream of offspringPerCore offspring. All tasks read the
			// same population list, so it must not change while the result is being collected.
			// With a core count of -1 the range is empty and only the elites come back.
			global::java.util.stream.Stream samples = global::java.util.stream.IntStream.range(0, numCpuCores).parallel().mapToObj((global::java.util.function.IntFunction)new PopulationSampler.PopulationSampleFunction(this, population)).flatMap((global::java.util.function.Function)new PopulationSampler.StreamFlattener());
			// The limit is applied after sorting, so the result holds the first populationSize
			// distinct entities in comparer order.
			return (global::java.util.List)global::java.util.stream.Stream.concat(elites, samples).filter(DistinctByKey((global::java.util.function.Function)new PopulationSampler.JoinedCostFunction())).sorted(com.draravan.jopt.member.bucket.entity.EntityComparers.AscendingJoinedCost).limit((long)populationSize).collect(ToSizedArrayList(populationSize));
		}

		public static void PrepareStaticState()
		{
		}

		// One core's share of SelectElite: offspringPerCore offspring bred with the active
		// operator chain from tournament samples of the configured size.
		private global::java.util.stream.Stream a(global::java.util.List population, int index)
		{
			// GetActiveOperator is read when the task runs during collection. Parents are drawn
			// from the whole list passed to SelectElite, elites included.
			return GenerateSampleStream(population, secondarySelector, GetActiveOperator(), costAssessor, offspringPerCore, selectionSampleSize);
		}


		/// <summary>
		/// A stateful filter: test records each key as a side effect, so one instance serves a
		/// single stream pass only.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DistinctByKeyPredicate : global::java.util.function.Predicate
		{
			private readonly global::java.util.Set seenKeys;
			private readonly global::java.util.function.Function keyExtractor;
			internal DistinctByKeyPredicate(global::java.util.Set keys, global::java.util.function.Function extractor)
			{
				seenKeys = keys;
				keyExtractor = extractor;
			}

			public bool test(global::System.Object o)
			{
				return PopulationSampler.AddKey(seenKeys, keyExtractor, (com.draravan.jopt.member.bucket.entity.IEntity)o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Returns a new pre-sized ArrayList on every get, because toCollection needs a fresh
		/// container for each part of a parallel stream.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CollectionSupplier : global::java.util.function.Supplier
		{
			private readonly int capacity;
			internal CollectionSupplier(int size)
			{
				capacity = size;
			}

			public global::System.Object @get()
			{
				return PopulationSampler.CreateArrayList(capacity);
			}
		}

		/// <summary>
		/// Boxes an entity's joined cost as a Double, the key that DistinctByKey compares using
		/// equals and hashCode.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class JoinedCostFunction : global::java.util.function.Function
		{
			internal JoinedCostFunction()
			{
			}

			public global::System.Object apply(global::System.Object o)
			{
				return java.lang.Double.valueOf(((com.draravan.jopt.member.bucket.entity.IEntity)o).getJoinedCost());
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a task index to that task's offspring stream by calling the sampler's per-core
		/// method with the shared population.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PopulationSampleFunction : global::java.util.function.IntFunction
		{
			private readonly PopulationSampler sampler;
			private readonly global::java.util.List population;
			internal PopulationSampleFunction(PopulationSampler owner, global::java.util.List entities)
			{
				sampler = owner;
				population = entities;
			}

			public global::System.Object apply(int index)
			{
				return sampler.a(population, index);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class StreamFlattener : global::java.util.function.Function
		{
			internal StreamFlattener()
			{
			}

			public global::System.Object apply(global::System.Object o)
			{
				// An element is a List of entities, turned into a stream for flatMap, or (a core's
				// share in SelectElite) already a stream.
				return o is global::java.util.stream.Stream ? o : ((global::java.util.Collection)(global::java.util.List)o).stream();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Holds the arguments of one GenerateSampleStream call. Each get is one ApplyOperator
		/// breeding event, which Stream.generate requests as often as the limit needs.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SampleStreamSupplier : global::java.util.function.Supplier
		{
			private readonly com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain operatorChain;
			private readonly com.draravan.jopt.revision.algorithm.Selection.ISelector selector;
			private readonly global::java.util.List population;
			private readonly int sampleSize;
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			internal SampleStreamSupplier(com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain chain, com.draravan.jopt.revision.algorithm.Selection.ISelector entitySelector, global::java.util.List entities, int size, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				operatorChain = chain;
				selector = entitySelector;
				population = entities;
				sampleSize = size;
				assessor = costAssessor;
			}

			public global::System.Object @get()
			{
				return PopulationSampler.ApplyOperator(operatorChain, selector, population, sampleSize, assessor);
			}
		}

		/// <summary>
		/// Draws one parent for each index in ApplyOperator's range, each from its own random
		/// sample.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class RequiredEntitySelector : global::java.util.function.IntFunction
		{
			private readonly com.draravan.jopt.revision.algorithm.Selection.ISelector selector;
			private readonly global::java.util.List population;
			private readonly int sampleSize;
			internal RequiredEntitySelector(com.draravan.jopt.revision.algorithm.Selection.ISelector entitySelector, global::java.util.List entities, int size)
			{
				selector = entitySelector;
				population = entities;
				sampleSize = size;
			}

			public global::System.Object apply(int index)
			{
				return PopulationSampler.SelectEntity(selector, population, sampleSize, index);
			}
		}

		/// <summary>
		/// Assesses each offspring in the list returned by request, in list order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CostAssessConsumer : global::java.util.function.Consumer
		{
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			internal CostAssessConsumer(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				assessor = costAssessor;
			}

			public void accept(global::System.Object o)
			{
				PopulationSampler.AssessEntity(assessor, (com.draravan.jopt.member.bucket.entity.IEntity)o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps an entity to its joined cost as a Double, the same mapping that JoinedCostFunction
		/// performs.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class JoinedCostMapper : global::java.util.function.Function
		{
			internal JoinedCostMapper()
			{
			}

			public global::System.Object apply(global::System.Object o)
			{
				return java.lang.Double.valueOf(((com.draravan.jopt.member.bucket.entity.IEntity)o).getJoinedCost());
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
#pragma warning restore 1591
