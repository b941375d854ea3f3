/*
 * Holds one resource's configuration for JSON mapping, with every attribute filled once by a
 * private constructor that a staged builder reaches. The constructor copies plain attributes from
 * the builder and pushes each defaultable attribute the builder marks as set into a temporary
 * DeferredValues shim. It then reads each of those attributes back from the shim into a stored
 * field and drops the shim. Every getter that mentions initShim asks the shim while the
 * constructor still runs, and its stored field afterwards. Nullable single values are handed out
 * wrapped in Optional, and lists come from the builder's list builders. The class-level annotation
 * tells Jackson to skip unknown JSON properties when reading.
 */
using com.google.common.collect;
using javax.annotation;
using javax.measure;
using java.time;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using System;
namespace com.draravan.jopt.config.types
{
	[JsonIgnoreProperties(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true}), ParametersAreNonnullByDefault(new object[]{(byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;"}), CheckReturnValue(new object[]{(byte)64, "Ljavax/annotation/CheckReturnValue;"})]
	public sealed partial class Resource : OptimizationConfigBase.ResourceBase
	{
		// Static method handles shared by all instances; their generic arguments fix each call
		// shape, for example a double in and an int out.
		internal static global::IKVM.Runtime.MH<double[], global::java.util.List> asListHandle;
		internal static global::IKVM.Runtime.MH<double, int> doubleHashHandle;
		internal static global::IKVM.Runtime.MH<bool, int> booleanHashHandle;
		// These over-limit fields are filled only in the last stretch of the constructor, from the
		// shim. Their getters read them only once initShim is null, so a zero or null here during
		// construction is never reported.
		internal global::javax.measure.Quantity acceptableOverdistanceLimit;
		internal global::java.time.Duration acceptableOvertimeLimit;
		internal double averageSpeedValue;
		internal static global::ikvm.@internal.CallerID callerId;
		// Each list field is assigned once, from the build() result of the matching builder.
		internal global::com.google.common.collect.ImmutableList capacityList;
		internal double connectionTimeEfficiencyValue;
		internal global::java.util.List constraintList;
		internal global::com.draravan.jopt.config.types.Position destinationPosition2;
		internal double fixCostValue;
		internal global::java.time.Duration flexTime2;
		internal double hourCostValue;
		internal global::com.google.common.collect.ImmutableList initialLoadList;
		// Non-null only while the private constructor runs: it is created first and cleared last.
		// The shim-backed getters test it with ?., so during construction they report the shim's
		// answer and afterwards the stored field.
		internal global::com.draravan.jopt.config.types.Resource.DeferredValues initShim;
		internal double kilometerCostValue;
		internal global::javax.measure.Quantity maxDistance2;
		internal global::javax.measure.Quantity maxDriveDistanceFirstNode2;
		internal global::javax.measure.Quantity maxDriveDistanceLastNode2;
		internal global::java.time.Duration maxDriveTimeFirstNode2;
		internal global::java.time.Duration maxDriveTimeLastNode2;
		internal global::java.time.Duration maxPillarAfterHoursTime2;
		internal global::java.time.Duration maxTime2;
		internal double overallVisitEfficiencyValue;
		internal global::com.draravan.jopt.config.types.Position position2;
		internal global::java.time.Duration postFlexTime2;
		internal global::java.time.Duration preWorkDrivingTimeValue;
		internal global::com.google.common.collect.ImmutableList qualificationList;
		internal bool reductionTimeIncludedFlag;
		internal bool reductionTimeOnlyForDrivingFlag;
		// Stores an Optional taken from the shim's ResourceDepot(), rather than wrapping a
		// nullable value on each call as the other Optional getters do.
		internal global::java.util.Optional resourceDepotValue;
		internal string resourceId;
		internal global::com.draravan.jopt.config.types.ResourceType resourceType;
		internal double skillEfficiencyValue;
		internal global::com.draravan.jopt.config.types.StartReductionTimeDefinition startReductionTimeDefinition2;
		internal global::com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition2;
		internal global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition startReductionTimePillarDefinition2;
		internal global::com.draravan.jopt.config.types.StayOutCycleDefinition stayOutCycleDefinition2;
		internal global::com.draravan.jopt.config.types.StayOutDefinition stayOutDefinition2;
		internal global::javax.measure.Quantity stayOutPolicyDistance2;
		internal global::java.time.Duration stayOutPolicyTime2;
		internal global::javax.measure.Quantity strictOverdistanceLimit;
		internal global::java.time.Duration strictOvertimeLimit;
		// No builder value feeds this map. It is taken only from the shim's WorkingHoursMap() at
		// the end of construction, after workingHoursList has been assigned, so the working hours
		// are already in place when the shim is asked.
		internal global::com.google.common.collect.ImmutableMap workingHoursByInstant;
		internal global::com.google.common.collect.ImmutableList workingHoursList;

		// Shim-backed getter. While initShim is set, the value comes from
		// initShim.AcceptableOverdistance(). Once initShim is null, the ?. yields null and ??
		// falls back to acceptableOverdistanceLimit. If the shim itself answers null during
		// construction, the still-unset field is returned instead.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "acceptableOverdistance"}), Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public sealed override Quantity acceptableOverdistance() => initShim?.AcceptableOverdistance() ?? acceptableOverdistanceLimit;

		// JsonFormat with shape STRING asks Jackson to write this Duration as text rather than as
		// a number; each of the other Duration getters carries the same annotation.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "acceptableOvertime"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override Duration acceptableOvertime() => initShim?.AcceptableOvertime() ?? acceptableOvertimeLimit;

		// For a double, initShim?.AverageSpeed() is a nullable double. It is null once the shim is
		// gone, so ?? returns averageSpeedValue; during construction the shim's number wins, even
		// when it is 0.0.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "averageSpeed"})]
		public sealed override double averageSpeed() => initShim?.AverageSpeed() ?? averageSpeedValue;

		// No shim branch: the list is fixed by the constructor's build() call and returned as is.
		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/Double;>;")]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacity"})]
		public override ImmutableList capacity() => capacityList;

		// Same shim-then-field pattern; after construction it returns the number the shim reported
		// when the constructor read it back.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionTimeEfficiencyFactor"})]
		public sealed override double connectionTimeEfficiencyFactor() => initShim?.ConnectionTimeEfficiencyFactor() ?? connectionTimeEfficiencyValue;

		// Returned as stored, not wrapped in Optional; the list is whatever the shim's
		// Constraints() returned during construction, whether or not the builder set constraints.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints"})]
		public sealed override global::java.util.List constraints() => initShim?.Constraints() ?? constraintList;

		// Wraps a possibly null field on each call, so a resource with no destination position
		// yields Optional.empty(), never null. Every Optional getter except resourceDepot follows
		// this pattern.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "destinationPosition"})]
		public sealed override global::java.util.Optional destinationPosition() => global::java.util.Optional.ofNullable(destinationPosition2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fixCost"})]
		public sealed override double fixCost() => initShim?.FixCost() ?? fixCostValue;

		// Optional Duration: an unset flex time in the builder ends up as Optional.empty(), and a
		// set one is serialized as text.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}}), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flexTime"})]
		public sealed override global::java.util.Optional flexTime() => global::java.util.Optional.ofNullable(flexTime2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "hourCost"})]
		public sealed override double hourCost() => initShim?.HourCost() ?? hourCostValue;

