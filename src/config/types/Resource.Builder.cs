/*
 * Collects the settings of a Resource through a staged fluent builder. The explicit IdBuildStage,
 * TypeBuildStage, PositionBuildStage, MaxTimeBuildStage and MaxDistanceBuildStage members each
 * return the next stage interface, so id, type, position, maxTime and maxDistance must be given in
 * that order before BuildFinal is reachable. Every BuildFinal member forwards to a method of this
 * same builder and returns a BuildFinal, so optional settings can then be chained in any order.
 * Scalar settings land in the Value fields, list settings accumulate in Guava
 * ImmutableList.Builder fields, and internal static Get accessors let other code in the assembly
 * read that state back.
 */
using com.fasterxml.jackson.annotation;
using com.google.common.collect;
using com.google.common.primitives;
using java.lang;
using java.time;
using java.util;
using javax.measure;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource
	{
		public sealed partial class Builder : java.lang.Object, Resource.BuildFinal, Resource.IdBuildStage, Resource.MaxDistanceBuildStage, Resource.MaxTimeBuildStage, Resource.PositionBuildStage, Resource.TypeBuildStage
		{
			// Bits 1 to 16 of optBits belong to destinationPosition and the stay-out attributes.
			private const long OPT_BIT_START_REDUCTION_TIME_DEFINITION = 32L;
			/// <summary>
			/// Each constant doubles the one before, so each is a single bit: 32 is 1&lt;&lt;5, 64
			/// is 1&lt;&lt;6 and 1073741824 at the end is 1&lt;&lt;30. A test of the form (optBits
			/// &amp; 64L) != 0 isolates one attribute without touching the others. A further
			/// attribute would take 1&lt;&lt;31, which is 2147483648L and still fits because the
			/// masks are long rather than int.
			/// </summary>
			private const long OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION = 64L;
			private const long OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION = 128L;
			private const long OPT_BIT_FLEX_TIME = 256L;
			private const long OPT_BIT_POST_FLEX_TIME = 512L;
			private const long OPT_BIT_MAX_PILLAR_AFTER_HOURS_TIME = 1024L;
			private const long OPT_BIT_MAX_DRIVE_TIME_FIRST_NODE = 2048L;
			private const long OPT_BIT_MAX_DRIVE_DISTANCE_FIRST_NODE = 4096L;
			private const long OPT_BIT_MAX_DRIVE_TIME_LAST_NODE = 8192L;
			private const long OPT_BIT_MAX_DRIVE_DISTANCE_LAST_NODE = 16384L;
			private const long OPT_BIT_KILOMETER_COST = 32768L;
			private const long OPT_BIT_HOUR_COST = 65536L;
			private const long OPT_BIT_FIX_COST = 131072L;
			private const long OPT_BIT_PRE_WORK_DRIVING_TIME = 262144L;
			private const long OPT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_TOTAL_WORKING_TIME = 524288L;
			private const long OPT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING = 1048576L;
			private const long OPT_BIT_SKILL_EFFICIENCY_FACTOR = 2097152L;
			private const long OPT_BIT_ACCEPTABLE_OVERTIME = 4194304L;
			private const long OPT_BIT_STRICT_OVERTIME = 8388608L;
			private const long OPT_BIT_ACCEPTABLE_OVERDISTANCE = 16777216L;
			private const long OPT_BIT_STRICT_OVERDISTANCE = 33554432L;
			private const long OPT_BIT_AVERAGE_SPEED = 67108864L;
			private const long OPT_BIT_CONSTRAINTS = 134217728L;
			private const long OPT_BIT_CONNECTION_TIME_EFFICIENCY_FACTOR = 268435456L;
			private const long OPT_BIT_RESOURCE_DEPOT = 536870912L;
			private const long OPT_BIT_OVERALL_VISIT_DURATION_EFFICIENCY = 1073741824L;
			/// <summary>
			/// Until a setter runs, these Value fields hold the language defaults: null for object
			/// types, 0.0 for doubles and false for bools. For doubles and bools that default looks
			/// the same as a deliberately chosen 0.0 or false. The IsSet accessors below give the
			/// distinction the field alone cannot.
			/// </summary>
			internal global::javax.measure.Quantity acceptableOverdistanceValue;
			internal global::java.time.Duration acceptableOvertimeValue;
			internal double averageSpeedValue;
			/// <summary>
			/// Each builder instance creates its own empty Guava list builder, so capacity is never
			/// null on a fresh builder and holds no entries until something is added. The same
			/// holds for initialLoad, qualifications and workingHours. Guava list builders reject
			/// null elements.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder capacity = global::com.google.common.collect.ImmutableList.builder();
			internal double connectionTimeEfficiencyFactorValue;
			internal global::java.util.List constraintsValue;
			internal global::com.draravan.jopt.config.types.Position destinationPositionValue;
			internal double fixCostValue;
			internal global::java.time.Duration flexTimeValue;
			internal double hourCostValue;
			internal string idValue;
			internal long initBits;
			internal global::com.google.common.collect.ImmutableList.Builder initialLoad = global::com.google.common.collect.ImmutableList.builder();
			internal bool isReductionTimeIncludedInTotalWorkingTimeValue;
			internal bool isReductionTimeOnlyUsedForDrivingValue;
			internal double kilometerCostValue;
			internal global::javax.measure.Quantity maxDistanceValue;
			internal global::javax.measure.Quantity maxDriveDistanceFirstNodeValue;
			internal global::javax.measure.Quantity maxDriveDistanceLastNodeValue;
			internal global::java.time.Duration maxDriveTimeFirstNodeValue;
			internal global::java.time.Duration maxDriveTimeLastNodeValue;
			internal global::java.time.Duration maxPillarAfterHoursTimeValue;
			internal global::java.time.Duration maxTimeValue;
			/// <summary>
			/// Uses the single-bit OPT_BIT_ masks above, one per optional attribute; a fresh
			/// builder starts at 0 with no bit raised.
			/// </summary>
			internal long optBits;
			internal double overallVisitDurationEfficiencyValue;
			internal global::com.draravan.jopt.config.types.Position positionValue;
			internal global::java.time.Duration postFlexTimeValue;
			internal global::java.time.Duration preWorkDrivingTimeValue;
			internal global::com.google.common.collect.ImmutableList.Builder qualifications = global::com.google.common.collect.ImmutableList.builder();
			/// <summary>
			/// Held as a java.util.Optional, so a chosen depot may itself be present or empty. The
			/// untouched state is the default null, which is different from an empty Optional.
			/// </summary>
			internal global::java.util.Optional resourceDepotValue;
			internal double skillEfficiencyFactorValue;
			internal global::com.draravan.jopt.config.types.StartReductionTimeDefinition startReductionTimeDefinitionValue;
			internal global::com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinitionValue;
			internal global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition startReductionTimePillarDefinitionValue;
			internal global::com.draravan.jopt.config.types.StayOutCycleDefinition stayOutCycleDefinitionValue;
			internal global::com.draravan.jopt.config.types.StayOutDefinition stayOutDefinitionValue;
			internal global::javax.measure.Quantity stayOutPolicyDistanceValue;
			internal global::java.time.Duration stayOutPolicyTimeValue;
			internal global::javax.measure.Quantity strictOverdistanceValue;
			internal global::java.time.Duration strictOvertimeValue;
			internal global::com.draravan.jopt.config.types.ResourceType typeValue;
			internal global::com.google.common.collect.ImmutableList.Builder workingHours = global::com.google.common.collect.ImmutableList.builder();

			/// <summary>
			/// The public Put methods mirror the BuildFinal members for callers holding the
			/// concrete Builder, so they need not cast to the interface. Each forwards to the
			/// class's own overload for that attribute and returns its BuildFinal result.
			/// </summary>
			public Resource.BuildFinal PutStayOutCycleDefinition(StayOutCycleDefinition definition)
			{
				return stayOutCycleDefinition(definition);
			}
			
			/// <summary>
			/// Jackson binds the JSON property stayOutDefinition to this Optional overload, so
			/// deserialized input takes the Optional path while code can still call the
			/// StayOutDefinition overload below.
			/// </summary>
			[JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"stayOutDefinition"
			})]
			public Resource.BuildFinal PutStayOutDefinition(Optional optional)
			{
				return stayOutDefinition(optional);
			}
			
			public Resource.BuildFinal PutStayOutDefinition(StayOutDefinition definition)
			{
				return stayOutDefinition(definition);
			}
			
			/// <summary>
			/// Jackson binds the JSON property destinationPosition to this Optional overload; the
			/// Position overload below serves direct calls.
			/// </summary>
			[JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"destinationPosition"
			})]
			public Resource.BuildFinal PutDestinationPosition(Optional optional)
			{
				return destinationPosition(optional);
			}
			
			public Resource.BuildFinal PutDestinationPosition(Position position)
			{
				return destinationPosition(position);
			}
			
			/// <summary>
			/// The Iterable, array and single-item overloads all route to add methods rather than a
			/// replacing setter, so repeated calls are meant to extend workingHours.
			/// </summary>
			public Resource.BuildFinal PutAllWorkingHours(java.lang.Iterable iterable)
			{
				return addAllWorkingHours(iterable);
			}
			
			public Resource.BuildFinal PutWorkingHours(WorkingHours[] hoursArray)
			{
				return addWorkingHours(hoursArray);
			}
			
			public Resource.BuildFinal PutWorkingHours(WorkingHours hours)
			{
				return addWorkingHours(hours);
			}
			
			/// <summary>
			/// Static reads of builder state for other code in the assembly. Each returns the field
			/// exactly as it stands, which is null for an object attribute that was never set.
			/// </summary>
			internal static string GetId(Resource.Builder builder)
			{
				return builder.idValue;
			}
			
			internal static ResourceType GetResourceType(Resource.Builder builder)
			{
				return builder.typeValue;
			}
			
			internal static Position GetPosition(Resource.Builder builder)
			{
				return builder.positionValue;
			}
			
			/// <summary>
			/// Returns the builder's own list builder, not a built list. Anything the caller adds
			/// through this reference goes into this builder's workingHours, and
			/// GetCapacityBuilder, GetInitialLoadBuilder and GetQualificationsBuilder behave the
			/// same way.
			/// </summary>
			internal static ImmutableList.Builder GetWorkingHoursBuilder(Resource.Builder builder)
			{
				return builder.workingHours;
			}
			
			internal static Duration GetMaxTime(Resource.Builder builder)
			{
				return builder.maxTimeValue;
			}
			
			internal static Quantity GetMaxDistance(Resource.Builder builder)
			{
				return builder.maxDistanceValue;
			}
			
			internal static Position GetDestinationPosition(Resource.Builder builder)
			{
				return builder.destinationPositionValue;
			}
			
			internal static StayOutDefinition GetStayOutDefinition(Resource.Builder builder)
			{
				return builder.stayOutDefinitionValue;
			}
			
			internal static StayOutCycleDefinition GetStayOutCycleDefinition(Resource.Builder builder)
			{
				return builder.stayOutCycleDefinitionValue;
			}
			
			internal static Duration GetStayOutPolicyTime(Resource.Builder builder)
			{
				return builder.stayOutPolicyTimeValue;
			}
			
			internal static Quantity GetStayOutPolicyDistance(Resource.Builder builder)
			{
				return builder.stayOutPolicyDistanceValue;
			}
			
			internal static ImmutableList.Builder GetCapacityBuilder(Resource.Builder builder)
			{
				return builder.capacity;
			}
			
			internal static ImmutableList.Builder GetInitialLoadBuilder(Resource.Builder builder)
			{
				return builder.initialLoad;
			}
			
			internal static StartReductionTimeDefinition GetStartReductionTimeDefinition(Resource.Builder builder)
			{
				return builder.startReductionTimeDefinitionValue;
			}
			
			internal static StartReductionTimePillarDefinition GetStartReductionTimePillarDefinition(Resource.Builder builder)
			{
				return builder.startReductionTimePillarDefinitionValue;
			}
			
			internal static StartReductionTimeIncludeDefinition GetStartReductionTimeIncludeDefinition(Resource.Builder builder)
			{
				return builder.startReductionTimeIncludeDefinitionValue;
			}
			
			internal static Duration GetFlexTime(Resource.Builder builder)
			{
				return builder.flexTimeValue;
			}
			
			internal static Duration GetPostFlexTime(Resource.Builder builder)
			{
				return builder.postFlexTimeValue;
			}
			
			internal static Duration GetMaxPillarAfterHoursTime(Resource.Builder builder)
			{
				return builder.maxPillarAfterHoursTimeValue;
			}
			
			internal static Duration GetMaxDriveTimeFirstNode(Resource.Builder builder)
			{
				return builder.maxDriveTimeFirstNodeValue;
			}
			
			internal static Quantity GetMaxDriveDistanceFirstNode(Resource.Builder builder)
			{
				return builder.maxDriveDistanceFirstNodeValue;
			}
			
			internal static Duration GetMaxDriveTimeLastNode(Resource.Builder builder)
			{
				return builder.maxDriveTimeLastNodeValue;
			}
			
			internal static Quantity GetMaxDriveDistanceLastNode(Resource.Builder builder)
			{
				return builder.maxDriveDistanceLastNodeValue;
			}
			
			internal static ImmutableList.Builder GetQualificationsBuilder(Resource.Builder builder)
			{
				return builder.qualifications;
			}
			
			/// <summary>
			/// For numeric and boolean attributes the value getter returns 0.0 or false both when
			/// unset and when set to that value. Call the matching IsSet accessor first, for
			/// example GetKilometerCostIsSet before GetKilometerCost.
			/// </summary>
			internal static bool GetKilometerCostIsSet(Resource.Builder builder)
			{
				return builder.kilometerCostIsSet();
			}
			
			internal static double GetKilometerCost(Resource.Builder builder)
			{
				return builder.kilometerCostValue;
			}
			
			internal static bool GetHourCostIsSet(Resource.Builder builder)
			{
				return builder.hourCostIsSet();
			}
			
			internal static double GetHourCost(Resource.Builder builder)
			{
				return builder.hourCostValue;
			}
			
			internal static bool GetFixCostIsSet(Resource.Builder builder)
			{
				return builder.fixCostIsSet();
			}
			
			internal static double GetFixCost(Resource.Builder builder)
			{
				return builder.fixCostValue;
			}
			
			internal static bool GetPreWorkDrivingTimeIsSet(Resource.Builder builder)
			{
				return builder.preWorkDrivingTimeIsSet();
			}
			
			internal static Duration GetPreWorkDrivingTime(Resource.Builder builder)
			{
				return builder.preWorkDrivingTimeValue;
			}
			
			internal static bool GetReductionTimeIncludedInTotalWorkingTimeIsSet(Resource.Builder builder)
			{
				return builder.isReductionTimeIncludedInTotalWorkingTimeIsSet();
			}
			
			internal static bool GetReductionTimeIncludedInTotalWorkingTime(Resource.Builder builder)
			{
				return builder.isReductionTimeIncludedInTotalWorkingTimeValue;
			}
			
			internal static bool GetReductionTimeOnlyUsedForDrivingIsSet(Resource.Builder builder)
			{
				return builder.isReductionTimeOnlyUsedForDrivingIsSet();
			}
			
			internal static bool GetReductionTimeOnlyUsedForDriving(Resource.Builder builder)
			{
				return builder.isReductionTimeOnlyUsedForDrivingValue;
			}
			
			internal static bool GetSkillEfficiencyFactorIsSet(Resource.Builder builder)
			{
				return builder.skillEfficiencyFactorIsSet();
			}
			
			internal static double GetSkillEfficiencyFactor(Resource.Builder builder)
			{
				return builder.skillEfficiencyFactorValue;
			}
			
			internal static bool GetAcceptableOvertimeIsSet(Resource.Builder builder)
			{
				return builder.acceptableOvertimeIsSet();
			}
			
			internal static Duration GetAcceptableOvertime(Resource.Builder builder)
			{
				return builder.acceptableOvertimeValue;
			}
			
			internal static bool GetStrictOvertimeIsSet(Resource.Builder builder)
			{
				return builder.strictOvertimeIsSet();
			}
			
			internal static Duration GetStrictOvertime(Resource.Builder builder)
			{
				return builder.strictOvertimeValue;
			}
			
			internal static bool GetAcceptableOverdistanceIsSet(Resource.Builder builder)
			{
				return builder.acceptableOverdistanceIsSet();
			}
			
			internal static Quantity GetAcceptableOverdistance(Resource.Builder builder)
			{
				return builder.acceptableOverdistanceValue;
			}
			
			internal static bool GetStrictOverdistanceIsSet(Resource.Builder builder)
			{
				return builder.strictOverdistanceIsSet();
			}
			
			internal static Quantity GetStrictOverdistance(Resource.Builder builder)
			{
				return builder.strictOverdistanceValue;
			}
			
			internal static bool GetAverageSpeedIsSet(Resource.Builder builder)
			{
				return builder.averageSpeedIsSet();
			}
			
			internal static double GetAverageSpeed(Resource.Builder builder)
			{
				return builder.averageSpeedValue;
			}
			
			internal static bool GetConstraintsIsSet(Resource.Builder builder)
			{
				return builder.constraintsIsSet();
			}
			
			/// <summary>
			/// Returns the stored reference itself rather than a copy, so a caller that changes the
			/// list changes what this builder holds.
			/// </summary>
			internal static List GetConstraints(Resource.Builder builder)
			{
				return builder.constraintsValue;
			}
			
			internal static bool GetConnectionTimeEfficiencyFactorIsSet(Resource.Builder builder)
			{
				return builder.connectionTimeEfficiencyFactorIsSet();
			}
			
			internal static double GetConnectionTimeEfficiencyFactor(Resource.Builder builder)
			{
				return builder.connectionTimeEfficiencyFactorValue;
			}
			
			internal static bool GetResourceDepotIsSet(Resource.Builder builder)
			{
				return builder.resourceDepotIsSet();
			}
			
			/// <summary>
			/// Returns null when no depot was ever chosen; once resourceDepot has been called it
			/// returns an Optional, which may be empty.
			/// </summary>
			internal static Optional GetResourceDepot(Resource.Builder builder)
			{
				return builder.resourceDepotValue;
			}
			
			internal static bool GetOverallVisitDurationEfficiencyIsSet(Resource.Builder builder)
			{
				return builder.overallVisitDurationEfficiencyIsSet();
			}
			
			internal static double GetOverallVisitDurationEfficiency(Resource.Builder builder)
			{
				return builder.overallVisitDurationEfficiencyValue;
			}
			
			/// <summary>
			/// The access tag is neither stored nor inspected. The constructor only chains to the
			/// parameterless one, so the builder starts in the same state as one made without a
			/// tag.
			/// </summary>
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}
			
			/// <summary>
			/// Guava Doubles.asList wraps the primitive array in a fixed-size list of boxed Doubles
			/// backed by that array. For example {1.5, 2.0} becomes [1.5, 2.0], and a later write
			/// to the array shows through the list. Adding or removing elements throws
			/// UnsupportedOperationException.
			/// </summary>
			internal static List AsDoubleList(double[] values)
			{
				return Doubles.asList(values);
			}
			
			/// <summary>
			/// The explicit BuildFinal implementations start here. Each forwards to a public Put
			/// method, a Choose method or a class overload of the same name, so calls through the
			/// interface and on the concrete class end up in the same code.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.addWorkingHours(WorkingHours hours)
			{
				return PutWorkingHours(hours);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addWorkingHours(WorkingHours[] hoursArray)
			{
				return PutWorkingHours(hoursArray);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addAllWorkingHours(java.lang.Iterable iterable)
			{
				return PutAllWorkingHours(iterable);
			}
			
			Resource.BuildFinal Resource.BuildFinal.destinationPosition(Position position)
			{
				return PutDestinationPosition(position);
			}
			
			Resource.BuildFinal Resource.BuildFinal.destinationPosition(Optional optional)
			{
				return PutDestinationPosition(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutDefinition(StayOutDefinition definition)
			{
				return PutStayOutDefinition(definition);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutDefinition(Optional optional)
			{
				return PutStayOutDefinition(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutCycleDefinition(StayOutCycleDefinition definition)
			{
				return PutStayOutCycleDefinition(definition);
			}
			
			/// <summary>
			/// Unlike the StayOutCycleDefinition overload above, this Optional form calls the
			/// class's stayOutCycleDefinition overload directly instead of going through a Put
			/// method.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.stayOutCycleDefinition(Optional optional)
			{
				return stayOutCycleDefinition(optional);
			}
			
			/// <summary>
			/// A simple name inside the class cannot bind to an explicit interface member. So these
			/// calls, and the same-named calls below, reach the class's own overloads rather than
			/// recursing into themselves.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.stayOutPolicyTime(Duration duration)
			{
				return stayOutPolicyTime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutPolicyTime(Optional optional)
			{
				return stayOutPolicyTime(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutPolicyDistance(Quantity quantity)
			{
				return stayOutPolicyDistance(quantity);
			}
			
			Resource.BuildFinal Resource.BuildFinal.stayOutPolicyDistance(Optional optional)
			{
				return stayOutPolicyDistance(optional);
			}
			
			/// <summary>
			/// Capacity takes a single double, a double[] or an Iterable; overload resolution on
			/// double versus double[] picks between the first two. The initial-load members further
			/// down follow the same pattern.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.addCapacity(double value)
			{
				return addCapacity(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addCapacity(double[] values)
			{
				return addCapacity(values);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addAllCapacity(java.lang.Iterable iterable)
			{
				return addAllCapacity(iterable);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addInitialLoad(double value)
			{
				return addInitialLoad(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addInitialLoad(double[] values)
			{
				return addInitialLoad(values);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addAllInitialLoad(java.lang.Iterable iterable)
			{
				return addAllInitialLoad(iterable);
			}
			
			/// <summary>
			/// The three start-reduction definitions each come as a typed overload and an Optional
			/// overload, both forwarded unchanged. The flex-time, after-hours and first or last
			/// node drive limits below are paired in the same way.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.startReductionTimeDefinition(StartReductionTimeDefinition definition)
			{
				return startReductionTimeDefinition(definition);
			}
			
			Resource.BuildFinal Resource.BuildFinal.startReductionTimeDefinition(Optional optional)
			{
				return startReductionTimeDefinition(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.startReductionTimePillarDefinition(StartReductionTimePillarDefinition definition)
			{
				return startReductionTimePillarDefinition(definition);
			}
			
			Resource.BuildFinal Resource.BuildFinal.startReductionTimePillarDefinition(Optional optional)
			{
				return startReductionTimePillarDefinition(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition definition)
			{
				return startReductionTimeIncludeDefinition(definition);
			}
			
			Resource.BuildFinal Resource.BuildFinal.startReductionTimeIncludeDefinition(Optional optional)
			{
				return startReductionTimeIncludeDefinition(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.flexTime(Duration duration)
			{
				return flexTime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.flexTime(Optional optional)
			{
				return flexTime(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.postFlexTime(Duration duration)
			{
				return postFlexTime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.postFlexTime(Optional optional)
			{
				return postFlexTime(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxPillarAfterHoursTime(Duration duration)
			{
				return maxPillarAfterHoursTime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxPillarAfterHoursTime(Optional optional)
			{
				return maxPillarAfterHoursTime(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveTimeFirstNode(Duration duration)
			{
				return maxDriveTimeFirstNode(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveTimeFirstNode(Optional optional)
			{
				return maxDriveTimeFirstNode(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveDistanceFirstNode(Quantity quantity)
			{
				return maxDriveDistanceFirstNode(quantity);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveDistanceFirstNode(Optional optional)
			{
				return maxDriveDistanceFirstNode(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveTimeLastNode(Duration duration)
			{
				return maxDriveTimeLastNode(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveTimeLastNode(Optional optional)
			{
				return maxDriveTimeLastNode(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveDistanceLastNode(Quantity quantity)
			{
				return maxDriveDistanceLastNode(quantity);
			}
			
			Resource.BuildFinal Resource.BuildFinal.maxDriveDistanceLastNode(Optional optional)
			{
				return maxDriveDistanceLastNode(optional);
			}
			
			/// <summary>
			/// For the cost, working-time, efficiency, overtime, overdistance and speed attributes,
			/// only a plain-value member is implemented here. There is no Optional counterpart like
			/// the Duration and Quantity pairs above.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.kilometerCost(double value)
			{
				return kilometerCost(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.hourCost(double value)
			{
				return hourCost(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.fixCost(double value)
			{
				return fixCost(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.preWorkDrivingTime(Duration duration)
			{
				return preWorkDrivingTime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.isReductionTimeIncludedInTotalWorkingTime(bool flag)
			{
				return isReductionTimeIncludedInTotalWorkingTime(flag);
			}
			
			Resource.BuildFinal Resource.BuildFinal.isReductionTimeOnlyUsedForDriving(bool flag)
			{
				return isReductionTimeOnlyUsedForDriving(flag);
			}
			
			Resource.BuildFinal Resource.BuildFinal.skillEfficiencyFactor(double value)
			{
				return skillEfficiencyFactor(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.acceptableOvertime(Duration duration)
			{
				return acceptableOvertime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.strictOvertime(Duration duration)
			{
				return strictOvertime(duration);
			}
			
			Resource.BuildFinal Resource.BuildFinal.acceptableOverdistance(Quantity quantity)
			{
				return acceptableOverdistance(quantity);
			}
			
			Resource.BuildFinal Resource.BuildFinal.strictOverdistance(Quantity quantity)
			{
				return strictOverdistance(quantity);
			}
			
			Resource.BuildFinal Resource.BuildFinal.averageSpeed(double value)
			{
				return averageSpeed(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addQualifications(Qualification qualification)
			{
				return addQualifications(qualification);
			}
			
			/// <summary>
			/// The array and Iterable forms route to AddQualificationsArray and
			/// AddQualificationsFromIterable. The single-item form calls addQualifications
			/// directly.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.addQualifications(Qualification[] qualificationArray)
			{
				return AddQualificationsArray(qualificationArray);
			}
			
			Resource.BuildFinal Resource.BuildFinal.addAllQualifications(java.lang.Iterable iterable)
			{
				return AddQualificationsFromIterable(iterable);
			}
			
			/// <summary>
			/// The last four optional members route to Choose methods, the same prefix the required
			/// stages use below.
			/// </summary>
			Resource.BuildFinal Resource.BuildFinal.constraints(java.util.List constraintList)
			{
				return ChooseConstraints(constraintList);
			}
			
			Resource.BuildFinal Resource.BuildFinal.connectionTimeEfficiencyFactor(double value)
			{
				return ChooseConnectionTimeEfficiencyFactor(value);
			}
			
			Resource.BuildFinal Resource.BuildFinal.resourceDepot(Optional optional)
			{
				return ChooseResourceDepot(optional);
			}
			
			Resource.BuildFinal Resource.BuildFinal.overallVisitDurationEfficiency(double value)
			{
				return ChooseOverallVisitDurationEfficiency(value);
			}
			
			/// <summary>
			/// Each required stage returns the next stage interface, so a caller typed against
			/// these interfaces must call id, type, position, maxTime and maxDistance in that
			/// order. Only maxDistance yields BuildFinal, where the optional setters and list
			/// additions become reachable.
			/// </summary>
			Resource.TypeBuildStage Resource.IdBuildStage.id(string id)
			{
				return ChooseId(id);
			}
			
			/// <summary>
			/// This is the last required step. Until it has been called, a caller following the
			/// stage types cannot reach any BuildFinal member.
			/// </summary>
			Resource.BuildFinal Resource.MaxDistanceBuildStage.maxDistance(Quantity maxDistance)
			{
				return ChooseMaxDistance(maxDistance);
			}
			
			/// <summary>
			/// Returning MaxDistanceBuildStage leaves maxDistance as the only call that can follow
			/// maxTime.
			/// </summary>
			Resource.MaxDistanceBuildStage Resource.MaxTimeBuildStage.maxTime(Duration maxTime)
			{
				return ChooseMaxTime(maxTime);
			}
			
			/// <summary>
			/// Follows type and leads to maxTime.
			/// </summary>
			Resource.MaxTimeBuildStage Resource.PositionBuildStage.position(Position position)
			{
				return ChoosePosition(position);
			}
			
			/// <summary>
			/// The second required step, after id. Its PositionBuildStage result allows only
			/// position next.
			/// </summary>
			Resource.PositionBuildStage Resource.TypeBuildStage.type(ResourceType type)
			{
				return ChooseType(type);
			}
		}
	}
}
