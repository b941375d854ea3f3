using java.time;
using java.util;
using javax.measure;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource
	{
		/// <summary>First stage of the ordered builder: the id.</summary>
		public interface IdBuildStage
		{
			/// <summary>
			/// Each stage's return type names the next stage. To insert a new required stage,
			/// change the return type of the stage before it, or callers can skip the new one.
			/// </summary>
			TypeBuildStage id(string id);
		}

		/// <summary>Second stage: the resource type.</summary>
		public interface TypeBuildStage
		{
			PositionBuildStage type(ResourceType type);
		}

		/// <summary>Third stage: the start position.</summary>
		public interface PositionBuildStage
		{
			MaxTimeBuildStage position(Position position);
		}

		/// <summary>Fourth stage: the maximum working time.</summary>
		public interface MaxTimeBuildStage
		{
			MaxDistanceBuildStage maxTime(Duration maxTime);
		}

		/// <summary>Fifth stage: the maximum distance; it opens BuildFinal.</summary>
		public interface MaxDistanceBuildStage
		{
			BuildFinal maxDistance(Quantity maxDistance);
		}

		/// <summary>Final stage: optional settings in any order, then build.</summary>
		public interface BuildFinal
		{
			/// <summary>
			/// build is declared only on BuildFinal, so no Resource can be built before maxDistance
			/// has been passed.
			/// </summary>
			Resource build();
			BuildFinal addWorkingHours(WorkingHours hours);
			BuildFinal addWorkingHours(WorkingHours[] hoursArray);
			BuildFinal addAllWorkingHours(java.lang.Iterable iterable);
			BuildFinal destinationPosition(Position position);
			/// <summary>
			/// Nullable settings come as a value overload and an Optional overload. For
			/// destinationPosition and stayOutDefinition, the Optional form is the one bound to
			/// JSON.
			/// </summary>
			BuildFinal destinationPosition(Optional optional);
			BuildFinal stayOutDefinition(StayOutDefinition definition);
			BuildFinal stayOutDefinition(Optional optional);
			BuildFinal stayOutCycleDefinition(StayOutCycleDefinition definition);
			BuildFinal stayOutCycleDefinition(Optional optional);
			BuildFinal stayOutPolicyTime(Duration duration);
			BuildFinal stayOutPolicyTime(Optional optional);
			BuildFinal stayOutPolicyDistance(Quantity quantity);
			BuildFinal stayOutPolicyDistance(Optional optional);
			/// <summary>
			/// Capacity and initial load take primitive doubles, so these overloads cannot receive
			/// a null element.
			/// </summary>
			BuildFinal addCapacity(double value);
			BuildFinal addCapacity(double[] values);
			BuildFinal addAllCapacity(java.lang.Iterable iterable);
			BuildFinal addInitialLoad(double value);
			BuildFinal addInitialLoad(double[] values);
			BuildFinal addAllInitialLoad(java.lang.Iterable iterable);
			BuildFinal startReductionTimeDefinition(StartReductionTimeDefinition definition);
			BuildFinal startReductionTimeDefinition(Optional optional);
			BuildFinal startReductionTimePillarDefinition(StartReductionTimePillarDefinition definition);
			BuildFinal startReductionTimePillarDefinition(Optional optional);
			BuildFinal startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition definition);
			BuildFinal startReductionTimeIncludeDefinition(Optional optional);
			BuildFinal flexTime(Duration duration);
			BuildFinal flexTime(Optional optional);
			BuildFinal postFlexTime(Duration duration);
			BuildFinal postFlexTime(Optional optional);
			BuildFinal maxPillarAfterHoursTime(Duration duration);
			BuildFinal maxPillarAfterHoursTime(Optional optional);
			BuildFinal maxDriveTimeFirstNode(Duration duration);
			BuildFinal maxDriveTimeFirstNode(Optional optional);
			BuildFinal maxDriveDistanceFirstNode(Quantity quantity);
			BuildFinal maxDriveDistanceFirstNode(Optional optional);
			BuildFinal maxDriveTimeLastNode(Duration duration);
			BuildFinal maxDriveTimeLastNode(Optional optional);
			BuildFinal maxDriveDistanceLastNode(Quantity quantity);
			BuildFinal maxDriveDistanceLastNode(Optional optional);
			/// <summary>
			/// These primitive settings have no Optional overload. Whether one was given is tracked
			/// separately in the builder, because 0 or false is also the unset value.
			/// </summary>
			BuildFinal kilometerCost(double value);
			BuildFinal hourCost(double value);
			BuildFinal fixCost(double value);
			BuildFinal preWorkDrivingTime(Duration duration);
			BuildFinal isReductionTimeIncludedInTotalWorkingTime(bool flag);
			BuildFinal isReductionTimeOnlyUsedForDriving(bool flag);
			BuildFinal skillEfficiencyFactor(double value);
			BuildFinal acceptableOvertime(Duration duration);
			BuildFinal strictOvertime(Duration duration);
			BuildFinal acceptableOverdistance(Quantity quantity);
			BuildFinal strictOverdistance(Quantity quantity);
			BuildFinal averageSpeed(double value);
			BuildFinal addQualifications(Qualification qualification);
			BuildFinal addQualifications(Qualification[] qualificationArray);
			BuildFinal addAllQualifications(java.lang.Iterable iterable);
			BuildFinal constraints(java.util.List constraintList);
			BuildFinal connectionTimeEfficiencyFactor(double value);
			/// <summary>
			/// The resource depot can be set only through an Optional. There is no plain-value
			/// overload.
			/// </summary>
			BuildFinal resourceDepot(Optional optional);
			BuildFinal overallVisitDurationEfficiency(double value);
		}
	}
}
