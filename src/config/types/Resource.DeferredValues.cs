/*
 * Holds the lazily resolved attributes of a Resource and a builder that Jackson fills from JSON
 * properties. In DeferredValues, each attribute has a build-stage marker. Set methods store a
 * value and mark it resolved. On first use, a getter calls a static Resource.Get... method with
 * the owning Resource, then caches the result and marks it resolved. If a getter is reached again
 * while its marker still says in progress, it throws IllegalStateException listing every attribute
 * in progress. ResourceBuilder starts with empty lists and empty Optionals and overwrites them
 * through private setters bound to JSON keys.
 */
namespace com.draravan.jopt.config.types
{
    using System;

    public sealed partial class Resource : global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceBase
    {
        [global::IKVM.Attributes.InnerClass(null, (global::IKVM.Attributes.Modifiers)16)]
        [global::IKVM.Attributes.SourceFile(null)]
        internal sealed partial class DeferredValues : global::java.lang.Object
        {
            /// <summary>
            /// Value fields such as this one hold whatever a Set method stored or a getter
            /// computed. They are meaningful only once the matching build stage is 1.
            /// </summary>
            internal global::java.time.Duration acceptableOvertime;
            internal double fixCost;
            internal double hourCost;
            internal bool isReductionTimeIncludedInTotalWorkingTime;
            internal bool isReductionTimeOnlyUsedForDriving;
            internal global::java.time.Duration preWorkDrivingTime;
            internal double skillEfficiencyFactor;
            internal global::java.time.Duration strictOvertime;
            internal global::javax.measure.Quantity acceptableOverdistance;
            /// <summary>
            /// Each *BuildStage field has three states: 0 is unresolved, 1 is resolved by a setter
            /// or getter, and 255 means a getter is resolving it right now. Getters write 255 as
            /// unchecked((byte)-1) and read the field through an sbyte cast. That cast makes 255
            /// compare equal to -1 and leaves 0 and 1 unchanged.
            /// </summary>
            internal int acceptableOverdistanceBuildStage;
            internal int acceptableOvertimeBuildStage;
            internal double averageSpeed;
            internal int averageSpeedBuildStage;
            internal double connectionTimeEfficiencyFactor;
            internal int connectionTimeEfficiencyFactorBuildStage;
            internal global::java.util.List constraints;
            internal int constraintsBuildStage;
            internal global::java.util.List constraintsValue;
            internal int fixCostBuildStage;
            internal int hourCostBuildStage;
            internal int isReductionTimeIncludedInTotalWorkingTimeBuildStage;
            internal int isReductionTimeOnlyUsedForDrivingBuildStage;
            internal int kilometerCostBuildStage;
            internal int kilometerCostInitStage;
            internal double kilometerCostValue;
            internal double overallVisitDurationEfficiency;
            internal int overallVisitDurationEfficiencyBuildStage;
            /// <summary>
            /// The owning Resource, assigned by the constructor. Each getter passes it to its
            /// static Resource.Get... method.
            /// </summary>
            internal global::com.draravan.jopt.config.types.Resource resource;
            private global::com.draravan.jopt.config.types.Resource owner => this.resource;
            internal int preWorkDrivingTimeBuildStage;
            internal global::java.util.Optional resourceDepot;
            internal int resourceDepotBuildStage;
            internal global::java.util.Optional resourceDepotValue;
            internal int skillEfficiencyFactorBuildStage;
            internal global::javax.measure.Quantity strictOverdistance;
            internal int strictOverdistanceBuildStage;
            internal int strictOvertimeBuildStage;
            /// <summary>
            /// Keyed by Instant with WorkingHours values, as the Signature on WorkingHoursMap
            /// records. Guava's ImmutableMap cannot be changed once the getter caches it.
            /// </summary>
            internal global::com.google.common.collect.ImmutableMap workingHoursMap;
            internal int workingHoursMapBuildStage;

            /// <summary>
            /// Stores the distance limit and sets stage 1, so AcceptableOverdistance returns it
            /// without consulting Resource.GetAcceptableOverdistance. Nothing here checks for null,
            /// so a null stored by this setter is returned as is. The requireNonNull in the getter
            /// only guards the computed path.
            /// </summary>
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
            internal void SetAcceptableOverdistance(global::javax.measure.Quantity value)
            {
                this.acceptableOverdistance = value;
                this.acceptableOverdistanceBuildStage = 1;
            }

