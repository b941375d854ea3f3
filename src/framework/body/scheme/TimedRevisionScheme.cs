/*
 * Builds a three-stage chain of greedy savings construction, simulated annealing and genetic
 * evolution, and gives each improvement stage its own time-boxed EntityOptimizer as a post-step
 * manager. Both EntityOptimizers get the callbacks held in the two fields at the moment create()
 * runs. SetEntitiesAssignedCallback and SetOptimizationCallback must therefore be called before
 * create(), because later values never reach them. One UnassignNodesAlgorithm is registered with
 * the property provider and shared by both improvement stages, next to the auto filter.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.body.scheme
{
	public sealed class TimedRevisionScheme : BaseOptimizationScheme
	{
		/// <summary>
		/// Read only inside create() and passed to both EntityOptimizers; still null there if
		/// SetEntitiesAssignedCallback was not called first.
		/// </summary>
		[Signature("Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private BiConsumer entitiesAssignedCallback;

		/// <summary>
		/// Read only inside create(), like the field above; still null there if
		/// SetOptimizationCallback was not called first.
		/// </summary>
		[Signature("Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private Consumer optimizationCallback;

		/// <param name="o">The IOptimization object to create the algorithms for</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimedRevisionScheme(IOptimization o) : base(o)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void create()
		{
			ArrayList arrayList = new ArrayList();
			UnassignNodesAlgorithm unassignedNodeSearchBucket = new UnassignNodesAlgorithm(base.getCostAssessor(), base.getOptimization());
			base.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedNodeSearchBucket);
			com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm.__clinit();
			com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm spaceSavingsAlgorithmStep = new com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm(base.getCostAssessor(), base.getOptimization());
			spaceSavingsAlgorithmStep.init();
			com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.InitializeStatics();
			com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing simulatedAnnealing = new com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing(base.getCostAssessor(), base.getOptimization());
			// Managers are attached in the order auto filter, unassign bucket, EntityOptimizer,
			// and init() follows only once all three are added.
			simulatedAnnealing.addPostStepManager(base.getAutoFilter());
			simulatedAnnealing.addPostStepManager(unassignedNodeSearchBucket);
			com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.InitializeStatics();
			// Each EntityOptimizer gets a two-second duration. Only this first one is also given
			// SetLimit(20); the genetic stage's instance gets no SetLimit call.
			com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer localSearchStoppingConditionManager = new com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer(base.getCostAssessor(), base.getOptimization(), java.time.Duration.ofSeconds(2L));
			localSearchStoppingConditionManager.OnEntitiesAssigned(entitiesAssignedCallback);
			localSearchStoppingConditionManager.OnOptimization(optimizationCallback);
			localSearchStoppingConditionManager.SetLimit(20);
			simulatedAnnealing.addPostStepManager(localSearchStoppingConditionManager);
			simulatedAnnealing.init();
			com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution.Initialize();
			com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution geneticEvolution = new com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution(base.getCostAssessor(), base.getOptimization());
			geneticEvolution.addPostStepManager(base.getAutoFilter());
			geneticEvolution.addPostStepManager(unassignedNodeSearchBucket);
			// A second EntityOptimizer is built rather than the first being reused, so each
			// improvement stage has its own instance.
			com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.InitializeStatics();
			com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer localSearchStoppingConditionManager2 = new com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer(base.getCostAssessor(), base.getOptimization(), java.time.Duration.ofSeconds(2L));
			localSearchStoppingConditionManager2.OnEntitiesAssigned(entitiesAssignedCallback);
			localSearchStoppingConditionManager2.OnOptimization(optimizationCallback);
			geneticEvolution.addPostStepManager(localSearchStoppingConditionManager2);
			geneticEvolution.init();
			// Stages are stored in run order (construction, annealing, genetic evolution), and
			// postCreate() runs only after the list is set.
			arrayList.add(spaceSavingsAlgorithmStep);
			arrayList.add(simulatedAnnealing);
			arrayList.add(geneticEvolution);
			base.setOptimizationAlgorithms(arrayList);
			base.postCreate();
		}

		[Signature("(Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public void SetEntitiesAssignedCallback(BiConsumer biConsumer)
		{
			// Only stores the value; it takes effect on the next create() call.
			entitiesAssignedCallback = biConsumer;
		}

		[Signature("(Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public void SetOptimizationCallback(Consumer consumer)
		{
			optimizationCallback = consumer;
		}
	}
}
