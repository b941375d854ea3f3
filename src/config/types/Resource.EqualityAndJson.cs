/*
 * Gives the Resource configuration type its copy-with-one-change methods, value equality, hashing,
 * text form and two ways of building from other sources: Jackson JSON and any ResourceBase. Each
 * with method compares the new value to the current one and returns this when nothing changes.
 * Otherwise it passes every current field, with one replaced, to the full constructor and returns
 * the result of validate. hashCode, toString, fromJson and copyOf each list the fields one by one,
 * so a new field has to be added to each of them. Static helpers bind Guava primitive functions on
 * first use and cache the handles in static fields shared by all instances.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.google.common.@base;
using com.google.common.collect;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using javax.annotation;
using javax.measure;
using Object = java.lang.Object;
using Double = java.lang.Double;
namespace com.draravan.jopt.config.types
{
    [SourceFile(null)]
    public sealed partial class Resource : OptimizationConfigBase.ResourceBase
    {
        /// <summary>
        /// Returns a Resource that differs from this one only in average speed. The values are
        /// compared by raw bit pattern, so NaN matches NaN and returns this, while 0.0 and -0.0
        /// count as different and produce a new instance. Every other field is passed through
        /// unchanged, and the new object goes through validate like any other with-result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withAverageSpeed(double d)
        {
            if (Double.doubleToLongBits(averageSpeedValue) == Double.doubleToLongBits(d))
                return this;

            // The argument order must match the constructor exactly. d sits in the averageSpeed
            // slot between strictOverdistanceLimit and qualificationList. Putting it anywhere else
            // would silently store it in a neighbouring double field without any type error.
            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, d, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
        }

        /// <summary>
        /// Array overload. Unlike the other with methods it has no unchanged-value shortcut, so
        /// every call allocates and validates a new Resource, even when the qualifications are the
        /// same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withQualifications(params Qualification[] qarr)
        {
            // Guava's ImmutableList.copyOf takes a snapshot of the array, so later writes to the
            // caller's array do not reach the Resource. A null element makes it throw.
            ImmutableList al = ImmutableList.copyOf(qarr);
            // The copied list goes into the qualifications slot, just before constraintList.
            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, al, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withQualifications(Iterable i)
        {
            // Only reference identity is checked. Passing the exact list this instance holds
            // returns this, but a different list with equal elements still produces a new
            // instance.
            if (qualificationList == i)
                return this;

            // Copying into an immutable list means the stored qualifications cannot be changed
            // later through the caller's collection.
            ImmutableList al = ImmutableList.copyOf(i);
            // Same constructor call as the array overload. Only the source of al differs.
            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, al, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withConstraints(List l)
        {
            // The identity check runs before the null check. The shortcut therefore applies only
            // to the exact stored reference, and a null argument moves on to the check below.
            if (constraintList == l)
                return this;

            // A null list throws with the message "constraints". Unlike qualifications, the list
            // is handed to the constructor as given and is not copied, so the caller still holds a
            // reference to the stored list.
            l = (List) Objects.requireNonNull(l, "constraints");
            // l fills the constraints slot, directly after qualificationList.
            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, l, connectionTimeEfficiencyValue, resourceDepotValue, overallVisitEfficiencyValue));
        }

        /// <summary>
        /// Uses the same bit-pattern comparison as withAverageSpeed: NaN equals NaN, and 0.0
        /// differs from -0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withConnectionTimeEfficiencyFactor(double d)
        {
            if (Double.doubleToLongBits(connectionTimeEfficiencyValue) == Double.doubleToLongBits(d))
                return this;

            // d goes into the slot after constraintList and before resourceDepotValue.
            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, d, resourceDepotValue, overallVisitEfficiencyValue));
        }

        /// <summary>
        /// Takes an Optional wrapper rather than a nullable value. An empty Optional is how the
        /// depot is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withResourceDepot(Optional o)
        {
            // Null is rejected before any comparison, with the message "resourceDepot".
            o = (Optional) Objects.requireNonNull(o, "resourceDepot");
            // Compares by value through Optional.equals. A different Optional wrapping an equal
            // depot, or two empty Optionals, returns this without building a new instance.
            if (resourceDepotValue.equals(o))
                return this;

            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, o, overallVisitEfficiencyValue));
        }

        /// <summary>
        /// Same bit-pattern shortcut. The value fills the last constructor slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resource withOverallVisitDurationEfficiency(double d)
        {
            if (Double.doubleToLongBits(overallVisitEfficiencyValue) == Double.doubleToLongBits(d))
                return this;

            return validate(new Resource(resourceId, resourceType, position2, workingHoursList, maxTime2, maxDistance2, destinationPosition2, stayOutDefinition2, stayOutCycleDefinition2, stayOutPolicyTime2, stayOutPolicyDistance2, capacityList, initialLoadList, startReductionTimeDefinition2, startReductionTimePillarDefinition2, startReductionTimeIncludeDefinition2, flexTime2, postFlexTime2, maxPillarAfterHoursTime2, maxDriveTimeFirstNode2, maxDriveDistanceFirstNode2, maxDriveTimeLastNode2, maxDriveDistanceLastNode2, kilometerCostValue, hourCostValue, fixCostValue, preWorkDrivingTimeValue, reductionTimeIncludedFlag, reductionTimeOnlyForDrivingFlag, skillEfficiencyValue, acceptableOvertimeLimit, strictOvertimeLimit, acceptableOverdistanceLimit, strictOverdistanceLimit, averageSpeedValue, qualificationList, constraintList, connectionTimeEfficiencyValue, resourceDepotValue, d));
        }

        /// <summary>
        /// Identity is tested first as a cheap shortcut. Otherwise only another Resource can be
        /// equal, and the field-by-field comparison is left to equalTo. A null argument fails the
        /// type test and gives false. The class is sealed, so the type test stays symmetric.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.Nullable] object obj)
        {
            if (this == obj)
                return true;

            if (obj is Resource && equalTo((Resource) obj))
                return true;

            return false;
        }

        /// <summary>
        /// Folds each field into h with h = 33*h + fieldHash, since the shift by five adds 32*h to
        /// h. Starting from 5381, the first step gives 5381 + 172192 = 177573 plus the id's hash.
        /// int arithmetic wraps on overflow. Equal Resources must give the same value, so this list
        /// has to stay in step with what equalTo compares.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int h = 5381;
            // The id is hashed as a Java string, so it must be non-null here.
            h += (h << 5) + java.lang.String.instancehelper_hashCode(resourceId);
            // Fields hashed through instancehelper_hashCode or a direct hashCode() call are
            // assumed non-null. A null in any of them makes hashing fail.
            h += (h << 5) + Object.instancehelper_hashCode(resourceType);
            h += (h << 5) + position2.hashCode();
            h += (h << 5) + workingHoursList.hashCode();
            h += (h << 5) + maxTime2.hashCode();
            h += (h << 5) + Object.instancehelper_hashCode(maxDistance2);
            // Objects.hashCode maps null to 0, so the fields hashed this way may be null without
            // failing.
            h += (h << 5) + Objects.hashCode(destinationPosition2);
            h += (h << 5) + Objects.hashCode(stayOutDefinition2);
            h += (h << 5) + Objects.hashCode(stayOutCycleDefinition2);
            h += (h << 5) + Objects.hashCode(stayOutPolicyTime2);
            h += (h << 5) + Objects.hashCode(stayOutPolicyDistance2);
            h += (h << 5) + capacityList.hashCode();
            h += (h << 5) + initialLoadList.hashCode();
            h += (h << 5) + Objects.hashCode(startReductionTimeDefinition2);
            h += (h << 5) + Objects.hashCode(startReductionTimePillarDefinition2);
            h += (h << 5) + Objects.hashCode(startReductionTimeIncludeDefinition2);
            h += (h << 5) + Objects.hashCode(flexTime2);
            h += (h << 5) + Objects.hashCode(postFlexTime2);
            h += (h << 5) + Objects.hashCode(maxPillarAfterHoursTime2);
            h += (h << 5) + Objects.hashCode(maxDriveTimeFirstNode2);
            h += (h << 5) + Objects.hashCode(maxDriveDistanceFirstNode2);
            h += (h << 5) + Objects.hashCode(maxDriveTimeLastNode2);
            h += (h << 5) + Objects.hashCode(maxDriveDistanceLastNode2);
            // Doubles.hashCode gives the same result as Double.hashCode: the 64-bit pattern with
            // its two halves combined by XOR. So 0.0 and -0.0 hash differently, in line with the
            // bit comparisons in the with methods.
            h += (h << 5) + HashDouble(kilometerCostValue);
            h += (h << 5) + HashDouble(hourCostValue);
            h += (h << 5) + HashDouble(fixCostValue);
            h += (h << 5) + preWorkDrivingTimeValue.hashCode();
            // Booleans.hashCode yields 1231 for true and 1237 for false.
            h += (h << 5) + HashBoolean(reductionTimeIncludedFlag);
            h += (h << 5) + HashBoolean(reductionTimeOnlyForDrivingFlag);
            h += (h << 5) + HashDouble(skillEfficiencyValue);
            h += (h << 5) + acceptableOvertimeLimit.hashCode();
            h += (h << 5) + strictOvertimeLimit.hashCode();
            h += (h << 5) + Object.instancehelper_hashCode(acceptableOverdistanceLimit);
            h += (h << 5) + Object.instancehelper_hashCode(strictOverdistanceLimit);
            h += (h << 5) + HashDouble(averageSpeedValue);
            h += (h << 5) + qualificationList.hashCode();
            h += (h << 5) + constraintList.hashCode();
            h += (h << 5) + HashDouble(connectionTimeEfficiencyValue);
            // workingHoursByInstant is not one of the constructor arguments the with methods pass,
            // yet it feeds the hash. It must be non-null.
            h += (h << 5) + workingHoursByInstant.hashCode();
            h += (h << 5) + resourceDepotValue.hashCode();
            h += (h << 5) + HashDouble(overallVisitEfficiencyValue);
            return h;
        }

        /// <summary>
        /// Builds "Resource{...}" with Guava's toStringHelper, naming each field by its property
        /// name and keeping the order used in hashCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // omitNullValues drops entries whose value is null, so those fields vanish from the
            // text instead of printing "null". workingHoursMap is included even though it is not a
            // JSON property.
            return MoreObjects.toStringHelper("Resource").omitNullValues().add("id", resourceId).add("type", resourceType).add("position", position2).add("workingHours", workingHoursList).add("maxTime", maxTime2).add("maxDistance", maxDistance2).add("destinationPosition", destinationPosition2).add("stayOutDefinition", stayOutDefinition2).add("stayOutCycleDefinition", stayOutCycleDefinition2).add("stayOutPolicyTime", stayOutPolicyTime2).add("stayOutPolicyDistance", stayOutPolicyDistance2).add("capacity", capacityList).add("initialLoad", initialLoadList).add("startReductionTimeDefinition", startReductionTimeDefinition2).add("startReductionTimePillarDefinition", startReductionTimePillarDefinition2).add("startReductionTimeIncludeDefinition", startReductionTimeIncludeDefinition2).add("flexTime", flexTime2).add("postFlexTime", postFlexTime2).add("maxPillarAfterHoursTime", maxPillarAfterHoursTime2).add("maxDriveTimeFirstNode", maxDriveTimeFirstNode2).add("maxDriveDistanceFirstNode", maxDriveDistanceFirstNode2).add("maxDriveTimeLastNode", maxDriveTimeLastNode2).add("maxDriveDistanceLastNode", maxDriveDistanceLastNode2).add("kilometerCost", kilometerCostValue).add("hourCost", hourCostValue).add("fixCost", fixCostValue).add("preWorkDrivingTime", preWorkDrivingTimeValue).add("isReductionTimeIncludedInTotalWorkingTime", reductionTimeIncludedFlag).add("isReductionTimeOnlyUsedForDriving", reductionTimeOnlyForDrivingFlag).add("skillEfficiencyFactor", skillEfficiencyValue).add("acceptableOvertime", acceptableOvertimeLimit).add("strictOvertime", strictOvertimeLimit).add("acceptableOverdistance", acceptableOverdistanceLimit).add("strictOverdistance", strictOverdistanceLimit).add("averageSpeed", averageSpeedValue).add("qualifications", qualificationList).add("constraints", constraintList).add("connectionTimeEfficiencyFactor", connectionTimeEfficiencyValue).add("workingHoursMap", workingHoursByInstant).add("resourceDepot", resourceDepotValue).add("overallVisitDurationEfficiency", overallVisitEfficiencyValue).toString();
        }

        /// <summary>
        /// Jackson entry point in delegating mode. The whole JSON object is first bound into a
        /// ResourceBuilder, which is then passed here and replayed onto a fresh Builder. Properties
        /// that were not given are never forwarded, so the builder keeps whatever it would hold
        /// without them.
        /// </summary>
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [Obsolete]
        internal static Resource fromJson(ResourceBuilder json)
        {
            Builder result = (Builder) builder();
            // Plain values and lists are tested against null. An absent value, or one bound as
            // null, leaves the builder untouched for that property.
            if (json.idValue != null)
                result.id(json.idValue);

            if (json.typeValue != null)
                result.type(json.typeValue);

            if (json.positionValue != null)
                result.position(json.positionValue);

            // Lists are appended with addAll rather than replaced, so the JSON elements are added
            // to what the builder already holds.
            if (json.workingHoursValue != null)
                result.addAllWorkingHours(json.workingHoursValue);

            if (json.maxTimeValue != null)
                result.maxTime(json.maxTimeValue);

            if (json.maxDistanceValue != null)
                result.maxDistance(json.maxDistanceValue);

            // Optional-backed properties use an IsSet flag instead of a null test. A property
            // present with a null value is therefore still passed on to the builder, which is
            // different from leaving it out.
            if (json.destinationPositionIsSet)
                result.destinationPosition(json.destinationPositionValue);

            if (json.stayOutDefinitionIsSet)
                result.stayOutDefinition(json.stayOutDefinitionValue);

            if (json.stayOutCycleDefinitionIsSet)
                result.stayOutCycleDefinition(json.stayOutCycleDefinitionValue);

            if (json.stayOutPolicyTimeIsSet)
                result.stayOutPolicyTime(json.stayOutPolicyTimeValue);

            if (json.stayOutPolicyDistanceIsSet)
                result.stayOutPolicyDistance(json.stayOutPolicyDistanceValue);

            if (json.capacityValue != null)
                result.addAllCapacity(json.capacityValue);

            if (json.initialLoadValue != null)
                result.addAllInitialLoad(json.initialLoadValue);

            if (json.startReductionTimeDefinitionIsSet)
                result.startReductionTimeDefinition(json.startReductionTimeDefinitionValue);

            if (json.startReductionTimePillarDefinitionIsSet)
                result.startReductionTimePillarDefinition(json.startReductionTimePillarDefinitionValue);

            if (json.startReductionTimeIncludeDefinitionIsSet)
                result.startReductionTimeIncludeDefinition(json.startReductionTimeIncludeDefinitionValue);

            if (json.flexTimeIsSet)
                result.flexTime(json.flexTimeValue);

            if (json.postFlexTimeIsSet)
                result.postFlexTime(json.postFlexTimeValue);

            if (json.maxPillarAfterHoursTimeIsSet)
                result.maxPillarAfterHoursTime(json.maxPillarAfterHoursTimeValue);

            if (json.maxDriveTimeFirstNodeIsSet)
                result.maxDriveTimeFirstNode(json.maxDriveTimeFirstNodeValue);

            if (json.maxDriveDistanceFirstNodeIsSet)
                result.maxDriveDistanceFirstNode(json.maxDriveDistanceFirstNodeValue);

            if (json.maxDriveTimeLastNodeIsSet)
                result.maxDriveTimeLastNode(json.maxDriveTimeLastNodeValue);

            if (json.maxDriveDistanceLastNodeIsSet)
                result.maxDriveDistanceLastNode(json.maxDriveDistanceLastNodeValue);

            // The cost values are primitives and cannot be null, so their flags are the only way
            // to tell an explicit 0 from a missing value.
            if (json.kilometerCostIsSet)
                result.kilometerCost(json.kilometerCostValue);

            if (json.hourCostIsSet)
                result.hourCost(json.hourCostValue);

            if (json.fixCostIsSet)
                result.fixCost(json.fixCostValue);

            if (json.preWorkDrivingTimeIsSet)
                result.preWorkDrivingTime(json.preWorkDrivingTimeValue);

            if (json.isReductionTimeIncludedInTotalWorkingTimeIsSet)
                result.isReductionTimeIncludedInTotalWorkingTime(json.isReductionTimeIncludedInTotalWorkingTimeValue);

            if (json.isReductionTimeOnlyUsedForDrivingIsSet)
                result.isReductionTimeOnlyUsedForDriving(json.isReductionTimeOnlyUsedForDrivingValue);

            if (json.skillEfficiencyFactorIsSet)
                result.skillEfficiencyFactor(json.skillEfficiencyFactorValue);

            if (json.acceptableOvertimeIsSet)
                result.acceptableOvertime(json.acceptableOvertimeValue);

            if (json.strictOvertimeIsSet)
                result.strictOvertime(json.strictOvertimeValue);

            if (json.acceptableOverdistanceIsSet)
                result.acceptableOverdistance(json.acceptableOverdistanceValue);

            if (json.strictOverdistanceIsSet)
                result.strictOverdistance(json.strictOverdistanceValue);

            if (json.averageSpeedIsSet)
                result.averageSpeed(json.averageSpeedValue);

            // qualifications uses a null test and addAll like the other lists. constraints, also a
            // list, uses a flag and a replacing setter.
            if (json.qualificationsValue != null)
                result.addAllQualifications(json.qualificationsValue);

            if (json.constraintsIsSet)
                result.constraints(json.constraintsValue);

            if (json.connectionTimeEfficiencyFactorIsSet)
                result.connectionTimeEfficiencyFactor(json.connectionTimeEfficiencyFactorValue);

            if (json.resourceDepotIsSet)
                result.resourceDepot(json.resourceDepotValue);

            if (json.overallVisitDurationEfficiencyIsSet)
                result.overallVisitDurationEfficiency(json.overallVisitDurationEfficiencyValue);

            // One build call turns everything recorded above into the Resource.
            return result.build();
        }

        /// <summary>
        /// Overload for List arguments. The Signature attribute records the generic parameter
        /// types, such as a list of WorkingHours, optional durations and optional lengths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Lcom/draravan/jopt/config/types/ResourceType;Lcom/draravan/jopt/config/types/Position;Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/List<Ljava/lang/Double;>;Ljava/util/List<Ljava/lang/Double;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;)Lcom/draravan/jopt/config/types/Resource;")]
        public static Resource of(string str, ResourceType rt, Position p, List l1, Duration d, Quantity q, Optional o1, Optional o2, Optional o3, Optional o4, Optional o5, List l2, List l3, Optional o6, Optional o7, Optional o8, Optional o9, Optional o10, Optional o11, Optional o12, Optional o13, Optional o14, Optional o15, List l4)
        {
            // The Iterable casts select the other of overload. Without them this call would
            // resolve back to this same method and recurse without end.
            return of(str, rt, p, (Iterable) l1, d, q, o1, o2, o3, o4, o5, (Iterable) l2, (Iterable) l3, o6, o7, o8, o9, o10, o11, o12, o13, o14, o15, (Iterable) l4);
        }

        /// <summary>
        /// Returns the argument itself when it is already a Resource, so no copy is made. Any other
        /// ResourceBase is read through every accessor and rebuilt as a Resource. A null argument
        /// fails the type test and then throws at the first accessor call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Resource copyOf(OptimizationConfigBase.ResourceBase instance)
        {
            if (instance is Resource)
                return (Resource) instance;

            // Accessors are replayed in constructor order. Lists go through addAll into the fresh
            // builder, and constraints goes through its replacing setter.
            return ((Builder) builder()).id(instance.id()).type(instance.type()).position(instance.position()).addAllWorkingHours(instance.workingHours()).maxTime(instance.maxTime()).maxDistance(instance.maxDistance()).destinationPosition(instance.destinationPosition()).stayOutDefinition(instance.stayOutDefinition()).stayOutCycleDefinition(instance.stayOutCycleDefinition()).stayOutPolicyTime(instance.stayOutPolicyTime()).stayOutPolicyDistance(instance.stayOutPolicyDistance()).addAllCapacity(instance.capacity()).addAllInitialLoad(instance.initialLoad()).startReductionTimeDefinition(instance.startReductionTimeDefinition()).startReductionTimePillarDefinition(instance.startReductionTimePillarDefinition()).startReductionTimeIncludeDefinition(instance.startReductionTimeIncludeDefinition()).flexTime(instance.flexTime()).postFlexTime(instance.postFlexTime()).maxPillarAfterHoursTime(instance.maxPillarAfterHoursTime()).maxDriveTimeFirstNode(instance.maxDriveTimeFirstNode()).maxDriveDistanceFirstNode(instance.maxDriveDistanceFirstNode()).maxDriveTimeLastNode(instance.maxDriveTimeLastNode()).maxDriveDistanceLastNode(instance.maxDriveDistanceLastNode()).kilometerCost(instance.kilometerCost()).hourCost(instance.hourCost()).fixCost(instance.fixCost()).preWorkDrivingTime(instance.preWorkDrivingTime()).isReductionTimeIncludedInTotalWorkingTime(instance.isReductionTimeIncludedInTotalWorkingTime()).isReductionTimeOnlyUsedForDriving(instance.isReductionTimeOnlyUsedForDriving()).skillEfficiencyFactor(instance.skillEfficiencyFactor()).acceptableOvertime(instance.acceptableOvertime()).strictOvertime(instance.strictOvertime()).acceptableOverdistance(instance.acceptableOverdistance()).strictOverdistance(instance.strictOverdistance()).averageSpeed(instance.averageSpeed()).addAllQualifications(instance.qualifications()).constraints(instance.constraints()).connectionTimeEfficiencyFactor(instance.connectionTimeEfficiencyFactor()).resourceDepot(instance.resourceDepot()).overallVisitDurationEfficiency(instance.overallVisitDurationEfficiency()).build();
        }

        /// <summary>
        /// JSON getters that publish the list fields under their property names. Each one simply
        /// returns the matching accessor's list.
        /// </summary>
        [JsonProperty("qualifications")]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        public List JsonQualifications()
        {
            return qualifications();
        }

        [JsonProperty("initialLoad")]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        public List JsonInitialLoad()
        {
            return initialLoad();
        }

        [JsonProperty("capacity")]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        public List JsonCapacity()
        {
            return capacity();
        }

        [JsonProperty("workingHours")]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        public List JsonWorkingHours()
        {
            return workingHours();
        }

        /// <summary>
        /// Reaches the base-class kilometerCost through BaseKilometerCost, skipping any override in
        /// this class. The following forwarders down to strictOverdistance follow the same path.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetKilometerCost(Resource resource)
        {
            return resource.BaseKilometerCost();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHourCost(Resource resource)
        {
            return resource.BaseHourCost();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFixCost(Resource resource)
        {
            return resource.BaseFixCost();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Duration GetPreWorkDrivingTime(Resource resource)
        {
            return resource.BasePreWorkDrivingTime();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsReductionTimeIncludedInTotalWorkingTime(Resource resource)
        {
            return resource.BaseIsReductionTimeIncludedInTotalWorkingTime();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsReductionTimeOnlyUsedForDriving(Resource resource)
        {
            return resource.BaseIsReductionTimeOnlyUsedForDriving();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSkillEfficiencyFactor(Resource resource)
        {
            return resource.BaseSkillEfficiencyFactor();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Duration GetAcceptableOvertime(Resource resource)
        {
            return resource.BaseAcceptableOvertime();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Duration GetStrictOvertime(Resource resource)
        {
            return resource.BaseStrictOvertime();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Quantity GetAcceptableOverdistance(Resource resource)
        {
            return resource.BaseAcceptableOverdistance();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Quantity GetStrictOverdistance(Resource resource)
        {
            return resource.BaseStrictOverdistance();
        }

        /// <summary>
        /// Unlike the forwarders above, this one and the ones after it call instance methods of
        /// this class rather than the base implementation.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAverageSpeed(Resource resource)
        {
            return resource.GetAverageSpeed();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List GetConstraints(Resource resource)
        {
            return resource.GetConstraints();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetConnectionTimeEfficiencyFactor(Resource resource)
        {
            return resource.GetConnectionTimeEfficiencyFactor();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ImmutableMap GetWorkingHoursMap(Resource resource)
        {
            return resource.GetWorkingHoursMap();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Optional GetResourceDepot(Resource resource)
        {
            return resource.GetResourceDepot();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOverallVisitDurationEfficiency(Resource resource)
        {
            return resource.GetOverallVisitDurationEfficiency();
        }

        /// <summary>
        /// Wraps a double array as a List through Guava's Doubles.asList. The result is a
        /// fixed-size view backed by the array, so a write on either side shows up in the other.
        /// The method handle is looked up on first use and kept in asListHandle.
        /// </summary>
        internal static List AsDoubleList(double[] values)
        {
            // The null check is not locked. Two threads arriving together may both perform the
            // lookup, and the later store is the one kept.
            if (asListHandle == null)
                asListHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<double[], List>>(6, "com.google.common.primitives.Doubles", "asList", "([D)Ljava.util.List;", GetCallerId());
            return asListHandle.Invoke(values);
        }

        /// <summary>
        /// Creates the caller identity once and hands the same instance to each of the three handle
        /// lookups.
        /// </summary>
        internal static CallerID GetCallerId()
        {
            if (callerId == null)
                callerId = new ResourceCallerId();
            return callerId;
        }

        /// <summary>
        /// Hashes a double exactly as Double.hashCode does, through a cached handle to
        /// Doubles.hashCode. hashCode uses it for every double field.
        /// </summary>
        internal static int HashDouble(double value)
        {
            if (doubleHashHandle == null)
                doubleHashHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerId());
            return doubleHashHandle.Invoke(value);
        }

        /// <summary>
        /// Same cached-handle pattern for booleans. The handle is bound on the first call.
        /// </summary>
        internal static int HashBoolean(bool value)
        {
            if (booleanHashHandle == null)
                booleanHashHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerId());
            return booleanHashHandle.Invoke(value);
        }

        /// <summary>
        /// The Base methods call the inherited implementation directly, bypassing anything this
        /// class overrides. They are reached through the static forwarders above.
        /// </summary>
        internal double BaseKilometerCost()
        {
            return base.kilometerCost();
        }

        internal double BaseHourCost()
        {
            return base.hourCost();
        }

        internal double BaseFixCost()
        {
            return base.fixCost();
        }

        internal Duration BasePreWorkDrivingTime()
        {
            return base.preWorkDrivingTime();
        }

        internal bool BaseIsReductionTimeIncludedInTotalWorkingTime()
        {
            return base.isReductionTimeIncludedInTotalWorkingTime();
        }

        internal bool BaseIsReductionTimeOnlyUsedForDriving()
        {
            return base.isReductionTimeOnlyUsedForDriving();
        }

        internal double BaseSkillEfficiencyFactor()
        {
            return base.skillEfficiencyFactor();
        }

        /// <summary>
        /// The overtime and overdistance limits are read the same way, from the base-class
        /// implementations.
        /// </summary>
        internal Duration BaseAcceptableOvertime()
        {
            return base.acceptableOvertime();
        }

        internal Duration BaseStrictOvertime()
        {
            return base.strictOvertime();
        }

        internal Quantity BaseAcceptableOverdistance()
        {
            return base.acceptableOverdistance();
        }

        internal Quantity BaseStrictOverdistance()
        {
            return base.strictOverdistance();
        }
    }
}