            /// <summary>
            /// Marks the flag resolved, so IsReductionTimeIncludedInTotalWorkingTime never calls
            /// Resource.GetIsReductionTimeIncludedInTotalWorkingTime afterwards.
            /// </summary>
            internal void SetReductionTimeIncludedInTotalWorkingTime(bool value)
            {
                // Converting to 0 or 1 and comparing with 0 gives back the same boolean: true
                // becomes 1 and then true, and false becomes 0 and then false.
                var flag = value ? 1 : 0;
                isReductionTimeIncludedInTotalWorkingTime = flag != 0;
                isReductionTimeIncludedInTotalWorkingTimeBuildStage = 1;
            }

            /// <summary>
            /// Resolves hourCost at most once. Stage -1 means this getter is already on the call
            /// stack through GetHourCost, so it fails with the cycle message instead of recursing
            /// without end. Stage 0 starts the computation. Stage 1 returns the cached or set value
            /// directly.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double HourCost()
            {
                if ((sbyte)hourCostBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)hourCostBuildStage == 0)
                {
                    // Marks the attribute as in progress before calling out, which lets a
                    // re-entrant call hit the -1 check above. The byte cast stores 255 in the int
                    // field, and the sbyte cast reads it back as -1.
                    hourCostBuildStage = unchecked((byte)-1);
                    // If GetHourCost throws, the stage stays at 255. Any later call to HourCost
                    // then reports hourCost as part of a cycle instead of retrying the
                    // computation.
                    hourCost = global::com.draravan.jopt.config.types.Resource.GetHourCost(this.resource);
                    // Reached only when GetHourCost returned normally. From here every call
                    // returns the cached double, and a cached 0.0 or NaN is not treated as absent.
                    hourCostBuildStage = 1;
                }

                return hourCost;
            }

            /// <summary>
            /// Stage 1 makes HourCost return this double without calling GetHourCost. Calling this
            /// after HourCost has already run replaces the cached value.
            /// </summary>
            internal void SetHourCost(double value)
            {
                hourCost = value;
                hourCostBuildStage = 1;
            }

            /// <summary>
            /// Stores the Duration and marks it resolved. A null stored here bypasses the
            /// requireNonNull in AcceptableOvertime and is returned as is.
            /// </summary>
            internal void SetAcceptableOvertime(global::java.time.Duration value)
            {
                acceptableOvertime = value;
                acceptableOvertimeBuildStage = 1;
            }

            /// <summary>
            /// The Signature string records that the raw Quantity parameter is a Quantity of
            /// Length. Stage 1 stops StrictOverdistance from calling
            /// Resource.GetStrictOverdistance.
            /// </summary>
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
            internal void SetStrictOverdistance(global::javax.measure.Quantity value)
            {
                this.strictOverdistance = value;
                this.strictOverdistanceBuildStage = 1;
            }

            /// <summary>
            /// Follows the same pattern as SetReductionTimeIncludedInTotalWorkingTime. The 0/1
            /// round trip returns the input unchanged, and stage 1 keeps
            /// IsReductionTimeOnlyUsedForDriving from consulting Resource.
            /// </summary>
            internal void SetReductionTimeOnlyUsedForDriving(bool value)
            {
                var flag = value ? 1 : 0;
                isReductionTimeOnlyUsedForDriving = flag != 0;
                isReductionTimeOnlyUsedForDrivingBuildStage = 1;
            }

            /// <summary>
            /// Uses the same three-way stage check as HourCost. Worked case: a fresh instance has
            /// fixCostBuildStage 0. The first call sets 255, stores the result of GetFixCost and
            /// sets 1. A second call finds 1 and returns the cached double without calling Resource
            /// again.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double FixCost()
            {
                if ((sbyte)fixCostBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)fixCostBuildStage == 0)
                {
                    fixCostBuildStage = unchecked((byte)-1);
                    fixCost = global::com.draravan.jopt.config.types.Resource.GetFixCost(this.resource);
                    fixCostBuildStage = 1;
                }

                return fixCost;
            }

            /// <summary>
            /// After this call, FixCost never calls GetFixCost, even if no getter has run yet.
            /// </summary>
            internal void SetFixCost(double value)
            {
                fixCost = value;
                fixCostBuildStage = 1;
            }

            /// <summary>
            /// Stores the Duration and sets stage 1. There is no null check, unlike the computed
            /// path in StrictOvertime.
            /// </summary>
            internal void SetStrictOvertime(global::java.time.Duration value)
            {
                strictOvertime = value;
                strictOvertimeBuildStage = 1;
            }

