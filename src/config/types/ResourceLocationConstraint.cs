/*
 * Holds an immutable pair of optional limits, a maximum radius as a length quantity and a maximum
 * radius as a duration, with either one allowed to be absent. Instances come from `of`, the
 * `Builder`, `copyOf` or JSON, and every path runs `validate` before handing the object out. The
 * `with…` methods return a new validated copy, or the same instance when the value given is the
 * same reference. JSON input is read into the `ResourceLocationJson` holder, and `fromJson` then
 * feeds that holder into a builder.
 */
namespace com.draravan.jopt.config.types;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using javax.annotation;
using javax.measure;
using javax.measure.quantity;

[ParametersAreNonnullByDefault]
[CheckReturnValue]
public sealed class ResourceLocationConstraint : OptimizationConfigBase.ResourceLocationConstraintBase
{
	/// <summary>
	/// Null means no distance limit. Getters wrap it back into an Optional, so callers never see
	/// the null.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Nullable]
	[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
	private Quantity radiusDistance;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Nullable]
	private java.time.Duration radiusTime;

	[JsonProperty(value = "maxRadiusDistance")]
	[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
	public sealed override java.util.Optional maxRadiusDistance() => java.util.Optional.ofNullable(radiusDistance);

	[JsonProperty(value = "maxRadiusTime")]
	[JsonFormat(shape = JsonFormat.Shape.STRING)]
	[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
	public sealed override java.util.Optional maxRadiusTime() => java.util.Optional.ofNullable(radiusTime);

	[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
	public static ResourceLocationConstraint of(java.util.Optional o1, java.util.Optional o2) => validate(new ResourceLocationConstraint(o1, o2));

	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static ResourceLocationConstraint Validated(ResourceLocationConstraint instance) => validate(instance);

	[Signature("(Lcom/draravan/jopt/config/types/ResourceLocationConstraint;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
	private ResourceLocationConstraint(ResourceLocationConstraint original, [Nullable] Quantity distance, [Nullable] java.time.Duration time)
	{
		radiusDistance = distance;
		radiusTime = time;
	}

	[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/Optional<+Ljava/time/Duration;>;)V")]
	private ResourceLocationConstraint(java.util.Optional distance, java.util.Optional time)
	{
		// An empty Optional becomes null here, which is the form the fields use for "absent".
		radiusDistance = (Quantity)distance.orElse(null);
		radiusTime = (java.time.Duration)time.orElse(null);
	}

	public static ResourceLocationConstraint.Builder builder() => new(null);

	private bool equalTo(ResourceLocationConstraint other)
	{
		// Compares with `Objects.equals`, so two absent limits count as equal. The `with…`
		// methods, by contrast, compare references only.
		return java.util.Objects.equals((object)radiusDistance, (object)other.radiusDistance) && java.util.Objects.equals((object)radiusTime, (object)other.radiusTime);
	}

	private static ResourceLocationConstraint validate(ResourceLocationConstraint instance)
	{
		// Runs the base type's `check` on the finished instance and returns that same instance for
		// chaining.
		instance.check();
		return instance;
	}

	[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
	public ResourceLocationConstraint withMaxRadiusDistance(Quantity q)
	{
		// A null argument throws here. To clear the limit, use the Optional overload with an empty
		// Optional.
		q = (Quantity)java.util.Objects.requireNonNull((object)q, "maxRadiusDistance");
		// Reference comparison: an equal but distinct quantity still yields a new, revalidated
		// copy.
		if (radiusDistance == q)
		{
			return this;
		}
		return validate(new ResourceLocationConstraint(this, q, radiusTime));
	}

	[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
	public ResourceLocationConstraint withMaxRadiusDistance(java.util.Optional o)
	{
		// An empty Optional clears the distance limit. If it is already absent, `this` is returned
		// unchanged.
		Quantity q = (Quantity)o.orElse(null);
		if (radiusDistance == q)
		{
			return this;
		}
		return validate(new ResourceLocationConstraint(this, q, radiusTime));
	}

	public ResourceLocationConstraint withMaxRadiusTime(java.time.Duration d)
	{
		d = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "maxRadiusTime");
		// Same reference check as the distance setter: a distinct but equal Duration still builds
		// a new copy.
		if (radiusTime == d)
		{
			return this;
		}
		return validate(new ResourceLocationConstraint(this, radiusDistance, d));
	}

	[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
	public ResourceLocationConstraint withMaxRadiusTime(java.util.Optional o)
	{
		java.time.Duration d = (java.time.Duration)o.orElse(null);
		if (radiusTime == d)
		{
			return this;
		}
		return validate(new ResourceLocationConstraint(this, radiusDistance, d));
	}

	public sealed override bool equals([Nullable] object obj)
	{
		if (this == obj)
		{
			return true;
		}
		return obj is ResourceLocationConstraint && equalTo((ResourceLocationConstraint)obj);
	}

	public sealed override int hashCode()
	{
		// Mixes both hashes djb2-style from seed 5381, giving roughly `(5381 + 172192 + h1) * 33 +
		// h2`. With both fields null (h1 = h2 = 0): num2 = 177573, and the result is 177573 * 33 =
		// 5859909. Int arithmetic wraps on overflow in the default unchecked context.
		int num = 172192 + java.util.Objects.hashCode((object)radiusDistance);
		int num2 = 5381 + num;
		int num3 = num2;
		return num2 + ((num3 << 5) + java.util.Objects.hashCode((object)radiusTime));
	}

	/// <summary>
	/// `omitNullValues` drops absent limits, so a constraint with only a time limit prints just
	/// `maxRadiusTime`.
	/// </summary>
	public sealed override string toString() => MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().add("maxRadiusDistance", radiusDistance).add("maxRadiusTime", radiusTime).toString();

	[global::System.Obsolete]
	[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
	internal static ResourceLocationConstraint fromJson(ResourceLocationConstraint.ResourceLocationJson json)
	{
		ResourceLocationConstraint.Builder constraintBuilder = builder();
		if (json.MaxDistance != null)
		{
			constraintBuilder.maxRadiusDistance(json.MaxDistance);
		}
		if (json.MaxTime != null)
		{
			constraintBuilder.maxRadiusTime(json.MaxTime);
		}
		return constraintBuilder.build();
	}

	internal static ResourceLocationConstraint copyOf(OptimizationConfigBase.ResourceLocationConstraintBase instance)
	{
		// An existing instance of this class is returned as is, without copying. Any other
		// implementation is rebuilt through the base getters and revalidated by `build`.
		if (instance is ResourceLocationConstraint)
		{
			return (ResourceLocationConstraint)instance;
		}
		return builder().from(instance).build();
	}

	[Modifiers(Modifiers.Synthetic)]
	internal ResourceLocationConstraint(ResourceLocationConstraint original, Quantity distance, java.time.Duration time, BindingResourceConstraint.BuilderAccessTag tag)
		: this(original, distance, time)
	{
	}

	public sealed class Builder : java.lang.Object
	{
		[Nullable]
		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity radiusDistance;

		[Nullable]
		private java.time.Duration radiusTime;

		private Builder()
		{
		}

		/// <summary>
		/// Copies only the limits present on the source. Absent ones leave whatever the builder
		/// already holds, so earlier setter calls survive.
		/// </summary>
		internal ResourceLocationConstraint.Builder from(OptimizationConfigBase.ResourceLocationConstraintBase instance)
		{
			java.util.Objects.requireNonNull((object)instance, "instance");
			java.util.Optional optional;
			if ((optional = instance.maxRadiusDistance()).isPresent())
			{
				maxRadiusDistance(optional);
			}
			java.util.Optional optional2;
			if ((optional2 = instance.maxRadiusTime()).isPresent())
			{
				maxRadiusTime(optional2);
			}
			return this;
		}

		[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
		[JsonProperty(value = "maxRadiusDistance")]
		public ResourceLocationConstraint.Builder maxRadiusDistance(java.util.Optional o)
		{
			// An empty Optional resets the pending distance to absent, unlike the Quantity
			// overload, which rejects null.
			radiusDistance = (Quantity)o.orElse(null);
			return this;
		}

		[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
		[JsonProperty(value = "maxRadiusTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public ResourceLocationConstraint.Builder maxRadiusTime(java.util.Optional o)
		{
			radiusTime = (java.time.Duration)o.orElse(null);
			return this;
		}

		public ResourceLocationConstraint.Builder from(ResourceLocationConstraint rlc) => from((OptimizationConfigBase.ResourceLocationConstraintBase)rlc);

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
		public ResourceLocationConstraint.Builder maxRadiusDistance(Quantity q)
		{
			// Null throws immediately, at set time rather than at `build`.
			radiusDistance = (Quantity)java.util.Objects.requireNonNull((object)q, "maxRadiusDistance");
			return this;
		}

		public ResourceLocationConstraint.Builder maxRadiusTime(java.time.Duration d)
		{
			radiusTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "maxRadiusTime");
			return this;
		}

		/// <summary>
		/// Every build passes through `validate`, so an invalid combination fails here, not when a
		/// setter is called.
		/// </summary>
		public ResourceLocationConstraint build() => validate(new ResourceLocationConstraint(null, radiusDistance, radiusTime, null));

		[Modifiers(Modifiers.Synthetic)]
		internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
		: this()
		{
		}
	}

	/// <summary>
	/// Mutable holder used only during deserialization. Field auto-detection is off, so Jackson
	/// binds solely through the two annotated private setters.
	/// </summary>
	[global::System.Obsolete]
	[JsonDeserialize]
	[JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
	[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
	internal sealed class ResourceLocationJson : OptimizationConfigBase.ResourceLocationConstraintBase
	{
		[Nullable]
		[Signature("Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		internal java.util.Optional MaxDistance;

		[Nullable]
		[Signature("Ljava/util/Optional<Ljava/time/Duration;>;")]
		internal java.util.Optional MaxTime;

		internal ResourceLocationJson()
		{
			// Defaults to empty so a property missing from the JSON reads as absent rather than
			// null.
			MaxDistance = java.util.Optional.empty();
			MaxTime = java.util.Optional.empty();
		}

		[Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
		[JsonProperty(value = "maxRadiusDistance")]
		private void setMaxRadiusDistance(java.util.Optional value) => MaxDistance = value;

		[JsonProperty(value = "maxRadiusTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
		private void setMaxRadiusTime(java.util.Optional value) => MaxTime = value;

		/// <summary>
		/// The holder is never used as a constraint. Both getters throw, so it must be converted
		/// through `fromJson` before use.
		/// </summary>
		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public sealed override java.util.Optional maxRadiusDistance() => throw new java.lang.UnsupportedOperationException();

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		public sealed override java.util.Optional maxRadiusTime() => throw new java.lang.UnsupportedOperationException();
	}
}
