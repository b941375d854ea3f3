using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Linq;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.draravan.jopt.framework.body.scheme.helper
{
using MoreObjects = com.google.common.@base.MoreObjects;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractConstructionOptimizationAlgorithmConfig"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code ConstructionOptimizationAlgorithmConfig.builder()}.
	/// </para>
	/// </summary>
	[javax.annotation.ParametersAreNonnullByDefault, javax.annotation.CheckReturnValue]
	public sealed class ConstructionOptimizationAlgorithmConfig : AbstractConstructionOptimizationAlgorithmConfig
	{
	  private readonly AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithmValue;

	  private ConstructionOptimizationAlgorithmConfig(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
	  {
		this.algorithmValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(algorithm, "algorithm");
	  }

	  private ConstructionOptimizationAlgorithmConfig(ConstructionOptimizationAlgorithmConfig other, AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
	  {
		// No null check here, because every caller passes a value already checked: withAlgorithm
		// passes nextValue after requireNonNull, and build() runs only after the algorithm was set
		// through requireNonNull. The other argument is not used.
		this.algorithmValue = algorithm;
	  }

	  /// <summary>
	  /// Creates a builder for <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/> instances.
	  /// <para>
	  /// Use a new builder instance for each <seealso cref="Builder.build() built"/> instance.
	  /// </para>
	  /// </summary>
	  /// <returns> A new ConstructionOptimizationAlgorithmConfig builder </returns>
	  public static AlgorithmBuildStage builder()
	  {
		// Passes the marker as null only to reach the private constructor; each call returns a
		// fresh builder with the algorithm still unset.
		return new Builder(null);
	  }

	  private bool equalTo(ConstructionOptimizationAlgorithmConfig other)
	  {
		// algorithmValue is never null in a built instance, so equals can be called without a
		// guard.
		return algorithmValue.equals(other.algorithmValue);
	  }

	  /// <summary>
	  /// The algorithm represented by the configuration.
	  /// </summary>
	  /// <returns> The value of the {@code algorithm} attribute </returns>
	  public sealed override AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm()
	  {
		return algorithmValue;
	  }

	  /// <summary>
	  /// Returns copy of {@code this} with a new attribute value assigned to {@code algorithm()}.
	  /// A shallow reference equality check is used to prevent copying if the value is the same.
	  /// </summary>
	  /// <returns> A modified copy or the {@code this} object </returns>
	  public ConstructionOptimizationAlgorithmConfig withAlgorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm value)
	  {
		// The reference check runs before the null check. Passing null therefore throws, unless
		// the stored value were null, which the constructors never allow.
		if ((object) this.algorithmValue == (object) value)
		{
			return this;
		}
		AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm nextValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(value, "algorithm");
		// A new value that is equal but not the same object still returns this, so a copy is made
		// only when the value really changes.
		if (this.algorithmValue.equals(nextValue))
		{
			return this;
		}
		return new ConstructionOptimizationAlgorithmConfig(this, nextValue);
	  }

	  /// <summary>
	  /// This instance is equal to all instances of {@code ConstructionOptimizationAlgorithmConfig} that have equal attribute values.
	  /// </summary>
	  /// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
	  public sealed override bool equals([javax.annotation.Nullable] object another)
	  {
		if ((object) this == another)
		{
			return true;
		}
		// Only this exact sealed type can be equal, so a different subclass of the abstract config
		// is never equal even if it holds the same algorithm.
		return another is ConstructionOptimizationAlgorithmConfig && equalTo((ConstructionOptimizationAlgorithmConfig) another);
	  }

	  /// <summary>
	  /// Computes a hash code from attributes: {@code algorithm}.
	  /// </summary>
	  /// <returns> hashCode value </returns>
	  public sealed override int hashCode()
	  {
		int h = 5381;
		// Starts from 5381 and adds h*33 plus the algorithm's hash, so the result is 5381*33 +
		// algorithm.hashCode() = 177573 + that hash. Int overflow wraps silently, which is
		// harmless for a hash. Equal configs give equal hashes because both depend only on
		// algorithmValue.
		h += (h << 5) + algorithmValue.hashCode();
		return h;
	  }

	  /// <summary>
	  /// Prints the immutable value {@code ConstructionOptimizationAlgorithmConfig} with attribute values.
	  /// </summary>
	  /// <returns> A string representation of the value </returns>
	  public sealed override string toString()
	  {
		// omitNullValues never drops anything here, because algorithm is never null.
		return MoreObjects.toStringHelper("ConstructionOptimizationAlgorithmConfig").omitNullValues().add("algorithm", algorithmValue).toString();
	  }

	  /// <summary>
	  /// Construct a new immutable {@code ConstructionOptimizationAlgorithmConfig} instance. </summary>
	  /// <param name="algorithm"> The value for the {@code algorithm} attribute </param>
	  /// <returns> An immutable ConstructionOptimizationAlgorithmConfig instance </returns>
	  public static ConstructionOptimizationAlgorithmConfig of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
	  {

		return new ConstructionOptimizationAlgorithmConfig(algorithm);
	  }

	  /// <summary>
	  ///Creates an immutable copy of a <seealso cref="AbstractConstructionOptimizationAlgorithmConfig"/> value.
	  ///Uses accessors to get values to initialize the new immutable instance.
	  ///If an instance is already immutable, it is returned as is.
	  /// </summary>
	  /// <param name="instance"> The instance to copy </param>
	  /// <returns> A copied immutable ConstructionOptimizationAlgorithmConfig instance </returns>
	  public static ConstructionOptimizationAlgorithmConfig copyOf(AbstractConstructionOptimizationAlgorithmConfig instance)
	  {
		// An instance that is already immutable is returned as is. Any other subclass is rebuilt
		// from its accessor, which throws if that accessor returns null.
		if (instance is ConstructionOptimizationAlgorithmConfig)
		{
			return (ConstructionOptimizationAlgorithmConfig) instance;
		}
		return builder().algorithm(instance.algorithm()).build();
	  }

	  /// <summary>
	  /// The trailing marker argument gives this constructor a signature apart from the private
	  /// one. Builder.build() passes null for it and for the other instance.
	  /// </summary>
	  internal ConstructionOptimizationAlgorithmConfig(ConstructionOptimizationAlgorithmConfig arg0, AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm arg1, SyntheticAccessMarker arg2) : this(arg0, arg1)
	  {
	  }

	  internal sealed class SyntheticAccessMarker : java.lang.Object
	  {
		  private SyntheticAccessMarker()
		  {
		  }
	  }

	  /// <summary>
	  /// Builds instances of type <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
	  /// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
	  /// immutable instance.
	  /// <para><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
	  /// but instead used immediately to create instances.</em>
	  /// </para>
	  /// </summary>
	  public sealed class Builder : java.lang.Object, ConstructionOptimizationAlgorithmConfig.AlgorithmBuildStage, ConstructionOptimizationAlgorithmConfig.BuildFinal
	  {
		  private const long INIT_BIT_ALGORITHM = 1;

		  /// <summary>
		  /// A set bit marks a required attribute that is not yet given. It starts with the
		  /// algorithm bit set, and build() succeeds only once every bit is cleared.
		  /// </summary>
		  private long initBits = 0x1;

		  [javax.annotation.Nullable]
		  private AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithmValue;

		  private Builder()
		  {
		  }

		  internal Builder(ConstructionOptimizationAlgorithmConfig.SyntheticAccessMarker arg0) : this()
		  {
		  }

		  /// <summary>
		  /// Initializes the value for the <seealso cref="ConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/> attribute. * <p><em>If not set, this attribute is required.</em>
		  /// </summary>
		  /// <param name="algorithm"> The value for algorithm </param>
		  /// <returns> {@code this} builder for use in a chained invocation </returns>
		  public ConstructionOptimizationAlgorithmConfig.Builder algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
		  {
			// The builder is strict, so setting the algorithm a second time throws
			// IllegalStateException instead of overwriting the first value.
			checkNotIsSet(algorithmIsSet(), "algorithm");
			this.algorithmValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(algorithm, "algorithm");
			// Clearing the bit comes after the null check, so a rejected null leaves the attribute
			// unset and build() still fails.
			initBits &= ~INIT_BIT_ALGORITHM;
			return this;
		  }

		  /// <summary>
		  /// Builds a new <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
		  /// </summary>
		  /// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
		  /// <returns> An immutable instance of ConstructionOptimizationAlgorithmConfig </returns>
		  public ConstructionOptimizationAlgorithmConfig build()
		  {
			checkRequiredAttributes();
			// checkRequiredAttributes has already made sure algorithmValue is non-null, so the
			// constructor that skips the null check can be used here.
			return new ConstructionOptimizationAlgorithmConfig(null, algorithmValue, null);
		  }

		  private bool algorithmIsSet()
		  {
			return (initBits & INIT_BIT_ALGORITHM) == 0;
		  }

		  private static void checkNotIsSet(bool isSet, string name)
		  {
			if (isSet)
			{
				throw new IllegalStateException("Builder of ConstructionOptimizationAlgorithmConfig is strict, attribute is already set: " + name);
			}
		  }

		  private void checkRequiredAttributes()
		  {
			// Any bit still set means a required attribute is missing. The message lists each
			// missing name, here only "algorithm".
			if (initBits != 0)
			{
				throw new IllegalStateException(formatRequiredAttributesMessage());
			}
		  }

		  private string formatRequiredAttributesMessage()
		  {
			java.util.ArrayList attributes = new java.util.ArrayList();
			if (!algorithmIsSet())
			{
				attributes.add("algorithm");
			}
			return "Cannot build ConstructionOptimizationAlgorithmConfig, some of required attributes are not set " + attributes.toString();
		  }

		  /// <summary>
		  /// Bridges the staged interface to the strict setter. It is hidden from editor completion
		  /// so callers use algorithm() instead.
		  /// </summary>
		  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		  public ConstructionOptimizationAlgorithmConfig.BuildFinal SelectAlgorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm arg0)
		  {
			return this.algorithm(arg0);
		  }

		  /// <summary>
		  /// The staged interface returns BuildFinal, so after one algorithm call the chain from
		  /// builder() can only call build(). This makes it hard to set the value twice or skip it
		  /// when the staged types are used.
		  /// </summary>
		  ConstructionOptimizationAlgorithmConfig.BuildFinal ConstructionOptimizationAlgorithmConfig.AlgorithmBuildStage.algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm2)
		  {
			return SelectAlgorithm(algorithm2);
		  }
	  }

	  /// <summary>
	  /// Builder stage that requires the {@code algorithm} attribute.
	  /// </summary>
	  public interface AlgorithmBuildStage
	  {
		  /// <summary>
		  /// Initializes the value for the <seealso cref="ConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/> attribute. * <p><em>If not set, this attribute is required.</em>
		  /// </summary>
		  /// <param name="algorithm"> The value for algorithm </param>
		  /// <returns> {@code this} builder for use in a chained invocation </returns>
		  ConstructionOptimizationAlgorithmConfig.BuildFinal algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm);
	  }

	  /// <summary>
	  /// Final builder stage that creates the immutable instance.
	  /// </summary>
	  public interface BuildFinal
	  {
		  /// <summary>
		  /// Builds a new <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
		  /// </summary>
		  /// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
		  /// <returns> An immutable instance of ConstructionOptimizationAlgorithmConfig </returns>
		  ConstructionOptimizationAlgorithmConfig build();
	  }
	}

}
