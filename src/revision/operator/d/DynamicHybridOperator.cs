/*
 * Wraps another revision operator, built by reflection from a class, and filters what it returns
 * by cost. invoke passes the input to the wrapped operator. If that produced entities outside the
 * input, invoke assesses the input and the new entities, then keeps only result entities cheaper
 * than a reference entity taken from the input. The nested predicate and consumer classes carry
 * the cost, the input list or this operator into the stream steps of invoke. The required-entity
 * count and the title come from the wrapped operator.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;

namespace com.draravan.jopt.revision.@operator.d;

[SourceFile(null)]
public sealed class DynamicHybridOperator : RevisionOperatorCore
{
	/// <summary>
	/// The operator every invoke call delegates to. It is built reflectively in the constructor and
	/// also supplies the class name used in the title.
	/// </summary>
	private IOperator baseOperator;

	/// <summary>
	/// Default 10000. It is only stored and returned through the accessor pair below; nothing else
	/// in this class reads it.
	/// </summary>
	private int maxAssignableProbabilityScore;

	/// <summary>
	/// Copied once from the wrapped operator at construction, so a later change in that operator's
	/// count is not seen here.
	/// </summary>
	private int numRequiredEntities;

	[SpecialName]
	private static ikvm.@internal.CallerID callerId;

	/// <summary>
	/// operatorClass must have a public constructor taking exactly one IEntityCostAssessor. That
	/// constructor is invoked with the same ieca given to this class's base. Each of the six
	/// reflection failures, including an exception thrown inside that constructor, is wrapped in a
	/// RuntimeException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/lang/Class<+Lcom/draravan/jopt/revision/operator/c;>;)V")]
	public DynamicHybridOperator(IEntityCostAssessor ieca, global::java.lang.Class operatorClass)
		: base(ieca)
	{
		// Defaults; the required-entity count is then replaced by the wrapped operator's own
		// value.
		maxAssignableProbabilityScore = 10000;
		numRequiredEntities = 1;
		try
		{
			baseOperator = (global::com.draravan.jopt.revision.@operator.IOperator)operatorClass.getConstructor(new global::java.lang.Class[] { ikvm.@internal.ClassLiteral<IEntityCostAssessor>.Value }, GetCallerId()).newInstance(new object[] { ieca }, GetCallerId());
		}
		catch (global::java.lang.InstantiationException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		catch (global::java.lang.IllegalAccessException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		catch (global::java.lang.IllegalArgumentException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		catch (global::java.lang.reflect.InvocationTargetException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		catch (global::java.lang.NoSuchMethodException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		catch (global::java.lang.SecurityException ex)
		{
			throw new global::java.lang.RuntimeException(ex);
		}
		// Any reflection failure above is rethrown with its cause, so baseOperator is set here.
		numRequiredEntities = baseOperator.getNumRequiredEntites();
	}

	/// <summary>
	/// Strict comparison: an entity whose joined cost equals d does not count as cheaper.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsCheaperThan(double d, IEntity entity)
	{
		if (entity.getJoinedCost() < d)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Used by invoke for entities the wrapped operator returned that were not in its input. It
	/// sets the unassessed flag and then calls this operator's assessor, the same steps Assess
	/// takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
	private void Reassess(IEntity entity)
	{
		entity.setIsUnassessed(true);
		this.GetAssessor().assess(entity, false);
	}

	/// <summary>
	/// Uses List.contains, so membership follows the entities' equals, not reference identity.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsNotContained(global::java.util.List l, IEntity entity)
	{
		if (!l.contains(entity))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Applied by invoke to every input entity before the reference cost is read from them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
	private void Assess(IEntity entity)
	{
		entity.setIsUnassessed(true);
		this.GetAssessor().assess(entity, false);
	}

	/// <summary>
	/// Throws IllegalArgumentException on null or empty input. The wrapped result is returned
	/// unchanged when it holds no entity outside the input. Otherwise all entities are assessed,
	/// and the first input entity in AscendingJoinedCost order gives the reference cost r. The
	/// result keeps only entities strictly below r: none returns the input, all returns the whole
	/// result, and some returns those plus the reference entity. Example: r = 5 and result costs 3
	/// and 9 returns the cost-3 entity followed by the reference entity.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
	public sealed override global::java.util.List invoke(global::java.util.List l)
	{
		if (l == null || l.isEmpty())
		{
			string text = "Entities can't be empty or null!";
			throw new global::java.lang.IllegalArgumentException(text);
		}
		global::java.util.List list = baseOperator.invoke(l);
		// Entities the wrapped operator produced that are not part of the input, judged by
		// List.contains on l.
		global::java.util.List list2 = (global::java.util.List)list.stream().filter(new NotContainedPredicate(l)).collect(global::java.util.stream.Collectors.toList());
		global::java.util.List list3 = list2;
		if (list2.isEmpty())
		{
			return list;
		}
		// Both passes run before any joined cost is read below, so the reference cost and the
		// filter see costs from this operator's assessor.
		l.stream().forEach(new AssessConsumer(this));
		list3.stream().forEach(new ReassessConsumer(this));
		// Sorting works on a stream copy, so the caller's list keeps its order. get(0) cannot fail
		// because l was checked to be non-empty.
		IEntity cheapest = (IEntity)((global::java.util.List)l.stream().sorted(EntityComparers.AscendingJoinedCost).collect(global::java.util.stream.Collectors.toList())).@get(0);
		double num = cheapest.getJoinedCost();
		// Result entities, whether old or new, whose joined cost is strictly below the reference.
		global::java.util.List list4 = (global::java.util.List)list.stream().filter(new CheaperThanPredicate(num)).collect(global::java.util.stream.Collectors.toList());
		global::java.util.List list5 = list4;
		if (list4.isEmpty())
		{
			return l;
		}
		// When every result entity beats the reference, the whole result is returned and the
		// reference entity is not added.
		if (list5.size() == list.size())
		{
			return list;
		}
		// The reference entity is not already in this subset, since its own cost is not below
		// itself.
		list5.add(cheapest);
		return list5;
	}

	public sealed override int getMaxAssignableProbabilityScore()
	{
		return maxAssignableProbabilityScore;
	}

	public sealed override void setMaxAssignableProbabilityScore(int i)
	{
		maxAssignableProbabilityScore = i;
	}

	public sealed override int getNumRequiredEntites()
	{
		return numRequiredEntities;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override string getTitle()
	{
		// For a wrapped class whose simple name is X, the title is "DynamicHybridX".
		return new global::java.lang.StringBuilder("DynamicHybrid").append(global::java.lang.Object.instancehelper_getClass(baseOperator).getSimpleName()).toString();
	}

	/// <summary>
	/// Created on the first call and kept in the static field for the reflective calls this class
	/// makes.
	/// </summary>
	internal static ikvm.@internal.CallerID GetCallerId()
	{
		if (callerId == null)
		{
			callerId = new CallerIdProvider();
		}
		return callerId;
	}

	private sealed class CallerIdProvider : ikvm.@internal.CallerID
	{
		internal CallerIdProvider()
		{
		}
	}

	private sealed class NotContainedPredicate : global::java.util.function.Predicate
	{
		private readonly global::java.util.List entities;

		internal NotContainedPredicate(global::java.util.List entities)
		{
			this.entities = entities;
		}

		public bool test(object obj)
		{
			return IsNotContained(entities, (IEntity)obj);
		}

		public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
		}

		public global::java.util.function.Predicate negate()
		{
			return global::java.util.function.Predicate.__DefaultMethods.negate(this);
		}

		public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
		}
	}

	private sealed class AssessConsumer : global::java.util.function.Consumer
	{
		private readonly DynamicHybridOperator owner;

		internal AssessConsumer(DynamicHybridOperator owner)
		{
			this.owner = owner;
		}

		public void accept(object obj)
		{
			owner.Assess((IEntity)obj);
		}

		public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
		{
			return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	private sealed class ReassessConsumer : global::java.util.function.Consumer
	{
		private readonly DynamicHybridOperator owner;

		internal ReassessConsumer(DynamicHybridOperator owner)
		{
			this.owner = owner;
		}

		public void accept(object obj)
		{
			owner.Reassess((IEntity)obj);
		}

		public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
		{
			return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	private sealed class CheaperThanPredicate : global::java.util.function.Predicate
	{
		private readonly double cost;

		internal CheaperThanPredicate(double cost)
		{
			this.cost = cost;
		}

		public bool test(object obj)
		{
			return IsCheaperThan(cost, (IEntity)obj);
		}

		public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
		}

		public global::java.util.function.Predicate negate()
		{
			return global::java.util.function.Predicate.__DefaultMethods.negate(this);
		}

		public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
		}
	}
}
