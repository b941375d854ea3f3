using System;

namespace com.draravan.jopt.config.types
{
  /// <summary>
  /// Immutable value telling whether the start reduction time is included in the working time.
  /// </summary>
  [javax.annotation.ParametersAreNonnullByDefault]
  [javax.annotation.CheckReturnValue]
  public sealed class StartReductionTimeIncludeDefinition
      : OptimizationConfigBase.StartReductionTimeIncludeDefinitionBase
  {
    private readonly bool reductionTimeIncludedInWorkingTime;

    /// <returns>The value of the <c>isReductionTimeIncludedInWorkingTime</c> attribute</returns>
    [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeIncludedInWorkingTime")]
    public sealed override bool isReductionTimeIncludedInWorkingTime() {
      return reductionTimeIncludedInWorkingTime;
    }

    /// <summary>
    /// Construct a new immutable <c>StartReductionTimeIncludeDefinition</c> instance.
    /// </summary>
    /// <param name="isReductionTimeIncludedInWorkingTime">The value for the <c>isReductionTimeIncludedInWorkingTime</c> attribute</param>
    /// <returns>An immutable StartReductionTimeIncludeDefinition instance</returns>
    public static StartReductionTimeIncludeDefinition of(bool isReductionTimeIncludedInWorkingTime) {
      return new StartReductionTimeIncludeDefinition(isReductionTimeIncludedInWorkingTime);
    }

    private StartReductionTimeIncludeDefinition(bool isReductionTimeIncludedInWorkingTime) {
      this.reductionTimeIncludedInWorkingTime = isReductionTimeIncludedInWorkingTime;
    }

    /// <summary>
    /// Creates a builder for <see cref="StartReductionTimeIncludeDefinition"/>.
    /// </summary>
    /// <returns>A new StartReductionTimeIncludeDefinition builder</returns>
    public static StartReductionTimeIncludeDefinition.Builder builder() {
      return new StartReductionTimeIncludeDefinition.Builder();
    }

    private bool equalTo(StartReductionTimeIncludeDefinition another) {
      if (reductionTimeIncludedInWorkingTime != another.reductionTimeIncludedInWorkingTime) return false;
      return true;
    }

    /// <summary>
    /// Copy the current instance and apply a new value for the <c>isReductionTimeIncludedInWorkingTime</c> attribute.
    /// </summary>
    /// <param name="isReductionTimeIncludedInWorkingTime">The new value</param>
    /// <returns>This instance if the value is unchanged, otherwise a new instance</returns>
    public StartReductionTimeIncludeDefinition withIsReductionTimeIncludedInWorkingTime(bool isReductionTimeIncludedInWorkingTime) {
      // Returning the same instance when the flag is unchanged avoids an allocation, and it is
      // safe because instances are immutable.
      if (this.reductionTimeIncludedInWorkingTime == isReductionTimeIncludedInWorkingTime) {
        return this;
      }
      return new StartReductionTimeIncludeDefinition(isReductionTimeIncludedInWorkingTime);
    }

    /// <summary>
    /// This instance is equal to all instances of <c>StartReductionTimeIncludeDefinition</c> that have
    /// equal attribute values.
    /// </summary>
    /// <returns><c>true</c> if <c>this</c> is equal to <c>another</c> instance</returns>
    public sealed override bool equals([javax.annotation.Nullable] object another) {
      if ((object)this == another) return true;
      return another is StartReductionTimeIncludeDefinition
          && equalTo((StartReductionTimeIncludeDefinition) another);
    }

    /// <summary>
    /// Computes a hash code from attributes of <c>StartReductionTimeIncludeDefinition</c>.
    /// </summary>
    /// <returns>hashCode value</returns>
    public sealed override int hashCode() {
      int h = 5381;
      // Seeding with 5381 and adding (h << 5) multiplies by 33 at each step, so the single flag
      // gives either 5381 * 33 + 1231 or 5381 * 33 + 1237, using the Java Boolean hash values.
      h += (h << 5) + com.google.common.primitives.Booleans.hashCode(reductionTimeIncludedInWorkingTime);
      return h;
    }

    /// <summary>
    /// Prints the immutable value <c>StartReductionTimeIncludeDefinition</c>.
    /// </summary>
    /// <returns>A string representation of the value</returns>
    public sealed override string toString() {
      return com.google.common.@base.MoreObjects
          .toStringHelper("StartReductionTimeIncludeDefinition")
          .omitNullValues()
          .add("isReductionTimeIncludedInWorkingTime", reductionTimeIncludedInWorkingTime)
          .toString();
    }

    /// <summary>
    /// Builds an instance from the values collected by the JSON input.
    /// </summary>
    [Obsolete]
    [com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
    internal static StartReductionTimeIncludeDefinition fromJson(IncludeJsonInput json) {
      StartReductionTimeIncludeDefinition.Builder builder = StartReductionTimeIncludeDefinition.builder();
      // A missing JSON property leaves the builder bit set, so build throws IllegalStateException
      // instead of defaulting the flag to false.
      if (json.isIncludeSet) {
        builder.isReductionTimeIncludedInWorkingTime(json.includeFlag);
      }
      return builder.build();
    }

    /// <summary>
    /// Creates an immutable copy of a <c>StartReductionTimeIncludeDefinitionBase</c> value.
    /// If an instance is already immutable, it is returned as is.
    /// </summary>
    /// <param name="instance">The instance to copy</param>
    /// <returns>A copied immutable StartReductionTimeIncludeDefinition instance</returns>
    internal static StartReductionTimeIncludeDefinition copyOf(OptimizationConfigBase.StartReductionTimeIncludeDefinitionBase instance) {
      // An instance that is already this immutable type is shared as is, and any other
      // implementation is read through its accessors into a new value.
      if ((object)instance is StartReductionTimeIncludeDefinition) {
        return (StartReductionTimeIncludeDefinition)(object)instance;
      }
      return StartReductionTimeIncludeDefinition.builder()
          .from(instance)
          .build();
    }

    /// <summary>
    /// Builds instances of type <see cref="StartReductionTimeIncludeDefinition"/>.
    /// Initialize attributes and then invoke the <see cref="build"/> method to create an
    /// immutable instance.
    /// <c>Builder</c> is not thread-safe and generally should not be stored in a field or collection,
    /// but instead used immediately to create instances.
    /// </summary>
    public sealed class Builder : java.lang.Object {
      private const long INIT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_WORKING_TIME = 0x1L;
      /// <summary>
      /// Each required attribute owns one bit, and the bit is cleared when its setter runs, so a
      /// non-zero value at build time means something was never set.
      /// </summary>
      private long initBits = 0x1L;

      private bool reductionTimeIncludedInWorkingTime;

      internal Builder() {
      }

      /// <summary>
      /// Lists only the attributes whose bits are still set, for use in the exception thrown by
      /// build.
      /// </summary>
      private string formatRequiredAttributesMessage() {
        java.util.List attributes = new java.util.ArrayList();
        if ((initBits & INIT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_WORKING_TIME) != 0) attributes.add("isReductionTimeIncludedInWorkingTime");
        return "Cannot build StartReductionTimeIncludeDefinition, some of required attributes are not set " + attributes;
      }

      /// <summary>
      /// Fill a builder with attribute values from the provided <c>StartReductionTimeIncludeDefinitionBase</c> instance.
      /// Regular attribute values will be replaced with those from the given instance.
      /// </summary>
      /// <param name="instance">The instance from which to copy values</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      internal Builder from(OptimizationConfigBase.StartReductionTimeIncludeDefinitionBase instance) {
        java.util.Objects.requireNonNull(instance, "instance");
        isReductionTimeIncludedInWorkingTime(instance.isReductionTimeIncludedInWorkingTime());
        return this;
      }

      /// <summary>
      /// Initializes the value for the <c>isReductionTimeIncludedInWorkingTime</c> attribute.
      /// </summary>
      /// <param name="isReductionTimeIncludedInWorkingTime">The value for isReductionTimeIncludedInWorkingTime</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeIncludedInWorkingTime")]
      public Builder isReductionTimeIncludedInWorkingTime(bool isReductionTimeIncludedInWorkingTime) {
        this.reductionTimeIncludedInWorkingTime = isReductionTimeIncludedInWorkingTime;
        // Clearing the bit records that the flag was given, which matters because false is also
        // the default for an unset bool.
        initBits &= ~INIT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_WORKING_TIME;
        return this;
      }

      /// <summary>
      /// Fill a builder with attribute values from the provided <c>StartReductionTimeIncludeDefinition</c> instance.
      /// </summary>
      /// <param name="instance">The instance from which to copy values</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      public Builder from(StartReductionTimeIncludeDefinition instance) {
        return from((OptimizationConfigBase.StartReductionTimeIncludeDefinitionBase) instance);
      }

      /// <summary>
      /// Builds a new <see cref="StartReductionTimeIncludeDefinition"/>.
      /// </summary>
      /// <returns>An immutable instance of StartReductionTimeIncludeDefinition</returns>
      /// <exception cref="java.lang.IllegalStateException">if any required attributes are missing</exception>
      public StartReductionTimeIncludeDefinition build() {
        // Building with a missing attribute fails with a message that names it, rather than
        // producing a default value.
        if (initBits != 0) {
          throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
        }
        return new StartReductionTimeIncludeDefinition(reductionTimeIncludedInWorkingTime);
      }
    }

    /// <summary>
    /// Collects the JSON properties before they are turned into a <see cref="StartReductionTimeIncludeDefinition"/>.
    /// </summary>
    [Obsolete]
    [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
    [com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
    internal sealed class IncludeJsonInput : OptimizationConfigBase.StartReductionTimeIncludeDefinitionBase {
      /// <summary>
      /// These fields are only filled by the JSON setter below, and isIncludeSet tells an explicit
      /// false apart from an absent property.
      /// </summary>
      internal bool includeFlag;
      internal bool isIncludeSet;

      internal IncludeJsonInput() {
      }

      [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeIncludedInWorkingTime")]
      private void __sneak_isReductionTimeIncludedInWorkingTime(bool isReductionTimeIncludedInWorkingTime) {
        this.includeFlag = isReductionTimeIncludedInWorkingTime;
        this.isIncludeSet = true;
      }

      /// <summary>
      /// This input type exists only to collect JSON values, so reading it through the base
      /// accessor always throws.
      /// </summary>
      public sealed override bool isReductionTimeIncludedInWorkingTime() { throw new java.lang.UnsupportedOperationException(); }
    }
  }
}
