/*
 * Wraps another revision operator and runs it several times in a row on one entity list, feeding
 * each call's output into the next. The wrapped operator is either passed in directly or created
 * reflectively from its class, through a public constructor that takes an IEntityCostAssessor.
 * Both private constructors copy the wrapped operator's required entity count. The title is the
 * wrapped operator's title with DynamicMulti in front.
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
	public sealed class CoreOperatorWrapper : RevisionOperatorCore
	{
		private IOperator wrappedOperator;

		/// <summary>
		/// Number of extra invocations that invoke makes after its first, unconditional one.
		/// </summary>
		private int repetitions = 1;

		private int maxAssignableProbabilityScore = 10000;

		private int numRequiredEntities = 1;

		private static CallerID callerId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private CoreOperatorWrapper(IEntityCostAssessor e, IOperator invocableOperator, int i) : base(e)
		{
			wrappedOperator = invocableOperator;
			this.numRequiredEntities = wrappedOperator.getNumRequiredEntites();
			repetitions = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/lang/Class<+Lcom/draravan/jopt/revision/operator/c;>;I)V")]
		private CoreOperatorWrapper(IEntityCostAssessor iEntityCostAssessor, Class operatorClazz, int num) : base(iEntityCostAssessor)
		{
			try
			{
				// getConstructor finds only a public constructor whose single parameter is
				// IEntityCostAssessor; the assessor given to this wrapper is passed on to the new
				// operator.
				this.wrappedOperator = (IOperator)operatorClazz.getConstructor(new Class[] { ClassLiteral<IEntityCostAssessor>.Value }, GetCallerId()).newInstance(new object[] { iEntityCostAssessor }, GetCallerId());
			}
			catch (InstantiationException _)
			{
				// Every reflective failure, including an exception thrown inside the constructor
				// itself, is rethrown unchecked with the original as its cause.
				throw new RuntimeException(_);
			}
			catch (IllegalAccessException _)
			{
				throw new RuntimeException(_);
			}
			catch (IllegalArgumentException _)
			{
				throw new RuntimeException(_);
			}
			catch (InvocationTargetException _)
			{
				throw new RuntimeException(_);
			}
			catch (NoSuchMethodException _)
			{
				throw new RuntimeException(_);
			}
			catch (SecurityException _)
			{
				throw new RuntimeException(_);
			}
			this.numRequiredEntities = this.wrappedOperator.getNumRequiredEntites();
			repetitions = num;
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List invoke(List l)
		{
			if (l == null || l.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new IllegalArgumentException(text);
			}
			// The first call is unconditional, so the wrapped operator runs repetitions + 1 times:
			// repetitions = 2 gives 3 calls, and 0 or a negative value gives 1.
			l = wrappedOperator.invoke(l);
			int num = 0;
			while (true)
			{
				if (num >= repetitions)
				{
					break;
				}
				// Each pass receives the list returned by the previous pass, not the original
				// input.
				l = wrappedOperator.invoke(l);
				num++;
			}
			return l;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return numRequiredEntities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTitle()
		{
			return new System.Text.StringBuilder("DynamicMulti").Append(wrappedOperator.getTitle()).ToString();
		}

		internal static CallerID GetCallerId()
		{
			// Created on first use and then reused for every reflective call made from this class.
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
