using System;

namespace com.draravan.jopt.config.types
{
  /// <summary>
  /// Immutable value holding the maximal start reduction time of a route pillar and whether
  /// it is only used for driving.
  /// </summary>
  [javax.annotation.ParametersAreNonnullByDefault]
  [javax.annotation.CheckReturnValue]
  [com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
  public sealed class StartReductionTimePillarDefinition
      : OptimizationConfigBase.StartReductionTimePillarDefinitionBase
  {
    private readonly java.time.Duration maxRouteStartReductionTimePillarValue;
    private readonly bool reductionTimeOnlyUsedForDrivingPillar;

    /// <returns>The value of the <c>isReductionTimeOnlyUsedForDrivingPillar</c> attribute</returns>
    [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeOnlyUsedForDrivingPillar")]
    public sealed override bool isReductionTimeOnlyUsedForDrivingPillar() {
      return reductionTimeOnlyUsedForDrivingPillar;
    }

    /// <returns>The value of the <c>maxRouteStartReductionTimePillar</c> attribute</returns>
    [com.fasterxml.jackson.annotation.JsonProperty("maxRouteStartReductionTimePillar")]
    [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
    public sealed override java.time.Duration maxRouteStartReductionTimePillar() {
      return maxRouteStartReductionTimePillarValue;
    }

    /// <summary>
    /// Construct a new immutable <c>StartReductionTimePillarDefinition</c> instance.
    /// </summary>
    /// <param name="maxRouteStartReductionTimePillar">The value for the <c>maxRouteStartReductionTimePillar</c> attribute</param>
    /// <param name="isReductionTimeOnlyUsedForDrivingPillar">The value for the <c>isReductionTimeOnlyUsedForDrivingPillar</c> attribute</param>
    /// <returns>An immutable StartReductionTimePillarDefinition instance</returns>
    public static StartReductionTimePillarDefinition of(java.time.Duration maxRouteStartReductionTimePillar, bool isReductionTimeOnlyUsedForDrivingPillar) {
      return new StartReductionTimePillarDefinition(maxRouteStartReductionTimePillar, isReductionTimeOnlyUsedForDrivingPillar);
    }

    /// <summary>
    /// The original argument is ignored, and this constructor skips the null check, so every caller
    /// must pass a non-null duration.
    /// </summary>
    private StartReductionTimePillarDefinition(StartReductionTimePillarDefinition original, java.time.Duration maxRouteStartReductionTimePillar, bool isReductionTimeOnlyUsedForDrivingPillar) {
      this.maxRouteStartReductionTimePillarValue = maxRouteStartReductionTimePillar;
      this.reductionTimeOnlyUsedForDrivingPillar = isReductionTimeOnlyUsedForDrivingPillar;
    }

    private StartReductionTimePillarDefinition(java.time.Duration maxRouteStartReductionTimePillar, bool isReductionTimeOnlyUsedForDrivingPillar) {
      // This is the only constructor that enforces a non-null duration, and it is used by the
      // public of factory.
      this.maxRouteStartReductionTimePillarValue = (java.time.Duration) java.util.Objects.requireNonNull(maxRouteStartReductionTimePillar, "maxRouteStartReductionTimePillar");
      this.reductionTimeOnlyUsedForDrivingPillar = isReductionTimeOnlyUsedForDrivingPillar;
    }

    /// <summary>
    /// Creates a builder for <see cref="StartReductionTimePillarDefinition"/>.
    /// </summary>
    /// <returns>A new StartReductionTimePillarDefinition builder</returns>
    public static StartReductionTimePillarDefinition.Builder builder() {
      return new StartReductionTimePillarDefinition.Builder();
    }

    private bool equalTo(StartReductionTimePillarDefinition another) {
      if (!maxRouteStartReductionTimePillarValue.equals(another.maxRouteStartReductionTimePillarValue)) return false;
      if (reductionTimeOnlyUsedForDrivingPillar != another.reductionTimeOnlyUsedForDrivingPillar) return false;
      return true;
    }

    /// <summary>
    /// Copy the current instance and apply a new value for the <c>maxRouteStartReductionTimePillar</c> attribute.
    /// </summary>
    /// <param name="maxRouteStartReductionTimePillar">The new maxRouteStartReductionTimePillar value</param>
    /// <returns>This instance if the value is the same, otherwise a new instance</returns>
    /// <exception cref="java.lang.NullPointerException">if <c>maxRouteStartReductionTimePillar</c> is null</exception>
    public StartReductionTimePillarDefinition withMaxRouteStartReductionTimePillar(java.time.Duration maxRouteStartReductionTimePillar) {
      // This is a reference comparison, so an equal but distinct Duration still creates a new
      // instance; the null check only runs after that comparison.
      if ((object)this.maxRouteStartReductionTimePillarValue == (object)maxRouteStartReductionTimePillar) {
        return this;
      }
      // The check is needed here because the constructor that is called next does not repeat it.
      java.time.Duration newValue = (java.time.Duration) java.util.Objects.requireNonNull(maxRouteStartReductionTimePillar, "maxRouteStartReductionTimePillar");
      return new StartReductionTimePillarDefinition(this, newValue, this.reductionTimeOnlyUsedForDrivingPillar);
    }

    /// <summary>
    /// Copy the current instance and apply a new value for the <c>isReductionTimeOnlyUsedForDrivingPillar</c> attribute.
    /// </summary>
    /// <param name="isReductionTimeOnlyUsedForDrivingPillar">The new isReductionTimeOnlyUsedForDrivingPillar value</param>
    /// <returns>This instance if the value is unchanged, otherwise a new instance</returns>
    public StartReductionTimePillarDefinition withIsReductionTimeOnlyUsedForDrivingPillar(bool isReductionTimeOnlyUsedForDrivingPillar) {
      if (this.reductionTimeOnlyUsedForDrivingPillar == isReductionTimeOnlyUsedForDrivingPillar) {
        return this;
      }
      return new StartReductionTimePillarDefinition(this, this.maxRouteStartReductionTimePillarValue, isReductionTimeOnlyUsedForDrivingPillar);
    }

    /// <summary>
    /// This instance is equal to all instances of <c>StartReductionTimePillarDefinition</c> that have
    /// equal attribute values.
    /// </summary>
    /// <returns><c>true</c> if <c>this</c> is equal to <c>another</c> instance</returns>
    public sealed override bool equals([javax.annotation.Nullable] object another) {
      if ((object)this == another) return true;
      return another is StartReductionTimePillarDefinition
          && equalTo((StartReductionTimePillarDefinition) another);
    }

    /// <summary>
    /// Computes a hash code from attributes of <c>StartReductionTimePillarDefinition</c>.
    /// </summary>
    /// <returns>hashCode value</returns>
    public sealed override int hashCode() {
      int h = 5381;
      // Fields are folded in declaration order: h starts at 5381 and each step computes h * 33
      // plus the field hash, so reordering these lines changes every hash value.
      h += (h << 5) + maxRouteStartReductionTimePillarValue.hashCode();
      h += (h << 5) + com.google.common.primitives.Booleans.hashCode(reductionTimeOnlyUsedForDrivingPillar);
      return h;
    }

    /// <summary>
    /// Prints the immutable value <c>StartReductionTimePillarDefinition</c>.
    /// </summary>
    /// <returns>A string representation of the value</returns>
    public sealed override string toString() {
      return com.google.common.@base.MoreObjects
          .toStringHelper("StartReductionTimePillarDefinition")
          .omitNullValues()
          .add("maxRouteStartReductionTimePillar", (object) maxRouteStartReductionTimePillarValue)
          .add("isReductionTimeOnlyUsedForDrivingPillar", reductionTimeOnlyUsedForDrivingPillar)
          .toString();
    }

    /// <summary>
    /// Builds an instance from the values collected by the JSON input.
    /// </summary>
    [Obsolete]
    [com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
    internal static StartReductionTimePillarDefinition fromJson(PillarJsonInput json) {
      StartReductionTimePillarDefinition.Builder builder = StartReductionTimePillarDefinition.builder();
      // A null here means the property was absent, and possibly an explicit JSON null as well;
      // either way the required bit stays set and build throws.
      if (json.pillarDurationValue != null) {
        builder.maxRouteStartReductionTimePillar(json.pillarDurationValue);
      }
      // A separate set flag is kept because a bool has no null, so an explicit false must be told
      // apart from a missing property.
      if (json.drivingPillarSet) {
        builder.isReductionTimeOnlyUsedForDrivingPillar(json.drivingPillarValue);
      }
      return builder.build();
    }

    /// <summary>
    /// Creates an immutable copy of a <c>StartReductionTimePillarDefinitionBase</c> value.
    /// If an instance is already immutable, it is returned as is.
    /// </summary>
    /// <param name="instance">The instance to copy</param>
    /// <returns>A copied immutable StartReductionTimePillarDefinition instance</returns>
    internal static StartReductionTimePillarDefinition copyOf(OptimizationConfigBase.StartReductionTimePillarDefinitionBase instance) {
      if ((object)instance is StartReductionTimePillarDefinition) {
        return (StartReductionTimePillarDefinition)(object)instance;
      }
      return StartReductionTimePillarDefinition.builder()
          .from(instance)
          .build();
    }

    /// <summary>
    /// Builds instances of type <see cref="StartReductionTimePillarDefinition"/>.
    /// Initialize attributes and then invoke the <see cref="build"/> method to create an
    /// immutable instance.
    /// <c>Builder</c> is not thread-safe and generally should not be stored in a field or collection,
    /// but instead used immediately to create instances.
    /// </summary>
    public sealed class Builder : java.lang.Object {
      private const long INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME_PILLAR = 0x1L;
      private const long INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING_PILLAR = 0x2L;
      /// <summary>
      /// 0x3 marks both required attributes as unset, bit 0x1 for the duration and 0x2 for the
      /// driving flag, so build needs both setters to have run.
      /// </summary>
      private long initBits = 0x3L;

      [javax.annotation.Nullable]
      private java.time.Duration maxRouteStartReductionTimePillarValue;
      private bool reductionTimeOnlyUsedForDrivingPillar;

      internal Builder() {
      }

      private string formatRequiredAttributesMessage() {
        java.util.List attributes = new java.util.ArrayList();
        if ((initBits & INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME_PILLAR) != 0) attributes.add("maxRouteStartReductionTimePillar");
        // Both checks run, so the message lists every missing attribute, for example both names
        // when neither was set.
        if ((initBits & INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING_PILLAR) != 0) attributes.add("isReductionTimeOnlyUsedForDrivingPillar");
        return "Cannot build StartReductionTimePillarDefinition, some of required attributes are not set " + attributes;
      }

      /// <summary>
      /// Fill a builder with attribute values from the provided <c>StartReductionTimePillarDefinitionBase</c> instance.
      /// Regular attribute values will be replaced with those from the given instance.
      /// </summary>
      /// <param name="instance">The instance from which to copy values</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      internal Builder from(OptimizationConfigBase.StartReductionTimePillarDefinitionBase instance) {
        java.util.Objects.requireNonNull(instance, "instance");
        // Reading from a PillarJsonInput through this method would throw, because its accessors
        // are not supported.
        maxRouteStartReductionTimePillar(instance.maxRouteStartReductionTimePillar());
        isReductionTimeOnlyUsedForDrivingPillar(instance.isReductionTimeOnlyUsedForDrivingPillar());
        return this;
      }

      /// <summary>
      /// Initializes the value for the <c>isReductionTimeOnlyUsedForDrivingPillar</c> attribute.
      /// </summary>
      /// <param name="isReductionTimeOnlyUsedForDrivingPillar">The value for isReductionTimeOnlyUsedForDrivingPillar</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeOnlyUsedForDrivingPillar")]
      public Builder isReductionTimeOnlyUsedForDrivingPillar(bool isReductionTimeOnlyUsedForDrivingPillar) {
        this.reductionTimeOnlyUsedForDrivingPillar = isReductionTimeOnlyUsedForDrivingPillar;
        initBits &= ~INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING_PILLAR;
        return this;
      }

      /// <summary>
      /// Initializes the value for the <c>maxRouteStartReductionTimePillar</c> attribute.
      /// </summary>
      /// <param name="maxRouteStartReductionTimePillar">The value for maxRouteStartReductionTimePillar</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      [com.fasterxml.jackson.annotation.JsonProperty("maxRouteStartReductionTimePillar")]
      [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
      public Builder maxRouteStartReductionTimePillar(java.time.Duration maxRouteStartReductionTimePillar) {
        // Null is rejected before the bit is cleared, so a failed call leaves the attribute
        // counted as missing.
        this.maxRouteStartReductionTimePillarValue = (java.time.Duration) java.util.Objects.requireNonNull(maxRouteStartReductionTimePillar, "maxRouteStartReductionTimePillar");
        initBits &= ~INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME_PILLAR;
        return this;
      }

      /// <summary>
      /// Fill a builder with attribute values from the provided <c>StartReductionTimePillarDefinition</c> instance.
      /// </summary>
      /// <param name="instance">The instance from which to copy values</param>
      /// <returns><c>this</c> builder for use in a chained invocation</returns>
      public Builder from(StartReductionTimePillarDefinition instance) {
        return from((OptimizationConfigBase.StartReductionTimePillarDefinitionBase) instance);
      }

      /// <summary>
      /// Builds a new <see cref="StartReductionTimePillarDefinition"/>.
      /// </summary>
      /// <returns>An immutable instance of StartReductionTimePillarDefinition</returns>
      /// <exception cref="java.lang.IllegalStateException">if any required attributes are missing</exception>
      public StartReductionTimePillarDefinition build() {
        if (initBits != 0) {
          throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
        }
        // The null original is unused, and the duration cannot be null here because its bit can
        // only be cleared after a non-null check.
        return new StartReductionTimePillarDefinition(null, maxRouteStartReductionTimePillarValue, reductionTimeOnlyUsedForDrivingPillar);
      }
    }

    /// <summary>
    /// Collects the JSON properties before they are turned into a <see cref="StartReductionTimePillarDefinition"/>.
    /// </summary>
    [Obsolete]
    [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
    [com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
    internal sealed class PillarJsonInput : OptimizationConfigBase.StartReductionTimePillarDefinitionBase {
      /// <summary>
      /// Stays null until the JSON setter runs, and fromJson uses that null to mean the duration
      /// was not given.
      /// </summary>
      [javax.annotation.Nullable]
      internal java.time.Duration pillarDurationValue;
      internal bool drivingPillarValue;
      internal bool drivingPillarSet;

      internal PillarJsonInput() {
      }

      /// <summary>
      /// The STRING shape reads the duration from its text form rather than as a number.
      /// </summary>
      [com.fasterxml.jackson.annotation.JsonProperty("maxRouteStartReductionTimePillar")]
      [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
      private void __sneak_maxRouteStartReductionTimePillar(java.time.Duration maxRouteStartReductionTimePillar) {
        this.pillarDurationValue = maxRouteStartReductionTimePillar;
      }

      [com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeOnlyUsedForDrivingPillar")]
      private void __sneak_isReductionTimeOnlyUsedForDrivingPillar(bool isReductionTimeOnlyUsedForDrivingPillar) {
        this.drivingPillarValue = isReductionTimeOnlyUsedForDrivingPillar;
        this.drivingPillarSet = true;
      }

      /// <summary>
      /// This input type only collects JSON values, so both accessors always throw instead of
      /// returning partial state.
      /// </summary>
      public sealed override java.time.Duration maxRouteStartReductionTimePillar() { throw new java.lang.UnsupportedOperationException(); }

      public sealed override bool isReductionTimeOnlyUsedForDrivingPillar() { throw new java.lang.UnsupportedOperationException(); }
    }
  }
}
