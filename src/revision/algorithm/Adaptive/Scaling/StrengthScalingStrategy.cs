/*
 * Builds the same two kinds of clamping multipliers, with the exponent held per instance.
 * CreateScaler takes the geometric mean of the values, raises it to strength and wraps the result
 * in a Function. CreateOffset wraps a Function that multiplies by the list's first element.
 * Results are clamped between lowerBound and a cap chosen by whether the algorithm is a
 * SimulatedAnnealing. The mapper classes keep a reference to the owning instance, because clamping
 * reads its lowerBound field when the function is applied.
 */
using ikvm.runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;
using com.draravan.jopt.revision.algorithm.Annealing;

namespace com.draravan.jopt.revision.algorithm.Adaptive.Scaling
{
	public sealed class StrengthScalingStrategy : java.lang.Object, IScalingFactory
	{
		/// <summary>
		/// Cap for any algorithm that is not a SimulatedAnnealing; the constructor sets it to 1500.
		/// </summary>
		private double defaultUpperBound;

		/// <summary>
		/// Cap for SimulatedAnnealing instances; set to 150.
		/// </summary>
		private double annealingUpperBound;

		/// <summary>
		/// Floor for every produced value; set to 0.001.
		/// </summary>
		private double lowerBound;

		/// <summary>
		/// Exponent applied to the geometric mean in CreateScaler; it is positive whenever
		/// construction succeeds.
		/// </summary>
		private double strength;

		/// <summary>
		/// Forwards to the four-argument constructor with strength 0.001 and the default bounds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private StrengthScalingStrategy(double strength)
			: this(0.001, 1500.0, 150.0, 0.001)
		{
		}

		/// <summary>
		/// Rejects a strength of zero or below with IllegalStateException. Otherwise it stores
		/// strength and sets the three bounds from literals to 1500, 150 and 0.001.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private StrengthScalingStrategy(double strength, double defaultLimit, double annealingLimit, double minimum)
		{
			if (!(strength <= 0.0))
			{
				defaultUpperBound = 1500.0;
				annealingUpperBound = 150.0;
				lowerBound = 0.001;
				this.strength = strength;
				return;
			}

			string message = "Strength needs to be positive and greater zero.";

			throw new IllegalStateException(message);
		}

		private static double Multiply(double left, double right)
		{
			return left * right;
		}

		/// <summary>
		/// Multiplies and clamps like ScaleByFirstAndClamp, but with the floor taken from this
		/// instance's lowerBound. Example: scale 2 and value 0.0002 give 0.0004, which is raised to
		/// 0.001.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Double ScaleAndClamp(double scale, double upperBound, Double value)
		{
			double scaled = value.doubleValue() * scale;
			double result = scaled;
			if (scaled < lowerBound)
			{
				result = lowerBound;
			}
			if (result > upperBound)
			{
				result = upperBound;
			}
			return new Double(result);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double ToDouble(Double value)
		{
			return value.doubleValue();
		}

		/// <summary>
		/// Re-reads the factor from factors.get(0) on each call; an empty list throws only when the
		/// Function is applied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Double ScaleByFirstAndClamp(List factors, double upperBound, Double value)
		{
			double scaled = value.doubleValue() * ((Double)factors.get(0)).doubleValue();
			double result = scaled;
			if (scaled < lowerBound)
			{
				result = lowerBound;
			}
			if (result > upperBound)
			{
				result = upperBound;
			}
			return new Double(result);
		}

		/// <summary>
		/// Public entry point; through the one-argument constructor it ends up with strength 0.001.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StrengthScalingStrategy()
			: this(0.001)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Function CreateScaler(IOptimizationAlgorithm ioa, List values)
		{
			// Geometric mean: for values [2, 8] the product is 16 and its square root is 4.
			// orElse(1f) covers an empty stream.
			double geometricMean = FastMath.pow(values.stream().mapToDouble((ToDoubleFunction)new ValueExtractor()).reduce((DoubleBinaryOperator)new ProductReducer()).orElse(1f), 1.0 / (double)values.size());
			// Strength sets the damping: a mean of 4 with strength 0.5 gives 2, and with the
			// default 0.001 it gives about 1.0014.
			double scale = FastMath.pow(geometricMean, strength);
			double upperBound = ((!(ioa is SimulatedAnnealing)) ? ((double)defaultUpperBound) : ((double)annealingUpperBound));
			return new ScaleMapper(this, scale, upperBound);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Function CreateOffset(IOptimizationAlgorithm ioa, List values)
		{
			double upperBound = ((!(ioa is SimulatedAnnealing)) ? ((double)defaultUpperBound) : ((double)annealingUpperBound));
			return new ListScaleMapper(this, values, upperBound);
		}

		private sealed class ValueExtractor : ToDoubleFunction
		{
			internal ValueExtractor()
			{
			}

			public double applyAsDouble(object value)
			{
				return ToDouble((Double)value);
			}
		}

		private sealed class ProductReducer : DoubleBinaryOperator
		{
			internal ProductReducer()
			{
			}

			public double applyAsDouble(double left, double right)
			{
				return Multiply(left, right);
			}
		}

		/// <summary>
		/// Holds owner so apply can read lowerBound; scale and cap are fixed when CreateScaler
		/// runs.
		/// </summary>
		private sealed class ScaleMapper : Function
		{
			private readonly StrengthScalingStrategy owner;

			private readonly double scale;

			private readonly double upperBound;

			internal ScaleMapper(StrengthScalingStrategy owner, double scale, double upperBound)
			{
				this.owner = owner;
				this.scale = scale;
				this.upperBound = upperBound;
			}

			public object apply(object value)
			{
				return owner.ScaleAndClamp(scale, upperBound, (Double)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ListScaleMapper : Function
		{
			private readonly StrengthScalingStrategy owner;

			private readonly List factors;

			private readonly double upperBound;

			internal ListScaleMapper(StrengthScalingStrategy owner, List factors, double upperBound)
			{
				this.owner = owner;
				this.factors = factors;
				this.upperBound = upperBound;
			}

			public object apply(object value)
			{
				return owner.ScaleByFirstAndClamp(factors, upperBound, (Double)value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
