/*
 * Builds Double-to-Double functions that multiply their input by a factor and clamp the product
 * into the range 0.1 to 1500. CreateScaler collapses a list of factors into one multiplier, the
 * hundredth root of their geometric mean, and fixes it inside a ClampedScaler. CreateOffset
 * returns a FirstValueScaler that multiplies by whatever the list holds at index 0 each time it is
 * applied. UnboxValue and MultiplyOperator unbox and multiply inside the stream reduction that
 * forms the product of the factors.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.revision.algorithm;
using java.util.function;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.revision.algorithm.Adaptive.Scaling
{
  [SourceFile(null)]
  public sealed class ClampedScalingStrategy : java.lang.Object, IScalingFactory
  {
    /// <summary>
    /// Upper bound of the range that both scalers clamp into.
    /// </summary>
    private const double MaxFactor = 1500.0;
    /// <summary>
    /// Lower bound of the clamped range; products below it are raised to it.
    /// </summary>
    private const double MinFactor = 0.1;
    private const double Threshold = 100.0;

    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static double Multiply(double left, double right)
    {
      return (double) left * (double) right;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static java.lang.Double ScaleClamped(double factor, java.lang.Double value)
    {
      // Example: factor 1.014 and value 50 give about 50.7, which lies inside the range and is
      // returned unchanged.
      double x = value.doubleValue() * (double) factor;
      double num = x;
      // A NaN product fails both comparisons and is returned as NaN. Products below 0.1, including
      // negative ones, become 0.1: value -3 with factor 2 gives 0.1.
      if (x < 0.1)
        num = 0.1;
      // Any product above 1500 also exceeds 100, so every product over 1500 is capped: value 1000
      // with factor 2 gives 2000, returned as 1500.
      if (num > 100.0 && num > 1500.0)
        num = 1500.0;
      return java.lang.Double.valueOf(num);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static double Unbox(java.lang.Double value)
    {
      return value.doubleValue();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static java.lang.Double ScaleByFirstClamped(java.util.List factors, java.lang.Double value)
    {
      // The first factor is read at call time, so an empty list fails here rather than when the
      // scaler is created, and later edits to the list change the result. Example: first factor
      // 0.5 and value 0.1 give 0.05, which the check below raises to 0.1.
      double x = value.doubleValue() * ((java.lang.Double) factors.get(0)).doubleValue();
      double num = x;
      if (x < 0.1)
        num = 0.1;
      if (num > 100.0 && num > 1500.0)
        num = 1500.0;
      return java.lang.Double.valueOf(num);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ClampedScalingStrategy()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/util/List<Ljava/lang/Double;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;")]
    public Function CreateScaler(IOptimizationAlgorithm optimizationAlgorithm, java.util.List factors)
    {
      // Geometric mean of the factors. Example: 2 and 8 give sqrt(16) = 4. An empty list gives
      // 1.0. A negative product with an even count yields NaN.
      double num = factors.isEmpty() ? 1.0 : FastMath.pow(factors.stream().mapToDouble((ToDoubleFunction) new ClampedScalingStrategy.UnboxValue()).reduce((DoubleBinaryOperator) new ClampedScalingStrategy.MultiplyOperator()).orElse(1.0), 1.0 / (double) factors.size());
      // The hundredth root pulls the multiplier very close to 1: a mean of 4 becomes about 1.014,
      // a mean of 0.25 about 0.986, and the 1.0 of an empty list stays 1.0. A NaN mean stays NaN,
      // and every input then maps to NaN through the clamp.
      double pow = FastMath.pow(num, 0.01);
      // The multiplier is fixed here, so later changes to the factor list do not affect this
      // scaler.
      return (Function) new ClampedScalingStrategy.ClampedScaler(pow);
    }

    [Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/util/List<Ljava/lang/Double;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Function CreateOffset(IOptimizationAlgorithm optimizationAlgorithm, java.util.List factors)
    {
      // Keeps the list itself rather than a derived value, so its first element is read on each
      // apply.
      return (Function) new ClampedScalingStrategy.FirstValueScaler(factors);
    }

    internal sealed class UnboxValue : java.util.function.ToDoubleFunction
    {
      internal UnboxValue()
      {
      }

      public double applyAsDouble(object value)
      {
        return ClampedScalingStrategy.Unbox((java.lang.Double) value);
      }
    }

    /// <summary>
    /// Combines factors pairwise during the reduction; an empty stream never calls it, and orElse
    /// supplies 1.0 instead.
    /// </summary>
    internal sealed class MultiplyOperator : java.util.function.DoubleBinaryOperator
    {
      internal MultiplyOperator()
      {
      }

      public double applyAsDouble(double left, double right)
      {
        return ClampedScalingStrategy.Multiply(left, right);
      }
    }

    /// <summary>
    /// Applies ScaleClamped with the multiplier fixed at construction.
    /// </summary>
    internal sealed class ClampedScaler : java.util.function.Function
    {
      private readonly double factor;

      internal ClampedScaler(double factor)
      {
        this.factor = factor;
      }

      public object apply(object value)
      {
        return (object) ClampedScalingStrategy.ScaleClamped(this.factor, (java.lang.Double) value);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Double;>;)Ljava/util/function/Function<TV;Ljava/lang/Double;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Double;+TV;>;)Ljava/util/function/Function<Ljava/lang/Double;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }

    /// <summary>
    /// Applies ScaleByFirstClamped against the list it was built with.
    /// </summary>
    internal sealed class FirstValueScaler : java.util.function.Function
    {
      private readonly java.util.List factors;

      internal FirstValueScaler(java.util.List factors)
      {
        this.factors = factors;
      }

      public object apply(object value)
      {
        return (object) ClampedScalingStrategy.ScaleByFirstClamped(this.factors, (java.lang.Double) value);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-TV;+Ljava/lang/Double;>;)Ljava/util/function/Function<TV;Ljava/lang/Double;>;")]
      public Function compose(Function before)
      {
        return Function.__DefaultMethods.compose((Function) this, before);
      }

      [Signature("<V:Ljava/lang/Object;>(Ljava/util/function/Function<-Ljava/lang/Double;+TV;>;)Ljava/util/function/Function<Ljava/lang/Double;TV;>;")]
      public Function andThen(Function after)
      {
        return Function.__DefaultMethods.andThen((Function) this, after);
      }
    }
  }
}
