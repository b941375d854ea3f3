/*
 * Holds a Resource's settings while it is being assembled, and JSON deserialization writes some of
 * them through annotated private setters. The fields split into two groups. One group is plain
 * value slots. The other is value-plus-flag pairs, where each setter stores the value and sets its
 * flag to true, so an explicit default can be told apart from an absent key. Although the class
 * extends ResourceBase, every accessor override throws UnsupportedOperationException, so the
 * object cannot be read through the Resource API. Its state is read through the internal fields
 * instead.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using System;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource
	{
		internal sealed partial class ResourceBuilder : OptimizationConfigBase.ResourceBase
		{
			/// <summary>
			/// This class never assigns these slots itself. They keep their C# defaults (null for
			/// references, 0.0 for doubles, false for bools) until code with internal access fills
			/// them.
			/// </summary>
			internal global::java.util.List capacityValue;
			internal global::java.util.Optional destinationPositionValue;
			internal double fixCostValue;
			internal global::java.util.Optional flexTimeValue;
			internal double hourCostValue;
			internal string idValue;
			internal global::java.util.List initialLoadValue;
			internal bool isReductionTimeIncludedInTotalWorkingTimeValue;
			internal bool isReductionTimeOnlyUsedForDrivingValue;
			internal double kilometerCostValue;
			internal global::javax.measure.Quantity maxDistanceValue;
			internal global::java.util.Optional maxDriveDistanceFirstNodeValue;
			internal global::java.util.Optional maxDriveDistanceLastNodeValue;
			internal global::java.util.Optional maxDriveTimeFirstNodeValue;
			internal global::java.util.Optional maxDriveTimeLastNodeValue;
			internal global::java.util.Optional maxPillarAfterHoursTimeValue;
			internal global::java.time.Duration maxTimeValue;
			internal global::com.draravan.jopt.config.types.Position positionValue;
			internal global::java.util.Optional postFlexTimeValue;
			internal global::java.time.Duration preWorkDrivingTimeValue;
			internal global::java.util.Optional startReductionTimeDefinitionValue;
			internal global::java.util.Optional startReductionTimeIncludeDefinitionValue;
			internal global::java.util.Optional startReductionTimePillarDefinitionValue;
			internal global::java.util.Optional stayOutCycleDefinitionValue;
			internal global::java.util.Optional stayOutDefinitionValue;
			internal global::java.util.Optional stayOutPolicyDistanceValue;
			internal global::java.util.Optional stayOutPolicyTimeValue;
			internal global::com.draravan.jopt.config.types.ResourceType typeValue;
			internal global::java.util.List workingHoursValue;

			/// <summary>
			/// In each pair, the IsSet flag starts false and becomes true only when the matching
			/// setter runs. This matters most for doubles and bools, whose default 0.0 or false
			/// could also be a real input.
			/// </summary>
			internal bool acceptableOverdistanceIsSet;
			internal global::javax.measure.Quantity acceptableOverdistanceValue;
			internal bool acceptableOvertimeIsSet;
			internal global::java.time.Duration acceptableOvertimeValue;
			internal bool averageSpeedIsSet;
			internal double averageSpeedValue;
			internal bool connectionTimeEfficiencyFactorIsSet;
			internal double connectionTimeEfficiencyFactorValue;
			internal bool constraintsIsSet;
			internal global::java.util.List constraintsValue;
			internal bool destinationPositionIsSet;
			internal bool fixCostIsSet;
			internal bool flexTimeIsSet;
			internal bool hourCostIsSet;
			internal bool isReductionTimeIncludedInTotalWorkingTimeIsSet;
			internal bool isReductionTimeOnlyUsedForDrivingIsSet;
			internal bool kilometerCostIsSet;
			internal bool maxDriveDistanceFirstNodeIsSet;
			internal bool maxDriveDistanceLastNodeIsSet;
			internal bool maxDriveTimeFirstNodeIsSet;
			internal bool maxDriveTimeLastNodeIsSet;
			internal bool maxPillarAfterHoursTimeIsSet;
			internal bool overallVisitDurationEfficiencyIsSet;
			internal double overallVisitDurationEfficiencyValue;
			internal bool postFlexTimeIsSet;
			internal bool preWorkDrivingTimeIsSet;
			/// <summary>
			/// Sits among the flagged pairs but has no IsSet companion. Whether qualifications were
			/// supplied shows only through this reference, which stays null when the key never
			/// appears.
			/// </summary>
			internal global::java.util.List qualificationsValue;
			internal bool resourceDepotIsSet;
			internal global::java.util.Optional resourceDepotValue;
			internal bool skillEfficiencyFactorIsSet;
			internal double skillEfficiencyFactorValue;
			internal bool startReductionTimeDefinitionIsSet;
			internal bool startReductionTimeIncludeDefinitionIsSet;
			internal bool startReductionTimePillarDefinitionIsSet;
			internal bool stayOutCycleDefinitionIsSet;
			internal bool stayOutDefinitionIsSet;
			internal bool stayOutPolicyDistanceIsSet;
			internal bool stayOutPolicyTimeIsSet;
			internal bool strictOverdistanceIsSet;
			internal global::javax.measure.Quantity strictOverdistanceValue;
			internal bool strictOvertimeIsSet;
			internal global::java.time.Duration strictOvertimeValue;

			/// <summary>
			/// Jackson calls this private setter for a skillEfficiencyFactor key because of its
			/// JsonProperty name, despite its visibility. A zero still counts as set:
			/// {"skillEfficiencyFactor": 0} leaves the value at 0.0 with the flag true, while an
			/// absent key leaves 0.0 with the flag false. A repeated key overwrites the value, and
			/// the flag simply stays true.
			/// </summary>
			[JsonProperty(value=
"skillEfficiencyFactor")]
			private void SetSkillEfficiencyFactor(double at)
			{
				this.skillEfficiencyFactorValue = at;
				this.skillEfficiencyFactorIsSet = true;
			}
			
			/// <summary>
			/// Asks Jackson to treat this Duration in its string shape rather than as a number. The
			/// setter stores whatever Duration it receives and does not check its sign.
			/// </summary>
			[JsonFormat(shape=com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			[JsonProperty(value=
"acceptableOvertime")]
			private void SetAcceptableOvertime(Duration at)
			{
				this.acceptableOvertimeValue = at;
				this.acceptableOvertimeIsSet = true;
			}
			
			/// <summary>
			/// Handles the Duration the same way as acceptableOvertime but fills the strict pair.
			/// The two pairs are stored independently, and nothing here compares their sizes.
			/// </summary>
			[JsonFormat(shape=com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			[JsonProperty(value=
"strictOvertime")]
			private void SetStrictOvertime(Duration at)
			{
				this.strictOvertimeValue = at;
				this.strictOvertimeIsSet = true;
			}
			
			/// <summary>
			/// The Signature attribute records the parameter as a Quantity of Length. The C#
			/// parameter type is the raw Quantity, and this setter performs no unit check of its
			/// own.
			/// </summary>
			[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
			[JsonProperty(value=
"acceptableOverdistance")]
			private void SetAcceptableOverdistance(Quantity at)
			{
				this.acceptableOverdistanceValue = at;
				this.acceptableOverdistanceIsSet = true;
			}
			
			/// <summary>
			/// Mirrors SetAcceptableOverdistance for the strict pair. The acceptable and strict
			/// distances are never compared here, so either one can arrive without the other.
			/// </summary>
			[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
			[JsonProperty(value=
"strictOverdistance")]
			private void SetStrictOverdistance(Quantity at)
			{
				this.strictOverdistanceValue = at;
				this.strictOverdistanceIsSet = true;
			}
			
			/// <summary>
			/// Worked example: {"averageSpeed": 50} calls this setter with 50.0, leaving
			/// averageSpeedValue at 50.0 and averageSpeedIsSet true. Omitting the key leaves 0.0
			/// and false, so readers should consult the flag before trusting the value.
			/// </summary>
			[JsonProperty(value=
"averageSpeed")]
			private void SetAverageSpeed(double at)
			{
				this.averageSpeedValue = at;
				this.averageSpeedIsSet = true;
			}
			
			/// <summary>
			/// Unlike the neighbouring setters, this one touches no flag. It only replaces the
			/// stored list reference, so a later call with another list discards the earlier one.
			/// </summary>
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;)V")]
			[JsonProperty(value=
"qualifications")]
			private void SetQualifications(List at)
			{
				this.qualificationsValue = at;
			}
			
			/// <summary>
			/// Stores the list reference as given and marks the flag true even for an empty list.
			/// The flag therefore records that the key was present, not that the list has any
			/// entries.
			/// </summary>
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;)V")]
			[JsonProperty(value=
"constraints")]
			private void SetConstraints(List at)
			{
				this.constraintsValue = at;
				this.constraintsIsSet = true;
			}
			
			/// <summary>
			/// No range check is applied. A negative or zero factor is stored and flagged just like
			/// any other double.
			/// </summary>
			[JsonProperty(value=
"connectionTimeEfficiencyFactor")]
			private void SetConnectionTimeEfficiencyFactor(double at)
			{
				this.connectionTimeEfficiencyFactorValue = at;
				this.connectionTimeEfficiencyFactorIsSet = true;
			}
			
			/// <summary>
			/// The Optional wrapping the depot is stored as received. The flag becomes true
			/// whenever this setter runs, regardless of whether the Optional holds a depot.
			/// </summary>
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;)V")]
			[JsonProperty(value=
"resourceDepot")]
			private void SetResourceDepot(Optional at)
			{
				this.resourceDepotValue = at;
				this.resourceDepotIsSet = true;
			}
			
			/// <summary>
			/// Follows the same store-then-flag order as the other flagged setters. The value is
			/// written first, and the flag only signals that an assignment happened.
			/// </summary>
			[JsonProperty(value=
"overallVisitDurationEfficiency")]
			private void SetOverallVisitDurationEfficiency(double at)
			{
				this.overallVisitDurationEfficiencyValue = at;
				this.overallVisitDurationEfficiencyIsSet = true;
			}
			
			/// <summary>
			/// From here on, each ResourceBase accessor override throws
			/// UnsupportedOperationException. Code holding this builder as a ResourceBase cannot
			/// read any setting through these methods and must use the internal fields.
			/// </summary>
			public sealed override string id()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override ResourceType type()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Position position()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;")]
			public sealed override List workingHours()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration maxTime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public sealed override Quantity maxDistance()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			public sealed override Optional destinationPosition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;")]
			public sealed override Optional stayOutDefinition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;")]
			public sealed override Optional stayOutCycleDefinition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional stayOutPolicyTime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
			public sealed override Optional stayOutPolicyDistance()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public sealed override List capacity()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
			public sealed override List initialLoad()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;")]
			public sealed override Optional startReductionTimeDefinition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;")]
			public sealed override Optional startReductionTimePillarDefinition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;")]
			public sealed override Optional startReductionTimeIncludeDefinition()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional flexTime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional postFlexTime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional maxPillarAfterHoursTime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional maxDriveTimeFirstNode()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
			public sealed override Optional maxDriveDistanceFirstNode()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public sealed override Optional maxDriveTimeLastNode()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
			public sealed override Optional maxDriveDistanceLastNode()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double kilometerCost()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double hourCost()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double fixCost()
			{
				throw new UnsupportedOperationException();
			}

			/// <summary>
			/// Like the other plain slots, the pre-work driving time is reachable only through
			/// preWorkDrivingTimeValue. That field has a companion flag, but no setter in this
			/// class raises it.
			/// </summary>
			public sealed override Duration preWorkDrivingTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override bool isReductionTimeIncludedInTotalWorkingTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override bool isReductionTimeOnlyUsedForDriving()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double skillEfficiencyFactor()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration acceptableOvertime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration strictOvertime()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public sealed override Quantity acceptableOverdistance()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public sealed override Quantity strictOverdistance()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double averageSpeed()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;")]
			public sealed override List qualifications()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
			public sealed override List constraints()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double connectionTimeEfficiencyFactor()
			{
				throw new UnsupportedOperationException();
			}

			/// <summary>
			/// JsonIgnore keeps Jackson from treating this map, keyed by Instant, as a JSON
			/// property. That keeps this throwing method out of Jackson's property handling.
			/// </summary>
			[Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/time/Instant;Lcom/draravan/jopt/config/types/WorkingHours;>;")]
			[JsonIgnore]
			public sealed override ImmutableMap workingHoursMap()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
			public sealed override Optional resourceDepot()
			{
				throw new UnsupportedOperationException();
			}

			/// <summary>
			/// This is the last of the throwing overrides. A caller needing this efficiency has to
			/// read overallVisitDurationEfficiencyValue together with
			/// overallVisitDurationEfficiencyIsSet, because an unset value also reads as 0.0.
			/// </summary>
			public sealed override double overallVisitDurationEfficiency()
			{
				throw new UnsupportedOperationException();
			}
			
		}

	}
}
