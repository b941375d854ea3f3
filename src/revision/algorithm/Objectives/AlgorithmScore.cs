/*
 * Builds per-item score settings and scores optimization algorithms, for subclasses that supply a
 * name, a list of weight items and a scoring function. ScoreFor runs the subclass's function on an
 * algorithm and unboxes its java.lang.Double result. StreamResults lazily turns each item into a
 * WeightAssignment resolved against a PropertyProviderHelper. ApplyDefaultScore gives every item a
 * function that returns one fixed score whatever its input. The private nested classes are the
 * Java Function and Consumer objects passed to the stream and forEach calls, each holding the
 * helper or value it needs.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;

namespace com.draravan.jopt.revision.algorithm.Objectives;

public abstract class AlgorithmScore : java.lang.Object
{
	public abstract string Name();

	public abstract com.google.common.collect.ImmutableList Items();

	/// <summary>
	/// ScoreFor casts this function's result to java.lang.Double and unboxes it, so the function
	/// must return that type; a null result fails when unboxed.
	/// </summary>
	internal abstract java.util.function.Function ScoreFunction();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AlgorithmScore()
		: base()
	{
	}

	/// <summary>
	/// The second argument is ignored, so the result is fixed: with value 0.5, every input,
	/// including null, maps to 0.5.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static java.lang.Double ConstantValue(double value, java.lang.Double ignored)
	{
		return java.lang.Double.valueOf(value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ApplyConstant(PropertyProviderHelper helper, double value, WeightItem item)
	{
		// Each call builds a new ConstantScoreFunction, so items do not share one function
		// instance.
		item.ApplyFunction(helper, (java.util.function.Function)new ConstantScoreFunction(value));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static WeightAssignment ResolveItem(PropertyProviderHelper helper, WeightItem item)
	{
		// The cast requires every item reaching StreamResults to be a PropertyObjective; any other
		// item type throws when the stream reaches that element.
		return ((PropertyObjective)item).Resolve(helper);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ApplyFunctionToItem(PropertyProviderHelper helper, java.util.function.Function function, WeightItem item)
	{
		item.ApplyFunction(helper, function);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public java.util.stream.Stream StreamResults(PropertyProviderHelper helper)
	{
		// The map is lazy, so no item is resolved until a terminal operation runs on the returned
		// stream, and resolution then uses the helper passed here.
		return Items().stream().map((java.util.function.Function)new HelperApplyFunction(helper));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ScoreFor(IOptimizationAlgorithm algorithm)
	{
		// For example, a function that returns Double 3.0 for this algorithm makes ScoreFor return
		// 3.0.
		return ((java.lang.Double)ScoreFunction().apply(algorithm)).doubleValue();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyFunctionToAll(PropertyProviderHelper helper, java.util.function.Function function)
	{
		// Applies the same function, with the same helper, to each item in list order.
		Items().forEach((java.util.function.Consumer)new HelperForEachConsumer(helper, function));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyDefaultScore(PropertyProviderHelper helper, double score)
	{
		// With score 1.0, each item receives a function that returns 1.0 for any current value,
		// which replaces whatever scoring that item had.
		Items().forEach((java.util.function.Consumer)new DefaultScoreConsumer(helper, score));
	}

	/// <summary>
	/// Holds the helper so the stream's map step can resolve each item; compose and andThen defer
	/// to the standard Java default behaviour.
	/// </summary>
	private sealed class HelperApplyFunction : java.util.function.Function
	{
		private readonly PropertyProviderHelper helper;

		internal HelperApplyFunction(PropertyProviderHelper helper)
		{
			this.helper = helper;
		}

		public object apply(object item)
		{
			return AlgorithmScore.ResolveItem(helper, (WeightItem)item);
		}

		public java.util.function.Function compose(java.util.function.Function other)
		{
			return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, other);
		}

		public java.util.function.Function andThen(java.util.function.Function other)
		{
			return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, other);
		}
	}

	private sealed class HelperForEachConsumer : java.util.function.Consumer
	{
		private readonly PropertyProviderHelper helper;

		private readonly java.util.function.Function function;

		internal HelperForEachConsumer(PropertyProviderHelper helper, java.util.function.Function function)
		{
			this.helper = helper;
			this.function = function;
		}

		public void accept(object item)
		{
			AlgorithmScore.ApplyFunctionToItem(helper, function, (WeightItem)item);
		}

		public java.util.function.Consumer andThen(java.util.function.Consumer other)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, other);
		}
	}

	/// <summary>
	/// Carries the helper and the fixed score into forEach, so ApplyDefaultScore can give each item
	/// its own constant function.
	/// </summary>
	private sealed class DefaultScoreConsumer : java.util.function.Consumer
	{
		private readonly PropertyProviderHelper helper;

		private readonly double value;

		internal DefaultScoreConsumer(PropertyProviderHelper helper, double value)
		{
			this.helper = helper;
			this.value = value;
		}

		public void accept(object item)
		{
			AlgorithmScore.ApplyConstant(helper, value, (WeightItem)item);
		}

		public java.util.function.Consumer andThen(java.util.function.Consumer other)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, other);
		}
	}

	/// <summary>
	/// A Function that returns its stored value and ignores its input.
	/// </summary>
	private sealed class ConstantScoreFunction : java.util.function.Function
	{
		private readonly double value;

		internal ConstantScoreFunction(double value)
		{
			this.value = value;
		}

		public object apply(object current)
		{
			return AlgorithmScore.ConstantValue(value, (java.lang.Double)current);
		}

		public java.util.function.Function compose(java.util.function.Function other)
		{
			return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, other);
		}

		public java.util.function.Function andThen(java.util.function.Function other)
		{
			return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, other);
		}
	}
}
