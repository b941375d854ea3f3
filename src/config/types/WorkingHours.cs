/*
 * Defines an immutable working-hours value with three required attributes (begin, end, zoneId),
 * thirteen optional ones held as nullable fields and exposed as Optional, and two boolean flags.
 * Instances come from the staged Builder, from the Optional-taking of factory, from copyOf, from
 * Jackson (which fills WorkingHoursJson and replays it into a Builder in fromJson), or from with
 * methods that copy every field into a new object. Each creation path shown here passes the new
 * object through validate. While a constructor runs, a temporary InitializationShim settles each
 * flag from an explicit value or the base-class default and throws on re-entrant cycles.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable working hours of a vehicle task.
    /// </summary>
    [javax.annotation.CheckReturnValue]
    [javax.annotation.ParametersAreNonnullByDefault]
    public sealed partial class WorkingHours : com.draravan.jopt.config.types.OptimizationConfigBase.WorkingHoursBase
    {
        /// <summary>
        /// Required attributes. Every creation path shown rejects null for these three before
        /// assignment, which is why equalTo and hashCode call their methods directly instead of
        /// going through Objects.
        /// </summary>
        private readonly java.time.Instant beginValue;
        private readonly java.time.Instant endValue;
        private readonly java.time.ZoneId zoneIdValue;
        /// <summary>
        /// Optional attributes are held as null when absent. Accessors wrap them with
        /// Optional.ofNullable, while the Optional-taking constructor and with overloads unwrap
        /// with orElse(null), so an empty Optional and a null field mean the same thing.
        /// </summary>
        [javax.annotation.Nullable] private readonly java.time.Duration maxTimeValue;
        [javax.annotation.Nullable] private readonly javax.measure.Quantity maxDistanceValue;
        [javax.annotation.Nullable] private readonly StayOutCycleDefinition stayOutCycleValue;
        [javax.annotation.Nullable] private readonly StartReductionTimeDefinition startReductionValue;
        [javax.annotation.Nullable] private readonly StartReductionTimePillarDefinition startReductionPillarValue;
        [javax.annotation.Nullable] private readonly StartReductionTimeIncludeDefinition startReductionIncludeValue;
        [javax.annotation.Nullable] private readonly java.time.Duration localFlexValue;
        [javax.annotation.Nullable] private readonly java.time.Duration localPostFlexValue;
        [javax.annotation.Nullable] private readonly java.time.Duration maxLocalPillarValue;
        /// <summary>
        /// List attributes take part in equality and hashing through the list's own equals and
        /// hashCode via Objects, so two instances holding different list objects with equal
        /// contents compare equal.
        /// </summary>
        [javax.annotation.Nullable] private readonly java.util.List nodeColorValues;
        [javax.annotation.Nullable] private readonly java.util.List constraintValues;
        [javax.annotation.Nullable] private readonly java.util.List multiConstraintValues;
        [javax.annotation.Nullable] private readonly java.util.List qualificationValues;
        /// <summary>
        /// Final flag values. The builder and Optional constructors fill these from the shim, which
        /// gives an explicit value or the base-class default; the full-value constructor takes them
        /// straight from its arguments.
        /// </summary>
        private readonly bool availableForStayValue;
        private readonly bool closedRouteValue;

        /// <summary>
        /// Non-null only while a constructor is running. The two flag accessors test it so that a
        /// call made during construction goes through the shim instead of the not-yet-assigned flag
        /// fields. Volatile plus the explicit barriers order its installation and clearing against
        /// the field writes, and NonSerialized keeps it out of serialized state.
        /// </summary>
        [NonSerialized]
        private volatile InitializationShim initShim;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.Nullable] object obj)
        {
            // Reference identity short-circuits to true. Otherwise the argument must be a
            // WorkingHours, so null or any other WorkingHoursBase implementation yields false, and
            // all eighteen attributes must match in equalTo.
            return ((object)this == obj) || ((obj is WorkingHours) && equalTo((WorkingHours)obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Each later step computes h + (h << 5) + fieldHash, which is h * 33 + fieldHash, so
            // field order affects the result. The first step differs: it adds the constant and
            // begin's hash without multiplying. Example with every field hash 0: h becomes 5381 +
            // 172192 = 177573 after begin, then 177573 * 33 = 5859909 after end, and so on.
            // Objects.hashCode gives 0 for a null field.
            int h = 5381;
            h += 172192 + beginValue.hashCode();
            h += (h << 5) + endValue.hashCode();
            h += (h << 5) + zoneIdValue.hashCode();
            h += (h << 5) + java.util.Objects.hashCode(maxTimeValue);
            h += (h << 5) + java.util.Objects.hashCode(maxDistanceValue);
            h += (h << 5) + java.util.Objects.hashCode(stayOutCycleValue);
            h += (h << 5) + java.util.Objects.hashCode(startReductionValue);
            h += (h << 5) + java.util.Objects.hashCode(startReductionPillarValue);
            h += (h << 5) + java.util.Objects.hashCode(startReductionIncludeValue);
            h += (h << 5) + java.util.Objects.hashCode(localFlexValue);
            h += (h << 5) + java.util.Objects.hashCode(localPostFlexValue);
            h += (h << 5) + java.util.Objects.hashCode(maxLocalPillarValue);
            h += (h << 5) + java.util.Objects.hashCode(nodeColorValues);
            h += (h << 5) + java.util.Objects.hashCode(constraintValues);
            h += (h << 5) + java.util.Objects.hashCode(multiConstraintValues);
            h += (h << 5) + java.util.Objects.hashCode(qualificationValues);
            // Flags hash through HashBoolean so true and false contribute different fixed codes.
            h += (h << 5) + HashBoolean(availableForStayValue);
            h += (h << 5) + HashBoolean(closedRouteValue);
            // hashCode, equalTo and toString read the same eighteen attributes; an attribute added
            // to the class must be added to all three, and to the with methods, or equal instances
            // could hash differently.
            return h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // omitNullValues drops absent optional attributes from the text; the two flags are
            // never null and so always appear. Example: an instance with only required attributes
            // prints begin, end, zoneId, isAvailableForStay and isClosedRoute.
            return com.google.common.@base.MoreObjects.toStringHelper("WorkingHours").omitNullValues().@add("begin", beginValue).@add("end", endValue).@add("zoneId", zoneIdValue).@add("maxTime", maxTimeValue).@add("maxDistance", maxDistanceValue).@add("stayOutCycleDefinition", stayOutCycleValue).@add("startReductionTimeDefinition", startReductionValue).@add("startReductionTimePillarDefinition", startReductionPillarValue).@add("startReductionTimeIncludeDefinition", startReductionIncludeValue).@add("localFlexTime", localFlexValue).@add("localPostFlexTime", localPostFlexValue).@add("maxLocalPillarAfterHoursTime", maxLocalPillarValue).@add("nodeColorCapacities", nodeColorValues).@add("workingHoursConstraints", constraintValues).@add("multiWorkingHoursConstraints", multiConstraintValues).@add("qualifications", qualificationValues).@add("isAvailableForStay", availableForStayValue).@add("isClosedRoute", closedRouteValue).toString();
        }

        /// <summary>
        /// The JsonProperty names on these accessors are the serialized property names; they match
        /// the names the WorkingHoursJson setters bind, so a written instance reads back through
        /// fromJson.
        /// </summary>
        [com.fasterxml.jackson.annotation.JsonProperty("begin")]
        public sealed override java.time.Instant begin()
        {
            return beginValue;
        }

        [com.fasterxml.jackson.annotation.JsonProperty("end")]
        public sealed override java.time.Instant end()
        {
            return endValue;
        }

        [com.fasterxml.jackson.annotation.JsonProperty("isAvailableForStay")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool isAvailableForStay()
        {
            // The volatile field is read once into a local so the null test and the call below use
            // the same reference.
            InitializationShim initShim = this.initShim;
            // A non-null shim means a constructor is still running: the value then comes from the
            // shim, which returns an explicitly set value or computes the base-class default once.
            // After construction the stored field is returned directly.
            if ((object)initShim != null)
                return initShim.ResolveAvailableForStay();
            return availableForStayValue;
        }

        [com.fasterxml.jackson.annotation.JsonProperty("isClosedRoute")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool isClosedRoute()
        {
            // Same construction-time routing as isAvailableForStay, for the closed-route flag.
            InitializationShim initShim = this.initShim;
            if ((object)initShim != null)
                return initShim.ResolveClosedRoute();
            return closedRouteValue;
        }

        /// <summary>
        /// JsonFormat with STRING shape asks Jackson to write the Duration as text; the builder and
        /// WorkingHoursJson setters for this property declare the same shape so the value reads
        /// back in that form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("localFlexTime")]
        [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override java.util.Optional localFlexTime()
        {
            // Returns Optional.empty() when the attribute was never given or was given as an empty
            // Optional.
            return java.util.Optional.ofNullable(localFlexValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("localPostFlexTime")]
        [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override java.util.Optional localPostFlexTime()
        {
            return java.util.Optional.ofNullable(localPostFlexValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("maxDistance")]
        public sealed override java.util.Optional maxDistance()
        {
            // Unlike the Duration attributes, no JsonFormat shape is declared, so the Quantity
            // goes through whatever Jackson serializer is configured for that type.
            return java.util.Optional.ofNullable(maxDistanceValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("maxLocalPillarAfterHoursTime")]
        [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override java.util.Optional maxLocalPillarAfterHoursTime()
        {
            // Same empty-when-null wrapping as the other optional Duration accessors.
            return java.util.Optional.ofNullable(maxLocalPillarValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("maxTime")]
        [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        public sealed override java.util.Optional maxTime()
        {
            // maxTime is absent by default; it is set only through the builder, the of factory, or
            // withMaxTime.
            return java.util.Optional.ofNullable(maxTimeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("multiWorkingHoursConstraints")]
        public sealed override java.util.Optional multiWorkingHoursConstraints()
        {
            // The list is returned wrapped as held, not as a new list, so callers see the same
            // list object the instance holds.
            return java.util.Optional.ofNullable(multiConstraintValues);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("nodeColorCapacities")]
        public sealed override java.util.Optional nodeColorCapacities()
        {
            // Empty when no node colour capacities were given; equalTo treats empty and null alike
            // because both are stored as null.
            return java.util.Optional.ofNullable(nodeColorValues);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("qualifications")]
        public sealed override java.util.Optional qualifications()
        {
            // Empty when no qualifications were given through the builder, the factory or
            // withQualifications.
            return java.util.Optional.ofNullable(qualificationValues);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeDefinition")]
        public sealed override java.util.Optional startReductionTimeDefinition()
        {
            // The three start-reduction definitions are independent attributes; each has its own
            // field, builder bit and with methods.
            return java.util.Optional.ofNullable(startReductionValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeIncludeDefinition")]
        public sealed override java.util.Optional startReductionTimeIncludeDefinition()
        {
            return java.util.Optional.ofNullable(startReductionIncludeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimePillarDefinition")]
        public sealed override java.util.Optional startReductionTimePillarDefinition()
        {
            return java.util.Optional.ofNullable(startReductionPillarValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("stayOutCycleDefinition")]
        public sealed override java.util.Optional stayOutCycleDefinition()
        {
            // Empty unless a stay-out cycle definition was supplied.
            return java.util.Optional.ofNullable(stayOutCycleValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonProperty("workingHoursConstraints")]
        public sealed override java.util.Optional workingHoursConstraints()
        {
            // Empty unless working-hours constraints were supplied; the multi-constraint list is
            // held separately.
            return java.util.Optional.ofNullable(constraintValues);
        }

        [com.fasterxml.jackson.annotation.JsonProperty("zoneId")]
        public sealed override java.time.ZoneId zoneId()
        {
            // Required, so never null on any creation path shown.
            return zoneIdValue;
        }

        /// <summary>
        /// Creates a new {@link WorkingHours} builder.
        /// </summary>
        /// <returns> a new {@code WorkingHours} builder</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WorkingHours.BeginBuildStage builder()
        {
            // Returns a fresh Builder typed as the first stage, so a caller must give begin, then
            // end, then zoneId before optional setters or build are offered. The null tag only
            // selects the internal constructor. fromJson and copyOf cast the result back to
            // Builder to reach every setter directly.
            return new WorkingHours.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        /// <summary>
        /// Builder path constructor. Raw builder state is copied, then each flag is either pushed
        /// into the shim as explicit or left for the shim to resolve from the base-class default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WorkingHours(WorkingHours.Builder builder)
        {
            // The shim is installed before any field is written, so a flag accessor reached during
            // construction resolves through it.
            this.initShim = new InitializationShim(this, (byte)0);
            // Full fence ordering the shim assignment before the field writes that follow.
            Thread.MemoryBarrier();
            // The three required values are non-null here because build() runs
            // checkRequiredAttributes first and each required setter rejects null.
            this.beginValue = WorkingHours.Builder.GetBeginValue(builder);
            this.endValue = WorkingHours.Builder.GetEndValue(builder);
            this.zoneIdValue = WorkingHours.Builder.GetZoneValue(builder);
            this.maxTimeValue = WorkingHours.Builder.GetMaxTimeValue(builder);
            this.maxDistanceValue = WorkingHours.Builder.GetMaxDistanceValue(builder);
            this.stayOutCycleValue = WorkingHours.Builder.GetStayOutCycleValue(builder);
            this.startReductionValue = WorkingHours.Builder.GetStartReductionValue(builder);
            this.startReductionPillarValue = WorkingHours.Builder.GetStartReductionPillarValue(builder);
            this.startReductionIncludeValue = WorkingHours.Builder.GetStartReductionIncludeValue(builder);
            this.localFlexValue = WorkingHours.Builder.GetLocalFlexValue(builder);
            this.localPostFlexValue = WorkingHours.Builder.GetLocalPostFlexValue(builder);
            this.maxLocalPillarValue = WorkingHours.Builder.GetMaxLocalPillarValue(builder);
            this.nodeColorValues = WorkingHours.Builder.GetNodeColorValues(builder);
            this.constraintValues = WorkingHours.Builder.GetConstraintValues(builder);
            this.multiConstraintValues = WorkingHours.Builder.GetMultiConstraintValues(builder);
            this.qualificationValues = WorkingHours.Builder.GetQualificationValues(builder);
            // Only flags the caller actually set are pushed into the shim; that marks their stage
            // resolved so the base-class default is not consulted for them.
            if (WorkingHours.Builder.HasAvailableForStaySet(builder))
            {
                this.initShim.SetAvailableForStay(WorkingHours.Builder.GetAvailableForStayValue(builder));
            }
            if (WorkingHours.Builder.HasClosedRouteSet(builder))
            {
                this.initShim.SetClosedRoute(WorkingHours.Builder.GetClosedRouteValue(builder));
            }
            // Resolution runs after every other field is assigned. Example: the builder called
            // isClosedRoute(true) but never isAvailableForStay; closedRouteValue comes from the
            // shim as true, while availableForStayValue is computed by calling
            // base.isAvailableForStay() once.
            availableForStayValue = initShim.ResolveAvailableForStay();
            closedRouteValue = initShim.ResolveClosedRoute();
            // Clearing the shim switches both flag accessors over to the stored fields; the
            // barrier after it orders that write before the constructor returns.
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Full-value constructor used by the with methods. It assigns every attribute as passed,
        /// with no null checks, no Optional unwrapping and no base-class defaults; callers pass the
        /// current fields plus one already checked replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WorkingHours(
            java.time.Instant begin, 
            java.time.Instant end, 
            java.time.ZoneId zoneId, 
            [javax.annotation.Nullable] java.time.Duration maxTime, 
            [javax.annotation.Nullable] javax.measure.Quantity maxDistance, 
            [javax.annotation.Nullable] StayOutCycleDefinition stayOutCycleDefinition, 
            [javax.annotation.Nullable] StartReductionTimeDefinition startReductionTimeDefinition, 
            [javax.annotation.Nullable] StartReductionTimePillarDefinition startReductionTimePillarDefinition, 
            [javax.annotation.Nullable] StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition, 
            [javax.annotation.Nullable] java.time.Duration localFlexTime, 
            [javax.annotation.Nullable] java.time.Duration localPostFlexTime, 
            [javax.annotation.Nullable] java.time.Duration maxLocalPillarAfterHoursTime, 
            [javax.annotation.Nullable] java.util.List nodeColorCapacities, 
            [javax.annotation.Nullable] java.util.List workingHoursConstraints, 
            [javax.annotation.Nullable] java.util.List multiWorkingHoursConstraints, 
            [javax.annotation.Nullable] java.util.List qualifications, 
            bool isAvailableForStay, 
            bool isClosedRoute)
        {
            // The flags are captured as 0/1 before the shim exists and turned back into bool when
            // assigned, so the shim never decides them in this constructor.
            int temp_initializing_1 = (isAvailableForStay == true) ? 1 : 0;
            int temp_initializing_2 = (isClosedRoute == true) ? 1 : 0;
            // While this shim is installed, a flag accessor would resolve through it rather than
            // through the arguments; it is cleared at the end.
            this.initShim = new InitializationShim(this, (byte)0);
            this.beginValue = begin;
            this.endValue = end;
            this.zoneIdValue = zoneId;
            this.maxTimeValue = maxTime;
            this.maxDistanceValue = maxDistance;
            this.stayOutCycleValue = stayOutCycleDefinition;
            this.startReductionValue = startReductionTimeDefinition;
            this.startReductionPillarValue = startReductionTimePillarDefinition;
            this.startReductionIncludeValue = startReductionTimeIncludeDefinition;
            this.localFlexValue = localFlexTime;
            this.localPostFlexValue = localPostFlexTime;
            this.maxLocalPillarValue = maxLocalPillarAfterHoursTime;
            this.nodeColorValues = nodeColorCapacities;
            this.constraintValues = workingHoursConstraints;
            this.multiConstraintValues = multiWorkingHoursConstraints;
            this.qualificationValues = qualifications;
            // Flags come straight from the arguments, so a with call keeps both current flag
            // values exactly.
            availableForStayValue = (temp_initializing_1 != 0);
            closedRouteValue = (temp_initializing_2 != 0);
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Backs the public of factory. Required attributes are null-checked with their names, each
        /// Optional is unwrapped to a nullable field, and both flags are left to the shim with
        /// nothing set, so they take the base-class defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WorkingHours(
            java.time.Instant begin, 
            java.time.Instant end, 
            java.time.ZoneId zoneId, 
            java.util.Optional maxTime, 
            java.util.Optional maxDistance, 
            java.util.Optional stayOutCycleDefinition, 
            java.util.Optional startReductionTimeDefinition, 
            java.util.Optional startReductionTimePillarDefinition, 
            java.util.Optional startReductionTimeIncludeDefinition, 
            java.util.Optional localFlexTime, 
            java.util.Optional localPostFlexTime, 
            java.util.Optional maxLocalPillarAfterHoursTime, 
            java.util.Optional nodeColorCapacities, 
            java.util.Optional workingHoursConstraints, 
            java.util.Optional multiWorkingHoursConstraints, 
            java.util.Optional qualifications)
        {
            this.initShim = new InitializationShim(this, (byte)0);
            Thread.MemoryBarrier();
            // requireNonNull throws NullPointerException carrying the attribute name, for example
            // "begin", before any later field is assigned.
            this.beginValue = (java.time.Instant)java.util.Objects.requireNonNull(begin, "begin");
            this.endValue = (java.time.Instant)java.util.Objects.requireNonNull(end, "end");
            this.zoneIdValue = (java.time.ZoneId)java.util.Objects.requireNonNull(zoneId, "zoneId");
            // orElse(null) turns Optional.empty() into a null field; the Optional argument itself
            // must be non-null, so callers pass Optional.empty() for an absent value.
            this.maxTimeValue = (java.time.Duration)maxTime.orElse(null);
            this.maxDistanceValue = (javax.measure.Quantity)maxDistance.orElse(null);
            this.stayOutCycleValue = (StayOutCycleDefinition)stayOutCycleDefinition.orElse(null);
            this.startReductionValue = (StartReductionTimeDefinition)startReductionTimeDefinition.orElse(null);
            this.startReductionPillarValue = (StartReductionTimePillarDefinition)startReductionTimePillarDefinition.orElse(null);
            this.startReductionIncludeValue = (StartReductionTimeIncludeDefinition)startReductionTimeIncludeDefinition.orElse(null);
            this.localFlexValue = (java.time.Duration)localFlexTime.orElse(null);
            this.localPostFlexValue = (java.time.Duration)localPostFlexTime.orElse(null);
            this.maxLocalPillarValue = (java.time.Duration)maxLocalPillarAfterHoursTime.orElse(null);
            this.nodeColorValues = (java.util.List)nodeColorCapacities.orElse(null);
            this.constraintValues = (java.util.List)workingHoursConstraints.orElse(null);
            this.multiConstraintValues = (java.util.List)multiWorkingHoursConstraints.orElse(null);
            this.qualificationValues = (java.util.List)qualifications.orElse(null);
            // No Set call preceded these, so each flag's stage is 0 and is resolved by calling the
            // base-class implementation exactly once.
            availableForStayValue = initShim.ResolveAvailableForStay();
            closedRouteValue = initShim.ResolveClosedRoute();
            // As in the builder constructor, clearing the shim hands the accessors over to the
            // stored flags.
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Required attributes are compared with equals, nullable ones with Objects.equals (two
        /// nulls are equal, null against a value is not), and flags by value. The &amp;&amp; chain
        /// stops at the first mismatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(WorkingHours other)
        {
            if (beginValue.equals(other.beginValue) && endValue.equals(other.endValue) && zoneIdValue.equals(other.zoneIdValue) && java.util.Objects.equals(maxTimeValue, other.maxTimeValue) && java.util.Objects.equals(maxDistanceValue, other.maxDistanceValue) && java.util.Objects.equals(stayOutCycleValue, other.stayOutCycleValue) && java.util.Objects.equals(startReductionValue, other.startReductionValue) && java.util.Objects.equals(startReductionPillarValue, other.startReductionPillarValue) && java.util.Objects.equals(startReductionIncludeValue, other.startReductionIncludeValue) && java.util.Objects.equals(localFlexValue, other.localFlexValue) && java.util.Objects.equals(localPostFlexValue, other.localPostFlexValue) && java.util.Objects.equals(maxLocalPillarValue, other.maxLocalPillarValue) && java.util.Objects.equals(nodeColorValues, other.nodeColorValues) && java.util.Objects.equals(constraintValues, other.constraintValues) && java.util.Objects.equals(multiConstraintValues, other.multiConstraintValues) && java.util.Objects.equals(qualificationValues, other.qualificationValues) && availableForStayValue == other.availableForStayValue && closedRouteValue == other.closedRouteValue)
                return true;
            return false;
        }

        /// <summary>
        /// Runs the instance's check() and returns the same object, so anything check() throws
        /// propagates out of the factory, builder or with call that created the instance and that
        /// object is never handed back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WorkingHours validate(WorkingHours instance)
        {
            instance.check();
            return instance;
        }

        /// <summary>
        /// Returns this only when the very same Instant object is passed; an equal but distinct
        /// Instant still yields a new, validated instance. The identity test runs before the null
        /// check, but since beginValue is never null, a null argument falls through to
        /// requireNonNull and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withBegin(java.time.Instant value)
        {
            if ((object)this.beginValue == (object)value)
            {
                return this;
            }
            java.time.Instant newValue = (java.time.Instant)java.util.Objects.requireNonNull(value, "begin");
            // Every other attribute and both stored flags are carried over unchanged through the
            // full-value constructor, and the copy is validated.
            return validate(new WorkingHours(newValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Same identity shortcut and null rule as withBegin, applied to end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withEnd(java.time.Instant value)
        {
            if ((object)this.endValue == (object)value)
            {
                return this;
            }
            java.time.Instant newValue = (java.time.Instant)java.util.Objects.requireNonNull(value, "end");
            return validate(new WorkingHours(beginValue, newValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Same identity shortcut and null rule as withBegin, applied to zoneId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withZoneId(java.time.ZoneId value)
        {
            if ((object)this.zoneIdValue == (object)value)
            {
                return this;
            }
            java.time.ZoneId newValue = (java.time.ZoneId)java.util.Objects.requireNonNull(value, "zoneId");
            return validate(new WorkingHours(beginValue, endValue, newValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// For optional attributes the null check comes first, so this overload can only set a
        /// value; use the Optional overload with Optional.empty() to clear it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxTime(java.time.Duration value)
        {
            java.time.Duration newValue = (java.time.Duration)java.util.Objects.requireNonNull(value, "maxTime");
            if ((object)this.maxTimeValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, newValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Replaces or clears the attribute. Example: if maxTimeValue is null and Optional.empty()
        /// is passed, value is null, the identity test succeeds and this is returned without a new
        /// validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxTime(java.util.Optional optional)
        {
            java.time.Duration value = (java.time.Duration)optional.orElse(null);
            if ((object)this.maxTimeValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, value, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets a non-null distance limit; passing the Quantity already held returns this
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxDistance(javax.measure.Quantity value)
        {
            javax.measure.Quantity newValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(value, "maxDistance");
            if ((object)this.maxDistanceValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, newValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears the distance limit when given Optional.empty(); no new instance is made if it was
        /// already absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxDistance(java.util.Optional optional)
        {
            javax.measure.Quantity value = (javax.measure.Quantity)optional.orElse(null);
            if ((object)this.maxDistanceValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, value, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the stay-out cycle definition; null throws with the attribute name before any
        /// comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStayOutCycleDefinition(StayOutCycleDefinition value)
        {
            StayOutCycleDefinition newValue = (StayOutCycleDefinition)java.util.Objects.requireNonNull(value, "stayOutCycleDefinition");
            if ((object)this.stayOutCycleValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, newValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Optional form: empty clears the definition, and an unchanged reference returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStayOutCycleDefinition(java.util.Optional optional)
        {
            StayOutCycleDefinition value = (StayOutCycleDefinition)optional.orElse(null);
            if ((object)this.stayOutCycleValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, value, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the start-reduction definition without touching the pillar or include definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimeDefinition(StartReductionTimeDefinition value)
        {
            StartReductionTimeDefinition newValue = (StartReductionTimeDefinition)java.util.Objects.requireNonNull(value, "startReductionTimeDefinition");
            if ((object)this.startReductionValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, newValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Empty Optional clears the start-reduction definition; same identity shortcut as the
        /// other Optional overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimeDefinition(java.util.Optional optional)
        {
            StartReductionTimeDefinition value = (StartReductionTimeDefinition)optional.orElse(null);
            if ((object)this.startReductionValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, value, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets only the pillar variant of the start-reduction definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimePillarDefinition(StartReductionTimePillarDefinition value)
        {
            StartReductionTimePillarDefinition newValue = (StartReductionTimePillarDefinition)java.util.Objects.requireNonNull(value, "startReductionTimePillarDefinition");
            if ((object)this.startReductionPillarValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, newValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the pillar variant; other definitions are carried over unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimePillarDefinition(java.util.Optional optional)
        {
            StartReductionTimePillarDefinition value = (StartReductionTimePillarDefinition)optional.orElse(null);
            if ((object)this.startReductionPillarValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, value, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets only the include variant of the start-reduction definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition value)
        {
            StartReductionTimeIncludeDefinition newValue = (StartReductionTimeIncludeDefinition)java.util.Objects.requireNonNull(value, "startReductionTimeIncludeDefinition");
            if ((object)this.startReductionIncludeValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, newValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the include variant through the full-value constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withStartReductionTimeIncludeDefinition(java.util.Optional optional)
        {
            StartReductionTimeIncludeDefinition value = (StartReductionTimeIncludeDefinition)optional.orElse(null);
            if ((object)this.startReductionIncludeValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, value, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the local flex duration; identity, not Duration equality, decides whether this is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withLocalFlexTime(java.time.Duration value)
        {
            java.time.Duration newValue = (java.time.Duration)java.util.Objects.requireNonNull(value, "localFlexTime");
            if ((object)this.localFlexValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, newValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Empty clears the local flex duration; passing the held Duration object returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withLocalFlexTime(java.util.Optional optional)
        {
            java.time.Duration value = (java.time.Duration)optional.orElse(null);
            if ((object)this.localFlexValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, value, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the local post-flex duration, a separate field from local flex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withLocalPostFlexTime(java.time.Duration value)
        {
            java.time.Duration newValue = (java.time.Duration)java.util.Objects.requireNonNull(value, "localPostFlexTime");
            if ((object)this.localPostFlexValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, newValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the local post-flex duration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withLocalPostFlexTime(java.util.Optional optional)
        {
            java.time.Duration value = (java.time.Duration)optional.orElse(null);
            if ((object)this.localPostFlexValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, value, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the pillar after-hours limit; null throws before comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxLocalPillarAfterHoursTime(java.time.Duration value)
        {
            java.time.Duration newValue = (java.time.Duration)java.util.Objects.requireNonNull(value, "maxLocalPillarAfterHoursTime");
            if ((object)this.maxLocalPillarValue == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, newValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the pillar after-hours limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMaxLocalPillarAfterHoursTime(java.util.Optional optional)
        {
            java.time.Duration value = (java.time.Duration)optional.orElse(null);
            if ((object)this.maxLocalPillarValue == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, value, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Compares list identity only: a different list with equal contents still builds a new
        /// instance, which then equals this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withNodeColorCapacities(java.util.List value)
        {
            java.util.List newValue = (java.util.List)java.util.Objects.requireNonNull(value, "nodeColorCapacities");
            if ((object)this.nodeColorValues == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, newValue, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Empty clears the node colour capacities; the same list object returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withNodeColorCapacities(java.util.Optional optional)
        {
            java.util.List value = (java.util.List)optional.orElse(null);
            if ((object)this.nodeColorValues == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, value, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the working-hours constraint list; null throws with the attribute name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withWorkingHoursConstraints(java.util.List value)
        {
            java.util.List newValue = (java.util.List)java.util.Objects.requireNonNull(value, "workingHoursConstraints");
            if ((object)this.constraintValues == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, newValue, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the working-hours constraint list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withWorkingHoursConstraints(java.util.Optional optional)
        {
            java.util.List value = (java.util.List)optional.orElse(null);
            if ((object)this.constraintValues == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, value, multiConstraintValues, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the multi constraint list, held apart from the single constraint list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMultiWorkingHoursConstraints(java.util.List value)
        {
            java.util.List newValue = (java.util.List)java.util.Objects.requireNonNull(value, "multiWorkingHoursConstraints");
            if ((object)this.multiConstraintValues == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, newValue, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the multi constraint list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withMultiWorkingHoursConstraints(java.util.Optional optional)
        {
            java.util.List value = (java.util.List)optional.orElse(null);
            if ((object)this.multiConstraintValues == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, value, qualificationValues, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Sets the qualification list; an identical list reference returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withQualifications(java.util.List value)
        {
            java.util.List newValue = (java.util.List)java.util.Objects.requireNonNull(value, "qualifications");
            if ((object)this.qualificationValues == (object)newValue)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, newValue, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Clears or replaces the qualification list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withQualifications(java.util.Optional optional)
        {
            java.util.List value = (java.util.List)optional.orElse(null);
            if ((object)this.qualificationValues == (object)value)
            {
                return this;
            }
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, value, availableForStayValue, closedRouteValue));
        }

        /// <summary>
        /// Flags are compared as 0/1. An unchanged flag returns this; otherwise the new instance
        /// keeps the given flag as is, because the full-value constructor bypasses the shim and the
        /// base-class default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withIsAvailableForStay(bool value)
        {
            int __boolValue = value ? 1 : 0;
            if ((availableForStayValue ? 1 : 0) == __boolValue)
            {
                return this;
            }
            bool newValue = __boolValue != 0;
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, newValue, closedRouteValue));
        }

        /// <summary>
        /// Same rule as withIsAvailableForStay for the closed-route flag; the other flag is copied
        /// from the stored field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkingHours withIsClosedRoute(bool value)
        {
            int __boolValue = value ? 1 : 0;
            if ((closedRouteValue ? 1 : 0) == __boolValue)
            {
                return this;
            }
            bool newValue = __boolValue != 0;
            return validate(new WorkingHours(beginValue, endValue, zoneIdValue, maxTimeValue, maxDistanceValue, stayOutCycleValue, startReductionValue, startReductionPillarValue, startReductionIncludeValue, localFlexValue, localPostFlexValue, maxLocalPillarValue, nodeColorValues, constraintValues, multiConstraintValues, qualificationValues, availableForStayValue, newValue));
        }

        /// <summary>
        /// Static entry the shim uses to get the base-class default through BaseAvailableForStay,
        /// avoiding this class's sealed override, which would route back into the shim.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadAvailableForStay(WorkingHours instance)
        {
            return instance.BaseAvailableForStay();
        }

        /// <summary>
        /// Closed-route counterpart used by ResolveClosedRoute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadClosedRoute(WorkingHours instance)
        {
            return instance.BaseClosedRoute();
        }

        /// <summary>
        /// Builder.build() calls this overload; the tag only tells it apart from the private
        /// builder constructor it forwards to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal WorkingHours(WorkingHours.Builder builder, BindingResourceConstraint.BuilderAccessTag tag) : this(builder)
        {
        }

        /// <summary>
        /// Gives Builder.build() access to the private validate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WorkingHours ValidateInstance(WorkingHours instance)
        {
            return validate(instance);
        }

        /// <summary>
        /// Delegates to Guava's Booleans.hashCode, which gives distinct fixed codes for true and
        /// false.
        /// </summary>
        internal static int HashBoolean(bool value)
        {
            return com.google.common.primitives.Booleans.hashCode(value);
        }

        /// <summary>
        /// base.isAvailableForStay() calls the WorkingHoursBase implementation rather than the
        /// sealed override here, which is what lets the shim read the default.
        /// </summary>
        internal bool BaseAvailableForStay()
        {
            return base.isAvailableForStay();
        }

        /// <summary>
        /// Closed-route counterpart of BaseAvailableForStay.
        /// </summary>
        internal bool BaseClosedRoute()
        {
            return base.isClosedRoute();
        }

        /// <summary>
        /// Hides the inherited three-argument of with new and forwards to it, typing the result as
        /// WorkingHours.
        /// </summary>
        public static new WorkingHours of(java.time.Instant begin, java.time.Instant end, java.time.ZoneId zoneId)
        {
            return com.draravan.jopt.config.types.OptimizationConfigBase.WorkingHoursBase.of(begin, end, zoneId);
        }

        /// <summary>
        /// Builds instances of type {@link WorkingHours WorkingHours}.
        /// Initialize attributes and then invoke the {@link #build()} method to create an
        /// immutable instance.
        /// <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
        /// but instead used immediately to create instances.</em>
        /// </summary>
        public sealed class Builder : java.lang.Object, com.draravan.jopt.config.types.WorkingHours.BeginBuildStage, com.draravan.jopt.config.types.WorkingHours.BuildFinal, com.draravan.jopt.config.types.WorkingHours.EndBuildStage, com.draravan.jopt.config.types.WorkingHours.ZoneIdBuildStage
        {
            /// <summary>
            /// Required-attribute bits start set (the private constructor stores 0x7, all three)
            /// and each required setter clears its own bit; initBits of 0 means begin, end and
            /// zoneId are all present.
            /// </summary>
            private const long INIT_BIT_BEGIN = 0x1L;
            private const long INIT_BIT_END = 0x2L;
            private const long INIT_BIT_ZONE_ID = 0x4L;
            /// <summary>
            /// Optional bits start clear and each setter sets its own. They are kept in optBits,
            /// separate from initBits, so reusing 0x1, 0x2 and 0x4 causes no clash.
            /// </summary>
            private const long OPT_BIT_MAX_TIME = 0x1L;
            private const long OPT_BIT_MAX_DISTANCE = 0x2L;
            private const long OPT_BIT_STAY_OUT_CYCLE_DEFINITION = 0x4L;
            private const long OPT_BIT_START_REDUCTION_TIME_DEFINITION = 0x8L;
            private const long OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION = 0x10L;
            private const long OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION = 0x20L;
            private const long OPT_BIT_LOCAL_FLEX_TIME = 0x40L;
            private const long OPT_BIT_LOCAL_POST_FLEX_TIME = 0x80L;
            private const long OPT_BIT_MAX_LOCAL_PILLAR_AFTER_HOURS_TIME = 0x100L;
            private const long OPT_BIT_NODE_COLOR_CAPACITIES = 0x200L;
            private const long OPT_BIT_WORKING_HOURS_CONSTRAINTS = 0x400L;
            private const long OPT_BIT_MULTI_WORKING_HOURS_CONSTRAINTS = 0x800L;
            private const long OPT_BIT_QUALIFICATIONS = 0x1000L;
            private const long OPT_BIT_IS_AVAILABLE_FOR_STAY = 0x2000L;
            private const long OPT_BIT_IS_CLOSED_ROUTE = 0x4000L;
            private long initBits;
            private long optBits;
            /// <summary>
            /// Builder-side values are nullable until set; the WorkingHours builder constructor
            /// reads them through the static getters below.
            /// </summary>
            [javax.annotation.Nullable] private java.time.Instant beginValue;
            [javax.annotation.Nullable] private java.time.Instant endValue;
            [javax.annotation.Nullable] private java.time.ZoneId zoneIdValue;
            [javax.annotation.Nullable] private java.time.Duration maxTimeValue;
            [javax.annotation.Nullable] private javax.measure.Quantity maxDistanceValue;
            [javax.annotation.Nullable] private StayOutCycleDefinition stayOutCycleValue;
            [javax.annotation.Nullable] private StartReductionTimeDefinition startReductionValue;
            [javax.annotation.Nullable] private StartReductionTimePillarDefinition startReductionPillarValue;
            [javax.annotation.Nullable] private StartReductionTimeIncludeDefinition startReductionIncludeValue;
            [javax.annotation.Nullable] private java.time.Duration localFlexValue;
            [javax.annotation.Nullable] private java.time.Duration localPostFlexValue;
            [javax.annotation.Nullable] private java.time.Duration maxLocalPillarValue;
            [javax.annotation.Nullable] private java.util.List nodeColorValues;
            [javax.annotation.Nullable] private java.util.List constraintValues;
            [javax.annotation.Nullable] private java.util.List multiConstraintValues;
            [javax.annotation.Nullable] private java.util.List qualificationValues;
            /// <summary>
            /// These default to false; HasAvailableForStaySet and HasClosedRouteSet tell an
            /// explicit false from a flag never given.
            /// </summary>
            private bool availableForStayValue;
            private bool closedRouteValue;

            /// <summary>
            /// The tag only selects this internal constructor, which defers to the private one that
            /// initialises the required bits.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }

            /// <summary>
            /// Static getters let the WorkingHours builder constructor read the private builder
            /// fields without exposing them on the public builder surface.
            /// </summary>
            internal static java.time.Instant GetBeginValue(WorkingHours.Builder builder)
            {
                return builder.beginValue;
            }

            internal static java.time.Instant GetEndValue(WorkingHours.Builder builder)
            {
                return builder.endValue;
            }

            internal static java.time.Duration GetLocalPostFlexValue(WorkingHours.Builder builder)
            {
                return builder.localPostFlexValue;
            }

            internal static java.time.Duration GetMaxLocalPillarValue(WorkingHours.Builder builder)
            {
                return builder.maxLocalPillarValue;
            }

            internal static java.util.List GetNodeColorValues(WorkingHours.Builder builder)
            {
                return builder.nodeColorValues;
            }

            internal static java.util.List GetConstraintValues(WorkingHours.Builder builder)
            {
                return builder.constraintValues;
            }

            internal static java.util.List GetMultiConstraintValues(WorkingHours.Builder builder)
            {
                return builder.multiConstraintValues;
            }

            internal static java.util.List GetQualificationValues(WorkingHours.Builder builder)
            {
                return builder.qualificationValues;
            }

            /// <summary>
            /// Lets the constructor tell an explicit false from a flag never set;
            /// GetAvailableForStayValue alone returns false in both cases.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasAvailableForStaySet(WorkingHours.Builder builder)
            {
                return builder.isAvailableForStayIsSet();
            }

            internal static bool GetAvailableForStayValue(WorkingHours.Builder builder)
            {
                return builder.availableForStayValue;
            }

            /// <summary>
            /// Closed-route counterpart: only a true result makes the constructor push the builder
            /// value into the shim.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasClosedRouteSet(WorkingHours.Builder builder)
            {
                return builder.isClosedRouteIsSet();
            }

            internal static bool GetClosedRouteValue(WorkingHours.Builder builder)
            {
                return builder.closedRouteValue;
            }

            internal static java.time.ZoneId GetZoneValue(WorkingHours.Builder builder)
            {
                return builder.zoneIdValue;
            }

            internal static java.time.Duration GetMaxTimeValue(WorkingHours.Builder builder)
            {
                return builder.maxTimeValue;
            }

            internal static javax.measure.Quantity GetMaxDistanceValue(WorkingHours.Builder builder)
            {
                return builder.maxDistanceValue;
            }

            internal static StayOutCycleDefinition GetStayOutCycleValue(WorkingHours.Builder builder)
            {
                return builder.stayOutCycleValue;
            }

            internal static StartReductionTimeDefinition GetStartReductionValue(WorkingHours.Builder builder)
            {
                return builder.startReductionValue;
            }

            internal static StartReductionTimePillarDefinition GetStartReductionPillarValue(WorkingHours.Builder builder)
            {
                return builder.startReductionPillarValue;
            }

            internal static StartReductionTimeIncludeDefinition GetStartReductionIncludeValue(WorkingHours.Builder builder)
            {
                return builder.startReductionIncludeValue;
            }

            internal static java.time.Duration GetLocalFlexValue(WorkingHours.Builder builder)
            {
                return builder.localFlexValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("begin")]
            public WorkingHours.Builder begin(java.time.Instant value)
            {
                // The builder is strict: a second call throws IllegalStateException even with the
                // same value. The null check comes before the bit update, so a rejected null
                // leaves begin unset.
                checkNotIsSet(beginIsSet(), "begin");
                this.beginValue = (java.time.Instant)java.util.Objects.requireNonNull(value, "begin");
                initBits &= ~INIT_BIT_BEGIN;
                return this;
            }

            /// <summary>
            /// Builds a new immutable {@link WorkingHours} instance.
            /// </summary>
            /// <returns>An immutable instance of WorkingHours</returns>
            /// <throws>IllegalStateException if any required attributes are missing</throws>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours build()
            {
                // Missing required attributes throw here, listing them, before any instance is
                // made.
                checkRequiredAttributes();
                // Construction then runs the builder constructor, which settles the flags through
                // the shim, and ValidateInstance runs check() on the result.
                return WorkingHours.ValidateInstance(new WorkingHours(this, (BindingResourceConstraint.BuilderAccessTag)null));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("end")]
            public WorkingHours.Builder end(java.time.Instant value)
            {
                // Same strictness and null rule as begin, clearing the end bit.
                checkNotIsSet(endIsSet(), "end");
                this.endValue = (java.time.Instant)java.util.Objects.requireNonNull(value, "end");
                initBits &= ~INIT_BIT_END;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("isAvailableForStay")]
            public WorkingHours.Builder isAvailableForStay(bool b)
            {
                // Records the flag and marks it set in optBits, so the constructor pushes it into
                // the shim instead of using the base-class default.
                int value = b ? 1 : 0;
                checkNotIsSet(isAvailableForStayIsSet(), "isAvailableForStay");
                this.availableForStayValue = value != 0;
                optBits |= OPT_BIT_IS_AVAILABLE_FOR_STAY;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("isClosedRoute")]
            public WorkingHours.Builder isClosedRoute(bool b)
            {
                // Same as isAvailableForStay for the closed-route flag and its own bit.
                int value = b ? 1 : 0;
                checkNotIsSet(isClosedRouteIsSet(), "isClosedRoute");
                this.closedRouteValue = value != 0;
                optBits |= OPT_BIT_IS_CLOSED_ROUTE;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("localFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public WorkingHours.Builder localFlexTime(java.util.Optional optional)
            {
                // An empty Optional stores null but still marks the attribute set, so a later call
                // for the same attribute throws even though nothing was stored.
                checkNotIsSet(localFlexTimeIsSet(), "localFlexTime");
                this.localFlexValue = (java.time.Duration)optional.orElse(null);
                optBits |= OPT_BIT_LOCAL_FLEX_TIME;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("localPostFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public WorkingHours.Builder localPostFlexTime(java.util.Optional optional)
            {
                checkNotIsSet(localPostFlexTimeIsSet(), "localPostFlexTime");
                this.localPostFlexValue = (java.time.Duration)optional.orElse(null);
                optBits |= OPT_BIT_LOCAL_POST_FLEX_TIME;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxDistance")]
            public WorkingHours.Builder maxDistance(java.util.Optional optional)
            {
                checkNotIsSet(maxDistanceIsSet(), "maxDistance");
                // Optional form of maxDistance: empty stores null, and the set bit is recorded
                // either way.
                this.maxDistanceValue = (javax.measure.Quantity)optional.orElse(null);
                optBits |= OPT_BIT_MAX_DISTANCE;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxLocalPillarAfterHoursTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public WorkingHours.Builder maxLocalPillarAfterHoursTime(java.util.Optional optional)
            {
                checkNotIsSet(maxLocalPillarAfterHoursTimeIsSet(), "maxLocalPillarAfterHoursTime");
                this.maxLocalPillarValue = (java.time.Duration)optional.orElse(null);
                optBits |= OPT_BIT_MAX_LOCAL_PILLAR_AFTER_HOURS_TIME;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public WorkingHours.Builder maxTime(java.util.Optional optional)
            {
                checkNotIsSet(maxTimeIsSet(), "maxTime");
                // Optional form of maxTime used by fromJson and copyOf; shares its set bit with
                // the Duration overload, so only one of the two may be called.
                this.maxTimeValue = (java.time.Duration)optional.orElse(null);
                optBits |= OPT_BIT_MAX_TIME;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("multiWorkingHoursConstraints")]
            public WorkingHours.Builder multiWorkingHoursConstraints(java.util.Optional optional)
            {
                checkNotIsSet(multiWorkingHoursConstraintsIsSet(), "multiWorkingHoursConstraints");
                // Empty stores null; shares its set bit with the List overload.
                this.multiConstraintValues = (java.util.List)optional.orElse(null);
                optBits |= OPT_BIT_MULTI_WORKING_HOURS_CONSTRAINTS;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("nodeColorCapacities")]
            public WorkingHours.Builder nodeColorCapacities(java.util.Optional optional)
            {
                checkNotIsSet(nodeColorCapacitiesIsSet(), "nodeColorCapacities");
                this.nodeColorValues = (java.util.List)optional.orElse(null);
                optBits |= OPT_BIT_NODE_COLOR_CAPACITIES;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("qualifications")]
            public WorkingHours.Builder qualifications(java.util.Optional optional)
            {
                checkNotIsSet(qualificationsIsSet(), "qualifications");
                // Qualifications may be given once, through either overload.
                this.qualificationValues = (java.util.List)optional.orElse(null);
                optBits |= OPT_BIT_QUALIFICATIONS;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeDefinition")]
            public WorkingHours.Builder startReductionTimeDefinition(java.util.Optional optional)
            {
                checkNotIsSet(startReductionTimeDefinitionIsSet(), "startReductionTimeDefinition");
                this.startReductionValue = (StartReductionTimeDefinition)optional.orElse(null);
                optBits |= OPT_BIT_START_REDUCTION_TIME_DEFINITION;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeIncludeDefinition")]
            public WorkingHours.Builder startReductionTimeIncludeDefinition(java.util.Optional optional)
            {
                checkNotIsSet(startReductionTimeIncludeDefinitionIsSet(), "startReductionTimeIncludeDefinition");
                this.startReductionIncludeValue = (StartReductionTimeIncludeDefinition)optional.orElse(null);
                optBits |= OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimePillarDefinition")]
            public WorkingHours.Builder startReductionTimePillarDefinition(java.util.Optional optional)
            {
                checkNotIsSet(startReductionTimePillarDefinitionIsSet(), "startReductionTimePillarDefinition");
                this.startReductionPillarValue = (StartReductionTimePillarDefinition)optional.orElse(null);
                optBits |= OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("stayOutCycleDefinition")]
            public WorkingHours.Builder stayOutCycleDefinition(java.util.Optional optional)
            {
                checkNotIsSet(stayOutCycleDefinitionIsSet(), "stayOutCycleDefinition");
                this.stayOutCycleValue = (StayOutCycleDefinition)optional.orElse(null);
                optBits |= OPT_BIT_STAY_OUT_CYCLE_DEFINITION;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("workingHoursConstraints")]
            public WorkingHours.Builder workingHoursConstraints(java.util.Optional optional)
            {
                checkNotIsSet(workingHoursConstraintsIsSet(), "workingHoursConstraints");
                this.constraintValues = (java.util.List)optional.orElse(null);
                optBits |= OPT_BIT_WORKING_HOURS_CONSTRAINTS;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonProperty("zoneId")]
            public WorkingHours.Builder zoneId(java.time.ZoneId value)
            {
                // Third required setter; once begin and end are also given, initBits reaches 0 and
                // build() can pass its required check.
                checkNotIsSet(zoneIdIsSet(), "zoneId");
                this.zoneIdValue = (java.time.ZoneId)java.util.Objects.requireNonNull(value, "zoneId");
                initBits &= ~INIT_BIT_ZONE_ID;
                return this;
            }

            /// <summary>
            /// A required attribute counts as set when its bit has been cleared, the reverse of the
            /// optional-bit tests further down.
            /// </summary>
            private bool beginIsSet()
            {
                if ((initBits & INIT_BIT_BEGIN) == 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                // Shared by every setter, so assigning any attribute twice fails before the stored
                // value changes.
                if (isSet)
                {
                    string message = "Builder of WorkingHours is strict, attribute is already set: " + name;
                    throw new java.lang.IllegalStateException(message);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                // Example: after begin and end but not zoneId, initBits is 0x4, the test fails and
                // the message lists [zoneId].
                if (initBits != 0L)
                {
                    string message = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
            }

            private bool endIsSet()
            {
                if ((initBits & INIT_BIT_END) == 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Collects missing names in the fixed order begin, end, zoneId; the list's text
                // form is appended, for example "[begin, zoneId]".
                java.util.ArrayList attributes = new java.util.ArrayList();
                if (!beginIsSet())
                {
                    ((java.util.List)attributes).add((object)"begin");
                }
                if (!endIsSet())
                {
                    ((java.util.List)attributes).add((object)"end");
                }
                if (!zoneIdIsSet())
                {
                    ((java.util.List)attributes).add((object)"zoneId");
                }
                return new java.lang.StringBuilder("Cannot build WorkingHours, some of required attributes are not set ").append((object)attributes).toString();
            }

            /// <summary>
            /// Optional bits are set when the attribute was given, so a nonzero mask result means
            /// set.
            /// </summary>
            private bool isAvailableForStayIsSet()
            {
                if ((optBits & OPT_BIT_IS_AVAILABLE_FOR_STAY) != 0L)
                    return true;
                return false;
            }

            private bool isClosedRouteIsSet()
            {
                if ((optBits & OPT_BIT_IS_CLOSED_ROUTE) != 0L)
                    return true;
                return false;
            }

            /// <summary>
            /// The non-Optional overload rejects null; to record an explicitly absent value, use
            /// the Optional overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder localFlexTime(java.time.Duration d)
            {
                checkNotIsSet(localFlexTimeIsSet(), "localFlexTime");
                this.localFlexValue = (java.time.Duration)java.util.Objects.requireNonNull(d, "localFlexTime");
                optBits |= OPT_BIT_LOCAL_FLEX_TIME;
                return this;
            }

            private bool localFlexTimeIsSet()
            {
                if ((optBits & OPT_BIT_LOCAL_FLEX_TIME) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder localPostFlexTime(java.time.Duration d)
            {
                checkNotIsSet(localPostFlexTimeIsSet(), "localPostFlexTime");
                this.localPostFlexValue = (java.time.Duration)java.util.Objects.requireNonNull(d, "localPostFlexTime");
                optBits |= OPT_BIT_LOCAL_POST_FLEX_TIME;
                return this;
            }

            private bool localPostFlexTimeIsSet()
            {
                if ((optBits & OPT_BIT_LOCAL_POST_FLEX_TIME) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder maxDistance(javax.measure.Quantity q)
            {
                checkNotIsSet(maxDistanceIsSet(), "maxDistance");
                // Non-null Quantity required; the same set bit guards both maxDistance overloads.
                this.maxDistanceValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(q, "maxDistance");
                optBits |= OPT_BIT_MAX_DISTANCE;
                return this;
            }

            private bool maxDistanceIsSet()
            {
                if ((optBits & OPT_BIT_MAX_DISTANCE) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder maxLocalPillarAfterHoursTime(java.time.Duration d)
            {
                checkNotIsSet(maxLocalPillarAfterHoursTimeIsSet(), "maxLocalPillarAfterHoursTime");
                this.maxLocalPillarValue = (java.time.Duration)java.util.Objects.requireNonNull(d, "maxLocalPillarAfterHoursTime");
                optBits |= OPT_BIT_MAX_LOCAL_PILLAR_AFTER_HOURS_TIME;
                return this;
            }

            private bool maxLocalPillarAfterHoursTimeIsSet()
            {
                if ((optBits & OPT_BIT_MAX_LOCAL_PILLAR_AFTER_HOURS_TIME) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder maxTime(java.time.Duration d)
            {
                checkNotIsSet(maxTimeIsSet(), "maxTime");
                // Non-null Duration required; shares OPT_BIT_MAX_TIME with the Optional overload.
                this.maxTimeValue = (java.time.Duration)java.util.Objects.requireNonNull(d, "maxTime");
                optBits |= OPT_BIT_MAX_TIME;
                return this;
            }

            private bool maxTimeIsSet()
            {
                if ((optBits & OPT_BIT_MAX_TIME) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder multiWorkingHoursConstraints(java.util.List l)
            {
                checkNotIsSet(multiWorkingHoursConstraintsIsSet(), "multiWorkingHoursConstraints");
                // Non-null list required; an empty list is stored as given and is distinct from an
                // absent attribute.
                this.multiConstraintValues = (java.util.List)java.util.Objects.requireNonNull(l, "multiWorkingHoursConstraints");
                optBits |= OPT_BIT_MULTI_WORKING_HOURS_CONSTRAINTS;
                return this;
            }

            private bool multiWorkingHoursConstraintsIsSet()
            {
                if ((optBits & OPT_BIT_MULTI_WORKING_HOURS_CONSTRAINTS) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder nodeColorCapacities(java.util.List l)
            {
                checkNotIsSet(nodeColorCapacitiesIsSet(), "nodeColorCapacities");
                this.nodeColorValues = (java.util.List)java.util.Objects.requireNonNull(l, "nodeColorCapacities");
                optBits |= OPT_BIT_NODE_COLOR_CAPACITIES;
                return this;
            }

            private bool nodeColorCapacitiesIsSet()
            {
                if ((optBits & OPT_BIT_NODE_COLOR_CAPACITIES) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder qualifications(java.util.List l)
            {
                checkNotIsSet(qualificationsIsSet(), "qualifications");
                // Non-null list required; an empty list still yields a present Optional from the
                // accessor.
                this.qualificationValues = (java.util.List)java.util.Objects.requireNonNull(l, "qualifications");
                optBits |= OPT_BIT_QUALIFICATIONS;
                return this;
            }

            private bool qualificationsIsSet()
            {
                if ((optBits & OPT_BIT_QUALIFICATIONS) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder startReductionTimeDefinition(StartReductionTimeDefinition srtd)
            {
                checkNotIsSet(startReductionTimeDefinitionIsSet(), "startReductionTimeDefinition");
                this.startReductionValue = (StartReductionTimeDefinition)java.util.Objects.requireNonNull(srtd, "startReductionTimeDefinition");
                optBits |= OPT_BIT_START_REDUCTION_TIME_DEFINITION;
                return this;
            }

            private bool startReductionTimeDefinitionIsSet()
            {
                if ((optBits & OPT_BIT_START_REDUCTION_TIME_DEFINITION) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition srtid)
            {
                checkNotIsSet(startReductionTimeIncludeDefinitionIsSet(), "startReductionTimeIncludeDefinition");
                this.startReductionIncludeValue = (StartReductionTimeIncludeDefinition)java.util.Objects.requireNonNull(srtid, "startReductionTimeIncludeDefinition");
                optBits |= OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION;
                return this;
            }

            private bool startReductionTimeIncludeDefinitionIsSet()
            {
                if ((optBits & OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder startReductionTimePillarDefinition(StartReductionTimePillarDefinition srtpd)
            {
                checkNotIsSet(startReductionTimePillarDefinitionIsSet(), "startReductionTimePillarDefinition");
                this.startReductionPillarValue = (StartReductionTimePillarDefinition)java.util.Objects.requireNonNull(srtpd, "startReductionTimePillarDefinition");
                optBits |= OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION;
                return this;
            }

            private bool startReductionTimePillarDefinitionIsSet()
            {
                if ((optBits & OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder stayOutCycleDefinition(StayOutCycleDefinition socd)
            {
                checkNotIsSet(stayOutCycleDefinitionIsSet(), "stayOutCycleDefinition");
                // Non-null definition required; the same bit guards both overloads.
                this.stayOutCycleValue = (StayOutCycleDefinition)java.util.Objects.requireNonNull(socd, "stayOutCycleDefinition");
                optBits |= OPT_BIT_STAY_OUT_CYCLE_DEFINITION;
                return this;
            }

            private bool stayOutCycleDefinitionIsSet()
            {
                if ((optBits & OPT_BIT_STAY_OUT_CYCLE_DEFINITION) != 0L)
                    return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkingHours.Builder workingHoursConstraints(java.util.List l)
            {
                checkNotIsSet(workingHoursConstraintsIsSet(), "workingHoursConstraints");
                this.constraintValues = (java.util.List)java.util.Objects.requireNonNull(l, "workingHoursConstraints");
                optBits |= OPT_BIT_WORKING_HOURS_CONSTRAINTS;
                return this;
            }

            private bool workingHoursConstraintsIsSet()
            {
                if ((optBits & OPT_BIT_WORKING_HOURS_CONSTRAINTS) != 0L)
                    return true;
                return false;
            }

            /// <summary>
            /// Cleared INIT_BIT_ZONE_ID means zoneId has been given.
            /// </summary>
            private bool zoneIdIsSet()
            {
                if ((initBits & INIT_BIT_ZONE_ID) == 0L)
                    return true;
                return false;
            }

            /// <summary>
            /// Fluent wrappers return this Builder typed as the next stage interface.
            /// EditorBrowsable Never hides them from IntelliSense, and each delegates to the
            /// matching public setter, so strictness and null checks are shared.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("begin")]
            public com.draravan.jopt.config.types.WorkingHours.EndBuildStage BeginFluent(java.time.Instant value)
            {
                return begin(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("end")]
            public com.draravan.jopt.config.types.WorkingHours.ZoneIdBuildStage EndFluent(java.time.Instant value)
            {
                return end(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("zoneId")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal ZoneIdFluent(java.time.ZoneId value)
            {
                return zoneId(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("isClosedRoute")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal ClosedRouteFluent(bool value)
            {
                // Converts through 0/1 and back before delegating, leaving the value unchanged.
                int __boolValue = value ? 1 : 0;
                return isClosedRoute(__boolValue != 0);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("isAvailableForStay")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal AvailableForStayFluent(bool value)
            {
                int __boolValue = value ? 1 : 0;
                return isAvailableForStay(__boolValue != 0);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("qualifications")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal QualificationsFluent(java.util.Optional optional)
            {
                // The List and Optional wrappers for one attribute both end in the same strict
                // setter, so mixing them still throws on the second call.
                return qualifications(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal QualificationsFluent(java.util.List list)
            {
                return qualifications(list);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("multiWorkingHoursConstraints")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MultiConstraintsFluent(java.util.Optional optional)
            {
                return multiWorkingHoursConstraints(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MultiConstraintsFluent(java.util.List list)
            {
                return multiWorkingHoursConstraints(list);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("workingHoursConstraints")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal ConstraintsFluent(java.util.Optional optional)
            {
                return workingHoursConstraints(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal ConstraintsFluent(java.util.List list)
            {
                return workingHoursConstraints(list);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("nodeColorCapacities")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal NodeColorFluent(java.util.Optional optional)
            {
                return nodeColorCapacities(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal NodeColorFluent(java.util.List list)
            {
                return nodeColorCapacities(list);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxLocalPillarAfterHoursTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxLocalPillarFluent(java.util.Optional optional)
            {
                return maxLocalPillarAfterHoursTime(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxLocalPillarFluent(java.time.Duration value)
            {
                return maxLocalPillarAfterHoursTime(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("localPostFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal LocalPostFlexFluent(java.util.Optional optional)
            {
                return localPostFlexTime(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal LocalPostFlexFluent(java.time.Duration value)
            {
                return localPostFlexTime(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("localFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal LocalFlexFluent(java.util.Optional optional)
            {
                return localFlexTime(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal LocalFlexFluent(java.time.Duration value)
            {
                return localFlexTime(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeIncludeDefinition")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionIncludeFluent(java.util.Optional optional)
            {
                return startReductionTimeIncludeDefinition(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionIncludeFluent(StartReductionTimeIncludeDefinition srtid)
            {
                return startReductionTimeIncludeDefinition(srtid);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimePillarDefinition")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionPillarFluent(java.util.Optional optional)
            {
                return startReductionTimePillarDefinition(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionPillarFluent(StartReductionTimePillarDefinition srtpd)
            {
                return startReductionTimePillarDefinition(srtpd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeDefinition")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionFluent(java.util.Optional optional)
            {
                return startReductionTimeDefinition(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StartReductionFluent(StartReductionTimeDefinition srtd)
            {
                return startReductionTimeDefinition(srtd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("stayOutCycleDefinition")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StayOutCycleFluent(java.util.Optional optional)
            {
                return stayOutCycleDefinition(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal StayOutCycleFluent(StayOutCycleDefinition socd)
            {
                return stayOutCycleDefinition(socd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxDistance")]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxDistanceFluent(java.util.Optional optional)
            {
                return maxDistance(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxDistanceFluent(javax.measure.Quantity q)
            {
                return maxDistance(q);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty("maxTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxTimeFluent(java.util.Optional optional)
            {
                return maxTime(optional);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.WorkingHours.BuildFinal MaxTimeFluent(java.time.Duration value)
            {
                return maxTime(value);
            }

            /// <summary>
            /// Explicit interface members: a caller holding a BeginBuildStage can only call begin,
            /// which returns the EndBuildStage view of this same Builder object.
            /// </summary>
            com.draravan.jopt.config.types.WorkingHours.EndBuildStage com.draravan.jopt.config.types.WorkingHours.BeginBuildStage.begin(java.time.Instant i)
            {
                return BeginFluent(i);
            }

            /// <summary>
            /// Each BuildFinal member forwards to its Fluent wrapper and returns the Builder again
            /// as BuildFinal, keeping the chain in the final stage.
            /// </summary>
            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxTime(java.time.Duration d)
            {
                return MaxTimeFluent(d);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxTime(java.util.Optional o)
            {
                return MaxTimeFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxDistance(javax.measure.Quantity q)
            {
                return MaxDistanceFluent(q);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxDistance(java.util.Optional o)
            {
                return MaxDistanceFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.stayOutCycleDefinition(com.draravan.jopt.config.types.StayOutCycleDefinition socd)
            {
                return StayOutCycleFluent(socd);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.stayOutCycleDefinition(java.util.Optional o)
            {
                return StayOutCycleFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimeDefinition(com.draravan.jopt.config.types.StartReductionTimeDefinition srtd)
            {
                return StartReductionFluent(srtd);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimeDefinition(java.util.Optional o)
            {
                return StartReductionFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimePillarDefinition(com.draravan.jopt.config.types.StartReductionTimePillarDefinition srtpd)
            {
                return StartReductionPillarFluent(srtpd);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimePillarDefinition(java.util.Optional o)
            {
                return StartReductionPillarFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimeIncludeDefinition(com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition srtid)
            {
                return StartReductionIncludeFluent(srtid);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.startReductionTimeIncludeDefinition(java.util.Optional o)
            {
                return StartReductionIncludeFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.localFlexTime(java.time.Duration d)
            {
                return LocalFlexFluent(d);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.localFlexTime(java.util.Optional o)
            {
                return LocalFlexFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.localPostFlexTime(java.time.Duration d)
            {
                return LocalPostFlexFluent(d);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.localPostFlexTime(java.util.Optional o)
            {
                return LocalPostFlexFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxLocalPillarAfterHoursTime(java.time.Duration d)
            {
                return MaxLocalPillarFluent(d);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.maxLocalPillarAfterHoursTime(java.util.Optional o)
            {
                return MaxLocalPillarFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.nodeColorCapacities(java.util.List l)
            {
                return NodeColorFluent(l);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.nodeColorCapacities(java.util.Optional o)
            {
                return NodeColorFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.workingHoursConstraints(java.util.List l)
            {
                return ConstraintsFluent(l);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.workingHoursConstraints(java.util.Optional o)
            {
                return ConstraintsFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.multiWorkingHoursConstraints(java.util.List l)
            {
                return MultiConstraintsFluent(l);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.multiWorkingHoursConstraints(java.util.Optional o)
            {
                return MultiConstraintsFluent(o);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.qualifications(java.util.List l)
            {
                return QualificationsFluent(l);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.qualifications(java.util.Optional o)
            {
                return QualificationsFluent(o);
            }

            /// <summary>
            /// Flag setters in the final stage, forwarded like the others.
            /// </summary>
            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.isAvailableForStay(bool b)
            {
                return AvailableForStayFluent(b);
            }

            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.BuildFinal.isClosedRoute(bool b)
            {
                return ClosedRouteFluent(b);
            }

            /// <summary>
            /// Second step of the staged order: end leads only to the zoneId stage.
            /// </summary>
            com.draravan.jopt.config.types.WorkingHours.ZoneIdBuildStage com.draravan.jopt.config.types.WorkingHours.EndBuildStage.end(java.time.Instant i)
            {
                return EndFluent(i);
            }

            /// <summary>
            /// Third step: zoneId leads to BuildFinal, where optional setters and build become
            /// available.
            /// </summary>
            com.draravan.jopt.config.types.WorkingHours.BuildFinal com.draravan.jopt.config.types.WorkingHours.ZoneIdBuildStage.zoneId(java.time.ZoneId zi)
            {
                return ZoneIdFluent(zi);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 0x7 sets all three required bits, meaning none of begin, end or zoneId has been
                // given; optBits starts at 0.
                this.initBits = 0x7;
            }
        }

        /// <summary>
        /// Jackson's delegating creator: Jackson first fills a WorkingHoursJson, then this replays
        /// each value into a strict Builder and builds. Required values are forwarded only when
        /// non-null, so a missing one surfaces as build()'s IllegalStateException naming it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [java.lang.Deprecated]
        [com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static WorkingHours fromJson(WorkingHoursJson json)
        {
            // builder() is typed as the first stage; the cast reaches the unstaged setters so
            // values can be given in any order.
            com.draravan.jopt.config.types.WorkingHours.Builder builder1 = (com.draravan.jopt.config.types.WorkingHours.Builder)WorkingHours.builder();
            if ((object)json.beginValue != null)
            {
                builder1.begin(json.beginValue);
            }
            if ((object)json.endValue != null)
            {
                builder1.end(json.endValue);
            }
            if ((object)json.zoneValue != null)
            {
                builder1.zoneId(json.zoneValue);
            }
            // Optional values are forwarded only when their JSON setter ran, so an absent property
            // leaves the builder bit clear.
            if (json.maxTimeSet)
            {
                builder1.maxTime(json.maxTimeOptional);
            }
            if (json.maxDistanceSet)
            {
                builder1.maxDistance(json.maxDistanceOptional);
            }
            if (json.stayOutCycleSet)
            {
                builder1.stayOutCycleDefinition(json.stayOutCycleOptional);
            }
            if (json.startReductionSet)
            {
                builder1.startReductionTimeDefinition(json.startReductionOptional);
            }
            if (json.startReductionPillarSet)
            {
                builder1.startReductionTimePillarDefinition(json.startReductionPillarOptional);
            }
            if (json.startReductionIncludeSet)
            {
                builder1.startReductionTimeIncludeDefinition(json.startReductionIncludeOptional);
            }
            if (json.localFlexSet)
            {
                builder1.localFlexTime(json.localFlexOptional);
            }
            if (json.localPostFlexSet)
            {
                builder1.localPostFlexTime(json.localPostFlexOptional);
            }
            if (json.maxLocalPillarSet)
            {
                builder1.maxLocalPillarAfterHoursTime(json.maxLocalPillarOptional);
            }
            if (json.nodeColorSet)
            {
                builder1.nodeColorCapacities(json.nodeColorOptional);
            }
            if (json.constraintSet)
            {
                builder1.workingHoursConstraints(json.constraintOptional);
            }
            if (json.multiConstraintSet)
            {
                builder1.multiWorkingHoursConstraints(json.multiConstraintOptional);
            }
            if (json.qualificationSet)
            {
                builder1.qualifications(json.qualificationOptional);
            }
            // Flags are forwarded only when present in the JSON; an absent flag leaves the builder
            // bit clear and the base-class default applies.
            if (json.availableForStaySet)
            {
                builder1.isAvailableForStay(json.availableForStayFlag);
            }
            if (json.closedRouteSet)
            {
                builder1.isClosedRoute(json.closedRouteFlag);
            }
            // build() checks required attributes, constructs and validates.
            return builder1.build();
        }

        /// <summary>
        /// Every required value and every Optional must be non-null; both flags take the base-class
        /// defaults because this factory has no flag parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WorkingHours of(java.time.Instant begin, java.time.Instant end, java.time.ZoneId zoneId, java.util.Optional maxTime, java.util.Optional maxDistance, java.util.Optional stayOutCycleDefinition, java.util.Optional startReductionTimeDefinition, java.util.Optional startReductionTimePillarDefinition, java.util.Optional startReductionTimeIncludeDefinition, java.util.Optional localFlexTime, java.util.Optional localPostFlexTime, java.util.Optional maxLocalPillarAfterHoursTime, java.util.Optional nodeColorCapacities, java.util.Optional workingHoursConstraints, java.util.Optional multiWorkingHoursConstraints, java.util.Optional qualifications)
        {
            return validate(new WorkingHours(begin, end, zoneId, maxTime, maxDistance, stayOutCycleDefinition, startReductionTimeDefinition, startReductionTimePillarDefinition, startReductionTimeIncludeDefinition, localFlexTime, localPostFlexTime, maxLocalPillarAfterHoursTime, nodeColorCapacities, workingHoursConstraints, multiWorkingHoursConstraints, qualifications));
        }

        /// <summary>
        /// Creates an immutable copy of a {@link WorkingHours WorkingHours} value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// </summary>
        /// <param name="instance"> The instance to copy</param>
        /// <returns> A copied immutable WorkingHours instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WorkingHours copyOf(com.draravan.jopt.config.types.OptimizationConfigBase.WorkingHoursBase instance)
        {
            // An existing WorkingHours is returned unchanged and not validated again.
            if (instance is WorkingHours)
            {
                return (WorkingHours)instance;
            }
            // Any other implementation is read through its accessors into a builder. Both flags
            // are set explicitly, so the copy keeps the source's flag values instead of resolving
            // defaults again.
            return ((WorkingHours.Builder)WorkingHours.builder()).begin(instance.begin()).end(instance.end()).zoneId(instance.zoneId()).maxTime(instance.maxTime()).maxDistance(instance.maxDistance()).stayOutCycleDefinition(instance.stayOutCycleDefinition()).startReductionTimeDefinition(instance.startReductionTimeDefinition()).startReductionTimePillarDefinition(instance.startReductionTimePillarDefinition()).startReductionTimeIncludeDefinition(instance.startReductionTimeIncludeDefinition()).localFlexTime(instance.localFlexTime()).localPostFlexTime(instance.localPostFlexTime()).maxLocalPillarAfterHoursTime(instance.maxLocalPillarAfterHoursTime()).nodeColorCapacities(instance.nodeColorCapacities()).workingHoursConstraints(instance.workingHoursConstraints()).multiWorkingHoursConstraints(instance.multiWorkingHoursConstraints()).qualifications(instance.qualifications()).isAvailableForStay(instance.isAvailableForStay()).isClosedRoute(instance.isClosedRoute()).build();
        }

        /// <summary>
        /// Per-flag three-state tracker used only while a constructor runs: stage 0 means
        /// unresolved, 1 means resolved (explicitly set or computed), and 0xFF, read as -1 through
        /// sbyte, means the default is being computed.
        /// </summary>
        internal sealed class InitializationShim : java.lang.Object
        {
            private byte availableForStayStage;
            private bool availableForStayValue;
            private byte closedRouteStage;
            private bool closedRouteValue;
            /// <summary>
            /// The instance under construction, used only to ask for base-class defaults.
            /// </summary>
            private WorkingHours owner;

            /// <summary>
            /// The marker byte only selects this overload; it forwards the owner to the private
            /// constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InitializationShim(WorkingHours owner, byte marker) : this(owner)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveAvailableForStay()
            {
                // Stage -1 means this flag's default is being computed and was asked for again, so
                // the base default depends on itself; the message lists every flag caught
                // mid-computation.
                if ((sbyte)this.availableForStayStage == -1)
                {
                    string message = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                else
                {
                    if ((sbyte)this.availableForStayStage == 0)
                    {
                        // Marked in progress before calling out so that re-entry is detected. If
                        // the base call throws, the stage stays -1 and the constructor fails.
                        this.availableForStayStage = unchecked((byte)(-1));
                        this.availableForStayValue = WorkingHours.ReadAvailableForStay(this.owner);
                        // Once resolved, later calls return the cached value without consulting
                        // the base again.
                        this.availableForStayStage = 1;
                    }
                    return this.availableForStayValue;
                }
            }

            /// <summary>
            /// Stores an explicit value and marks it resolved, so later Resolve calls return it
            /// without calling the base default.
            /// </summary>
            internal void SetAvailableForStay(bool value)
            {
                int flag = (value == true) ? 1 : 0;
                this.availableForStayValue = flag != 0;
                availableForStayStage = 1;
            }

            /// <summary>
            /// Same three-stage resolution as ResolveAvailableForStay, applied to the closed-route
            /// flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveClosedRoute()
            {
                if ((sbyte)this.closedRouteStage == -1)
                {
                    string message = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                else
                {
                    if ((sbyte)this.closedRouteStage == 0)
                    {
                        this.closedRouteStage = unchecked((byte)(-1));
                        this.closedRouteValue = WorkingHours.ReadClosedRoute(this.owner);
                        this.closedRouteStage = 1;
                    }
                    return this.closedRouteValue;
                }
            }

            /// <summary>
            /// Explicit closed-route value; marks the stage resolved.
            /// </summary>
            internal void SetClosedRoute(bool value)
            {
                int flag = (value == true) ? 1 : 0;
                this.closedRouteValue = flag != 0;
                closedRouteStage = 1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private InitializationShim(WorkingHours owner)
            {
                this.owner = owner;
                this.availableForStayStage = 0;
                // Both stages start at 0, unresolved.
                this.closedRouteStage = 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                // Only flags at stage -1 are listed, which are the ones on the cycle.
                java.util.ArrayList arrayList = new java.util.ArrayList();
                if ((sbyte)this.availableForStayStage == -1)
                {
                    ((java.util.List)arrayList).add((object)"isAvailableForStay");
                }
                if ((sbyte)this.closedRouteStage == -1)
                {
                    ((java.util.List)arrayList).add((object)"isClosedRoute");
                }
                return new java.lang.StringBuilder("Cannot build WorkingHours, attribute initializers form cycle ").append((object)arrayList).toString();
            }
        }

        /// <summary>
        /// Mutable holder Jackson deserializes into. Field auto-detection is off, so only the
        /// annotated private setters are bound. Each optional and flag setter records a Set marker
        /// too, letting fromJson tell a property never supplied from one that was.
        /// </summary>
        [Obsolete]
        [java.lang.Deprecated]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        internal sealed class WorkingHoursJson : com.draravan.jopt.config.types.OptimizationConfigBase.WorkingHoursBase
        {
            /// <summary>
            /// Required values stay null when absent from the input; fromJson skips them and
            /// build() reports the gap.
            /// </summary>
            [javax.annotation.Nullable] internal java.time.Instant beginValue;
            [javax.annotation.Nullable] internal java.time.Instant endValue;
            [javax.annotation.Nullable] internal java.time.ZoneId zoneValue;
            [javax.annotation.Nullable] internal java.util.Optional maxTimeOptional;
            /// <summary>
            /// Set markers are true only when Jackson called the matching setter.
            /// </summary>
            internal bool maxTimeSet;
            [javax.annotation.Nullable] internal java.util.Optional maxDistanceOptional;
            internal bool maxDistanceSet;
            [javax.annotation.Nullable] internal java.util.Optional stayOutCycleOptional;
            internal bool stayOutCycleSet;
            [javax.annotation.Nullable] internal java.util.Optional startReductionOptional;
            internal bool startReductionSet;
            [javax.annotation.Nullable] internal java.util.Optional startReductionPillarOptional;
            internal bool startReductionPillarSet;
            [javax.annotation.Nullable] internal java.util.Optional startReductionIncludeOptional;
            internal bool startReductionIncludeSet;
            [javax.annotation.Nullable] internal java.util.Optional localFlexOptional;
            internal bool localFlexSet;
            [javax.annotation.Nullable] internal java.util.Optional localPostFlexOptional;
            internal bool localPostFlexSet;
            [javax.annotation.Nullable] internal java.util.Optional maxLocalPillarOptional;
            internal bool maxLocalPillarSet;
            [javax.annotation.Nullable] internal java.util.Optional nodeColorOptional;
            internal bool nodeColorSet;
            [javax.annotation.Nullable] internal java.util.Optional constraintOptional;
            internal bool constraintSet;
            [javax.annotation.Nullable] internal java.util.Optional multiConstraintOptional;
            internal bool multiConstraintSet;
            [javax.annotation.Nullable] internal java.util.Optional qualificationOptional;
            internal bool qualificationSet;
            /// <summary>
            /// Flag value and presence are kept separately so a supplied false is forwarded while
            /// an absent flag is not.
            /// </summary>
            internal bool availableForStayFlag;
            internal bool availableForStaySet;
            internal bool closedRouteFlag;
            internal bool closedRouteSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal WorkingHoursJson()
            {
                // Optional holders start empty so none is null, though fromJson reads them only
                // when their Set marker is true.
                maxTimeOptional = java.util.Optional.empty();
                maxDistanceOptional = java.util.Optional.empty();
                stayOutCycleOptional = java.util.Optional.empty();
                startReductionOptional = java.util.Optional.empty();
                startReductionPillarOptional = java.util.Optional.empty();
                startReductionIncludeOptional = java.util.Optional.empty();
                localFlexOptional = java.util.Optional.empty();
                localPostFlexOptional = java.util.Optional.empty();
                maxLocalPillarOptional = java.util.Optional.empty();
                nodeColorOptional = java.util.Optional.empty();
                constraintOptional = java.util.Optional.empty();
                multiConstraintOptional = java.util.Optional.empty();
                qualificationOptional = java.util.Optional.empty();
            }

            /// <summary>
            /// Required-attribute setters just store the value; presence is judged later by a null
            /// test.
            /// </summary>
            [com.fasterxml.jackson.annotation.JsonProperty("begin")]
            private void setBegin(java.time.Instant value)
            {
                beginValue = value;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("end")]
            private void setEnd(java.time.Instant value)
            {
                endValue = value;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("zoneId")]
            private void setZoneId(java.time.ZoneId value)
            {
                zoneValue = value;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("maxTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setMaxTime(java.util.Optional value)
            {
                // Stores the Optional and records that the property was present.
                maxTimeOptional = value;
                maxTimeSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("maxDistance")]
            private void setMaxDistance(java.util.Optional value)
            {
                maxDistanceOptional = value;
                maxDistanceSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("stayOutCycleDefinition")]
            private void setStayOutCycleDefinition(java.util.Optional value)
            {
                stayOutCycleOptional = value;
                stayOutCycleSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeDefinition")]
            private void setStartReductionTimeDefinition(java.util.Optional value)
            {
                startReductionOptional = value;
                startReductionSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimePillarDefinition")]
            private void setStartReductionTimePillarDefinition(java.util.Optional value)
            {
                startReductionPillarOptional = value;
                startReductionPillarSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("startReductionTimeIncludeDefinition")]
            private void setStartReductionTimeIncludeDefinition(java.util.Optional value)
            {
                startReductionIncludeOptional = value;
                startReductionIncludeSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("localFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setLocalFlexTime(java.util.Optional value)
            {
                localFlexOptional = value;
                localFlexSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("localPostFlexTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setLocalPostFlexTime(java.util.Optional value)
            {
                localPostFlexOptional = value;
                localPostFlexSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("maxLocalPillarAfterHoursTime")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            private void setMaxLocalPillarAfterHoursTime(java.util.Optional value)
            {
                maxLocalPillarOptional = value;
                maxLocalPillarSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("nodeColorCapacities")]
            private void setNodeColorCapacities(java.util.Optional value)
            {
                nodeColorOptional = value;
                nodeColorSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("workingHoursConstraints")]
            private void setWorkingHoursConstraints(java.util.Optional value)
            {
                constraintOptional = value;
                constraintSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("multiWorkingHoursConstraints")]
            private void setMultiWorkingHoursConstraints(java.util.Optional value)
            {
                multiConstraintOptional = value;
                multiConstraintSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("qualifications")]
            private void setQualifications(java.util.Optional value)
            {
                qualificationOptional = value;
                qualificationSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("isAvailableForStay")]
            private void setIsAvailableForStay(bool value)
            {
                // Records the flag and that it was present, so fromJson forwards it to the
                // builder.
                int flag = value ? 1 : 0;
                availableForStayFlag = flag != 0;
                availableForStaySet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("isClosedRoute")]
            private void setIsClosedRoute(bool value)
            {
                int flag = value ? 1 : 0;
                closedRouteFlag = flag != 0;
                closedRouteSet = true;
            }

            /// <summary>
            /// Overrides required by WorkingHoursBase. This holder is read only through its fields
            /// in fromJson, and every accessor here throws UnsupportedOperationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.time.Instant begin()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.time.Instant end()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.time.ZoneId zoneId()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional maxTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional maxDistance()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional stayOutCycleDefinition()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional startReductionTimeDefinition()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional startReductionTimePillarDefinition()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional startReductionTimeIncludeDefinition()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional localFlexTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional localPostFlexTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional maxLocalPillarAfterHoursTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional nodeColorCapacities()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional workingHoursConstraints()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional multiWorkingHoursConstraints()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override java.util.Optional qualifications()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isAvailableForStay()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isClosedRoute()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Second stage: after begin, only end is offered, and it returns the zoneId stage.
        /// </summary>
        public interface EndBuildStage
        {
            ZoneIdBuildStage end(java.time.Instant i);
        }

        /// <summary>
        /// Third stage: zoneId is the last required attribute and leads to BuildFinal.
        /// </summary>
        public interface ZoneIdBuildStage
        {
            BuildFinal zoneId(java.time.ZoneId zi);
        }
    }
}
