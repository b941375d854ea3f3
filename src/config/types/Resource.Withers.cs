/*
 * Builds and copies immutable Resource values. The public factory of and the with methods each
 * create a new instance through one of two private constructors, then pass it through validate
 * before returning it. The Optional/Iterable constructor, used by of, checks required arguments
 * for null, unwraps optionals into nullable fields and copies collections into ImmutableList. The
 * all-fields constructor, used by the withers, stores what it is given as is. Both constructors
 * send a group of scalar and derived values through a temporary DeferredValues shim, read them
 * back into fields and then drop the shim.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types;
using static com.draravan.jopt.config.types.OptimizationConfigBase;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.fasterxml.jackson.annotation;
using com.google.common.collect;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using javax.annotation;
using javax.measure;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource : ResourceBase
	{
        /// <summary>
        /// Takes every field directly, including the values otherwise left to the shim. It does no
        /// null checks, unwrapping or copying. The withers call it with the current fields plus one
        /// replacement, so any check on the new value happens in the wither, and the whole object
        /// is checked afterwards by validate. Nullable parameters may be null and are stored as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Resource(string id, ResourceType type, Position position, ImmutableList workingHours, Duration maxTime, Quantity maxDistance, [Nullable] Position destinationPosition, [Nullable] StayOutDefinition stayOutDefinition, [Nullable] StayOutCycleDefinition stayOutCycleDefinition, [Nullable] Duration stayOutPolicyTime, [Nullable] Quantity stayOutPolicyDistance, ImmutableList capacity, ImmutableList initialLoad, [Nullable] StartReductionTimeDefinition startReductionTimeDefinition, [Nullable] StartReductionTimePillarDefinition startReductionTimePillarDefinition, [Nullable] StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition, [Nullable] Duration flexTime, [Nullable] Duration postFlexTime, [Nullable] Duration maxPillarAfterHoursTime, [Nullable] Duration maxDriveTimeFirstNode, [Nullable] Quantity maxDriveDistanceFirstNode, [Nullable] Duration maxDriveTimeLastNode, [Nullable] Quantity maxDriveDistanceLastNode, double kilometerCost, double hourCost, double fixCost, Duration preWorkDrivingTime, bool isReductionTimeIncludedInTotalWorkingTime, bool isReductionTimeOnlyUsedForDriving, double skillEfficiencyFactor, Duration acceptableOvertime, Duration strictOvertime, Quantity acceptableOverdistance, Quantity strictOverdistance, double averageSpeed, ImmutableList qualifications, java.util.List constraints, double connectionTimeEfficiencyFactor, Optional resourceDepot, double overallVisitDurationEfficiency)
        {
            // The shim is given this, so anything it reads from the object during the getter calls
            // below sees only the fields assigned before those calls. The plain field assignments
            // must stay ahead of the getters.
            initShim = new DeferredValues(this);
            // A full fence after installing the shim keeps the write of initShim from being
            // reordered with the field writes that follow. The matching fence comes after initShim
            // is reset to null at the end.
            System.Threading.Thread.MemoryBarrier();
            // No null checks here: a null id or type passed by a caller would be stored and would
            // only surface later, for example when equalTo dereferences it.
            resourceId = id;
            resourceType = type;
            position2 = position;
            workingHoursList = workingHours;
            maxTime2 = maxTime;
            maxDistance2 = maxDistance;
            destinationPosition2 = destinationPosition;
            stayOutDefinition2 = stayOutDefinition;
            stayOutCycleDefinition2 = stayOutCycleDefinition;
            stayOutPolicyTime2 = stayOutPolicyTime;
            stayOutPolicyDistance2 = stayOutPolicyDistance;
            capacityList = capacity;
            initialLoadList = initialLoad;
            startReductionTimeDefinition2 = startReductionTimeDefinition;
            startReductionTimePillarDefinition2 = startReductionTimePillarDefinition;
            startReductionTimeIncludeDefinition2 = startReductionTimeIncludeDefinition;
            flexTime2 = flexTime;
            postFlexTime2 = postFlexTime;
            maxPillarAfterHoursTime2 = maxPillarAfterHoursTime;
            maxDriveTimeFirstNode2 = maxDriveTimeFirstNode;
            maxDriveDistanceFirstNode2 = maxDriveDistanceFirstNode;
            maxDriveTimeLastNode2 = maxDriveTimeLastNode;
            maxDriveDistanceLastNode2 = maxDriveDistanceLastNode;
            // Each scalar argument goes to the shim first and is read back below, rather than
            // being assigned straight to its field. SetDoubleValue is the setter paired with
            // GetDoubleValue and carries the kilometer cost.
            initShim.SetDoubleValue(kilometerCost);
            initShim.SetHourCost(hourCost);
            initShim.SetFixCost(fixCost);
            initShim.SetDuration(preWorkDrivingTime);
            initShim.SetReductionTimeIncludedInTotalWorkingTime(isReductionTimeIncludedInTotalWorkingTime);
            initShim.SetReductionTimeOnlyUsedForDriving(isReductionTimeOnlyUsedForDriving);
            initShim.SetSkillEfficiencyFactor(skillEfficiencyFactor);
            initShim.SetAcceptableOvertime(acceptableOvertime);
            initShim.SetStrictOvertime(strictOvertime);
            initShim.SetAcceptableOverdistance(acceptableOverdistance);
            initShim.SetStrictOverdistance(strictOverdistance);
            initShim.SetAverageSpeed(averageSpeed);
            // qualificationList is a plain field, not a shim value, so it is assigned directly
            // even though it sits among the setter calls.
            qualificationList = qualifications;
            initShim.SetConstraints(constraints);
            initShim.SetConnectionTimeEfficiencyFactor(connectionTimeEfficiencyFactor);
            initShim.SetResourceDepot(resourceDepot);
            initShim.SetOverallVisitDurationEfficiency(overallVisitDurationEfficiency);
            // Read-back phase: each field takes the value the shim now reports. For every scalar
            // set above, the getter of the same name is paired with that setter. Constraints and
            // the resource depot also come back from the shim.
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
            // No setter or constructor argument feeds this map; it comes from the shim alone. A
            // wither therefore does not copy the old map: each new instance obtains it from its
            // own shim after workingHoursList is assigned.
            workingHoursByInstant = initShim.WorkingHoursMap();
            resourceDepotValue = initShim.ResourceDepot();
            overallVisitEfficiencyValue = initShim.OverallVisitDurationEfficiency();
            // Clearing initShim ends the shim's role, so the object then holds only its fields.
            // The trailing fence keeps this write ordered after all the reads above.
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Entry point for of. Required references go through requireNonNull, which throws
        /// NullPointerException naming the parameter. Each Optional is unwrapped with orElse(null),
        /// and each Iterable is copied with ImmutableList.copyOf. Unlike the all-fields
        /// constructor, it calls no shim setter, so the cost, overtime, speed, efficiency,
        /// constraint and depot fields take whatever the shim returns on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Resource(string id, ResourceType type, Position position, Iterable workingHours, Duration maxTime, Quantity maxDistance, Optional destinationPosition, Optional stayOutDefinition, Optional stayOutCycleDefinition, Optional stayOutPolicyTime, Optional stayOutPolicyDistance, Iterable capacity, Iterable initialLoad, Optional startReductionTimeDefinition, Optional startReductionTimePillarDefinition, Optional startReductionTimeIncludeDefinition, Optional flexTime, Optional postFlexTime, Optional maxPillarAfterHoursTime, Optional maxDriveTimeFirstNode, Optional maxDriveDistanceFirstNode, Optional maxDriveTimeLastNode, Optional maxDriveDistanceLastNode, Iterable qualifications)
        {
            // Same shim setup and fence as the all-fields constructor. Here too the getters below
            // can see only the fields assigned before them.
            initShim = new DeferredValues(this);
            System.Threading.Thread.MemoryBarrier();
            resourceId = ((string)java.util.Objects.requireNonNull(id, "id"));
            resourceType = ((ResourceType)java.util.Objects.requireNonNull(type, "type"));
            position2 = ((Position)java.util.Objects.requireNonNull(position, "position"));
            // Copying detaches this object from the caller's collection, so later changes to it
            // are not seen here. A null Iterable or a null element throws NullPointerException.
            workingHoursList = ImmutableList.copyOf(workingHours);
            maxTime2 = ((Duration)java.util.Objects.requireNonNull(maxTime, "maxTime"));
            maxDistance2 = ((Quantity)java.util.Objects.requireNonNull(maxDistance, "maxDistance"));
            // orElse(null) turns an empty Optional into a null field. A null Optional, as opposed
            // to an empty one, throws on the orElse call.
            destinationPosition2 = ((Position)destinationPosition.orElse(null));
            stayOutDefinition2 = ((StayOutDefinition)stayOutDefinition.orElse(null));
            stayOutCycleDefinition2 = ((StayOutCycleDefinition)stayOutCycleDefinition.orElse(null));
            stayOutPolicyTime2 = ((Duration)stayOutPolicyTime.orElse(null));
            stayOutPolicyDistance2 = ((Quantity)stayOutPolicyDistance.orElse(null));
            capacityList = ImmutableList.copyOf(capacity);
            initialLoadList = ImmutableList.copyOf(initialLoad);
            startReductionTimeDefinition2 = ((StartReductionTimeDefinition)startReductionTimeDefinition.orElse(null));
            startReductionTimePillarDefinition2 = ((StartReductionTimePillarDefinition)startReductionTimePillarDefinition.orElse(null));
            startReductionTimeIncludeDefinition2 = ((StartReductionTimeIncludeDefinition)startReductionTimeIncludeDefinition.orElse(null));
            flexTime2 = ((Duration)flexTime.orElse(null));
            postFlexTime2 = ((Duration)postFlexTime.orElse(null));
            maxPillarAfterHoursTime2 = ((Duration)maxPillarAfterHoursTime.orElse(null));
            maxDriveTimeFirstNode2 = ((Duration)maxDriveTimeFirstNode.orElse(null));
            maxDriveDistanceFirstNode2 = ((Quantity)maxDriveDistanceFirstNode.orElse(null));
            maxDriveTimeLastNode2 = ((Duration)maxDriveTimeLastNode.orElse(null));
            maxDriveDistanceLastNode2 = ((Quantity)maxDriveDistanceLastNode.orElse(null));
            // The last plain assignment. Every field the shim might read from this object is set
            // before the getter calls start.
            qualificationList = ImmutableList.copyOf(qualifications);
            // No setter ran before these reads, so a Resource built through of starts with the
            // shim's own values in these fields. The withers carry those values forward by passing
            // them back into the all-fields constructor.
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
            workingHoursByInstant = initShim.WorkingHoursMap();
            resourceDepotValue = initShim.ResourceDepot();
            overallVisitEfficiencyValue = initShim.OverallVisitDurationEfficiency();
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Compares with another Resource field by field, left to right, stopping at the first
        /// mismatch. other must be non-null, and the non-nullable fields are dereferenced directly.
        /// The nullable fields go through Objects.equals, so two nulls count as equal and null
        /// never equals a value. Lists are compared in order, so the same working hours in a
        /// different order make two resources unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(Resource other)
		{
			// Doubles are compared by bit pattern through doubleToLongBits. Two NaN costs count as
			// equal, while a fixCost of 0.0 and one of -0.0 count as different, even though ==
			// would treat them the other way round. Shim-derived values such as constraintList and
			// workingHoursByInstant take part too.
			if (resourceId.Equals(other.resourceId) && resourceType.Equals(other.resourceType) && position2.equals(other.position2) && workingHoursList.equals(other.workingHoursList) && maxTime2.equals(other.maxTime2) && maxDistance2.Equals(other.maxDistance2) && Objects.equals(destinationPosition2, other.destinationPosition2) && Objects.equals(stayOutDefinition2, other.stayOutDefinition2) && Objects.equals(stayOutCycleDefinition2, other.stayOutCycleDefinition2) && Objects.equals(stayOutPolicyTime2, other.stayOutPolicyTime2) && Objects.equals(stayOutPolicyDistance2, other.stayOutPolicyDistance2) && capacityList.equals(other.capacityList) && initialLoadList.equals(other.initialLoadList) && Objects.equals(startReductionTimeDefinition2, other.startReductionTimeDefinition2) && Objects.equals(startReductionTimePillarDefinition2, other.startReductionTimePillarDefinition2) && Objects.equals(startReductionTimeIncludeDefinition2, other.startReductionTimeIncludeDefinition2) && Objects.equals(flexTime2, other.flexTime2) && Objects.equals(postFlexTime2, other.postFlexTime2) && Objects.equals(maxPillarAfterHoursTime2, other.maxPillarAfterHoursTime2) && Objects.equals(maxDriveTimeFirstNode2, other.maxDriveTimeFirstNode2) && Objects.equals(maxDriveDistanceFirstNode2, other.maxDriveDistanceFirstNode2) && Objects.equals(maxDriveTimeLastNode2, other.maxDriveTimeLastNode2) && Objects.equals(maxDriveDistanceLastNode2, other.maxDriveDistanceLastNode2) && Double.doubleToLongBits(kilometerCostValue) == Double.doubleToLongBits(other.kilometerCostValue) && Double.doubleToLongBits(hourCostValue) == Double.doubleToLongBits(other.hourCostValue) && Double.doubleToLongBits(fixCostValue) == Double.doubleToLongBits(other.fixCostValue) && preWorkDrivingTimeValue.equals(other.preWorkDrivingTimeValue) && reductionTimeIncludedFlag == other.reductionTimeIncludedFlag && reductionTimeOnlyForDrivingFlag == other.reductionTimeOnlyForDrivingFlag && Double.doubleToLongBits(skillEfficiencyValue) == Double.doubleToLongBits(other.skillEfficiencyValue) && acceptableOvertimeLimit.equals(other.acceptableOvertimeLimit) && strictOvertimeLimit.equals(other.strictOvertimeLimit) && acceptableOverdistanceLimit.Equals(other.acceptableOverdistanceLimit) && strictOverdistanceLimit.Equals(other.strictOverdistanceLimit) && Double.doubleToLongBits(averageSpeedValue) == Double.doubleToLongBits(other.averageSpeedValue) && qualificationList.equals(other.qualificationList) && constraintList.equals(other.constraintList) && Double.doubleToLongBits(connectionTimeEfficiencyValue) == Double.doubleToLongBits(other.connectionTimeEfficiencyValue) && workingHoursByInstant.equals(other.workingHoursByInstant) && resourceDepotValue.equals(other.resourceDepotValue) && Double.doubleToLongBits(overallVisitEfficiencyValue) == Double.doubleToLongBits(other.overallVisitEfficiencyValue))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Public factory: builds through the Optional/Iterable constructor and hands the result to
		/// validate, so a value that fails check never leaves this method. For example, passing
		/// Optional.empty() as destinationPositionOptional gives a resource with a null destination
		/// position. An empty workingHoursIterable gives an empty list, which check then decides
		/// on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Resource of(string id, ResourceType type, Position position, Iterable workingHoursIterable, Duration maxTime, Quantity maxDistance, Optional destinationPositionOptional, Optional stayOutDefinitionOptional, Optional stayOutCycleDefinitionOptional, Optional stayOutPolicyTimeOptional, Optional stayOutPolicyDistanceOptional, Iterable capacityIterable, Iterable initialLoadIterable, Optional startReductionTimeDefinitionOptional, Optional startReductionTimePillarDefinitionOptional, Optional startReductionTimeIncludeDefinitionOptional, Optional flexTimeOptional, Optional postFlexTimeOptional, Optional maxPillarAfterHoursTimeOptional, Optional maxDriveTimeFirstNodeOptional, Optional maxDriveDistanceFirstNodeOptional, Optional maxDriveTimeLastNodeOptional, Optional maxDriveDistanceLastNodeOptional, Iterable qualificationsIterable)
		{
			return validate(new Resource(id, type, position, workingHoursIterable, maxTime, maxDistance, destinationPositionOptional, stayOutDefinitionOptional, stayOutCycleDefinitionOptional, stayOutPolicyTimeOptional, stayOutPolicyDistanceOptional, capacityIterable, initialLoadIterable, startReductionTimeDefinitionOptional, startReductionTimePillarDefinitionOptional, startReductionTimeIncludeDefinitionOptional, flexTimeOptional, postFlexTimeOptional, maxPillarAfterHoursTimeOptional, maxDriveTimeFirstNodeOptional, maxDriveDistanceFirstNodeOptional, maxDriveTimeLastNodeOptional, maxDriveDistanceLastNodeOptional, qualificationsIterable));
		}

		/// <summary>
		/// Runs the instance's check and returns that same instance, so each factory and wither can
		/// wrap its constructor call in one expression. Any exception thrown by check propagates,
		/// and the new instance is never returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Resource validate(Resource r)
		{
			r.check();
			return r;
		}

		/// <summary>
		/// Rejects null before any comparison. The comparison is by string value, not identity, so
		/// an equal but distinct string returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withId(string _id)
		{
			_id = ((string)java.util.Objects.requireNonNull(_id, "id"));
			if (resourceId.Equals(_id))
			{
				return this;
			}
			// Only resourceId changes. Every other field, including the shim-derived scalars, is
			// passed on unchanged to the all-fields constructor, and the result is validated.
			return validate(new Resource(_id, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Compares by reference first and checks for null only when the type differs. For a
		/// resource built through of, whose type is non-null, a null argument never matches and so
		/// reaches requireNonNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withType(ResourceType _type)
		{
			if (resourceType != _type)
			{
				_type = ((ResourceType)java.util.Objects.requireNonNull(_type, "type"));
				return validate(new Resource(resourceId, _type, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
			}
			return this;
		}

		/// <summary>
		/// Uses reference comparison, so an equal but distinct Position still produces a new,
		/// revalidated instance. The null check comes after the comparison; for a resource with a
		/// non-null position, a null argument differs and is rejected there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withPosition(Position _position)
		{
			if (position2 == _position)
			{
				return this;
			}
			_position = ((Position)java.util.Objects.requireNonNull(_position, "position"));
			return validate(new Resource(resourceId, resourceType, _position, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Has no shortcut: every call copies the array and builds a new instance, even when the
		/// working hours are unchanged. A null element makes ImmutableList.copyOf throw. Calling
		/// with no arguments gives an empty list, which check then sees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withWorkingHours(params WorkingHours[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf(array);
			return validate(new Resource(resourceId, resourceType, position2, immutableList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Returns this only when the argument is the very list object already held, such as one
		/// read from this resource. Any other Iterable, even with equal contents, is copied and a
		/// new instance is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withWorkingHours(Iterable workingHours)
		{
			if (workingHoursList != workingHours)
			{
				ImmutableList immutableList = ImmutableList.copyOf(workingHours);
				return validate(new Resource(resourceId, resourceType, position2, immutableList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
			}
			return this;
		}

		/// <summary>
		/// Same order as withPosition: identity comparison first, then the null check. An equal
		/// Duration held in a different object still produces a new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withMaxTime(Duration _maxTime)
		{
			if (maxTime2 == _maxTime)
			{
				return this;
			}
			_maxTime = ((Duration)java.util.Objects.requireNonNull(_maxTime, "maxTime"));
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, _maxTime, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Same identity-then-null-check order as withMaxTime. Quantity is compared by reference
		/// here, although equalTo compares it with Equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withMaxDistance(Quantity _maxDistance)
		{
			if (maxDistance2 == _maxDistance)
			{
				return this;
			}
			_maxDistance = ((Quantity)java.util.Objects.requireNonNull(_maxDistance, "maxDistance"));
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, _maxDistance, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Rejects null before comparing, so this overload cannot clear the destination. To clear
		/// it, pass an empty Optional to the overload below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withDestinationPosition(Position _destinationPosition)
		{
			Objects.requireNonNull(_destinationPosition, "destinationPosition");
			if (destinationPosition2 == _destinationPosition)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, _destinationPosition, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Unwraps the Optional, so an empty one clears the destination. If no destination was set,
		/// an empty Optional gives null, matches the current null and returns this. A null Optional
		/// throws on orElse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withDestinationPosition(Optional optional)
		{
			Position position = (Position)optional.orElse(null);
			if (destinationPosition2 == position)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, position, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Like withDestinationPosition: a null argument is rejected before the reference
		/// comparison, so clearing the definition needs the Optional overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutDefinition(StayOutDefinition _stayOutDefinition)
		{
			Objects.requireNonNull(_stayOutDefinition, "stayOutDefinition");
			if (stayOutDefinition2 == _stayOutDefinition)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, _stayOutDefinition, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// An empty Optional unwraps to null and clears the stay-out definition. If the definition
		/// was already null, this is returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutDefinition(Optional optional)
		{
			StayOutDefinition stayOutDefinition = (StayOutDefinition)optional.orElse(null);
			if (stayOutDefinition2 == stayOutDefinition)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Rejects null first and then compares by reference, so only the identical object returns
		/// this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutCycleDefinition(StayOutCycleDefinition _stayOutCycleDefinition)
		{
			Objects.requireNonNull(_stayOutCycleDefinition, "stayOutCycleDefinition");
			if (stayOutCycleDefinition2 == _stayOutCycleDefinition)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, _stayOutCycleDefinition, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// An empty Optional clears the cycle definition. When the field is already null, the
		/// unwrapped null matches it and no new instance is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutCycleDefinition(Optional optional)
		{
			StayOutCycleDefinition stayOutCycleDefinition = (StayOutCycleDefinition)optional.orElse(null);
			if (stayOutCycleDefinition2 == stayOutCycleDefinition)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// The checked argument replaces the parameter before the reference comparison. A Duration
		/// equal in value but held in another object still leads to a new, revalidated resource.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutPolicyTime(Duration _stayOutPolicyTime)
		{
			_stayOutPolicyTime = ((Duration)java.util.Objects.requireNonNull(_stayOutPolicyTime, "stayOutPolicyTime"));
			if (stayOutPolicyTime2 == _stayOutPolicyTime)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, _stayOutPolicyTime, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// An empty Optional clears the policy time. A present value is compared by reference with
		/// the current one, just as in the non-Optional overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutPolicyTime(Optional optional)
		{
			Duration stayOutPolicyTime = (Duration)optional.orElse(null);
			if (stayOutPolicyTime2 == stayOutPolicyTime)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Rejects null before comparing, as withStayOutPolicyTime does. Any Quantity other than
		/// the held object, even one equal in value, produces a new instance that goes through
		/// validate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withStayOutPolicyDistance(Quantity _stayOutPolicyDistance)
		{
			_stayOutPolicyDistance = ((Quantity)java.util.Objects.requireNonNull(_stayOutPolicyDistance, "stayOutPolicyDistance"));
			if (stayOutPolicyDistance2 == _stayOutPolicyDistance)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, _stayOutPolicyDistance, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}
	}
}
