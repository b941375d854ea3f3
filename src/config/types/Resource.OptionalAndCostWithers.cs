/*
 * Returns modified copies of a Resource for its optional, load, flex, drive-limit, cost, flag and
 * overtime settings; the receiver itself is never changed. Every method follows the same path. It
 * compares the incoming value with the stored field and returns the current instance when they
 * match. Otherwise it calls the 40-argument constructor, passes every other field through
 * unchanged, and hands the new object to validate, whose result the caller receives. Many
 * object-valued settings come in pairs: a plain overload that rejects null through
 * Objects.requireNonNull, and an Optional overload that unwraps an empty Optional to null so the
 * field can be cleared. Doubles are compared by their raw bits, flags as 0/1 integers, and list
 * inputs are copied into Guava ImmutableLists.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.types
{
	using JsonIgnoreProperties = com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute;
	using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
	using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
	using ImmutableList = com.google.common.collect.ImmutableList;
	using Duration = java.time.Duration;
	using Double = java.lang.Double;
	using Iterable = java.lang.Iterable;
	using Objects = java.util.Objects;
	using Optional = java.util.Optional;
	using Quantity = javax.measure.Quantity;

	public sealed partial class Resource : OptimizationConfigBase.ResourceBase
	{
		/// <summary>
		/// Sets or clears the stay-out policy distance, which is the 11th constructor argument. A
		/// present Optional supplies its Quantity. An empty Optional yields null, so the copy has
		/// no distance at all. No plain non-null overload for this field appears among these
		/// methods, so null is a legal stored value here. If the Optional holds something that is
		/// not a Quantity, the cast throws an InvalidCastException before any comparison happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStayOutPolicyDistance(Optional o)
		{
			// orElse(null) is how an empty Optional turns into "no value". Nothing after this line
			// rejects null, so the cleared state flows straight into the constructor.
			Quantity value = (Quantity)o.orElse(null);
			// Quantity is an interface, so == here compares references. An empty Optional on a
			// field that is already null matches and returns this. A Quantity that is equal in
			// amount but is a distinct object does not match and produces a new Resource.
			if (this.stayOutPolicyDistance2 == value)
			{
				// Returning the receiver skips both the copy and the validate call when nothing
				// changes. Callers may therefore get back the very object they called the method
				// on.
				return this;
			}
			// The replaced value goes in slot 11; every other argument is read from this instance.
			// The constructor is purely positional, so each slot must line up with its field.
			// Moving an argument by one place could shift a value into a neighbouring field of the
			// same type without any compile error.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, value, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Replaces the capacity list from individual numbers. Unlike the Iterable overload, this
		/// one has no sameness check, so every call builds and validates a new Resource, even when
		/// the numbers match the stored list. Calling it with no arguments passes an empty array
		/// and stores an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withCapacity(params double[] darr)
		{
			// AsDoubleList adapts the array to a Collection. ImmutableList.copyOf then copies its
			// elements into an immutable list, so writing to the caller's array after the call
			// does not reach the new Resource.
			ImmutableList value = ImmutableList.copyOf((java.util.Collection)AsDoubleList(darr));
			// The new list fills slot 12. The initial-load list in slot 13 is carried over
			// unchanged; keeping these two adjacent list slots in order is what keeps capacity and
			// initial load from trading places.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, value, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Replaces the capacity list from any Iterable. Passing back the exact list object this
		/// Resource already holds returns this. Any other Iterable, even one with identical
		/// contents, is copied and yields a new validated Resource.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withCapacity(Iterable i)
		{
			// This is a reference check only. It matches when the caller hands in the stored list
			// object itself, not when the caller hands in a different collection with the same
			// numbers.
			if (this.capacityList == i)
			{
				return this;
			}
			// ImmutableList.copyOf takes a snapshot, so later edits to the caller's collection are
			// not seen. Guava rejects a null Iterable or any null element with a
			// NullPointerException, so such input fails here before the constructor runs.
			ImmutableList value = ImmutableList.copyOf(i);
			// The snapshot goes to slot 12; all other fields, including initialLoadList in slot
			// 13, are passed through from this instance.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, value, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Array form of the initial-load setter, working like the array form of withCapacity. It
		/// has no sameness check, so each call builds and validates a new Resource, and an empty
		/// argument list stores an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withInitialLoad(params double[] darr)
		{
			// Uses the same array-to-immutable-list conversion as the capacity overload, so the
			// caller may reuse or overwrite its array once the call returns.
			ImmutableList value = ImmutableList.copyOf((java.util.Collection)AsDoubleList(darr));
			// The converted list goes into slot 13 while capacityList stays in slot 12. This is
			// the only difference from the capacity version, so the order of these two arguments
			// is what separates the two methods.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, value, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Iterable form for the initial load. The same list object that is already stored returns
		/// this; anything else is snapshotted into an ImmutableList, and null input or null
		/// elements are rejected by Guava.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Resource withInitialLoad(Iterable i)
		{
			// Reference comparison against the stored initial-load list; a different collection
			// with equal contents still goes on to build a copy.
			if (this.initialLoadList == i)
			{
				return this;
			}
			// Copies the elements now, so the caller's collection and the stored list are
			// independent from here on.
			ImmutableList value = ImmutableList.copyOf(i);
			// The snapshot fills slot 13; capacityList in slot 12 and every other field are
			// carried over.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, value, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the start reduction time definition, which is slot 14. This plain overload demands
		/// a value; clearing the field goes through the Optional overload instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimeDefinition(StartReductionTimeDefinition startReductionTimeDefinition)
		{
			// requireNonNull runs before the comparison, so passing null throws a
			// NullPointerException with the parameter name as its message. It throws even when the
			// stored field is already null.
			startReductionTimeDefinition = (StartReductionTimeDefinition)Objects.requireNonNull(startReductionTimeDefinition, "startReductionTimeDefinition");
			// Compared with ==. When the same definition object is already stored, no copy is made
			// and no validation runs.
			if (this.startReductionTimeDefinition2 == startReductionTimeDefinition)
			{
				return this;
			}
			// Only slot 14 takes the argument; slots 15 and 16, the pillar and include
			// definitions, keep their current values.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 14. An empty Optional stores null and so clears the definition.
		/// If the field is already null, an empty Optional returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimeDefinition(Optional o)
		{
			// Unwraps to null when empty. The cast requires the contained value to be a
			// StartReductionTimeDefinition; anything else throws an InvalidCastException.
			StartReductionTimeDefinition value = (StartReductionTimeDefinition)o.orElse(null);
			if (this.startReductionTimeDefinition2 == value)
			{
				return this;
			}
			// The unwrapped value, possibly null, is passed in slot 14 and goes on to validate.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, value, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the pillar variant of the start reduction time definition, which is slot 15. Null
		/// is rejected; use the Optional overload to clear the field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimePillarDefinition(StartReductionTimePillarDefinition startReductionTimePillarDefinition)
		{
			// The null check comes first, so a null argument fails here regardless of what is
			// currently stored.
			startReductionTimePillarDefinition = (StartReductionTimePillarDefinition)Objects.requireNonNull(startReductionTimePillarDefinition, "startReductionTimePillarDefinition");
			if (this.startReductionTimePillarDefinition2 == startReductionTimePillarDefinition)
			{
				return this;
			}
			// The argument lands in slot 15, between the base definition in slot 14 and the
			// include definition in slot 16.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 15. An empty Optional clears the pillar definition, or returns
		/// this if it is already null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimePillarDefinition(Optional o)
		{
			// Unwraps the Optional; the cast expects a StartReductionTimePillarDefinition.
			StartReductionTimePillarDefinition value = (StartReductionTimePillarDefinition)o.orElse(null);
			if (this.startReductionTimePillarDefinition2 == value)
			{
				return this;
			}
			// value may be null here and is passed to the constructor and validate as is.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, value, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the include variant of the start reduction time definition, which is slot 16. A
		/// null argument throws; clearing is done through the Optional overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition)
		{
			// Because requireNonNull is applied before the sameness check, null never reaches the
			// comparison in this overload.
			startReductionTimeIncludeDefinition = (StartReductionTimeIncludeDefinition)Objects.requireNonNull(startReductionTimeIncludeDefinition, "startReductionTimeIncludeDefinition");
			if (this.startReductionTimeIncludeDefinition2 == startReductionTimeIncludeDefinition)
			{
				return this;
			}
			// Only slot 16 changes; flexTime2 in slot 17 follows unchanged.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 16. An empty Optional stores null, and a present one stores its
		/// definition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStartReductionTimeIncludeDefinition(Optional o)
		{
			// Unwraps the Optional; the cast expects a StartReductionTimeIncludeDefinition.
			StartReductionTimeIncludeDefinition value = (StartReductionTimeIncludeDefinition)o.orElse(null);
			if (this.startReductionTimeIncludeDefinition2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, value, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the flex time Duration in slot 17. A null argument throws before any comparison;
		/// use the Optional overload to remove the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withFlexTime(Duration flexTime)
		{
			flexTime = (Duration)Objects.requireNonNull(flexTime, "flexTime");
			// The check uses == rather than equals, so it short-circuits when the stored Duration
			// reference is the one passed in.
			if (this.flexTime2 == flexTime)
			{
				return this;
			}
			// Slot 17 takes the argument; postFlexTime2 in slot 18 is a neighbouring Duration and
			// must not be swapped with it.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 17. Empty clears the flex time, and an already-absent flex time
		/// with an empty Optional returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withFlexTime(Optional o)
		{
			// Unwraps to a Duration or null; a non-Duration inside the Optional fails the cast.
			Duration value = (Duration)o.orElse(null);
			if (this.flexTime2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, value, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the post flex time Duration in slot 18, rejecting null the same way as
		/// withFlexTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withPostFlexTime(Duration postFlexTime)
		{
			postFlexTime = (Duration)Objects.requireNonNull(postFlexTime, "postFlexTime");
			// Reference comparison with ==; no copy is made when the stored object is passed back.
			if (this.postFlexTime2 == postFlexTime)
			{
				return this;
			}
			// Slot 18 takes the argument; flexTime2 before it and maxPillarAfterHoursTime2 after
			// it are both Durations carried through unchanged.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 18. An empty Optional removes the post flex time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withPostFlexTime(Optional o)
		{
			// Unwraps the Optional to a Duration, or to null when it is empty.
			Duration value = (Duration)o.orElse(null);
			if (this.postFlexTime2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, value, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the maximum pillar after-hours Duration in slot 19. A null argument throws a
		/// NullPointerException named after the parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxPillarAfterHoursTime(Duration maxPillarAfterHoursTime)
		{
			maxPillarAfterHoursTime = (Duration)Objects.requireNonNull(maxPillarAfterHoursTime, "maxPillarAfterHoursTime");
			// Compared by ==; a match returns this without validation.
			if (this.maxPillarAfterHoursTime2 == maxPillarAfterHoursTime)
			{
				return this;
			}
			// Only slot 19 is replaced; the first-node and last-node drive limits that follow are
			// passed through.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 19. An empty Optional clears the limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxPillarAfterHoursTime(Optional o)
		{
			// Unwraps the Optional to a Duration, or to null when it is empty.
			Duration value = (Duration)o.orElse(null);
			if (this.maxPillarAfterHoursTime2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, value, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the maximum drive time to the first node, slot 20. This is the first of four drive
		/// limits that alternate between a Duration and a Quantity across slots 20 to 23.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveTimeFirstNode(Duration maxDriveTimeFirstNode)
		{
			// Null is rejected here, before the comparison, so this overload can never clear the
			// limit.
			maxDriveTimeFirstNode = (Duration)Objects.requireNonNull(maxDriveTimeFirstNode, "maxDriveTimeFirstNode");
			if (this.maxDriveTimeFirstNode2 == maxDriveTimeFirstNode)
			{
				return this;
			}
			// The Duration goes into slot 20. Slot 22 holds the matching last-node time, so the
			// two first-node and last-node Duration slots must not be confused.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 20. An empty Optional removes the first-node drive time limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveTimeFirstNode(Optional o)
		{
			// Unwraps the Optional to a Duration, or to null when it is empty.
			Duration value = (Duration)o.orElse(null);
			if (this.maxDriveTimeFirstNode2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, value, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the maximum drive distance to the first node, a Quantity in slot 21. Null throws a
		/// NullPointerException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveDistanceFirstNode(Quantity maxDriveDistanceFirstNode)
		{
			// The null check is done before the comparison, so a null argument never reaches the
			// reference test.
			maxDriveDistanceFirstNode = (Quantity)Objects.requireNonNull(maxDriveDistanceFirstNode, "maxDriveDistanceFirstNode");
			// Quantity is an interface, so == is reference identity. A distinct Quantity with the
			// same amount and unit still creates a new Resource.
			if (this.maxDriveDistanceFirstNode2 == maxDriveDistanceFirstNode)
			{
				return this;
			}
			// Slot 21 takes the distance; the time limits in slots 20 and 22 are carried over.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 21. An empty Optional clears the first-node distance limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveDistanceFirstNode(Optional o)
		{
			// Unwraps the Optional; a non-Quantity content throws an InvalidCastException.
			Quantity value = (Quantity)o.orElse(null);
			if (this.maxDriveDistanceFirstNode2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, value, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the maximum drive time from the last node, the Duration in slot 22. Null is
		/// rejected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveTimeLastNode(Duration maxDriveTimeLastNode)
		{
			maxDriveTimeLastNode = (Duration)Objects.requireNonNull(maxDriveTimeLastNode, "maxDriveTimeLastNode");
			// A reference match with the stored Duration returns this.
			if (this.maxDriveTimeLastNode2 == maxDriveTimeLastNode)
			{
				return this;
			}
			// Only slot 22 changes; the distance in slot 23 is passed through.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 22. An empty Optional clears the last-node drive time limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveTimeLastNode(Optional o)
		{
			// Unwraps the Optional to a Duration, or to null when it is empty.
			Duration value = (Duration)o.orElse(null);
			if (this.maxDriveTimeLastNode2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, value, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the maximum drive distance from the last node, the Quantity in slot 23. Null throws
		/// before the comparison.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveDistanceLastNode(Quantity maxDriveDistanceLastNode)
		{
			maxDriveDistanceLastNode = (Quantity)Objects.requireNonNull(maxDriveDistanceLastNode, "maxDriveDistanceLastNode");
			// Reference identity on the Quantity interface decides whether a copy is needed.
			if (this.maxDriveDistanceLastNode2 == maxDriveDistanceLastNode)
			{
				return this;
			}
			// Slot 23 is the last object-valued limit before the three cost doubles in slots 24 to
			// 26.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Optional form for slot 23. An empty Optional clears the last-node distance limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withMaxDriveDistanceLastNode(Optional o)
		{
			// Unwraps the Optional to a Quantity, or to null when it is empty.
			Quantity value = (Quantity)o.orElse(null);
			if (this.maxDriveDistanceLastNode2 == value)
			{
				return this;
			}
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, value, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the per-kilometre cost, slot 24, as a primitive double with no null case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withKilometerCost(double kilometerCost)
		{
			// doubleToLongBits compares raw bit patterns, not numeric equality. With NaN stored,
			// passing NaN returns this, because Java folds every NaN to one pattern. With 0.0
			// stored, passing -0.0 differs in the sign bit, so a new Resource is built even though
			// 0.0 == -0.0 would be true.
			if (Double.doubleToLongBits(this.kilometerCostValue) == Double.doubleToLongBits(kilometerCost))
			{
				return this;
			}
			// The new cost fills slot 24, ahead of the hour and fix costs in slots 25 and 26. All
			// three are doubles, so their order is the only thing keeping them apart.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCost, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the hourly cost, slot 25, using the same bitwise comparison as withKilometerCost.
		/// For example, 12.5 stored and 12.5 passed share the same bits, so the call returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withHourCost(double hourCost)
		{
			if (Double.doubleToLongBits(this.hourCostValue) == Double.doubleToLongBits(hourCost))
			{
				return this;
			}
			// Only slot 25 is replaced; kilometerCostValue and fixCostValue on either side are
			// carried over.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCost, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the fixed cost, slot 26. The bitwise check means that switching between 0.0 and
		/// -0.0 still produces a copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withFixCost(double fixCost)
		{
			if (Double.doubleToLongBits(this.fixCostValue) == Double.doubleToLongBits(fixCost))
			{
				return this;
			}
			// The argument lands in slot 26, directly before the pre-work driving time in slot 27.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCost, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the pre-work driving Duration in slot 27. This method has no Optional counterpart
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withPreWorkDrivingTime(Duration preWorkDrivingTime)
		{
			// The comparison runs before the null check. If the stored value is null and null is
			// passed, == matches and this is returned without an exception. Any other null
			// argument falls through to requireNonNull and throws.
			if (this.preWorkDrivingTimeValue == preWorkDrivingTime)
			{
				return this;
			}
			// Only reached when the value differs from the stored one, so a null argument here
			// always throws a NullPointerException named "preWorkDrivingTime".
			preWorkDrivingTime = (Duration)Objects.requireNonNull(preWorkDrivingTime, "preWorkDrivingTime");
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTime, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the flag for slot 28. The bool is turned into 1 or 0 and compared with the stored
		/// flag mapped the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withIsReductionTimeIncludedInTotalWorkingTime(bool isReductionTimeIncludedInTotalWorkingTime)
		{
			// Example: with the stored flag true, passing false gives 0 here against 1 below, so
			// the values differ and a copy is built.
			int value = isReductionTimeIncludedInTotalWorkingTime ? 1 : 0;
			if ((this.reductionTimeIncludedFlag ? 1 : 0) == value)
			{
				return this;
			}
			// value != 0 turns the 0/1 back into a bool for slot 28, and slot 29, the other
			// reduction-time flag, is carried over.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, value != 0, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the flag for slot 29 with the same 0/1 comparison. Passing the value that is
		/// already stored returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withIsReductionTimeOnlyUsedForDriving(bool isReductionTimeOnlyUsedForDriving)
		{
			int value = isReductionTimeOnlyUsedForDriving ? 1 : 0;
			if ((this.reductionTimeOnlyForDrivingFlag ? 1 : 0) == value)
			{
				return this;
			}
			// value != 0 restores the bool for slot 29. Slot 28 keeps its current flag, and since
			// both are bools their order must be kept.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, value != 0, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the skill efficiency factor in slot 30, with the same bit-pattern comparison as the
		/// cost setters, so NaN matches NaN and 0.0 does not match -0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withSkillEfficiencyFactor(double skillEfficiencyFactor)
		{
			if (Double.doubleToLongBits(this.skillEfficiencyValue) == Double.doubleToLongBits(skillEfficiencyFactor))
			{
				return this;
			}
			// The factor fills slot 30, just before the overtime and overdistance limits in slots
			// 31 to 34.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyFactor, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the acceptable overtime Duration in slot 31. Like withPreWorkDrivingTime, it
		/// compares before checking for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withAcceptableOvertime(Duration acceptableOvertime)
		{
			// If both the stored limit and the argument are null, this matches and returns this
			// without throwing.
			if (this.acceptableOvertimeLimit == acceptableOvertime)
			{
				return this;
			}
			// Reached only for a changed value; a null argument throws a NullPointerException
			// named "acceptableOvertime".
			acceptableOvertime = (Duration)Objects.requireNonNull(acceptableOvertime, "acceptableOvertime");
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertime, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the strict overtime Duration in slot 32, with the comparison done before the null
		/// check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStrictOvertime(Duration strictOvertime)
		{
			// A null argument against a null stored limit returns this rather than failing.
			if (this.strictOvertimeLimit == strictOvertime)
			{
				return this;
			}
			strictOvertime = (Duration)Objects.requireNonNull(strictOvertime, "strictOvertime");
			// Slots 31 and 32 are both Durations, so the acceptable and strict overtime limits
			// rely on argument order alone.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertime, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the acceptable overdistance Quantity in slot 33, with the comparison done before
		/// the null check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withAcceptableOverdistance(Quantity acceptableOverdistance)
		{
			// Quantity is an interface, so this is reference identity; null stored and null passed
			// also match here.
			if (this.acceptableOverdistanceLimit == acceptableOverdistance)
			{
				return this;
			}
			// Throws for a null argument whenever the stored limit is non-null.
			acceptableOverdistance = (Quantity)Objects.requireNonNull(acceptableOverdistance, "acceptableOverdistance");
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistance, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}

		/// <summary>
		/// Sets the strict overdistance Quantity in slot 34, the last slot these methods replace.
		/// Slots 35 to 40 are always passed through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public Resource withStrictOverdistance(Quantity strictOverdistance)
		{
			// Reference comparison done before the null check, as in the other overtime and
			// overdistance setters.
			if (this.strictOverdistanceLimit == strictOverdistance)
			{
				return this;
			}
			// Reached only when the value changes; a null argument throws a NullPointerException
			// named "strictOverdistance".
			strictOverdistance = (Quantity)Objects.requireNonNull(strictOverdistance, "strictOverdistance");
			// Slot 34 takes the argument. averageSpeedValue and the remaining fields from slot 35
			// onward are copied from this instance before validate runs.
			return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistance, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
		}
	}

}