            /// <summary>
            /// Unlike the numeric getters, this one passes the computed Duration through
            /// requireNonNull. A null from GetPreWorkDrivingTime therefore raises
            /// NullPointerException with the message preWorkDrivingTime.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::java.time.Duration PreWorkDrivingTime()
            {
                if ((sbyte)preWorkDrivingTimeBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)preWorkDrivingTimeBuildStage == 0)
                {
                    preWorkDrivingTimeBuildStage = unchecked((byte)-1);
                    // When requireNonNull throws, the assignment and the stage update below are
                    // skipped, leaving stage 255. The next call then fails with
                    // IllegalStateException naming preWorkDrivingTime, not with the earlier
                    // NullPointerException.
                    preWorkDrivingTime = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetPreWorkDrivingTime(this.resource), "preWorkDrivingTime");
                    preWorkDrivingTimeBuildStage = 1;
                }

                return preWorkDrivingTime;
            }

            /// <summary>
            /// Accepts any double without a range check. The stored value becomes the result of
            /// SkillEfficiencyFactor.
            /// </summary>
            internal void SetSkillEfficiencyFactor(double value)
            {
                skillEfficiencyFactor = value;
                skillEfficiencyFactorBuildStage = 1;
            }

            /// <summary>
            /// Resolves the flag lazily. A boolean cannot be null, so no requireNonNull is applied,
            /// and a computed false is cached just like true.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsReductionTimeIncludedInTotalWorkingTime()
            {
                if ((sbyte)isReductionTimeIncludedInTotalWorkingTimeBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)isReductionTimeIncludedInTotalWorkingTimeBuildStage == 0)
                {
                    isReductionTimeIncludedInTotalWorkingTimeBuildStage = unchecked((byte)-1);
                    isReductionTimeIncludedInTotalWorkingTime = global::com.draravan.jopt.config.types.Resource.GetIsReductionTimeIncludedInTotalWorkingTime(this.resource);
                    isReductionTimeIncludedInTotalWorkingTimeBuildStage = 1;
                }

                return isReductionTimeIncludedInTotalWorkingTime;
            }

            /// <summary>
            /// Stores the speed without validation. Zero or negative values are returned by
            /// AverageSpeed as given.
            /// </summary>
            internal void SetAverageSpeed(double value)
            {
                this.averageSpeed = value;
                this.averageSpeedBuildStage = 1;
            }

            /// <summary>
            /// Same flow as IsReductionTimeIncludedInTotalWorkingTime, but for its own stage and
            /// its own Resource method. A value stored by SetReductionTimeOnlyUsedForDriving takes
            /// precedence over the computed one.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsReductionTimeOnlyUsedForDriving()
            {
                if ((sbyte)isReductionTimeOnlyUsedForDrivingBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)isReductionTimeOnlyUsedForDrivingBuildStage == 0)
                {
                    isReductionTimeOnlyUsedForDrivingBuildStage = unchecked((byte)-1);
                    isReductionTimeOnlyUsedForDriving = global::com.draravan.jopt.config.types.Resource.GetIsReductionTimeOnlyUsedForDriving(this.resource);
                    isReductionTimeOnlyUsedForDrivingBuildStage = 1;
                }

                return isReductionTimeOnlyUsedForDriving;
            }

            /// <summary>
            /// Sets the factor and stage 1 with no range check, so ConnectionTimeEfficiencyFactor
            /// returns exactly this double.
            /// </summary>
            internal void SetConnectionTimeEfficiencyFactor(double value)
            {
                this.connectionTimeEfficiencyFactor = value;
                this.connectionTimeEfficiencyFactorBuildStage = 1;
            }

            /// <summary>
            /// Example of the cycle check: suppose Resource.GetSkillEfficiencyFactor calls
            /// SkillEfficiencyFactor on this same object. The inner call sees stage 255, reads it
            /// as -1, and throws before GetSkillEfficiencyFactor is entered a second time.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double SkillEfficiencyFactor()
            {
                if ((sbyte)skillEfficiencyFactorBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)skillEfficiencyFactorBuildStage == 0)
                {
                    skillEfficiencyFactorBuildStage = unchecked((byte)-1);
                    skillEfficiencyFactor = global::com.draravan.jopt.config.types.Resource.GetSkillEfficiencyFactor(this.resource);
                    skillEfficiencyFactorBuildStage = 1;
                }

                return skillEfficiencyFactor;
            }

            /// <summary>
            /// Stores the efficiency value and sets stage 1, so OverallVisitDurationEfficiency
            /// skips its Resource call.
            /// </summary>
            internal void SetOverallVisitDurationEfficiency(double value)
            {
                this.overallVisitDurationEfficiency = value;
                this.overallVisitDurationEfficiencyBuildStage = 1;
            }

            /// <summary>
            /// The computed Duration must be non-null. The message given to requireNonNull is the
            /// attribute name acceptableOvertime, which identifies the failing attribute in the
            /// NullPointerException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::java.time.Duration AcceptableOvertime()
            {
                if ((sbyte)acceptableOvertimeBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)acceptableOvertimeBuildStage == 0)
                {
                    acceptableOvertimeBuildStage = unchecked((byte)-1);
                    acceptableOvertime = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetAcceptableOvertime(this.resource), "acceptableOvertime");
                    acceptableOvertimeBuildStage = 1;
                }

                return acceptableOvertime;
            }

            /// <summary>
            /// Works like AcceptableOvertime but for the strict limit, with its own stage field.
            /// The two Durations are resolved independently, and this code does not compare them.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::java.time.Duration StrictOvertime()
            {
                if ((sbyte)strictOvertimeBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)strictOvertimeBuildStage == 0)
                {
                    strictOvertimeBuildStage = unchecked((byte)-1);
                    strictOvertime = (global::java.time.Duration)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetStrictOvertime(this.resource), "strictOvertime");
                    strictOvertimeBuildStage = 1;
                }

                return strictOvertime;
            }

            /// <summary>
            /// The Signature attribute records the return type as a Quantity of Length. The cast
            /// after requireNonNull only restores the raw Quantity type that requireNonNull returns
            /// as object.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            internal global::javax.measure.Quantity AcceptableOverdistance()
            {
                if ((sbyte)this.acceptableOverdistanceBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.acceptableOverdistanceBuildStage == 0)
                {
                    this.acceptableOverdistanceBuildStage = unchecked((byte)-1);
                    this.acceptableOverdistance = (global::javax.measure.Quantity)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetAcceptableOverdistance(this.resource), "acceptableOverdistance");
                    this.acceptableOverdistanceBuildStage = 1;
                }

                return this.acceptableOverdistance;
            }

            /// <summary>
            /// Resolves the strict distance limit independently of AcceptableOverdistance. A null
            /// from GetStrictOverdistance fails with the message strictOverdistance and leaves the
            /// stage at 255.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            internal global::javax.measure.Quantity StrictOverdistance()
            {
                if ((sbyte)this.strictOverdistanceBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.strictOverdistanceBuildStage == 0)
                {
                    this.strictOverdistanceBuildStage = unchecked((byte)-1);
                    this.strictOverdistance = (global::javax.measure.Quantity)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetStrictOverdistance(this.resource), "strictOverdistance");
                    this.strictOverdistanceBuildStage = 1;
                }

                return this.strictOverdistance;
            }

            /// <summary>
            /// Returns the set or computed speed. Because a double has no null state, any value
            /// from GetAverageSpeed, including 0.0, is accepted and cached.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double AverageSpeed()
            {
                if ((sbyte)this.averageSpeedBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.averageSpeedBuildStage == 0)
                {
                    this.averageSpeedBuildStage = unchecked((byte)-1);
                    this.averageSpeed = global::com.draravan.jopt.config.types.Resource.GetAverageSpeed(this.resource);
                    this.averageSpeedBuildStage = 1;
                }

                return this.averageSpeed;
            }

            /// <summary>
            /// The value comes from GetConstraints, and a null result fails with the message
            /// "constraints".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
            internal global::java.util.List Constraints()
            {
                if ((sbyte)this.constraintsBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.constraintsBuildStage == 0)
                {
                    this.constraintsBuildStage = unchecked((byte)-1);
                    // The List returned by GetConstraints is stored by reference and returned as
                    // is on every later call. This getter makes no copy.
                    this.constraints = (global::java.util.List)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetConstraints(this.resource), "constraints");
                    this.constraintsBuildStage = 1;
                }

                return this.constraints;
            }

            /// <summary>
            /// Same pattern as the other double getters. The stage check runs before the
            /// computation, so a cycle through GetConnectionTimeEfficiencyFactor is caught on
            /// re-entry.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double ConnectionTimeEfficiencyFactor()
            {
                if ((sbyte)this.connectionTimeEfficiencyFactorBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.connectionTimeEfficiencyFactorBuildStage == 0)
                {
                    this.connectionTimeEfficiencyFactorBuildStage = unchecked((byte)-1);
                    this.connectionTimeEfficiencyFactor = global::com.draravan.jopt.config.types.Resource.GetConnectionTimeEfficiencyFactor(this.resource);
                    this.connectionTimeEfficiencyFactorBuildStage = 1;
                }

                return this.connectionTimeEfficiencyFactor;
            }

            /// <summary>
            /// The map is cached after the first successful call. Later calls return the same
            /// ImmutableMap instance without consulting Resource.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/time/Instant;Lcom/draravan/jopt/config/types/WorkingHours;>;")]
            internal global::com.google.common.collect.ImmutableMap WorkingHoursMap()
            {
                if ((sbyte)this.workingHoursMapBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.workingHoursMapBuildStage == 0)
                {
                    this.workingHoursMapBuildStage = unchecked((byte)-1);
                    this.workingHoursMap = (global::com.google.common.collect.ImmutableMap)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetWorkingHoursMap(this.resource), "workingHoursMap");
                    this.workingHoursMapBuildStage = 1;
                }

                return this.workingHoursMap;
            }

            /// <summary>
            /// requireNonNull checks only the Optional reference. An empty Optional passes and is
            /// cached, so callers still need to test whether a depot is present; only a null
            /// Optional fails.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
            internal global::java.util.Optional ResourceDepot()
            {
                if ((sbyte)this.resourceDepotBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.resourceDepotBuildStage == 0)
                {
                    this.resourceDepotBuildStage = unchecked((byte)-1);
                    // On a null result the stage stays at 255, so a second ResourceDepot call
                    // throws IllegalStateException naming resourceDepot instead of repeating the
                    // NullPointerException.
                    this.resourceDepot = (global::java.util.Optional)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.Resource.GetResourceDepot(this.resource), "resourceDepot");
                    this.resourceDepotBuildStage = 1;
                }

                return this.resourceDepot;
            }

            /// <summary>
            /// Returns the stored value if SetOverallVisitDurationEfficiency ran first. Otherwise
            /// it computes once through GetOverallVisitDurationEfficiency.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal double OverallVisitDurationEfficiency()
            {
                if ((sbyte)this.overallVisitDurationEfficiencyBuildStage == -1)
                {
                    var message = this.DescribeInitCycle();
                    throw new global::java.lang.IllegalStateException(message);
                }

                if ((sbyte)this.overallVisitDurationEfficiencyBuildStage == 0)
                {
                    this.overallVisitDurationEfficiencyBuildStage = unchecked((byte)-1);
                    this.overallVisitDurationEfficiency = global::com.draravan.jopt.config.types.Resource.GetOverallVisitDurationEfficiency(this.resource);
                    this.overallVisitDurationEfficiencyBuildStage = 1;
                }

                return this.overallVisitDurationEfficiency;
            }

            /// <summary>
            /// Every listed stage starts at 0, the same value an int field already has by default.
            /// Each getter therefore computes on first use unless a Set method runs first.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal DeferredValues(global::com.draravan.jopt.config.types.Resource resource)
            {
                // Stored unchanged and later handed to every static Resource.Get... call made by
                // the getters.
                this.resource = resource;
                kilometerCostBuildStage = 0;
                hourCostBuildStage = 0;
                fixCostBuildStage = 0;
                preWorkDrivingTimeBuildStage = 0;
                isReductionTimeIncludedInTotalWorkingTimeBuildStage = 0;
                isReductionTimeOnlyUsedForDrivingBuildStage = 0;
                skillEfficiencyFactorBuildStage = 0;
                acceptableOvertimeBuildStage = 0;
                strictOvertimeBuildStage = 0;
                this.acceptableOverdistanceBuildStage = 0;
                this.strictOverdistanceBuildStage = 0;
                this.averageSpeedBuildStage = 0;
                this.constraintsBuildStage = 0;
                this.connectionTimeEfficiencyFactorBuildStage = 0;
                this.workingHoursMapBuildStage = 0;
                this.resourceDepotBuildStage = 0;
                this.overallVisitDurationEfficiencyBuildStage = 0;
            }

            /// <summary>
            /// Builds the cycle message by scanning every stage for -1 in a set order, not in call
            /// order. Example: HourCost is resolving and GetHourCost calls FixCost, whose
            /// GetFixCost calls HourCost. Both stages are then 255, and the message ends with
            /// [hourCost, fixCost]. hourCost comes first only because it is checked first.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string DescribeInitCycle()
            {
                // Collects the names in a java.util.ArrayList. The final append then prints them
                // in List toString form: square brackets around comma-separated names.
                var attributes = new global::java.util.ArrayList();
                if ((sbyte)kilometerCostBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"kilometerCost");
                }

                if ((sbyte)hourCostBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"hourCost");
                }

                if ((sbyte)fixCostBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"fixCost");
                }

                if ((sbyte)preWorkDrivingTimeBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"preWorkDrivingTime");
                }

                if ((sbyte)isReductionTimeIncludedInTotalWorkingTimeBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"isReductionTimeIncludedInTotalWorkingTime");
                }

                if ((sbyte)isReductionTimeOnlyUsedForDrivingBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"isReductionTimeOnlyUsedForDriving");
                }

                if ((sbyte)skillEfficiencyFactorBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"skillEfficiencyFactor");
                }

                if ((sbyte)acceptableOvertimeBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"acceptableOvertime");
                }

                if ((sbyte)strictOvertimeBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"strictOvertime");
                }

                if ((sbyte)this.acceptableOverdistanceBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"acceptableOverdistance");
                }

                if ((sbyte)this.strictOverdistanceBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"strictOverdistance");
                }

                if ((sbyte)this.averageSpeedBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"averageSpeed");
                }

                if ((sbyte)this.constraintsBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"constraints");
                }

                if ((sbyte)this.connectionTimeEfficiencyFactorBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"connectionTimeEfficiencyFactor");
                }

                if ((sbyte)this.workingHoursMapBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"workingHoursMap");
                }

                if ((sbyte)this.resourceDepotBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"resourceDepot");
                }

                if ((sbyte)this.overallVisitDurationEfficiencyBuildStage == -1)
                {
                    ((global::java.util.List)attributes).add((object)"overallVisitDurationEfficiency");
                }

                // Joins the constant prefix with the list. The list is never empty when a getter
                // calls this, because the calling getter has just found its own stage at -1 and
                // its name is among those scanned.
                return new global::java.lang.StringBuilder("Cannot build Resource, attribute initializers form cycle ").append((object)attributes).toString();
            }
        }

        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::java.lang.Deprecated(new object[] {(byte)64, "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {(byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
        internal sealed partial class ResourceBuilder : global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceBase
        {
            // Sets the values that stand when the JSON omits a property: empty ImmutableLists for
            // workingHours, capacity, initialLoad and qualifications, and Optional.empty for the
            // optional attributes. The class-level JsonAutoDetect sets field visibility to NONE,
            // so Jackson does not bind fields directly. It fills the builder through the
            // JsonProperty setters below.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ResourceBuilder()
            {
                // ImmutableList.of() gives an empty list, so an omitted workingHours key leaves an
                // empty list instead of null.
                workingHoursValue = global::com.google.common.collect.ImmutableList.of();
                // Optional attributes start as Optional.empty() while their IsSet flags stay
                // untouched. The value alone does not show whether the JSON named the key.
                destinationPositionValue = global::java.util.Optional.empty();
                stayOutDefinitionValue = global::java.util.Optional.empty();
                stayOutCycleDefinitionValue = global::java.util.Optional.empty();
                stayOutPolicyTimeValue = global::java.util.Optional.empty();
                stayOutPolicyDistanceValue = global::java.util.Optional.empty();
                this.capacityValue = global::com.google.common.collect.ImmutableList.of();
                this.initialLoadValue = global::com.google.common.collect.ImmutableList.of();
                this.startReductionTimeDefinitionValue = global::java.util.Optional.empty();
                this.startReductionTimePillarDefinitionValue = global::java.util.Optional.empty();
                this.startReductionTimeIncludeDefinitionValue = global::java.util.Optional.empty();
                this.flexTimeValue = global::java.util.Optional.empty();
                this.postFlexTimeValue = global::java.util.Optional.empty();
                this.maxPillarAfterHoursTimeValue = global::java.util.Optional.empty();
                this.maxDriveTimeFirstNodeValue = global::java.util.Optional.empty();
                this.maxDriveDistanceFirstNodeValue = global::java.util.Optional.empty();
                this.maxDriveTimeLastNodeValue = global::java.util.Optional.empty();
                this.maxDriveDistanceLastNodeValue = global::java.util.Optional.empty();
                this.qualificationsValue = global::com.google.common.collect.ImmutableList.of();
            }

            // Private, yet Jackson calls it because the JsonProperty annotation binds it to the
            // key id. The constructor sets no default for idValue and there is no IsSet flag, so
            // an absent key leaves the field as the constructor found it.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id"})]
            private void SetId(string value)
            {
                idValue = value;
            }

            // Binds the JSON key type to a ResourceType. Like id and position, it carries no IsSet
            // flag.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type"})]
            private void SetType(global::com.draravan.jopt.config.types.ResourceType value)
            {
                typeValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position"})]
            private void SetPosition(global::com.draravan.jopt.config.types.Position value)
            {
                positionValue = value;
            }

            // Replaces the empty default list with whatever Jackson built. With no IsSet flag, an
            // explicit empty array and an absent key both end as empty lists.
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHours"})]
            private void SetWorkingHours(global::java.util.List value)
            {
                workingHoursValue = value;
            }

            // JsonFormat with shape STRING is applied to this Duration. The same setting appears
            // on every Duration or Optional Duration setter in this builder.
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime"})]
            private void SetMaxTime(global::java.time.Duration value)
            {
                maxTimeValue = value;
            }

            // The Signature records the parameter as a Quantity of Length. The setter stores it
            // with no default and no IsSet flag.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance"})]
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
            private void SetMaxDistance(global::javax.measure.Quantity value)
            {
                maxDistanceValue = value;
            }

            // Sets the IsSet flag together with the value, so the flag is true even when Jackson
            // hands over an empty Optional. That separates a key present in the JSON from the
            // constructor's Optional.empty() default.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "destinationPosition"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
            private void SetDestinationPosition(global::java.util.Optional value)
            {
                destinationPositionValue = value;
                destinationPositionIsSet = true;
            }

            // Same value-plus-flag pattern as SetDestinationPosition, for the key
            // stayOutDefinition.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutDefinition"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;)V")]
            private void SetStayOutDefinition(global::java.util.Optional value)
            {
                stayOutDefinitionValue = value;
                stayOutDefinitionIsSet = true;
            }

            // The cycle variant has its own Optional and flag. Setting it does not touch
            // stayOutDefinitionValue or its flag.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)V")]
            private void SetStayOutCycleDefinition(global::java.util.Optional value)
            {
                stayOutCycleDefinitionValue = value;
                stayOutCycleDefinitionIsSet = true;
            }

            // An Optional of Duration. The JsonFormat STRING shape is declared for the Duration it
            // wraps.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyTime"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            private void SetStayOutPolicyTime(global::java.util.Optional value)
            {
                stayOutPolicyTimeValue = value;
                stayOutPolicyTimeIsSet = true;
            }

            // The length counterpart of stayOutPolicyTime, keeping a separate value and flag. The
            // two policies are stored side by side without any check between them.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyDistance"})]
            private void SetStayOutPolicyDistance(global::java.util.Optional value)
            {
                stayOutPolicyDistanceValue = value;
                stayOutPolicyDistanceIsSet = true;
            }

            // A List of Double, per the Signature. It replaces the empty default without an IsSet
            // flag.
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacity"})]
            private void SetCapacity(global::java.util.List value)
            {
                this.capacityValue = value;
            }

            // Related to capacity only by name. This setter does not compare the lengths of the
            // two lists.
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "initialLoad"})]
            private void SetInitialLoad(global::java.util.List value)
            {
                this.initialLoadValue = value;
            }

            // Each of the three start-reduction setters keeps its own Optional and IsSet flag.
            // Setting one leaves the other two at their constructor defaults.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;)V")]
            private void SetStartReductionTimeDefinition(global::java.util.Optional value)
            {
                this.startReductionTimeDefinitionValue = value;
                this.startReductionTimeDefinitionIsSet = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition"})]
            private void SetStartReductionTimePillarDefinition(global::java.util.Optional value)
            {
                this.startReductionTimePillarDefinitionValue = value;
                this.startReductionTimePillarDefinitionIsSet = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition"})]
            private void SetStartReductionTimeIncludeDefinition(global::java.util.Optional value)
            {
                this.startReductionTimeIncludeDefinitionValue = value;
                this.startReductionTimeIncludeDefinitionIsSet = true;
            }

            // Optional Duration with the STRING shape. The flag records that the key flexTime was
            // present.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flexTime"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            private void SetFlexTime(global::java.util.Optional value)
            {
                this.flexTimeValue = value;
                this.flexTimeIsSet = true;
            }

            // Stored separately from flexTime. Supplying only one of the two leaves the other at
            // Optional.empty() with its flag false.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            private void SetPostFlexTime(global::java.util.Optional value)
            {
                this.postFlexTimeValue = value;
                this.postFlexTimeIsSet = true;
            }

            // Optional Duration bound to maxPillarAfterHoursTime. Its flag is set even for an
            // empty Optional.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxPillarAfterHoursTime"})]
            private void SetMaxPillarAfterHoursTime(global::java.util.Optional value)
            {
                this.maxPillarAfterHoursTimeValue = value;
                this.maxPillarAfterHoursTimeIsSet = true;
            }

            // The first-node time limit. It has a distance counterpart,
            // SetMaxDriveDistanceFirstNode, with an independent flag.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveTimeFirstNode"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            private void SetMaxDriveTimeFirstNode(global::java.util.Optional value)
            {
                this.maxDriveTimeFirstNodeValue = value;
                this.maxDriveTimeFirstNodeIsSet = true;
            }

            // Optional Quantity of Length for the first node. Its flag is set whenever Jackson
            // calls this setter.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveDistanceFirstNode"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
            private void SetMaxDriveDistanceFirstNode(global::java.util.Optional value)
            {
                this.maxDriveDistanceFirstNodeValue = value;
                this.maxDriveDistanceFirstNodeIsSet = true;
            }

            // The last-node time limit, mirroring SetMaxDriveTimeFirstNode with its own value and
            // flag.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveTimeLastNode"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            private void SetMaxDriveTimeLastNode(global::java.util.Optional value)
            {
                this.maxDriveTimeLastNodeValue = value;
                this.maxDriveTimeLastNodeIsSet = true;
            }

            // The last-node distance limit, with the same value-plus-flag pattern as the
            // first-node version.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveDistanceLastNode"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
            private void SetMaxDriveDistanceLastNode(global::java.util.Optional value)
            {
                this.maxDriveDistanceLastNodeValue = value;
                this.maxDriveDistanceLastNodeIsSet = true;
            }

            // A plain double has no null state, so kilometerCostIsSet is what separates an
            // explicit 0.0 in the JSON from the untouched default of 0.0.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "kilometerCost"})]
            private void SetKilometerCost(double value)
            {
                this.kilometerCostValue = value;
                this.kilometerCostIsSet = true;
            }

            // The JSON key comes from JsonProperty hourCost, not from the method name
            // SetHourCostValue. Renaming the method keeps the binding, while changing the
            // annotation value breaks it.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "hourCost"})]
            private void SetHourCostValue(double value)
            {
                this.hourCostValue = value;
                this.hourCostIsSet = true;
            }

            // Bound to the key fixCost. Its flag separates a given 0.0 from the default, as for
            // kilometerCost.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fixCost"})]
            private void SetFixCostValue(double value)
            {
                this.fixCostValue = value;
                this.fixCostIsSet = true;
            }

            // A required-looking Duration that still records an IsSet flag. The STRING shape
            // applies as on the other Duration setters.
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] {(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "preWorkDrivingTime"})]
            private void SetPreWorkDrivingTime(global::java.time.Duration value)
            {
                this.preWorkDrivingTimeValue = value;
                this.preWorkDrivingTimeIsSet = true;
            }

            // Because a bool defaults to false, the IsSet flag set below is the only record that
            // the key was present with a false value.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isReductionTimeIncludedInTotalWorkingTime"})]
            private void SetIsReductionTimeIncludedInTotalWorkingTime(bool value)
            {
                // The round trip through 1 or 0 yields the same boolean that was passed in.
                var flag = value ? 1 : 0;
                this.isReductionTimeIncludedInTotalWorkingTimeValue = flag != 0;
                this.isReductionTimeIncludedInTotalWorkingTimeIsSet = true;
            }

            // Same flag-and-value pattern for isReductionTimeOnlyUsedForDriving. An explicit false
            // is recorded as set.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isReductionTimeOnlyUsedForDriving"})]
            private void SetIsReductionTimeOnlyUsedForDriving(bool value)
            {
                var flag = value ? 1 : 0;
                this.isReductionTimeOnlyUsedForDrivingValue = flag != 0;
                this.isReductionTimeOnlyUsedForDrivingIsSet = true;
            }
        }
    }
}
