/*
 * Builds a fixed sequence of greedy construction, simulated annealing and genetic evolution for
 * one objective. The annealing and genetic stages share the auto filter, a node unassigner and an
 * objective-driven RevisionAlgorithm as post-step managers. The assessor and auto filter come from
 * the base class, so initAssessor is expected to run first.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Savings;
using com.draravan.jopt.revision.algorithm.Genetic;
using com.draravan.jopt.revision.algorithm.Annealing;
using com.draravan.jopt.revision.algorithm.Objectives;
using com.draravan.jopt.revision.algorithm.c.d.b;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
	[SourceFile(null)]
	public sealed class ExtendedOptimizationScheme : com.draravan.jopt.framework.body.scheme.BaseOptimizationScheme
	{
		/// <summary>
		/// Objective passed only to the RevisionAlgorithm built in create.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Objective objective;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtendedOptimizationScheme(IOptimization h, Objective i)
			: base(h)
		{
			this.objective = i;
		}

		/// <summary>
		/// The unassigner is registered as the invalid node bucket before any algorithm is built,
		/// and each post-step manager is added before init is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void create()
		{
			ArrayList arrayList = new ArrayList();
			UnassignNodesAlgorithm val = new UnassignNodesAlgorithm(getCostAssessor(), getOptimization());
			getOptimization().getPropertyProvider().setInvalidNodeBucket(val);
			RevisionAlgorithm.EnsureInitialized();
			// This algorithm is never placed in the list, so the runner never runs it directly; it
			// acts only as a post-step manager of the annealing and genetic stages.
			RevisionAlgorithm obj = new RevisionAlgorithm(objective, getCostAssessor(), getOptimization(), 1);
			GreedyAlgorithm.InitializeStatics();
			GreedyAlgorithm obj2 = new GreedyAlgorithm(getCostAssessor(), getOptimization());
			((IOptimizationAlgorithm)obj2).init();
			SimulatedAnnealing.InitializeStatics();
			SimulatedAnnealing obj3 = new SimulatedAnnealing(getCostAssessor(), getOptimization());
			((IOptimizationAlgorithm)obj3).addPostStepManager(getAutoFilter());
			((IOptimizationAlgorithm)obj3).addPostStepManager(val);
			((IOptimizationAlgorithm)obj3).addPostStepManager(obj);
			((IOptimizationAlgorithm)obj3).init();
			GeneticEvolution.Initialize();
			GeneticEvolution obj4 = new GeneticEvolution(getCostAssessor(), getOptimization());
			((IOptimizationAlgorithm)obj4).addPostStepManager(getAutoFilter());
			((IOptimizationAlgorithm)obj4).addPostStepManager(val);
			((IOptimizationAlgorithm)obj4).addPostStepManager(obj);
			((IOptimizationAlgorithm)obj4).init();
			((List)arrayList).add((object)obj2);
			((List)arrayList).add((object)obj3);
			((List)arrayList).add((object)obj4);
			// Final order is greedy, annealing, genetic; the runner executes them in this order.
			setOptimizationAlgorithms((List)(object)arrayList);
			postCreate();
		}
	}
}
