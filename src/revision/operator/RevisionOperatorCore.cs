/*
 * Serves as an abstract base for operators that revise entities. A subclass supplies invoke, its
 * maximum probability score and the number of entities it needs, while request wraps invoke with
 * bookkeeping. Before invoke, each input entity has its joined cost stored in its invoked-operator
 * controller; afterwards, each returned entity is told that this operator was the last to act on
 * it. Each instance also keeps a probability score, which starts at 1 and is capped by the
 * subclass maximum, and the cost assessor passed to the constructor.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator;

using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;

namespace com.draravan.jopt.revision.@operator
{
	public abstract class RevisionOperatorCore : Object, IOperator
	{
		private int probabilityScore;
		private IEntityCostAssessor costAssessor;

		private void markInvokedOperator(IEntity iEntity)
		{
			iEntity.getEntityInvokedOperatorController().setLastInvokedOperator(this);
		}

		private static void recordJoinedCost(IEntity iEntity)
		{
			iEntity.getEntityInvokedOperatorController().setLastJoinedCost(iEntity.getJoinedCost());
		}

		public abstract int getMaxAssignableProbabilityScore();

		public abstract List invoke(List entities);

		public virtual int getProbabilityScore()
		{
			return probabilityScore;
		}

		public abstract void setMaxAssignableProbabilityScore(int score);

		public virtual string getTitle()
		{
			return Object.instancehelper_getClass(this).getSimpleName();
		}

		public abstract int getNumRequiredEntites();

		public RevisionOperatorCore(IEntityCostAssessor ieca)
		{
			probabilityScore = 1;
			costAssessor = ieca;
		}

		public IEntityCostAssessor GetAssessor()
		{
			return costAssessor;
		}

		/// <summary>
		/// Order matters here. The cost snapshot must come before invoke to capture pre-revision
		/// costs, and the marking comes after it so that only the returned entities are tagged.
		/// </summary>
		public virtual List request(List l)
		{
			l.stream().forEach(new JoinedCostUpdater());
			l = invoke(l);
			l.stream().forEach(new InvokedOperatorUpdater(this));
			return l;
		}

		public virtual Integer nextInt(int i)
		{
			// Uses the calling thread's generator and returns a boxed value in [0, i). A
			// non-positive i makes nextInt throw IllegalArgumentException.
			java.util.concurrent.ThreadLocalRandom current = ThreadLocalRandom.current();
			int num = i;
			return Integer.valueOf(current.nextInt(num));
		}

		public override string toString()
		{
			return new java.lang.StringBuilder().append(getTitle()).append(" probability: ").append(getProbabilityScore()).toString();
		}

		public virtual void setProbabilityScore(int i)
		{
			// Values above getMaxAssignableProbabilityScore are cut to it: with a maximum of 5, an
			// input of 8 stores 5. Values at or below it, including negatives, are stored as
			// given.
			if (i > getMaxAssignableProbabilityScore())
			{
				probabilityScore = getMaxAssignableProbabilityScore();
			}
			else
			{
				probabilityScore = i;
			}
		}

		/// <summary>
		/// Consumer for the pass before invoke. It calls the static recorder, so it needs no
		/// operator instance.
		/// </summary>
		private sealed class JoinedCostUpdater : Consumer
		{
			internal JoinedCostUpdater()
			{
			}

			public void accept(object e)
			{
				RevisionOperatorCore.recordJoinedCost((IEntity)e);
			}

			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Consumer for the pass after invoke. It keeps the owning operator so that each entity can
		/// be marked with it.
		/// </summary>
		private sealed class InvokedOperatorUpdater : Consumer
		{
			private readonly RevisionOperatorCore owner;

			internal InvokedOperatorUpdater(RevisionOperatorCore e)
			{
				owner = e;
			}

			public void accept(object e)
			{
				owner.markInvokedOperator((IEntity)e);
			}

			/// <summary>
			/// Delegates to the Consumer interface's default composition.
			/// </summary>
			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}
	}
}
