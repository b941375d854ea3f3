/*
 * Provides the shared behaviour of revision operators. Subclasses implement invoke and the score
 * and entity-count queries, and callers go through request. request stores each input entity's
 * current joined cost in that entity's invoked-operator controller, runs invoke, and then marks
 * every entity it returned with this operator as the last one invoked. The class also holds a
 * probability score, capped by the subclass's maximum, and the cost assessor given at
 * construction.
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
	public abstract class RevisionOperatorBase : Object, IOperator
	{
		/// <summary>
		/// Starts at 1 from the constructor; only setProbabilityScore changes it.
		/// </summary>
		private int probabilityScore;
		private IEntityCostAssessor costAssessor;

		private void markInvokedOperator(IEntity iEntity)
		{
			iEntity.getEntityInvokedOperatorController().setLastInvokedOperator(this);
		}

		/// <summary>
		/// It is static because it needs only the entity, so its consumer holds no reference to the
		/// operator.
		/// </summary>
		private static void recordJoinedCost(IEntity iEntity)
		{
			iEntity.getEntityInvokedOperatorController().setLastJoinedCost(iEntity.getJoinedCost());
		}

		public abstract List invoke(List entities);

		public abstract int getMaxAssignableProbabilityScore();

		public virtual int getProbabilityScore()
		{
			return probabilityScore;
		}

		public abstract void setMaxAssignableProbabilityScore(int score);

		public virtual string getTitle()
		{
			return Object.instancehelper_getClass(this).getSimpleName();
		}

		public RevisionOperatorBase(IEntityCostAssessor ieca)
		{
			probabilityScore = 1;
			costAssessor = ieca;
		}

		public abstract int getNumRequiredEntites();

		public virtual List request(List l)
		{
			// Costs are recorded before invoke, so they hold the values from before the revision.
			l.stream().forEach(new JoinedCostRecorder());
			l = invoke(l);
			// The marks go on the entities that invoke returned, which may be different objects
			// from those passed in.
			l.stream().forEach(new InvokedOperatorRecorder(this));
			return l;
		}

		public virtual Integer nextInt(int i)
		{
			// ThreadLocalRandom gives each thread its own generator. The result lies in [0, i),
			// and a non-positive i makes nextInt throw.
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
			// Values above the maximum are clamped: with a maximum of 10, 15 stores 10 and 4
			// stores 4. There is no lower bound, so zero or negative values are kept.
			if (i > getMaxAssignableProbabilityScore())
			{
				probabilityScore = getMaxAssignableProbabilityScore();
			}
			else
			{
				probabilityScore = i;
			}
		}

		public IEntityCostAssessor GetAssessor()
		{
			return costAssessor;
		}

		private sealed class JoinedCostRecorder : Consumer
		{
			internal JoinedCostRecorder()
			{
			}

			public void accept(object e)
			{
				recordJoinedCost((IEntity)e);
			}

			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Holds the owning operator, because markInvokedOperator is an instance method that
		/// records that operator on each entity.
		/// </summary>
		private sealed class InvokedOperatorRecorder : Consumer
		{
			private readonly RevisionOperatorBase owner;

			internal InvokedOperatorRecorder(RevisionOperatorBase e)
			{
				owner = e;
			}

			public void accept(object e)
			{
				owner.markInvokedOperator((IEntity)e);
			}

			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}
	}
}
