/*
 * Runs a single operator as a stand-alone algorithm over exactly one entity. prepareRun stores
 * that entity. Each performSingleStep passes it to the operator and, if a result comes back,
 * reassesses the first result and makes it the current entity. Every result query, including the
 * best entity and both working lists, reports just that current entity, and the iteration and
 * repetition counts are fixed at one.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Roulette;
using com.draravan.jopt.revision.@operator;

using java.lang;
using java.util;

namespace com.draravan.jopt.revision.algorithm.Wrapping
{
	public sealed class WrappedOperatorAlgorithm : OptimizationAlgorithmBase
	{
		static WrappedOperatorAlgorithm()
		{
			title = "WrappedOperatorAlgo";
			OptimizationAlgorithmBase.RunStaticInitializer();
		}

		private static string title;
		private readonly IOperator wrappedOperator;
		private IEntity currentEntity;

		/// <summary>
		/// Has no body, but calling it still runs the static constructor first, which sets title
		/// and calls the base initializer.
		/// </summary>
		public static void InitializeType()
		{
		}

		private WrappedOperatorAlgorithm(IEntityCostAssessor ieca, IOptimization ioo, IOperator operatorToWrap)
			: base(ieca, ioo)
		{
			wrappedOperator = operatorToWrap;
		}

		public sealed override string getTitle()
		{
			// With an operator, the title names the operator's class: an operator of class Swap
			// gives WrappedOperatorAlgo::Swap. Without one, the static title is used.
			if (wrappedOperator != null)
			{
				return new java.lang.StringBuilder("WrappedOperatorAlgo::").append(Object.instancehelper_getClass(wrappedOperator).getSimpleName()).toString();
			}
			return title;
		}

		public sealed override void prepareRun(List l)
		{
			// Any count other than one, including an empty list, throws. prepareRun has to run
			// before performSingleStep, which reads currentEntity.
			if (l.size() != 1)
			{
				string text = "WrappedOperatorAlgoAlgo cannot be exectuted with more than one solution.";
				throw new IllegalStateException(text);
			}
			currentEntity = (IEntity)l.get(0);
		}

		public sealed override void settleRun()
		{
		}

		public sealed override void performSingleStep()
		{
			List list;
			// If the operator returns an empty list, currentEntity stays as it was.
			if (!(list = wrappedOperator.request(Collections.singletonList(currentEntity))).isEmpty())
			{
				IEntity iEntity = (IEntity)list.get(0);
				iEntity.setIsUnassessed(true);
				getAssessor().assess(iEntity, false);
				currentEntity = iEntity;
			}
		}

		public sealed override int getNumTotalIterations()
		{
			return 1;
		}

		public sealed override List getDistinctEntityWorkingList()
		{
			// Each call builds a new immutable one-element list, so callers cannot add to it.
			return Collections.singletonList(currentEntity);
		}

		public sealed override List getEntityWorkingList()
		{
			return Collections.singletonList(currentEntity);
		}

		public sealed override IEntity getCurrentBestEntity()
		{
			return currentEntity;
		}

		public sealed override int getNumRepetions()
		{
			return 1;
		}

		public sealed override string getDebugData()
		{
			return "";
		}

		public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.HeuristicFlavour;
		}

		public sealed override void reset()
		{
		}

		/// <summary>
		/// With a single entity there is nothing to resort.
		/// </summary>
		public sealed override void forceResortEntityWorkingList()
		{
		}

		/// <summary>
		/// No operator chain is exposed, so callers get null.
		/// </summary>
		public sealed override IOperatorChain getOperatorSelector()
		{
			return null;
		}
	}
}