		// The id, type and position are returned exactly as copied from the builder, with no shim,
		// wrapping or default.
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id"})]
		public sealed override string id() => resourceId;

		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/Double;>;")]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "initialLoad"})]
		public override ImmutableList initialLoad() => initialLoadList;

		// Boolean read through the shim during construction and from reductionTimeIncludedFlag
		// after it; a false from the shim is kept, since only a null would trigger the fallback.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isReductionTimeIncludedInTotalWorkingTime"})]
		public sealed override bool isReductionTimeIncludedInTotalWorkingTime() => initShim?.IsReductionTimeIncludedInTotalWorkingTime() ?? reductionTimeIncludedFlag;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isReductionTimeOnlyUsedForDriving"})]
		public sealed override bool isReductionTimeOnlyUsedForDriving() => initShim?.IsReductionTimeOnlyUsedForDriving() ?? reductionTimeOnlyForDrivingFlag;

		// Reads through the shim's GetDoubleValue, the counterpart of the SetDoubleValue call that
		// the constructor makes for the kilometer cost; kilometerCostValue is filled from the same
		// GetDoubleValue call.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "kilometerCost"})]
		public sealed override double kilometerCost() => initShim?.GetDoubleValue() ?? kilometerCostValue;

		// maxDistance and maxTime are returned bare, not wrapped in Optional, unlike the other
		// limits copied straight from the builder.
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance"})]
		public sealed override Quantity maxDistance() => maxDistance2;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveDistanceFirstNode"}), Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public sealed override global::java.util.Optional maxDriveDistanceFirstNode() => global::java.util.Optional.ofNullable(maxDriveDistanceFirstNode2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveDistanceLastNode"}), Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public sealed override global::java.util.Optional maxDriveDistanceLastNode() => global::java.util.Optional.ofNullable(maxDriveDistanceLastNode2);

		[JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}}), Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveTimeFirstNode"})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::java.util.Optional maxDriveTimeFirstNode() => global::java.util.Optional.ofNullable(maxDriveTimeFirstNode2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDriveTimeLastNode"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override global::java.util.Optional maxDriveTimeLastNode() => global::java.util.Optional.ofNullable(maxDriveTimeLastNode2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxPillarAfterHoursTime"}), Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override global::java.util.Optional maxPillarAfterHoursTime() => global::java.util.Optional.ofNullable(maxPillarAfterHoursTime2);

		// Bare Duration from the builder; no shim and no Optional, so whatever the builder held,
		// null included, is returned.
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override Duration maxTime() => maxTime2;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "overallVisitDurationEfficiency"})]
		public sealed override double overallVisitDurationEfficiency() => initShim?.OverallVisitDurationEfficiency() ?? overallVisitEfficiencyValue;

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position"})]
		public sealed override Position position() => position2;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTime"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override global::java.util.Optional postFlexTime() => global::java.util.Optional.ofNullable(postFlexTime2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "preWorkDrivingTime"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}})]
		public sealed override Duration preWorkDrivingTime() => initShim?.PreWorkDrivingTime() ?? preWorkDrivingTimeValue;

		// Qualifications are frozen by build() in the constructor before any shim value is pushed.
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications"}), Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Qualification;>;")]
		public override ImmutableList qualifications() => qualificationList;

		// Returns the stored Optional itself; during construction the shim's Optional is used,
		// unless the shim answers null.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceDepot"}), Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		public sealed override global::java.util.Optional resourceDepot() => initShim?.ResourceDepot() ?? resourceDepotValue;

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "skillEfficiencyFactor"}), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override double skillEfficiencyFactor() => initShim?.SkillEfficiencyFactor() ?? skillEfficiencyValue;

		// The three start-reduction definitions are copied from the builder and each is wrapped
		// with Optional.ofNullable on every call.
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition"})]
		public sealed override global::java.util.Optional startReductionTimeDefinition() => global::java.util.Optional.ofNullable(startReductionTimeDefinition2);

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition"}), Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::java.util.Optional startReductionTimeIncludeDefinition() => global::java.util.Optional.ofNullable(startReductionTimeIncludeDefinition2);

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition"}), Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::java.util.Optional startReductionTimePillarDefinition() => global::java.util.Optional.ofNullable(startReductionTimePillarDefinition2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition"})]
		public sealed override global::java.util.Optional stayOutCycleDefinition() => global::java.util.Optional.ofNullable(stayOutCycleDefinition2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutDefinition"})]
		public sealed override global::java.util.Optional stayOutDefinition() => global::java.util.Optional.ofNullable(stayOutDefinition2);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;"), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyDistance"})]
		public sealed override global::java.util.Optional stayOutPolicyDistance() => global::java.util.Optional.ofNullable(stayOutPolicyDistance2);

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyTime"}), JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}}), Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override global::java.util.Optional stayOutPolicyTime() => global::java.util.Optional.ofNullable(stayOutPolicyTime2);

		// Strict limits follow the same shim-then-field pattern as the acceptable ones, and they
		// are read back from the shim right after them.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "strictOverdistance"}), Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public sealed override Quantity strictOverdistance() => initShim?.StrictOverdistance() ?? strictOverdistanceLimit;

		[JsonFormat(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING"}}), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "strictOvertime"})]
		public sealed override Duration strictOvertime() => initShim?.StrictOvertime() ?? strictOvertimeLimit;

		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type"})]
		public sealed override global::com.draravan.jopt.config.types.ResourceType type() => resourceType;

		// Returns the list built from the working-hours builder; the per-instant map view of the
		// working hours is a separate attribute.
		[JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHours"}), Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/WorkingHours;>;")]
		public override ImmutableList workingHours() => workingHoursList;

		// Entry point for construction. It returns a Builder typed as its IdBuildStage and passes
		// a null access tag.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Resource.IdBuildStage builder() => new Resource.Builder((BindingResourceConstraint.BuilderAccessTag)null);

		// Carries both JsonIgnore and a JsonProperty name. Its value comes only from the shim,
		// since the builder has no setter for it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/time/Instant;Lcom/draravan/jopt/config/types/WorkingHours;>;"), JsonIgnore(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;"}), JsonProperty(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHoursMap"})]
		public sealed override ImmutableMap workingHoursMap() => initShim?.WorkingHoursMap() ?? workingHoursByInstant;

		// Tagged constructor reached from outside the class. It never reads the tag and hands all
		// the work to the private constructor.
		[Modifiers(Modifiers.Synthetic), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Resource(Resource.Builder builder, BindingResourceConstraint.BuilderAccessTag accessTag) : this(builder)
		{
		}

		// Static hook that passes a finished resource to validate and returns validate's result.
		[Modifiers(Modifiers.Synthetic | Modifiers.Static), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Resource CheckResource(Resource resource) => validate(resource);

		// Order matters here: shim first, then plain copies, then every optional push into the
		// shim, then every read-back, then the shim is cleared.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Resource(Resource.Builder builder)
		{
			// The shim is created before any field is set, so any getter called during
			// construction is answered by the shim rather than by a field still at its default.
			initShim = new Resource.DeferredValues(this, (byte)0);
			// Full fence keeping the shim assignment ordered before the field writes that follow.
			global::System.Threading.Thread.MemoryBarrier();
			// Plain attributes come straight from the builder. Nullable ones may stay null here
			// and are wrapped in Optional by their getters.
			resourceId = Resource.Builder.GetId(builder);
			resourceType = Resource.Builder.GetResourceType(builder);
			position2 = Resource.Builder.GetPosition(builder);
			// Builder lists are frozen here with build(). The working hours are set before the
			// shim is later asked for the working-hours map.
			workingHoursList = Resource.Builder.GetWorkingHoursBuilder(builder).build();
			maxTime2 = Resource.Builder.GetMaxTime(builder);
			maxDistance2 = Resource.Builder.GetMaxDistance(builder);
			destinationPosition2 = Resource.Builder.GetDestinationPosition(builder);
			stayOutDefinition2 = Resource.Builder.GetStayOutDefinition(builder);
			stayOutCycleDefinition2 = Resource.Builder.GetStayOutCycleDefinition(builder);
			stayOutPolicyTime2 = Resource.Builder.GetStayOutPolicyTime(builder);
			stayOutPolicyDistance2 = Resource.Builder.GetStayOutPolicyDistance(builder);
			capacityList = Resource.Builder.GetCapacityBuilder(builder).build();
			initialLoadList = Resource.Builder.GetInitialLoadBuilder(builder).build();
			startReductionTimeDefinition2 = Resource.Builder.GetStartReductionTimeDefinition(builder);
			startReductionTimePillarDefinition2 = Resource.Builder.GetStartReductionTimePillarDefinition(builder);
			startReductionTimeIncludeDefinition2 = Resource.Builder.GetStartReductionTimeIncludeDefinition(builder);
			flexTime2 = Resource.Builder.GetFlexTime(builder);
			postFlexTime2 = Resource.Builder.GetPostFlexTime(builder);
			maxPillarAfterHoursTime2 = Resource.Builder.GetMaxPillarAfterHoursTime(builder);
			maxDriveTimeFirstNode2 = Resource.Builder.GetMaxDriveTimeFirstNode(builder);
			maxDriveDistanceFirstNode2 = Resource.Builder.GetMaxDriveDistanceFirstNode(builder);
			maxDriveTimeLastNode2 = Resource.Builder.GetMaxDriveTimeLastNode(builder);
			maxDriveDistanceLastNode2 = Resource.Builder.GetMaxDriveDistanceLastNode(builder);
			qualificationList = Resource.Builder.GetQualificationsBuilder(builder).build();
			// Only attributes the builder marks as set are pushed into the shim, and an unset one
			// is left for the shim to answer on its own. For example, with hourCost set to 40.0,
			// SetHourCost(40.0) runs; with it unset the call is skipped, and HourCost() below
			// still returns whatever the shim holds.
			if (Resource.Builder.GetKilometerCostIsSet(builder)) initShim.SetDoubleValue(Resource.Builder.GetKilometerCost(builder));
			if (Resource.Builder.GetHourCostIsSet(builder)) initShim.SetHourCost(Resource.Builder.GetHourCost(builder));
			if (Resource.Builder.GetFixCostIsSet(builder)) initShim.SetFixCost(Resource.Builder.GetFixCost(builder));
			// The pre-work driving time goes in through SetDuration and comes back out through
			// PreWorkDrivingTime().
			if (Resource.Builder.GetPreWorkDrivingTimeIsSet(builder)) initShim.SetDuration(Resource.Builder.GetPreWorkDrivingTime(builder));
			if (Resource.Builder.GetReductionTimeIncludedInTotalWorkingTimeIsSet(builder)) initShim.SetReductionTimeIncludedInTotalWorkingTime(Resource.Builder.GetReductionTimeIncludedInTotalWorkingTime(builder));
			if (Resource.Builder.GetReductionTimeOnlyUsedForDrivingIsSet(builder)) initShim.SetReductionTimeOnlyUsedForDriving(Resource.Builder.GetReductionTimeOnlyUsedForDriving(builder));
			if (Resource.Builder.GetSkillEfficiencyFactorIsSet(builder)) initShim.SetSkillEfficiencyFactor(Resource.Builder.GetSkillEfficiencyFactor(builder));
			if (Resource.Builder.GetAcceptableOvertimeIsSet(builder)) initShim.SetAcceptableOvertime(Resource.Builder.GetAcceptableOvertime(builder));
			if (Resource.Builder.GetStrictOvertimeIsSet(builder)) initShim.SetStrictOvertime(Resource.Builder.GetStrictOvertime(builder));
			if (Resource.Builder.GetAcceptableOverdistanceIsSet(builder)) initShim.SetAcceptableOverdistance(Resource.Builder.GetAcceptableOverdistance(builder));
			if (Resource.Builder.GetStrictOverdistanceIsSet(builder)) initShim.SetStrictOverdistance(Resource.Builder.GetStrictOverdistance(builder));
			if (Resource.Builder.GetAverageSpeedIsSet(builder)) initShim.SetAverageSpeed(Resource.Builder.GetAverageSpeed(builder));
			// The constraints are pushed only when marked as set; constraintList is still assigned
			// from the shim below in either case.
			if (Resource.Builder.GetConstraintsIsSet(builder)) initShim.SetConstraints(Resource.Builder.GetConstraints(builder));
			if (Resource.Builder.GetConnectionTimeEfficiencyFactorIsSet(builder)) initShim.SetConnectionTimeEfficiencyFactor(Resource.Builder.GetConnectionTimeEfficiencyFactor(builder));
			if (Resource.Builder.GetResourceDepotIsSet(builder)) initShim.SetResourceDepot(Resource.Builder.GetResourceDepot(builder));
			if (Resource.Builder.GetOverallVisitDurationEfficiencyIsSet(builder)) initShim.SetOverallVisitDurationEfficiency(Resource.Builder.GetOverallVisitDurationEfficiency(builder));
			// Every push finishes before the first read-back, so each read sees all values the
			// builder set, whatever order the shim consults them in. Each answer is then stored in
			// its field.
			kilometerCostValue = initShim.GetDoubleValue();
			hourCostValue = initShim.HourCost();
			fixCostValue = initShim.FixCost();
			preWorkDrivingTimeValue = initShim.PreWorkDrivingTime();
			reductionTimeIncludedFlag = initShim.IsReductionTimeIncludedInTotalWorkingTime();
			reductionTimeOnlyForDrivingFlag = initShim.IsReductionTimeOnlyUsedForDriving();
			skillEfficiencyValue = initShim.SkillEfficiencyFactor();
			acceptableOvertimeLimit = initShim.AcceptableOvertime();
			strictOvertimeLimit = initShim.StrictOvertime();
			acceptableOverdistanceLimit = initShim.AcceptableOverdistance();
			strictOverdistanceLimit = initShim.StrictOverdistance();
			averageSpeedValue = initShim.AverageSpeed();
			constraintList = initShim.Constraints();
			connectionTimeEfficiencyValue = initShim.ConnectionTimeEfficiencyFactor();
			// This is the only source of workingHoursByInstant.
			workingHoursByInstant = initShim.WorkingHoursMap();
			resourceDepotValue = initShim.ResourceDepot();
			overallVisitEfficiencyValue = initShim.OverallVisitDurationEfficiency();
			// Clearing the shim switches every shim-backed getter over to its stored field for the
			// rest of the object's life.
			initShim = null;
			// A second full fence keeps the cleared shim and all field writes above ordered before
			// anything this thread does next with the new object.
			global::System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Caller identity handed to the IKVM dynamic member lookups of this class.
		/// </summary>
		private sealed class ResourceCallerId : global::ikvm.@internal.CallerID
		{
		}
	}
}
