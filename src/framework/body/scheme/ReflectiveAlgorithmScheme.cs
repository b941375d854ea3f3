/*
 * Builds a fixed three-stage algorithm chain for an optimization: a greedy savings construction
 * step, simulated annealing, and a third algorithm whose class is given to the constructor and
 * created by reflection. create() first builds one UnassignNodesAlgorithm and registers it with
 * the optimization's property provider. That same instance is then shared as a post-step manager
 * by the annealing stage and the third stage. If reflection cannot produce the third algorithm,
 * GeneticEvolution takes its place, and the finished list goes to the base class before
 * postCreate().
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
	public sealed class ReflectiveAlgorithmScheme : BaseOptimizationScheme
	{
		[Signature("Ljava/lang/Class<+Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		private java.lang.Class algorithmClass;

		[SpecialName]
		private static CallerID callerId;

		/// <param name="o">The IOptimization object to create the algorithms for</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/lang/Class<+Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
		public ReflectiveAlgorithmScheme(IOptimization o, java.lang.Class algorithmClass) : base(o)
		{
			this.algorithmClass = algorithmClass;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void create()
		{
			UnassignNodesAlgorithm unassignedNodeSearchBucket = new UnassignNodesAlgorithm(base.getCostAssessor(), base.getOptimization());
			base.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedNodeSearchBucket);
			ArrayList arrayList = new ArrayList();
			com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm.__clinit();
			com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm spaceSavingsAlgorithmStep = new com.draravan.jopt.revision.algorithm.Savings.GreedyAlgorithm(base.getCostAssessor(), base.getOptimization());
			spaceSavingsAlgorithmStep.init();
			com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing.InitializeStatics();
			com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing simulatedAnnealing = new com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing(base.getCostAssessor(), base.getOptimization());
			simulatedAnnealing.addPostStepManager(unassignedNodeSearchBucket);
			simulatedAnnealing.init();
			IOptimizationAlgorithm optimizationAlgorithm = null;
			try
			{
				// Looks up the two-argument constructor and invokes it with the scheme's cost
				// assessor and optimization. Each of the six reflection exceptions caught below is
				// swallowed, which leaves optimizationAlgorithm null.
				optimizationAlgorithm = (IOptimizationAlgorithm)algorithmClass
					.getConstructor(new java.lang.Class[2]
					{
						ClassLiteral<com.draravan.jopt.assessment.costassessor.IEntityCostAssessor>.Value, ClassLiteral<IOptimization>.Value 
					}, 
					GetCallerId()).newInstance(new Object[2]
					{
						base.getCostAssessor(), 
						base.getOptimization()
					}, GetCallerId());
			}
			catch (java.lang.InstantiationException)
			{
			}
			catch (java.lang.IllegalAccessException)
			{
			}
			catch (java.lang.IllegalArgumentException)
			{
			}
			catch (java.lang.reflect.InvocationTargetException)
			{
			}
			catch (java.lang.NoSuchMethodException)
			{
			}
			catch (java.lang.SecurityException)
			{
			}
			// Null here means reflection failed, so the chain still gets a third stage.
			if (optimizationAlgorithm == null)
			{
				com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution.Initialize();
				optimizationAlgorithm = new com.draravan.jopt.revision.algorithm.Genetic.GeneticEvolution(base.getCostAssessor(), base.getOptimization());
			}
			// Unlike the annealing stage, the third stage also gets the auto filter, ahead of the
			// shared unassign bucket. init() runs only after both are attached.
			optimizationAlgorithm.addPostStepManager(base.getAutoFilter());
			optimizationAlgorithm.addPostStepManager(unassignedNodeSearchBucket);
			optimizationAlgorithm.init();
			// Insertion order is the order the base class receives: construction, then annealing,
			// then the third stage.
			arrayList.add(spaceSavingsAlgorithmStep);
			arrayList.add(simulatedAnnealing);
			arrayList.add(optimizationAlgorithm);
			base.setOptimizationAlgorithms(arrayList);
			base.postCreate();
		}

		/// <summary>
		/// Creates the CallerID on first use and returns the cached one afterwards; both reflective
		/// calls in create() pass it.
		/// </summary>
		internal static CallerID GetCallerId()
		{
			if (callerId == null)
			{
				callerId = new CallerIdImpl();
			}
			return callerId;
		}

		private sealed class CallerIdImpl : CallerID
		{
			internal CallerIdImpl()
			{
			}
		}
	}
}
