/*
 * Stores the settings of one capacity-carrying resource: overnight stay-out limits and return
 * thresholds, route-start reduction windows for normal and pillar routes, a post-work driving
 * allowance, load capacity and initial load, first- and last-node drive limits, level constraints,
 * a depot and two efficiency factors. All four value-assigning constructors set the same defaults.
 * An unset limit therefore reads as -1, double.MaxValue, null or an empty Optional, and the
 * getters turn stored durations into milliseconds or Optionals. Several setters affect each other,
 * so call order matters, as noted on each. Equality compares ids, while hashing falls back to
 * coordinates when the id is null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using tec.units.ri.quantity;
using tec.units.ri.unit;

namespace com.draravan.jopt.member.unit.resource
{
	/// <summary>
	/// A resource that joins the stay-out, reduction-time, capacity and efficiency settings below
	/// with the base class's position, limits and working hours.
	/// </summary>
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.resource.IResource"
	})]
	[Serializable]
	[SourceFile(null)]
	public class CapacityResource : AbstractBasicCapacityResource, IResource
	{
		private const long serialVersionUID = -8456120240817294990L;

		// Both stay-out counts start at -1 and are stored unchecked by setStaysOut, so any value,
		// negative included, reaches getMaxTotalStaysOut and getMaxStaysOutInRow.
		internal int totalStaysOut;

		internal int staysOutInRow;

		// Starts at 1 and is only replaced by a strictly positive value, so it never drops to zero
		// or below.
		internal int minRecoverHours;

		// The two isStayOutPolicy...Active getters OR this flag with their own per-aspect flag.
		// Each per-aspect setter, and setStayOutPolicyReturnTime, resets it to false.
		private bool stayOutPolicyActive;

		private bool stayOutPolicyReturnDistanceActive;

		private bool stayOutPolicyReturnTimeActive;

		// Held in metres and whole seconds. Both default to double.MaxValue until a stay-out
		// policy setter stores a value.
		private double stayOutPolicyMinDistanceMeter;

		private double stayOutPolicyMinTimeSeconds;

		// Excluded from serialization along with the cycle start. setStayOutCycleDefinition only
		// ever assigns the two fields as a pair.
		[NonSerialized]
		private Duration overnightStayCycleOptional;

		[NonSerialized]
		private LocalDate overnightStayCycleStartOptional;

		// Whether this is null decides whether the three non-pillar reduction getters return a
		// value. Its two flags are only reported while it is set.
		private Duration maxRouteStartReductionTime;

		private bool isReductionTimeIncludedInTotalWorkingTime;

		private bool isOnlyUsedForDriving;

		// Pillar counterpart of the reduction time, with its own driving-only flag. The
		// included-in-working-time flag is only exposed through the non-pillar getter.
		private Duration maxRouteStartReductionTimePillar;

		private bool isOnlyUsedForDrivingPillar;

		private Duration maxPillarEndOverTime;

		private Duration nonPenalizedDrivingHomeOnOwnTimeDuration;

		// Holds one entry per load dimension. The array is kept by reference, so a caller that
		// edits the array it passed in, or the one getCapacity returns, changes this resource.
		private double[] capacity;

		private double[] initialLoad;

		private double connectionTimeEfficiencyFactor;

		// Created empty in every value-assigning constructor. getConstraints returns this same
		// list, so callers can add to it or remove from it directly.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;")]
		private List constraints;

		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity maxDriveDistanceFirstNode;

		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity maxDriveDistanceLastNode;

		private Duration maxDriveTimeFirstNode;

		private Duration maxDriveTimeLastNode;

		private IResourceDepot depot;

		// Accepted only when strictly positive. ResourceComparators orders resources by this
		// value.
		private double overallVisitDurationEfficiencyFactor;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeStatics()
		{
		}

		// Passes position, limits and working hours to the base class, then assigns the same
		// defaults as every other value-assigning constructor.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/lang/String;DDLjava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)V")]
		public CapacityResource(string id, double latitude, double longitude, Duration maxTime, Quantity maxDistance, List workingHours) : base(id, latitude, longitude, maxTime, maxDistance, workingHours)
		{
			// -1 marks both stay-out counts as not given.
			this.totalStaysOut = -1;
			this.staysOutInRow = -1;
			this.minRecoverHours = 1;
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnDistanceActive = false;
			this.stayOutPolicyReturnTimeActive = false;
			// double.MaxValue keeps both return thresholds at their largest value until a policy
			// setter runs.
			this.stayOutPolicyMinDistanceMeter = double.MaxValue;
			this.stayOutPolicyMinTimeSeconds = double.MaxValue;
			this.overnightStayCycleOptional = null;
			this.overnightStayCycleStartOptional = null;
			this.maxRouteStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			// Both driving-only flags default to true. A rejected reduction setter leaves them at
			// this value.
			this.isOnlyUsedForDriving = true;
			this.maxRouteStartReductionTimePillar = null;
			this.isOnlyUsedForDrivingPillar = true;
			this.maxPillarEndOverTime = null;
			this.nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			this.capacity = null;
			this.initialLoad = null;
			this.connectionTimeEfficiencyFactor = 1.0;
			// Each instance gets its own list, so constraints added to one resource never appear
			// on another.
			this.constraints = new ArrayList();
			this.depot = null;
			this.overallVisitDurationEfficiencyFactor = 1.0;
		}

		// Parameterless constructor. It leaves position, limits and hours to the base class's own
		// default and applies the same field defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource()
		{
			this.totalStaysOut = -1;
			this.staysOutInRow = -1;
			this.minRecoverHours = 1;
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnDistanceActive = false;
			this.stayOutPolicyReturnTimeActive = false;
			this.stayOutPolicyMinDistanceMeter = double.MaxValue;
			this.stayOutPolicyMinTimeSeconds = double.MaxValue;
			this.overnightStayCycleOptional = null;
			this.overnightStayCycleStartOptional = null;
			this.maxRouteStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.maxRouteStartReductionTimePillar = null;
			this.isOnlyUsedForDrivingPillar = true;
			this.maxPillarEndOverTime = null;
			this.nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			this.capacity = null;
			this.initialLoad = null;
			this.connectionTimeEfficiencyFactor = 1.0;
			this.constraints = new ArrayList();
			this.depot = null;
			this.overallVisitDurationEfficiencyFactor = 1.0;
		}

		// Returns a new array one slot longer, holding the old values followed by 0.0. For
		// example, [2, 5] becomes [2, 5, 0]. The argument array itself is left unchanged. A null
		// argument fails, which is why addCapacity checks for null first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double[] extendArraySize(double[] values)
		{
			double[] copy = (double[])values.Clone();
			values = new double[values.Length + 1];
			Array.Copy(copy, 0, values, 0, copy.Length);
			return values;
		}

		public virtual void setCapacity(double[] darr)
		{
			this.capacity = darr;
		}

		// Clears the combined flag, which also affects the time check. If the combined flag was
		// true, isStayOutPolicyReturnTimeActive afterwards reports only the time flag.
		public virtual void setStayOutPolicyReturnDistanceActive(bool active)
		{
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnDistanceActive = active;
		}

		public virtual void setStayOutPolicyReturnTimeActive(bool active)
		{
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnTimeActive = active;
		}

		// Obsolete overload taking plain numbers and duty hours. It applies the same defaults as
		// the other constructors.
		[Signature("(Ljava/lang/String;DDDDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V"), Obsolete, MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource(string id, double latitude, double longitude, double maxTime, double maxDistance, List dutyHours) : base(id, latitude, longitude, maxTime, maxDistance, dutyHours)
		{
			this.totalStaysOut = -1;
			this.staysOutInRow = -1;
			this.minRecoverHours = 1;
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnDistanceActive = false;
			this.stayOutPolicyReturnTimeActive = false;
			this.stayOutPolicyMinDistanceMeter = double.MaxValue;
			this.stayOutPolicyMinTimeSeconds = double.MaxValue;
			this.overnightStayCycleOptional = null;
			this.overnightStayCycleStartOptional = null;
			this.maxRouteStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.maxRouteStartReductionTimePillar = null;
			this.isOnlyUsedForDrivingPillar = true;
			this.maxPillarEndOverTime = null;
			this.nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			this.capacity = null;
			this.initialLoad = null;
			this.connectionTimeEfficiencyFactor = 1.0;
			this.constraints = new ArrayList();
			this.depot = null;
			this.overallVisitDurationEfficiencyFactor = 1.0;
		}

		// Uses the id's hash when an id exists. Otherwise it hashes the text of latitude plus
		// longitude, so 48.0 and 9.0 give "57.0", the same as 50.0 and 7.0. This stays consistent
		// with equals, because equals never returns true when the ids are null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			if (this.getId() != null)
			{
				return java.lang.String.instancehelper_hashCode(this.getId());
			}
			return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(this.getLatitude() + this.getLongitude()));
		}

		// Requires the exact same runtime type, so a subclass instance never equals a
		// CapacityResource with the same id. An object with a null id is never equal, and neither
		// is one compared against a resource whose own id is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
			if (((IOptimizationElement)obj).getId() == null)
			{
				return false;
			}
			return java.lang.String.instancehelper_equals(((IOptimizationElement)obj).getId(), this.getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining), Obsolete]
		public CapacityResource(string id, double latitude, double longitude, double maxTime, double maxDistance, WorkingHours[] workingHours) : base(id, latitude, longitude, maxTime, maxDistance, workingHours)
		{
			this.totalStaysOut = -1;
			this.staysOutInRow = -1;
			this.minRecoverHours = 1;
			this.stayOutPolicyActive = false;
			this.stayOutPolicyReturnDistanceActive = false;
			this.stayOutPolicyReturnTimeActive = false;
			this.stayOutPolicyMinDistanceMeter = double.MaxValue;
			this.stayOutPolicyMinTimeSeconds = double.MaxValue;
			this.overnightStayCycleOptional = null;
			this.overnightStayCycleStartOptional = null;
			this.maxRouteStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.maxRouteStartReductionTimePillar = null;
			this.isOnlyUsedForDrivingPillar = true;
			this.maxPillarEndOverTime = null;
			this.nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			this.capacity = null;
			this.initialLoad = null;
			this.connectionTimeEfficiencyFactor = 1.0;
			this.constraints = new ArrayList();
			this.depot = null;
			this.overallVisitDurationEfficiencyFactor = 1.0;
		}

		// A null or negative duration is rejected with false, leaving the previous value in place.
		// Zero is accepted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxPillarAfterHoursTime(Duration d)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.maxPillarEndOverTime = d;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual Optional getMaxPillarAfterHoursTime()
		{
			if (this.maxPillarEndOverTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.maxPillarEndOverTime.toMillis()));
		}

		public virtual void setReductionTimeIsIncludedInWorkingTime(bool active)
		{
			this.isReductionTimeIncludedInTotalWorkingTime = active;
		}

		// Stores the duration and its driving-only flag together. When the duration is rejected,
		// neither the duration nor the flag changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxRouteStartReductionTime(Duration d, bool onlyForDriving)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.maxRouteStartReductionTime = d;
			this.isOnlyUsedForDriving = onlyForDriving;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxRouteStartReductionTimePillar(Duration d, bool onlyForDriving)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.maxRouteStartReductionTimePillar = d;
			this.isOnlyUsedForDrivingPillar = onlyForDriving;
			return true;
		}

		// Returns empty whenever the non-pillar reduction time is unset, even if a flag was stored
		// earlier.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		public virtual Optional isReductionTimeOnlyUsedForDriving()
		{
			if (this.maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(this.isOnlyUsedForDriving));
		}

		// Also keyed on the non-pillar reduction time. setReductionTimeIsIncludedInWorkingTime
		// alone is not enough to make this return a value.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		public virtual Optional isReductionTimeIncludedInWorkingTime()
		{
			if (this.maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(this.isReductionTimeIncludedInTotalWorkingTime));
		}

		[MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual Optional getMaxRouteStartReductionTimeMillis()
		{
			if (this.maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.maxRouteStartReductionTime.toMillis()));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional isReductionTimeOnlyUsedForDrivingPillar()
		{
			if (this.maxRouteStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(this.isOnlyUsedForDrivingPillar));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxRouteStartReductionTimeMillisPillar()
		{
			if (this.maxRouteStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.maxRouteStartReductionTimePillar.toMillis()));
		}

		// Not validated. Passing null clears the allowance, so the millisecond getter returns
		// empty.
		public virtual void setMaxFreePostWorkDrivingTerminationTime(Duration d)
		{
			this.nonPenalizedDrivingHomeOnOwnTimeDuration = d;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxFreePostWorkDrivingTerminationTimeMillis()
		{
			if (this.nonPenalizedDrivingHomeOnOwnTimeDuration == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.nonPenalizedDrivingHomeOnOwnTimeDuration.toMillis()));
		}

		// Writes the same field as setMaxRouteStartReductionTime but leaves isOnlyUsedForDriving
		// untouched, which is true unless another setter changed it.
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete]
		public virtual bool setMaxFlexPreWorkingHoursDrvingTime(Duration d)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.maxRouteStartReductionTime = d;
			return true;
		}

		// The first two counts are stored as given. The third replaces minRecoverHours only when
		// it is above zero: setStaysOut(5, 2, 0) keeps the previous recovery hours, 1 by default.
		public virtual void setStaysOut(int i1, int i2, int i3)
		{
			this.totalStaysOut = i1;
			this.staysOutInRow = i2;
			if (i3 > 0)
			{
				this.minRecoverHours = i3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutCycleDefinition(Duration d, LocalDate ld)
		{
			// 172800 seconds is two days. Duration.ofDays(1) is 86400 seconds and is silently
			// ignored, while ofDays(7) is stored. A null argument also leaves the previous cycle
			// in place.
			if (d != null && ld != null && d.getSeconds() >= 172800L)
			{
				this.overnightStayCycleOptional = d;
				this.overnightStayCycleStartOptional = ld;
			}
		}

		public virtual int getMaxTotalStaysOut()
		{
			return this.totalStaysOut;
		}

		public virtual int getMaxStaysOutInRow()
		{
			return this.staysOutInRow;
		}

		public virtual int getMinRecoverHours()
		{
			return this.minRecoverHours;
		}

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getStayOutCycle()
		{
			if (this.overnightStayCycleOptional != null)
			{
				return Optional.of(this.overnightStayCycleOptional);
			}
			return Optional.empty();
		}

		[Signature("()Ljava/util/Optional<Ljava/time/LocalDate;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getStayOutCycleStart()
		{
			if (this.overnightStayCycleStartOptional != null)
			{
				return Optional.of(this.overnightStayCycleStartOptional);
			}
			return Optional.empty();
		}

		// Forwards the same value to both per-aspect setters. As a result it sets both flags and
		// leaves the combined flag false.
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete]
		public virtual void setStayOutPolicyActive(bool b)
		{
			this.setStayOutPolicyReturnTimeActive(b);
			this.setStayOutPolicyReturnDistanceActive(b);
		}

		// True when either the combined flag or the time flag is set.
		public virtual bool isStayOutPolicyReturnTimeActive()
		{
			if (this.stayOutPolicyActive || this.stayOutPolicyReturnTimeActive)
			{
				return true;
			}
			return false;
		}

		public virtual bool isStayOutPolicyReturnDistanceActive()
		{
			if (this.stayOutPolicyActive || this.stayOutPolicyReturnDistanceActive)
			{
				return true;
			}
			return false;
		}

		// Stores raw numbers without conversion: the first in metres, the second in seconds.
		[Obsolete]
		public virtual void setStayOutPolicy(double d1, double d2)
		{
			this.stayOutPolicyMinDistanceMeter = d1;
			this.stayOutPolicyMinTimeSeconds = d2;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		public virtual void setStayOutPolicy(Quantity q, Duration d)
		{
			// getSeconds drops the sub-second part, so 90.5 seconds is stored as 90.
			this.stayOutPolicyMinTimeSeconds = d.getSeconds();
			// The length is converted to the unit Units.METRE before it is stored as a plain double.
			this.stayOutPolicyMinDistanceMeter = q.to(Units.METRE).getValue().doubleValue();
		}

		// Unlike setStayOutPolicyReturnDistance, this also clears the combined flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutPolicyReturnTime(Duration d)
		{
			this.stayOutPolicyActive = false;
			this.stayOutPolicyMinTimeSeconds = d.getSeconds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Duration getStayOutPolicyReturnTime()
		{
			// Converts the double to long as Java's double-to-long conversion does. Fractions
			// truncate toward zero, and the default double.MaxValue saturates to Long.MAX_VALUE
			// seconds.
			return Duration.ofSeconds(IKVM.Runtime.ByteCodeHelper.d2l(this.stayOutPolicyMinTimeSeconds));
		}

		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setStayOutPolicyReturnDistance(Quantity q)
		{
			this.stayOutPolicyMinDistanceMeter = q.to(Units.METRE).getValue().doubleValue();
		}

		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Quantity getStayOutPolicyReturnDistance()
		{
			// Always in metres. With no policy set, this reports double.MaxValue metres.
			return Quantities.getQuantity(java.lang.Double.valueOf(this.stayOutPolicyMinDistanceMeter), Units.METRE);
		}

		public virtual double getStayOutPolicyMinDistance()
		{
			return this.stayOutPolicyMinDistanceMeter;
		}

		public virtual double getStayOutPolicyMinTime()
		{
			return this.stayOutPolicyMinTimeSeconds;
		}

		public virtual double getConnectionTimeEfficiencyFactor()
		{
			return this.connectionTimeEfficiencyFactor;
		}

		// Negative values throw IllegalStateException and leave the factor unchanged. Zero is
		// accepted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConnectionTimeEfficiencyFactor(double d)
		{
			if (d < 0.0)
			{
				throw new IllegalStateException("Efficiency factor for connections need to be positive.");
			}
			this.connectionTimeEfficiencyFactor = d;
		}

		public virtual double[] getCapacity()
		{
			return this.capacity;
		}

		// Appends one dimension. With no capacity yet, it creates [d]. Otherwise it copies into a
		// longer array, so [10] plus 20 gives [10, 20]. Arrays returned earlier by getCapacity are
		// not updated.
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete]
		public virtual void addCapacity(double d)
		{
			if (this.capacity == null)
			{
				this.capacity = new double[]
				{
					d
				};
				return;
			}
			this.capacity = CapacityResource.extendArraySize(this.capacity);
			this.capacity[this.capacity.Length - 1] = d;
		}

		// When no capacity exists yet, capacity becomes the very same array as the initial load,
		// so edits to it affect both. Calling setCapacity afterwards gives capacity its own array
		// again.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInitialLoad(double[] darr)
		{
			this.initialLoad = darr;
			if (this.capacity == null)
			{
				this.setCapacity(darr);
			}
		}

		public virtual double[] getInitialLoad()
		{
			return this.initialLoad;
		}

		// Null is ignored. Duplicates are kept, because the list does not check for them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addConstraint(IResourceLevelConstraint irlc)
		{
			if (irlc == null)
			{
				return;
			}
			this.constraints.add(irlc);
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;")]
		public virtual List getConstraints()
		{
			return this.constraints;
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setMaxDrivingDistanceFirstNode(Quantity q)
		{
			this.maxDriveDistanceFirstNode = q;
		}

		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingDistanceFirstNode()
		{
			// Passing null to the setter clears the limit, so this returns empty again. The same
			// holds for the other drive-limit and depot getters.
			return Optional.ofNullable(this.maxDriveDistanceFirstNode);
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setMaxDrivingDistanceLastNode(Quantity q)
		{
			this.maxDriveDistanceLastNode = q;
		}

		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingDistanceLastNode()
		{
			return Optional.ofNullable(this.maxDriveDistanceLastNode);
		}

		public virtual void setMaxDrivingTimeFirstNode(Duration d)
		{
			this.maxDriveTimeFirstNode = d;
		}

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingTimeFirstNode()
		{
			return Optional.ofNullable(this.maxDriveTimeFirstNode);
		}

		public virtual void setMaxDrivingTimeLastNode(Duration d)
		{
			this.maxDriveTimeLastNode = d;
		}

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingTimeLastNode()
		{
			return Optional.ofNullable(this.maxDriveTimeLastNode);
		}

		public virtual void setResourceDepot(IResourceDepot ird)
		{
			this.depot = ird;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		public virtual Optional getResourceDepot()
		{
			return Optional.ofNullable(this.depot);
		}

		public virtual double getOverallVisitDurationEfficiencyFactor()
		{
			return this.overallVisitDurationEfficiencyFactor;
		}

		// Rejects zero, negative values and NaN (the > test is false for NaN), returning false and
		// keeping the previous factor.
		public virtual bool setOverallVisitDurationEfficiencyFactor(double d)
		{
			if (d > 0.0)
			{
				this.overallVisitDurationEfficiencyFactor = d;
				return true;
			}
			return false;
		}

		[HideFromJava]
		static CapacityResource()
		{
			AbstractBasicCapacityResource.EmptyHook();
		}

		// Serialization constructor. Unlike the other constructors, it assigns none of the
		// defaults above.
		[HideFromJava]
		protected CapacityResource(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
		{
		}
	}
}
