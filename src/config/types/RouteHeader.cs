/*
 * Holds an immutable summary of one route: a cost, five durations, two distance quantities, two
 * flags and a list of violations. It can be built, copied, compared and read from JSON. Instances
 * come from the nested Builder, from the static of factories or from copyOf. Each with-method
 * returns either the same instance or a new one that differs in a single field. The Builder tracks
 * which of the ten required values are still missing in a bit mask and will not build until all
 * are set, while the violations list defaults to empty. JSON input is first bound to the
 * RouteHeaderJson holder, whose setters record which values were present, and fromJson replays
 * those values onto a Builder so that missing required fields surface as the builder's error.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using com.google.common.primitives;
using java.lang;
using java.time;
using java.util;
using javax.annotation;
using javax.measure;
using javax.measure.quantity;

namespace com.draravan.jopt.config.types
{

    /// <summary>
    /// All fields are readonly and are set only in the two private constructors, and equality and
    /// hashing cover every field, so instances behave as values. Unknown JSON properties are
    /// ignored on input rather than causing a failure.
    /// </summary>
    [CheckReturnValue]
    [ParametersAreNonnullByDefault]
    [JsonIgnoreProperties(ignoreUnknown = true)]
    public sealed class RouteHeader : OptimizationConfigBase.RouteSummaryBase
    {
        /// <summary>
        /// Compared by bit pattern rather than with ==, so a NaN cost equals a NaN cost and 0.0
        /// differs from -0.0 in equals and withCost.
        /// </summary>
        private readonly double costValue;
        /// <summary>
        /// Never null once constructed: the constructor used by of checks each Duration and
        /// Quantity, and build and the with-methods pass only values that are already checked or
        /// reused from an existing instance.
        /// </summary>
        private readonly Duration timeValue;
        private readonly Duration idleTimeValue;
        private readonly Duration prodTimeValue;
        private readonly Duration tranTimeValue;
        private readonly Duration termiTimeValue;
        /// <summary>
        /// Compared and hashed through the Object helpers, so the Quantity implementation's own
        /// equals and hashCode decide whether two distances match.
        /// </summary>
        private readonly Quantity distanceValue;
        private readonly Quantity termiDistanceValue;
        private readonly bool isAlternateDestinationValue;
        private readonly bool isClosedValue;
        /// <summary>
        /// Always an ImmutableList: of, the with-methods and build each produce a fresh immutable
        /// list, so later changes to the caller's collection do not reach this instance.
        /// </summary>
        private readonly ImmutableList routeViolationsValue;

        /// <summary>
        /// Passes a null access tag to the internal Builder constructor, which only chains to the
        /// private constructor and does not read the tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RouteHeader.Builder builder() => new Builder((BindingResourceConstraint.BuilderAccessTag)null);

        /// <summary>
        /// Checked path used by of: each object argument must be non-null, or a
        /// NullPointerException naming that field is thrown, and the violations iterable is copied
        /// into an ImmutableList. The two booleans go through a 0/1 int and come back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteHeader(double var1, Duration var3, Duration var4, Duration var5, Duration var6, Duration var7, Quantity var8, Quantity var9, bool var10, bool var11, Iterable var12)
        {
            int var13 = var10 ? 1 : 0;
            int var14 = var11 ? 1 : 0;
            this.costValue = var1;
            this.timeValue = (Duration)Objects.requireNonNull(var3, "time");
            this.idleTimeValue = (Duration)Objects.requireNonNull(var4, "idleTime");
            this.prodTimeValue = (Duration)Objects.requireNonNull(var5, "prodTime");
            this.tranTimeValue = (Duration)Objects.requireNonNull(var6, "tranTime");
            this.termiTimeValue = (Duration)Objects.requireNonNull(var7, "termiTime");
            this.distanceValue = (Quantity)Objects.requireNonNull(var8, "distance");
            this.termiDistanceValue = (Quantity)Objects.requireNonNull(var9, "termiDistance");
            this.isAlternateDestinationValue = var13 != 0;
            this.isClosedValue = var14 != 0;
            this.routeViolationsValue = ImmutableList.copyOf(var12);
        }

        /// <summary>
        /// Unchecked path used by build and the with-methods, which have already validated or
        /// reused every value. The list is stored as given, so callers must pass an ImmutableList
        /// they already own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteHeader(RouteHeader original, double var2, Duration var4, Duration var5, Duration var6, Duration var7, Duration var8, Quantity var9, Quantity var10, bool var11, bool var12, ImmutableList var13)
        {
            int var14 = var11 ? 1 : 0;
            int var15 = var12 ? 1 : 0;
            this.costValue = var2;
            this.timeValue = var4;
            this.idleTimeValue = var5;
            this.prodTimeValue = var6;
            this.tranTimeValue = var7;
            this.termiTimeValue = var8;
            this.distanceValue = var9;
            this.termiDistanceValue = var10;
            this.isAlternateDestinationValue = var14 != 0;
            this.isClosedValue = var15 != 0;
            this.routeViolationsValue = var13;
        }

        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch: var2 starts as the
        /// combined cost-and-time result, and each later step runs only while it is still 1.
        /// Durations, quantities and the violation list use equals, so two lists holding the same
        /// violations in a different order make the headers unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(RouteHeader var1)
        {
            int var2 = Double.doubleToLongBits(this.costValue) != Double.doubleToLongBits(var1.costValue) ? 0 : (this.timeValue.equals(var1.timeValue) ? 1 : 0);
            if (var2 != 0)
            {
                var2 = this.idleTimeValue.equals(var1.idleTimeValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.prodTimeValue.equals(var1.prodTimeValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.tranTimeValue.equals(var1.tranTimeValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.termiTimeValue.equals(var1.termiTimeValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = Object.instancehelper_equals(this.distanceValue, var1.distanceValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = Object.instancehelper_equals(this.termiDistanceValue, var1.termiDistanceValue) ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.isAlternateDestinationValue == var1.isAlternateDestinationValue ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.isClosedValue == var1.isClosedValue ? 1 : 0;
            }

            if (var2 != 0)
            {
                var2 = this.routeViolationsValue.equals(var1.routeViolationsValue) ? 1 : 0;
            }

            // A nonzero var2 here means every comparison above held.
            return (bool)((uint)var2 > 0U);
        }

        /// <summary>
        /// Takes its arguments in field order: cost, time, idleTime, prodTime, tranTime, termiTime,
        /// distance, termiDistance, isAlternateDestination, isClosed, violations. A null stops at
        /// the first bad argument with NullPointerException, rather than listing every missing name
        /// as the Builder does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RouteHeader of(double var0, Duration var2, Duration var3, Duration var4, Duration var5, Duration var6, Quantity var7, Quantity var8, bool var9, bool var10, Iterable var11)
        {
            int var12 = var9 ? 1 : 0;
            int var13 = var10 ? 1 : 0;
            return new RouteHeader(var0, var2, var3, var4, var5, var6, var7, var8, var12 != 0, var13 != 0, var11);
        }

        /// <summary>
        /// A set (<seealso cref="Iterable"/> of <seealso cref="Violation"/>s for this route.
        /// </summary>
        [JsonProperty(value = "routeViolations")]
        public override ImmutableList routeViolations() => this.routeViolationsValue;

        [JsonProperty(value = "cost")]
        public override double cost() => this.costValue;

        /// <summary>
        /// Durations are serialized and read with the string shape rather than as numbers; the same
        /// hint is repeated on the Builder setters and the JSON holder so both directions agree.
        /// </summary>
        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty(value = "time")]
        public override Duration time() => this.timeValue;

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty(value = "idleTime")]
        public override Duration idleTime() => this.idleTimeValue;

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty(value = "prodTime")]
        public override Duration prodTime() => this.prodTimeValue;

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty(value = "tranTime")]
        public override Duration tranTime() => this.tranTimeValue;

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty(value = "termiTime")]
        public override Duration termiTime() => this.termiTimeValue;

        [JsonProperty(value = "distance")]
        public override Quantity distance() => this.distanceValue;

        [JsonProperty(value = "termiDistance")]
        public override Quantity termiDistance() => this.termiDistanceValue;

        [JsonProperty(value = "isAlternateDestination")]
        public override bool isAlternateDestination() => this.isAlternateDestinationValue;

        [JsonProperty(value = "isClosed")]
        public override bool isClosed() => this.isClosedValue;

        /// <summary>
        /// Returns this when the new cost has the same bit pattern, so withCost(Double.NaN) on a
        /// NaN cost allocates nothing, while switching between 0.0 and -0.0 does produce a new
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withCost(double var1)
        {
            return Double.doubleToLongBits(this.costValue) == Double.doubleToLongBits(var1) ? this : new RouteHeader(this, var1, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
        }

        /// <summary>
        /// The shortcut is a reference check, so passing an equal but distinct Duration still
        /// builds a new instance. A null argument fails the shortcut and then throws
        /// NullPointerException naming time, and this instance is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withTime(Duration var1)
        {
            if (this.timeValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Duration)Objects.requireNonNull(var1, "time");
                return new RouteHeader(this, this.costValue, var1, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Same steps as withTime, applied to idleTime: reference shortcut, null check, then a copy
        /// with only this field replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withIdleTime(Duration var1)
        {
            if (this.idleTimeValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Duration)Objects.requireNonNull(var1, "idleTime");
                return new RouteHeader(this, this.costValue, this.timeValue, var1, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Replaces only prodTime, with the same reference shortcut and the same null check naming
        /// the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withProdTime(Duration var1)
        {
            if (this.prodTimeValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Duration)Objects.requireNonNull(var1, "prodTime");
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, var1, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Replaces only tranTime; an equal but distinct Duration still yields a new object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withTranTime(Duration var1)
        {
            if (this.tranTimeValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Duration)Objects.requireNonNull(var1, "tranTime");
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, var1, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Replaces only termiTime; every other field, including the violations list, is shared
        /// with this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withTermiTime(Duration var1)
        {
            if (this.termiTimeValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Duration)Objects.requireNonNull(var1, "termiTime");
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, var1, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Reference shortcut for the Quantity, so only the identical object returns this. A null
        /// argument throws NullPointerException naming distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withDistance(Quantity var1)
        {
            if (this.distanceValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Quantity)Objects.requireNonNull(var1, "distance");
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, var1, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Replaces only termiDistance, with the same shortcut and null check as withDistance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withTermiDistance(Quantity var1)
        {
            if (this.termiDistanceValue == var1)
            {
                return this;
            }
            else
            {
                var1 = (Quantity)Objects.requireNonNull(var1, "termiDistance");
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, var1, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// The flag is compared as a 0/1 int. An unchanged flag returns this; otherwise the result
        /// is a copy with only this flag changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withIsAlternateDestination(bool var1)
        {
            int var2 = var1 ? 1 : 0;
            if ((this.isAlternateDestinationValue ? 1 : 0) == var2)
            {
                return this;
            }
            else
            {
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, var2 != 0, this.isClosedValue, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Same as withIsAlternateDestination, but for isClosed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withIsClosed(bool var1)
        {
            int var2 = var1 ? 1 : 0;
            if ((this.isClosedValue ? 1 : 0) == var2)
            {
                return this;
            }
            else
            {
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, var2 != 0, this.routeViolationsValue);
            }
        }

        /// <summary>
        /// Unlike the Iterable overload, this always allocates a new instance, even when the array
        /// holds the same violations in the same order. The array is copied, so later writes to it
        /// are not seen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withRouteViolations(params Violation[] var1)
        {
            ImmutableList var2 = ImmutableList.copyOf(var1);
            return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, var2);
        }

        /// <summary>
        /// Returns this only when the very list object held here is passed back, for example this
        /// instance's own routeViolations(). Any other iterable, even one with equal contents, is
        /// copied and produces a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteHeader withRouteViolations(Iterable var1)
        {
            if (this.routeViolationsValue == var1)
            {
                return this;
            }
            else
            {
                ImmutableList var2 = ImmutableList.copyOf(var1);
                return new RouteHeader(this, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, var2);
            }
        }

        /// <summary>
        /// Checks reference equality first, then the type, so RouteHeaderJson and other
        /// RouteSummaryBase implementations are never equal to a RouteHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object var1)
        {
            return this == var1 || var1 is RouteHeader && this.equalTo((RouteHeader)var1);
        }

        /// <summary>
        /// Folds each field in with h = h + (h &lt;&lt; 5) + fieldHash, which is h * 33 +
        /// fieldHash, starting from 5381 and using the same fields and order as equalTo. The first
        /// step gives 5381 * 33 = 177573 plus the cost hash; later steps wrap on int overflow in
        /// the default unchecked context, which is harmless for a hash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int var1 = 5381;
            int var2 = var1 + (var1 << 5) + HashDouble(this.costValue);
            var2 = var2 + (var2 << 5) + this.timeValue.hashCode();
            var2 = var2 + (var2 << 5) + this.idleTimeValue.hashCode();
            var2 = var2 + (var2 << 5) + this.prodTimeValue.hashCode();
            var2 = var2 + (var2 << 5) + this.tranTimeValue.hashCode();
            var2 = var2 + (var2 << 5) + this.termiTimeValue.hashCode();
            var2 = var2 + (var2 << 5) + Object.instancehelper_hashCode(this.distanceValue);
            var2 = var2 + (var2 << 5) + Object.instancehelper_hashCode(this.termiDistanceValue);
            var2 = var2 + (var2 << 5) + HashBoolean(this.isAlternateDestinationValue);
            var2 = var2 + (var2 << 5) + HashBoolean(this.isClosedValue);
            return var2 + (var2 << 5) + this.routeViolationsValue.hashCode();
        }

        /// <summary>
        /// Produces RouteHeader{cost=..., time=..., ...} with the fields in declaration order,
        /// using each value's own string form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("RouteHeader")
                .omitNullValues()
                .add("cost", this.costValue)
                .add("time", this.timeValue)
                .add("idleTime", this.idleTimeValue)
                .add("prodTime", this.prodTimeValue)
                .add("tranTime", this.tranTimeValue)
                .add("termiTime", this.termiTimeValue)
                .add("distance", this.distanceValue)
                .add("termiDistance", this.termiDistanceValue)
                .add("isAlternateDestination", this.isAlternateDestinationValue)
                .add("isClosed", this.isClosedValue)
                .add("routeViolations", this.routeViolationsValue)
                .toString();
        }

        /// <summary>
        /// Jackson calls this delegating creator after binding the JSON object to RouteHeaderJson,
        /// and each value that was present is replayed onto a fresh Builder. Required values that
        /// are absent are never set, so build throws IllegalStateException listing them; for
        /// example, a payload without cost and isClosed fails and names both.
        /// </summary>
        [Deprecated]
        [System.Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RouteHeader fromJson(RouteHeader.RouteHeaderJson var0)
        {
            RouteHeader.Builder var1 = builder();
            // A primitive cost has no null state, so this flag is what separates an explicit 0
            // from an absent property.
            if (var0.costIsSet)
            {
                var1.cost(var0.costValue);
            }

            // Object values are forwarded only when non-null, so a JSON null counts the same as a
            // missing property and leaves that builder bit set.
            if (var0.timeValue != null)
            {
                var1.time(var0.timeValue);
            }

            if (var0.idleTimeValue != null)
            {
                var1.idleTime(var0.idleTimeValue);
            }

            if (var0.prodTimeValue != null)
            {
                var1.prodTime(var0.prodTimeValue);
            }

            if (var0.tranTimeValue != null)
            {
                var1.tranTime(var0.tranTimeValue);
            }

            if (var0.termiTimeValue != null)
            {
                var1.termiTime(var0.termiTimeValue);
            }

            if (var0.distanceValue != null)
            {
                var1.distance(var0.distanceValue);
            }

            if (var0.termiDistanceValue != null)
            {
                var1.termiDistance(var0.termiDistanceValue);
            }

            // Like cost, the booleans rely on their IsSet flags, so an explicit false is a real
            // value and is not treated as missing.
            if (var0.isAlternateDestinationIsSet)
            {
                var1.isAlternateDestination(var0.isAlternateDestinationValue);
            }

            if (var0.isClosedIsSet)
            {
                var1.isClosed(var0.isClosedValue);
            }

            // The holder starts with an empty list, so this is skipped only when the JSON sets
            // routeViolations to null. The builder's list already starts empty, so an empty
            // violation list is built either way.
            if (var0.routeViolationsValue != null)
            {
                var1.addAllRouteViolations((Iterable)var0.routeViolationsValue);
            }

            return var1.build();
        }

        /// <summary>
        /// List overload of of: it widens the list to Iterable and delegates, so the list is still
        /// copied and null-checked the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RouteHeader of(double var0, Duration var2, Duration var3, Duration var4, Duration var5, Duration var6, Quantity var7, Quantity var8, bool var9, bool var10, List var11)
        {
            int var12 = var9 ? 1 : 0;
            int var13 = var10 ? 1 : 0;
            return of(var0, var2, var3, var4, var5, var6, var7, var8, var12 != 0, var13 != 0, (Iterable)var11);
        }

        /// <summary>
        /// Returns the argument itself when it is already a RouteHeader. Any other implementation
        /// is read through its accessors into a Builder, so a RouteHeaderJson here would throw
        /// UnsupportedOperationException from its first accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RouteHeader copyOf(OptimizationConfigBase.RouteSummaryBase var0)
        {
            return var0 is RouteHeader ? (RouteHeader)var0 : builder().from(var0).build();
        }

        /// <summary>
        /// Exposes the same violation list typed as List under the same JSON name, and is hidden
        /// from editor completion.
        /// </summary>
        [JsonProperty(value = "routeViolations")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List RouteViolationsAsList() => this.routeViolations();

        /// <summary>
        /// Uses Guava's Doubles.hashCode, which hashes the bits of the value and so stays
        /// consistent with the doubleToLongBits comparison in equalTo.
        /// </summary>
        internal static int HashDouble(double var0)
        {
            return Doubles.hashCode(var0);
        }

        /// <summary>
        /// Guava's Booleans.hashCode gives fixed, distinct values for true and false, so the two
        /// flags affect the hash.
        /// </summary>
        internal static int HashBoolean(bool var0)
        {
            return Booleans.hashCode(var0);
        }

        /// <summary>
        /// Collects values through chained setters and builds a RouteHeader once all ten required
        /// values are set. Each required value owns one bit of initBits: 0x1 to 0x8 for cost, time,
        /// idleTime and prodTime, written as literals, and the named constants for the rest.
        /// Setters clear their bit, and build checks that none remain. build does not reset
        /// anything, so calling it again gives another instance with the same values.
        /// </summary>
        public sealed class Builder : Object
        {
            private const long INIT_BIT_TRAN_TIME = 0x10L;
            private const long INIT_BIT_TERMI_TIME = 0x20L;
            private const long INIT_BIT_DISTANCE = 0x40L;
            private const long INIT_BIT_TERMI_DISTANCE = 0x80L;
            private const long INIT_BIT_IS_ALTERNATE_DESTINATION = 0x100L;
            private const long INIT_BIT_IS_CLOSED = 0x200L;

            /// <summary>
            /// Starts at 1023 (0x3FF), one bit per required value; a bit that is still set means
            /// that value was never supplied. Setting a value twice just clears a bit that is
            /// already clear.
            /// </summary>
            private long initBits;
            private double costValue;
            private Duration timeValue;
            private Duration idleTimeValue;
            private Duration prodTimeValue;
            private Duration tranTimeValue;
            private Duration termiTimeValue;
            private Quantity distanceValue;
            private Quantity termiDistanceValue;
            private bool isAlternateDestinationValue;
            private bool isClosedValue;
            /// <summary>
            /// Collects violations across the add calls; only routeViolations(Iterable) replaces it
            /// with a fresh builder.
            /// </summary>
            private ImmutableList.Builder routeViolationsBuilder;

            /// <summary>
            /// Appends to the violations already added rather than replacing them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addAllRouteViolations(Iterable var1)
            {
                this.routeViolationsBuilder.addAll(var1);
                return this;
            }

            /// <summary>
            /// Throws IllegalStateException when any required bit is still set, naming every
            /// missing value rather than only the first. Otherwise each object field has passed its
            /// setter's null check, which lets the unchecked constructor be used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RouteHeader build()
            {
                if (this.initBits != 0L)
                {
                    string var1 = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(var1);
                }
                else
                {
                    return new RouteHeader((RouteHeader)null, this.costValue, this.timeValue, this.idleTimeValue, this.prodTimeValue, this.tranTimeValue, this.termiTimeValue, this.distanceValue, this.termiDistanceValue, this.isAlternateDestinationValue, this.isClosedValue, this.routeViolationsBuilder.build());
                }
            }

            /// <summary>
            /// -2 is ~1, so this clears only the cost bit. Any double, including NaN, is accepted.
            /// </summary>
            [JsonProperty(value = "cost")]
            public Builder cost(double var1)
            {
                this.costValue = var1;
                this.initBits &= -2L;
                return this;
            }

            /// <summary>
            /// -65 is ~0x40, the distance bit. A null argument throws before the bit is cleared, so
            /// distance still counts as missing.
            /// </summary>
            [JsonProperty(value = "distance")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder distance(Quantity var1)
            {
                this.distanceValue = (Quantity)Objects.requireNonNull(var1, "distance");
                this.initBits &= -65L;
                return this;
            }

            /// <summary>
            /// -5 is ~0x4, the idleTime bit.
            /// </summary>
            [JsonProperty(value = "idleTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder idleTime(Duration var1)
            {
                this.idleTimeValue = (Duration)Objects.requireNonNull(var1, "idleTime");
                this.initBits &= -5L;
                return this;
            }

            /// <summary>
            /// -257 is ~0x100. An explicit false clears the bit, unlike the field's default false,
            /// which leaves the value counted as missing.
            /// </summary>
            [JsonProperty(value = "isAlternateDestination")]
            public Builder isAlternateDestination(bool var1)
            {
                int var2 = var1 ? 1 : 0;
                this.isAlternateDestinationValue = var2 != 0;
                this.initBits &= -257L;
                return this;
            }

            /// <summary>
            /// -513 is ~0x200, the highest of the ten required bits.
            /// </summary>
            [JsonProperty(value = "isClosed")]
            public Builder isClosed(bool var1)
            {
                int var2 = var1 ? 1 : 0;
                this.isClosedValue = var2 != 0;
                this.initBits &= -513L;
                return this;
            }

            /// <summary>
            /// -9 is ~0x8, the prodTime bit.
            /// </summary>
            [JsonProperty(value = "prodTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder prodTime(Duration var1)
            {
                this.prodTimeValue = (Duration)Objects.requireNonNull(var1, "prodTime");
                this.initBits &= -9L;
                return this;
            }

            /// <summary>
            /// -129 is ~0x80, the termiDistance bit.
            /// </summary>
            [JsonProperty(value = "termiDistance")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder termiDistance(Quantity var1)
            {
                this.termiDistanceValue = (Quantity)Objects.requireNonNull(var1, "termiDistance");
                this.initBits &= -129L;
                return this;
            }

            /// <summary>
            /// -33 is ~0x20, the termiTime bit.
            /// </summary>
            [JsonProperty(value = "termiTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder termiTime(Duration var1)
            {
                this.termiTimeValue = (Duration)Objects.requireNonNull(var1, "termiTime");
                this.initBits &= -33L;
                return this;
            }

            /// <summary>
            /// -3 is ~0x2, the time bit.
            /// </summary>
            [JsonProperty(value = "time")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder time(Duration var1)
            {
                this.timeValue = (Duration)Objects.requireNonNull(var1, "time");
                this.initBits &= -3L;
                return this;
            }

            /// <summary>
            /// -17 is ~0x10, the tranTime bit.
            /// </summary>
            [JsonProperty(value = "tranTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder tranTime(Duration var1)
            {
                this.tranTimeValue = (Duration)Objects.requireNonNull(var1, "tranTime");
                this.initBits &= -17L;
                return this;
            }

            /// <summary>
            /// 1023 marks all ten required values as missing. The violations list starts empty and
            /// is never required.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                this.initBits = 1023L;
                this.routeViolationsBuilder = ImmutableList.builder();
            }

            /// <summary>
            /// Checks the bits in declaration order and appends the list in its bracketed form. For
            /// example, with only cost and time set, initBits is 1023 &amp; ~1 &amp; ~2 = 1020, and
            /// the message ends with [idleTime, prodTime, tranTime, termiTime, distance,
            /// termiDistance, isAlternateDestination, isClosed].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList var1 = new ArrayList();
                if ((this.initBits & 1L) != 0L)
                {
                    var1.add("cost");
                }

                if ((this.initBits & 2L) != 0L)
                {
                    var1.add("time");
                }

                if ((this.initBits & 4L) != 0L)
                {
                    var1.add("idleTime");
                }

                if ((this.initBits & 8L) != 0L)
                {
                    var1.add("prodTime");
                }

                if ((this.initBits & INIT_BIT_TRAN_TIME) != 0L)
                {
                    var1.add("tranTime");
                }

                if ((this.initBits & INIT_BIT_TERMI_TIME) != 0L)
                {
                    var1.add("termiTime");
                }

                if ((this.initBits & INIT_BIT_DISTANCE) != 0L)
                {
                    var1.add("distance");
                }

                if ((this.initBits & INIT_BIT_TERMI_DISTANCE) != 0L)
                {
                    var1.add("termiDistance");
                }

                if ((this.initBits & INIT_BIT_IS_ALTERNATE_DESTINATION) != 0L)
                {
                    var1.add("isAlternateDestination");
                }

                if ((this.initBits & INIT_BIT_IS_CLOSED) != 0L)
                {
                    var1.add("isClosed");
                }

                return (("Cannot build RouteHeader, some of required attributes are not set " + var1));
            }

            /// <summary>
            /// Reads every value from any RouteSummaryBase through its accessors, so each setter's
            /// null check and bit clearing still apply. Single values overwrite earlier settings,
            /// but violations are appended, so calling from twice, or after addRouteViolations,
            /// keeps the earlier entries too.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(OptimizationConfigBase.RouteSummaryBase var1)
            {
                Objects.requireNonNull(var1, "instance");
                this.cost(var1.cost());
                this.time(var1.time());
                this.idleTime(var1.idleTime());
                this.prodTime(var1.prodTime());
                this.tranTime(var1.tranTime());
                this.termiTime(var1.termiTime());
                this.distance(var1.distance());
                this.termiDistance(var1.termiDistance());
                this.isAlternateDestination(var1.isAlternateDestination());
                this.isClosed(var1.isClosed());
                this.addAllRouteViolations(var1.routeViolations());
                return this;
            }

            /// <summary>
            /// Typed overload for RouteHeader that forwards to the general copy.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(RouteHeader var1)
            {
                return this.from((OptimizationConfigBase.RouteSummaryBase)var1);
            }

            /// <param name="var1"> element to add</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRouteViolations(Violation var1)
            {
                // Appends one violation after any already collected.
                this.routeViolationsBuilder.add(var1);
                return this;
            }

            /// <summary>
            /// Hands the whole array to the list builder in one call, after any violations already
            /// present.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRouteViolations(params Violation[] var1)
            {
                this.routeViolationsBuilder.add(var1);
                return this;
            }

            /// <summary>
            /// Unlike the add methods, this discards all violations collected so far and starts a
            /// fresh list before adding these.
            /// </summary>
            [JsonProperty(value = "routeViolations")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder routeViolations(Iterable var1)
            {
                this.routeViolationsBuilder = ImmutableList.builder();
                return this.addAllRouteViolations(var1);
            }

            /// <summary>
            /// Used by builder(); it runs the private constructor, which sets up the missing-value
            /// mask and the empty violations list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag var1) : this()
            {
            }
        }

        /// <summary>
        /// Binding target for fromJson. Field autodetection is off, so properties arrive only
        /// through the annotated private setters. It extends RouteSummaryBase, but every accessor
        /// throws UnsupportedOperationException, so its data is read through the internal fields.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class RouteHeaderJson : OptimizationConfigBase.RouteSummaryBase
        {
            internal double costValue;
            /// <summary>
            /// Records whether cost appeared in the JSON, since the primitive costValue cannot show
            /// that it was absent.
            /// </summary>
            internal bool costIsSet;
            internal Duration timeValue;
            internal Duration idleTimeValue;
            internal Duration prodTimeValue;
            internal Duration tranTimeValue;
            internal Duration termiTimeValue;
            internal Quantity distanceValue;
            internal Quantity termiDistanceValue;
            /// <summary>
            /// Each boolean is paired with an IsSet flag, so fromJson can tell an explicit false
            /// apart from a property that was never sent.
            /// </summary>
            internal bool isAlternateDestinationValue;
            internal bool isAlternateDestinationIsSet;
            internal bool isClosedValue;
            internal bool isClosedIsSet;
            /// <summary>
            /// Defaults to an empty list, so a payload without routeViolations still builds. A JSON
            /// null replaces it with null, and fromJson skips that.
            /// </summary>
            internal List routeViolationsValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal RouteHeaderJson()
            {
                this.routeViolationsValue = ImmutableList.of();
            }

            /// <summary>
            /// Any cost, including 0, marks the value as present.
            /// </summary>
            [JsonProperty(value = "cost")]
            private void setCost(double var1)
            {
                this.costValue = var1;
                this.costIsSet = true;
            }

            /// <summary>
            /// A JSON null is stored as null, and fromJson then treats time as missing; the other
            /// object setters below behave the same way.
            /// </summary>
            [JsonProperty(value = "time")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            private void setTime(Duration var1)
            {
                this.timeValue = var1;
            }

            [JsonProperty(value = "idleTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            private void setIdleTime(Duration var1)
            {
                this.idleTimeValue = var1;
            }

            [JsonProperty(value = "prodTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            private void setProdTime(Duration var1)
            {
                this.prodTimeValue = var1;
            }

            [JsonProperty(value = "tranTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            private void setTranTime(Duration var1)
            {
                this.tranTimeValue = var1;
            }

            [JsonProperty(value = "termiTime")]
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            private void setTermiTime(Duration var1)
            {
                this.termiTimeValue = var1;
            }

            [JsonProperty(value = "distance")]
            private void setDistance(Quantity var1)
            {
                this.distanceValue = var1;
            }

            [JsonProperty(value = "termiDistance")]
            private void setTermiDistance(Quantity var1)
            {
                this.termiDistanceValue = var1;
            }

            /// <summary>
            /// The flag is set whether the value is true or false, so only a property that is
            /// actually absent stays missing.
            /// </summary>
            [JsonProperty(value = "isAlternateDestination")]
            private void setIsAlternateDestination(bool var1)
            {
                int var2 = var1 ? 1 : 0;
                this.isAlternateDestinationValue = var2 != 0;
                this.isAlternateDestinationIsSet = true;
            }

            [JsonProperty(value = "isClosed")]
            private void setIsClosed(bool var1)
            {
                int var2 = var1 ? 1 : 0;
                this.isClosedValue = var2 != 0;
                this.isClosedIsSet = true;
            }

            [JsonProperty(value = "routeViolations")]
            private void setRouteViolations(List var1)
            {
                // Stores the list as bound, without copying; fromJson copies its elements into the
                // builder's own list.
                this.routeViolationsValue = var1;
            }

            /// <summary>
            /// Every accessor of the holder throws UnsupportedOperationException, so it cannot
            /// stand in for a real route summary in copyOf or Builder.from.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double cost()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration time()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration idleTime()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration prodTime()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration tranTime()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration termiTime()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Quantity distance()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Quantity termiDistance()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool isAlternateDestination()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool isClosed()
            {
                throw new UnsupportedOperationException();
            }

            /// <summary>
            /// fromJson reads the violations through routeViolationsValue directly and never calls
            /// this accessor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override List routeViolations()
            {
                throw new UnsupportedOperationException();
            }
        }
    }

}
