/*
 * Wraps a revision operator so that one invoke runs it repeatedly, each time on the list produced
 * by the previous run. The public constructor takes an existing operator. The private one
 * instantiates the operator class through its declared constructor that has a single
 * IEntityCostAssessor parameter. In both cases the required entity count is read from the wrapped
 * operator once, at construction. The probability score is held separately, with a default of
 * 10000.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.revision.@operator.a;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using java.lang.reflect;
using java.util;

namespace com.draravan.jopt.revision.@operator.b
{
	public sealed class OperatorWrapper : RevisionOperatorCore
	{
		private IOperator wrappedOperator;

		private int repetitions = 1;

		private int maxAssignableProbabilityScore = 10000;

		/// <summary>
		/// Cached from the wrapped operator when this wrapper is built rather than read on each
		/// call.
		/// </summary>
		private int numRequiredEntities = 1;

		private static CallerID callerId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OperatorWrapper(IEntityCostAssessor ieca, IOperator invocableOperator, int i) : base(ieca)
		{
			wrappedOperator = invocableOperator;
			this.numRequiredEntities = wrappedOperator.getNumRequiredEntites();
			this.repetitions = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/lang/Class<+Lcom/draravan/jopt/revision/operator/c;>;I)V")]
		private OperatorWrapper(IEntityCostAssessor iEntityCostAssessor, Class operatorClazz, int num) : base(iEntityCostAssessor)
		{
			try
			{
				// Unlike getConstructor, getDeclaredConstructor also finds non-public
				// constructors; the lookup still needs a constructor whose only parameter is
				// IEntityCostAssessor.
				Constructor constructor = operatorClazz.getDeclaredConstructor(new Class[] { ClassLiteral<IEntityCostAssessor>.Value }, GetCallerId());
				this.wrappedOperator = (IOperator)constructor.newInstance(new object[] { iEntityCostAssessor }, GetCallerId());
			}
			catch (InstantiationException ex)
			{
				// Every reflection failure becomes an unchecked RuntimeException that keeps the
				// original as its cause, so construction either yields a wrapped operator or
				// throws.
				throw new RuntimeException(ex);
			}
			catch (IllegalAccessException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (NoSuchMethodException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (SecurityException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (IllegalArgumentException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (InvocationTargetException ex)
			{
				throw new RuntimeException(ex);
			}
			this.numRequiredEntities = this.wrappedOperator.getNumRequiredEntites();
			this.repetitions = num;
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List invoke(List l)
		{
			// Null or empty input is rejected before the wrapped operator ever sees it.
			if (l == null || l.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new IllegalArgumentException(text);
			}
			// Runs once up front and then repetitions more times, e.g. repetitions = 3 means 4
			// calls in total; a value of 0 or below still runs once.
			l = wrappedOperator.invoke(l);
			int num = 0;
			while (true)
			{
				if (num >= this.repetitions)
				{
					break;
				}
				l = wrappedOperator.invoke(l);
				num++;
			}
			return l;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return this.numRequiredEntities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTitle()
		{
			// The title is DynamicMulti followed directly by the wrapped operator's title, with no
			// separator.
			return new System.Text.StringBuilder("DynamicMulti").Append(this.wrappedOperator.getTitle()).ToString();
		}

		internal static CallerID GetCallerId()
		{
			// A shared caller identity, created lazily and passed to both the reflective
			// constructor lookup and the instantiation.
			if (callerId == null)
			{
				callerId = new CallerIdProvider();
			}
			return callerId;
		}

		private sealed class CallerIdProvider : CallerID
		{
			internal CallerIdProvider()
			{
			}
		}
	}
}
