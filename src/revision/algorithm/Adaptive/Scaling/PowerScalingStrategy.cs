/*
 * Builds clamping multiplier functions for weight values. CreateScaler folds a list of Double
 * values into their geometric mean and raises it to the power 0.01. It returns a Function that
 * multiplies each input by that fixed scale. CreateOffset instead returns a Function that
 * multiplies each input by the list's first element. Both kinds of result are kept between 0.001
 * and a cap, which is 150 when the algorithm is a SimulatedAnnealing and 1500 otherwise. The
 * nested classes only route to the static helpers, so no state is shared between calls.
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
	public sealed class PowerScalingStrategy : java.lang.Object, IScalingFactory
	{
		private const double DefaultUpperBound = 1500.0;

		private const double AnnealingUpperBound = 150.0;

		private const double LowerBound = 0.001;

		private static double Multiply(double left, double right)
		{
			return left * right;
		}

		/// <summary>
		/// Multiplies value by scale, lifts anything under 0.001 to 0.001, then cuts anything over
		/// upperBound down to upperBound. The upper check runs second, so it wins if upperBound
		/// were below 0.001. Example: scale 1.014 and value 100 give 101.4, which is returned
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Double ScaleAndClamp(double scale, double upperBound, Double value)
		{
			double scaled = value.doubleValue() * scale;
			double result = scaled;
			if (scaled < 0.001)
			{
				result = 0.001;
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
		/// Works like ScaleAndClamp, but reads the factor from factors.get(0) on every call, so
		/// later elements are ignored. An empty list fails here, when the function is applied, not
		/// when it is built. Example: first factor 2.5 and value 1000 give 2500, clamped to 1500,
		/// or to 150 under annealing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Double ScaleByFirstAndClamp(List factors, double upperBound, Double value)
		{
			double scaled = value.doubleValue() * ((Double)factors.get(0)).doubleValue();
			double result = scaled;
			if (scaled < 0.001)
			{
				result = 0.001;
			}
			if (result > upperBound)
			{
				result = upperBound;
			}
			return new Double(result);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PowerScalingStrategy()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Function CreateScaler(IOptimizationAlgorithm ioa, List values)
		{
			// Geometric mean is the product of all values, then the n-th root. Example: [2, 8]
			// gives 16, and 16^(1/2) = 4. A long or large list can overflow the product to
			// infinity, which drives every positive result to the upper bound.
			double geometricMean = FastMath.pow(values.stream().mapToDouble((ToDoubleFunction)new ValueExtractor()).reduce((DoubleBinaryOperator)new ProductReducer()).orElse(1f), 1.0 / (double)values.size());
			// The exponent 0.01 damps the mean strongly: a mean of 4 becomes about 1.014.
			double scale = FastMath.pow(geometricMean, 0.01);
			// This is an is-check, so subclasses of SimulatedAnnealing also get the 150 cap.
			double upperBound = ((!(ioa is SimulatedAnnealing)) ? 1500.0 : 150.0);
			return (Function)(object)new ScaleMapper(scale, upperBound);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Function CreateOffset(IOptimizationAlgorithm ioa, List values)
		{
			double upperBound = ((!(ioa is SimulatedAnnealing)) ? 1500.0 : 150.0);
			return (Function)(object)new ListScaleMapper(values, upperBound);
		}

		/// <summary>
		/// Unboxes each list element; an element that is not a Double fails the cast and aborts the
		/// stream.
		/// </summary>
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

		/// <summary>
		/// Reduction step for the product. With no elements, reduce is empty and orElse supplies 1.
		/// </summary>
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
		/// Captures the scale computed once in CreateScaler; every apply call reuses it.
		/// </summary>
		private sealed class ScaleMapper : Function
		{
			private readonly double scale;

			private readonly double upperBound;

			internal ScaleMapper(double scale, double upperBound)
			{
				this.scale = scale;
				this.upperBound = upperBound;
			}

			public object apply(object value)
			{
				return ScaleAndClamp(scale, upperBound, (Double)value);
			}

			/// <summary>
			/// Delegates to the Java Function default methods, so chaining behaves as for any Java
			/// Function.
			/// </summary>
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
			private readonly List factors;

			private readonly double upperBound;

			internal ListScaleMapper(List factors, double upperBound)
			{
				this.factors = factors;
				this.upperBound = upperBound;
			}

			public object apply(object value)
			{
				return ScaleByFirstAndClamp(factors, upperBound, (Double)value);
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
