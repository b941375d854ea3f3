/*
 * Holds one working-hours time window for a resource, together with its limits and options:
 * maximum working time and distance, stay and closed-route flags, optional reduction and over-time
 * durations, two constraint lists, colour-code capacity limits, qualifications and a depot. Every
 * public constructor hands the window to AbstractDutyHours and then sets most local settings to
 * their defaults; some constructors also set a limit from a Duration or a Quantity. Limits reach
 * their fields only through setMaxHours(double) and setMaxDistanceKm, which reject negatives, so
 * -1.0 stays in a field until a limit is set. Optional inputs and collection items reach those
 * setters through small nested Consumer classes. copy builds a new instance over the same window,
 * and takeOverProperties carries the other settings across.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.google.common.collect;

using java.lang;
using java.time;
using java.util;
using java.util.function;
using javax.measure;
using tec.units.ri.unit;

namespace com.draravan.jopt.member.unit.hours
{
	[System.Serializable]
	public partial class WorkingHours : AbstractDutyHours, IWorkingHours, IDutyHours, java.io.Serializable.__Interface, Comparable
	{
		// Static-initializer trigger of the Java original (.NET runs static constructors itself).
		public static void __clinit() { }

		/// <summary>
		/// Read by getIsAvailableForStay; every public constructor starts it as true.
		/// </summary>
		private bool isAvailableForStay;

		/// <summary>
		/// Maximum working time in hours. It stays -1.0 until a limit is set, because
		/// setMaxHours(double) throws on any negative value.
		/// </summary>
		private double maxHours;

		/// <summary>
		/// Maximum distance in kilometres. The same -1.0 rule as maxHours applies, enforced by
		/// setMaxDistanceKm.
		/// </summary>
		private double maxDistance;

		/// <summary>
		/// hwe holds what setIsClosedRoute stores and what isClosedRoute returns; it starts as
		/// true.
		/// </summary>
		private bool hwe;

		/// <summary>
		/// Stored only together with localStayCycleStartOptional, and only for cycles of at least
		/// 48 hours. While it is null, getLocalStayOutCycle returns empty.
		/// </summary>
		private Duration localStayCycleOptional;

		private LocalDate localStayCycleStartOptional;

		/// <summary>
		/// While this is null, isLocalReductionTimeOnlyUsedForDriving and
		/// getLocalMaxRouteStartReductionTimeMillis both return empty, so isOnlyUsedForDriving is
		/// reported only after this is set.
		/// </summary>
		private Duration localMaxStartReductionTime;

		/// <summary>
		/// No public constructor assigns this field or isOnlyUsedForDrivingPillar, so they start as
		/// null and false until setLocalMaxRouteStartReductionTimePillar stores them.
		/// </summary>
		private Duration localMaxStartReductionTimePillar;

		/// <summary>
		/// Reported by isLocalReductionTimeIncludedInWorkingTime only when at least one of the two
		/// route start reduction times is set.
		/// </summary>
		private bool isReductionTimeIncludedInTotalWorkingTime;

		private bool isOnlyUsedForDriving;

		private bool isOnlyUsedForDrivingPillar;

		/// <summary>
		/// Set through setLocalFlexTime and read back in milliseconds by getLocalFlexTimeMillis.
		/// </summary>
		private Duration idleTimeReductionTime;

		/// <summary>
		/// Set through setLocalMaxPillarAfterHoursTime and read back in milliseconds.
		/// </summary>
		private Duration maxPillarEndOverTime;

		/// <summary>
		/// Set through setLocalMaxFreePostWorkDrivingTerminationTime and read back in milliseconds.
		/// </summary>
		private Duration postTimeReductionTime;

		/// <summary>
		/// Holds only non-null constraints that report members. getConstraints returns this list
		/// itself, so changes made by callers show up here.
		/// </summary>
		private List wohConstraints;

		/// <summary>
		/// Holds the non-null evaluators added by addConstraint(IWorkingHoursEvaluator);
		/// getMultiConstraints also returns this list itself.
		/// </summary>
		private List wohMultiConstraints;

		/// <summary>
		/// Keyed by the boxed colour code, so it keeps one NodeColorLimit per code.
		/// </summary>
		private Map nodeColorCapacityMap;

		/// <summary>
		/// Keyed by each qualification's runtime class, so it holds at most one qualification per
		/// class.
		/// </summary>
		private Map qualifications;

		/// <summary>
		/// May be null; getResourceDepot wraps it in an Optional.
		/// </summary>
		private IResourceDepot depot;

		IDutyHours IDutyHours.copy()
		{
			// Goes through GetDutyHoursBase, which calls the virtual copy, so a caller using
			// IDutyHours gets a new instance rather than this one.
			return GetDutyHoursBase();
		}

		int System.IComparable.CompareTo(object obj)
		{
			// Forwards to compareTo, which is not declared in this class.
			return this.compareTo(obj);
		}

		/// <summary>
		/// Passes the serialized data to the base class; no local field is assigned here.
		/// </summary>
		protected WorkingHours(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		static WorkingHours()
		{
			// Runs once before WorkingHours is first used, ahead of any instance creation.
			AbstractDutyHours.InitializeDutyHours();
		}

		/// <summary>
		/// Adds the type only when the qualification's current types do not already contain it, so
		/// repeated calls leave a single entry.
		/// </summary>
		private static void addTypeIfMissing(TypeQualification typeQualification, string type)
		{
			if (!typeQualification.getTypes().contains(type))
			{
				typeQualification.addType(type);
			}
		}

		/// <summary>
		/// Containment is checked on the whole TypeWithExpertise, but the add passes its type,
		/// level and min flag as separate values.
		/// </summary>
		private static void addTypeWithExpertiseIfMissing(TypeWithExpertiseQualification typeWithExpertiseQualification, TypeWithExpertise typeWithExpertise)
		{
			if (!typeWithExpertiseQualification.getTypes().contains(typeWithExpertise))
			{
				typeWithExpertiseQualification.addType(typeWithExpertise.getType(), typeWithExpertise.getLevel(), typeWithExpertise.isMin());
			}
		}

		/// <summary>
		/// Adds without a containment check, so takeOverProperties builds the copy with one entry
		/// per source entry.
		/// </summary>
		private static void addTypeWithExpertise(TypeWithExpertiseQualification typeWithExpertiseQualification, TypeWithExpertise typeWithExpertise)
		{
			typeWithExpertiseQualification.addType(typeWithExpertise.getType(), typeWithExpertise.getLevel(), typeWithExpertise.isMin());
		}

		/// <summary>
		/// Keeps fractions of an hour: 5400 seconds gives 1.5.
		/// </summary>
		private void setMaxHoursFromSeconds(Duration d)
		{
			this.setMaxHours((double)d.getSeconds() / 3600.0);
		}

		/// <summary>
		/// Converts any length unit to kilometres before storing: 2500 metres gives 2.5.
		/// </summary>
		private void setMaxDistanceFromQuantity(Quantity q)
		{
			this.setMaxDistanceKm(q.to(MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
		}

		/// <summary>
		/// toHours drops the remainder, so 1 h 45 min gives 1.0, unlike setMaxHoursFromSeconds.
		/// </summary>
		private void setMaxHoursFromWholeHours(Duration d)
		{
			this.setMaxHours((double)d.toHours());
		}

		/// <summary>
		/// Uses the same conversion as setMaxDistanceFromQuantity: 750 metres gives 0.75.
		/// </summary>
		private void setMaxDistanceFromMeasure(Quantity q)
		{
			this.setMaxDistanceKm(q.to(MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
		}

		/// <summary>
		/// The base receives the instants as epoch milliseconds plus the zone. Each Optional is
		/// applied only when present: o1 as a Duration in fractional hours, o2 as a Quantity in
		/// kilometres. A negative value throws IllegalStateException after the window has already
		/// been set.
		/// </summary>
		public WorkingHours(Instant i1, Instant i2, ZoneId zi, Optional o1, Optional o2)
			: base(i1.toEpochMilli(), i2.toEpochMilli(), zi)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
			// These calls run after the defaults above; otherwise the -1.0 reset would overwrite
			// the given limits.
			o1.ifPresent(new WorkingHours.MaxHoursSecondsConsumer(this));
			o2.ifPresent(new WorkingHours.MaxDistanceQuantityConsumer(this));
		}

		/// <summary>
		/// Null constraints and constraints without members are dropped silently, so getConstraints
		/// never returns them.
		/// </summary>
		public virtual void addConstraint(IWorkingHoursLevelConstraint iwhlc)
		{
			if (iwhlc == null || !iwhlc.hasMembers())
			{
				return;
			}
			this.wohConstraints.add(iwhlc);
		}

		/// <summary>
		/// Only null is dropped. An evaluator is added again even if it is already present, because
		/// the list allows duplicates.
		/// </summary>
		public virtual void addConstraint(IWorkingHoursEvaluator b)
		{
			if (b == null)
			{
				return;
			}
			this.wohMultiConstraints.add(b);
		}

		/// <summary>
		/// A limit whose colour code is already present replaces the stored one.
		/// </summary>
		public virtual void addNodeColorCapacity(NodeColorLimit b)
		{
			this.nodeColorCapacityMap.put(Integer.valueOf(b.GetColorCode()), b);
		}

		public virtual void setIsAvailableForStay(bool b)
		{
			int num = b ? 1 : 0;
			this.isAvailableForStay = (num != 0);
		}

		public virtual void setIsClosedRoute(bool b)
		{
			int num = b ? 1 : 0;
			this.hwe = (num != 0);
		}

		/// <summary>
		/// Returns false and keeps the previous value for null or negative input; zero is accepted.
		/// </summary>
		public virtual bool setLocalFlexTime(Duration d)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.idleTimeReductionTime = d;
			return true;
		}

		public virtual bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration d)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.postTimeReductionTime = d;
			return true;
		}

		public virtual bool setLocalMaxPillarAfterHoursTime(Duration d)
		{
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.maxPillarEndOverTime = d;
			return true;
		}

		/// <summary>
		/// The flag b is stored only when d is accepted; on rejection both fields keep their
		/// earlier values.
		/// </summary>
		public virtual bool setLocalMaxRouteStartReductionTime(Duration d, bool b)
		{
			int num = b ? 1 : 0;
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.localMaxStartReductionTime = d;
			this.isOnlyUsedForDriving = (num != 0);
			return true;
		}

		/// <summary>
		/// Follows the same rule as setLocalMaxRouteStartReductionTime, but for the pillar fields.
		/// </summary>
		public virtual bool setLocalMaxRouteStartReductionTimePillar(Duration d, bool b)
		{
			int num = b ? 1 : 0;
			if (d == null || d.isNegative())
			{
				return false;
			}
			this.localMaxStartReductionTimePillar = d;
			this.isOnlyUsedForDrivingPillar = (num != 0);
			return true;
		}

		/// <summary>
		/// The stored value is read back only while a route start reduction time is set; see
		/// isLocalReductionTimeIncludedInWorkingTime.
		/// </summary>
		public virtual void setLocalReductionTimeIsIncludedInWorkingTime(bool b)
		{
			int num = b ? 1 : 0;
			this.isReductionTimeIncludedInTotalWorkingTime = (num != 0);
		}

		/// <summary>
		/// Needs both arguments and a cycle of at least 172800 seconds (48 hours). Otherwise
		/// nothing changes and no error is raised, so a 47-hour cycle is ignored.
		/// </summary>
		public virtual void setLocalStayOutCycleDefinition(Duration d, LocalDate ld)
		{
			if (d != null && ld != null && d.getSeconds() >= 172800L)
			{
				this.localStayCycleOptional = d;
				this.localStayCycleStartOptional = ld;
			}
		}

		/// <summary>
		/// Takes the window straight from two zoned date-times; no limits are set.
		/// </summary>
		public WorkingHours(ZonedDateTime zdt1, ZonedDateTime zdt2)
			: base(zdt1, zdt2)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		public WorkingHours(Instant i1, Instant i2, ZoneId zi)
			: base(i1, i2, zi)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		/// <summary>
		/// Builds the new instance from this window's begin, end and zone, then takes every other
		/// setting from this one.
		/// </summary>
		public override IWorkingHours copy()
		{
			WorkingHours workingHours = new WorkingHours(getTimeWindow().getBegin(), getTimeWindow().getEnd(), getTimeWindow().getZoneId());
			// The target starts with empty lists and maps, so the addAll and put calls in
			// takeOverProperties leave it holding exactly the source's entries.
			takeOverProperties(this, workingHours);
			return workingHours;
		}

		/// <summary>
		/// Copies every setting but the window from source onto target. Constraints, colour limits
		/// and the depot are shared; type qualifications are copied into new ones.
		/// </summary>
		private static IWorkingHours takeOverProperties(WorkingHours source, WorkingHours target)
		{
			target.isAvailableForStay = source.isAvailableForStay;
			target.maxHours = source.maxHours;
			target.maxDistance = source.maxDistance;
			target.hwe = source.hwe;
			target.localStayCycleOptional = source.localStayCycleOptional;
			target.localStayCycleStartOptional = source.localStayCycleStartOptional;
			target.localMaxStartReductionTime = source.localMaxStartReductionTime;
			target.localMaxStartReductionTimePillar = source.localMaxStartReductionTimePillar;
			target.isReductionTimeIncludedInTotalWorkingTime = source.isReductionTimeIncludedInTotalWorkingTime;
			target.isOnlyUsedForDriving = source.isOnlyUsedForDriving;
			target.isOnlyUsedForDrivingPillar = source.isOnlyUsedForDrivingPillar;
			target.idleTimeReductionTime = source.idleTimeReductionTime;
			target.maxPillarEndOverTime = source.maxPillarEndOverTime;
			target.postTimeReductionTime = source.postTimeReductionTime;
			target.depot = source.depot;
			// The lists receive the same constraint objects. Changing a constraint in one instance
			// shows in both, while adding to one list does not change the other.
			target.wohConstraints.addAll(source.wohConstraints);
			target.wohMultiConstraints.addAll(source.wohMultiConstraints);
			// Each limit goes through addNodeColorCapacity and is keyed again by its colour code.
			source.nodeColorCapacityMap.values().forEach(new WorkingHours.NodeColorCapacityConsumer(target));
			Iterator iterator = source.qualifications.values().iterator();
			while (iterator.hasNext())
			{
				object q = iterator.next();
				// Only these two qualification classes are rebuilt; any other qualification object
				// is put into the target as it is.
				if (q is TypeQualification)
				{
					// The new qualification receives each of the source's types through
					// AddTypeConsumer, so edits to the copy's types leave the source untouched.
					TypeQualification copied = new TypeQualification();
					((TypeQualification)q).getTypes().forEach(new WorkingHours.AddTypeConsumer(copied));
					q = copied;
				}
				else if (q is TypeWithExpertiseQualification)
				{
					// Each TypeWithExpertise is added again by type, level and min flag through
					// AddExpertiseConsumer.
					TypeWithExpertiseQualification copied = new TypeWithExpertiseQualification();
					((TypeWithExpertiseQualification)q).getTypes().forEach(new WorkingHours.AddExpertiseConsumer(copied));
					q = copied;
				}
				// addQualification keys the result by its class, which is the same key the source
				// used.
				target.addQualification((global::com.draravan.jopt.member.unit.condition.IQualification)q);
			}
			return target;
		}

		/// <summary>
		/// Apart from the defaults and copying, this is the only place maxDistance is written. 0.0
		/// is allowed and any negative value throws.
		/// </summary>
		private void setMaxDistanceKm(double d)
		{
			if (d < 0.0)
			{
				string message = "Max distance cannot be smaller than zero.";
				throw new IllegalStateException(message);
			}
			this.maxDistance = d;
		}

		/// <summary>
		/// Follows the same rule for maxHours: 0.0 is allowed and any negative value throws
		/// IllegalStateException.
		/// </summary>
		private void setMaxHours(double d)
		{
			if (d < 0.0)
			{
				string message = "Max working time cannot be smaller than zero.";
				throw new IllegalStateException(message);
			}
			this.maxHours = d;
		}

		/// <summary>
		/// The window ends at zdt plus d, and d also becomes the working-time limit in fractional
		/// hours: 8 h 30 min gives a window of that length and a maxHours of 8.5. A negative d
		/// throws after the base constructor has run.
		/// </summary>
		public WorkingHours(ZonedDateTime zdt, Duration d)
			: base(zdt, zdt.plus(d))
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
			// Must follow the -1.0 default above, or the limit would be reset.
			this.setMaxHours((double)d.getSeconds() / 3600.0);
		}

		/// <summary>
		/// Passes the begin, end and zone of tw to the base; this class stores no reference to tw.
		/// </summary>
		public WorkingHours(TimeWindow tw)
			: base(tw.getBegin(), tw.getEnd(), tw.getZoneId())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		/// <summary>
		/// The two longs go to the base together with the zone, unchanged.
		/// </summary>
		public WorkingHours(long l1, long l2, ZoneId zi)
			: base(l1, l2, zi)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(GregorianCalendar gc1, GregorianCalendar gc2)
			: base(gc1, gc2)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(LocalDateTime ldt1, LocalDateTime ldt2)
			: base(ldt1, ldt2)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(Instant i1, Instant i2)
			: base(i1.toEpochMilli(), i2.toEpochMilli())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(Range r)
			: base((Instant)r.lowerEndpoint(), (Instant)r.upperEndpoint())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(long l1, long l2)
			: base(l1, l2)
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
		}

		[System.Obsolete]
		public WorkingHours(Instant i1, Instant i2, Duration d, Quantity q)
			: base(i1.toEpochMilli(), i2.toEpochMilli())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
			this.setMaxHours((double)d.toHours());
			this.setMaxDistanceKm(q.to(MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
		}

		[System.Obsolete]
		public WorkingHours(Instant i1, Instant i2, Optional o1, Optional o2)
			: base(i1.toEpochMilli(), i2.toEpochMilli())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
			o1.ifPresent(new WorkingHours.MaxHoursDurationConsumer(this));
			o2.ifPresent(new WorkingHours.MaxDistanceMeasureConsumer(this));
		}

		[System.Obsolete]
		public WorkingHours(Range r, Duration d, Quantity q)
			: base((Instant)r.lowerEndpoint(), (Instant)r.upperEndpoint())
		{
			this.isAvailableForStay = true;
			this.maxHours = -1.0;
			this.maxDistance = -1.0;
			this.hwe = true;
			this.localStayCycleOptional = null;
			this.localStayCycleStartOptional = null;
			this.localMaxStartReductionTime = null;
			this.isReductionTimeIncludedInTotalWorkingTime = false;
			this.isOnlyUsedForDriving = true;
			this.idleTimeReductionTime = null;
			this.maxPillarEndOverTime = null;
			this.postTimeReductionTime = null;
			this.wohConstraints = new ArrayList();
			this.wohMultiConstraints = new ArrayList();
			this.nodeColorCapacityMap = new HashMap();
			this.qualifications = new HashMap();
			this.depot = null;
			this.setMaxHours((double)d.toHours());
			this.setMaxDistanceKm(q.to(MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
		}

		public virtual bool getIsAvailableForStay()
		{
			return this.isAvailableForStay;
		}

		/// <summary>
		/// Always reports wohFlavour, including for any subclass that does not override this
		/// method.
		/// </summary>
		public override IDutyHours.DutyHoursFlavour getFlavour()
		{
			return IDutyHours.DutyHoursFlavour.wohFlavour;
		}

		/// <summary>
		/// Stores fractional hours, so 90 minutes becomes 1.5. Null is ignored and keeps the
		/// current limit; a negative duration throws.
		/// </summary>
		public virtual void setMaxWorkingTime(Duration d)
		{
			if (d != null)
			{
				this.setMaxHours((double)d.getSeconds() / 3600.0);
			}
		}

		/// <summary>
		/// Truncates to whole hours, so 90 minutes becomes 1.0, not 1.5 as with setMaxWorkingTime.
		/// </summary>
		[System.Obsolete]
		public virtual void setMaxHours(Duration d)
		{
			if (d != null)
			{
				this.setMaxHours((double)d.toHours());
			}
		}

		/// <summary>
		/// Returns -1.0 while no limit has been set.
		/// </summary>
		public virtual double getMaxHours()
		{
			return this.maxHours;
		}

		/// <summary>
		/// Null is ignored; otherwise the quantity is converted to kilometres, so 12500 metres
		/// gives 12.5.
		/// </summary>
		public virtual void setMaxDistance(Quantity q)
		{
			if (q != null)
			{
				this.setMaxDistanceKm(q.to(MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
			}
		}

		public virtual double getMaxDistanceKm()
		{
			return this.maxDistance;
		}

		public virtual bool isClosedRoute()
		{
			return this.hwe;
		}

		/// <summary>
		/// Empty until setLocalStayOutCycleDefinition accepts a cycle. The start date is set at the
		/// same moment, so this getter and the start-date getter are either both empty or both
		/// present.
		/// </summary>
		public virtual Optional getLocalStayOutCycle()
		{
			if (this.localStayCycleOptional != null)
			{
				return Optional.of(this.localStayCycleOptional);
			}
			return Optional.empty();
		}

		public virtual Optional getLocalStayOutCycleStart()
		{
			if (this.localStayCycleStartOptional != null)
			{
				return Optional.of(this.localStayCycleStartOptional);
			}
			return Optional.empty();
		}

		public virtual Optional isLocalReductionTimeOnlyUsedForDriving()
		{
			if (this.localMaxStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Boolean.valueOf(this.isOnlyUsedForDriving));
		}

		public virtual Optional isLocalReductionTimeOnlyUsedForDrivingPillar()
		{
			if (this.localMaxStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(Boolean.valueOf(this.isOnlyUsedForDrivingPillar));
		}

		/// <summary>
		/// Present when either route start reduction time is set, the normal one or the pillar one.
		/// </summary>
		public virtual Optional isLocalReductionTimeIncludedInWorkingTime()
		{
			if (this.localMaxStartReductionTime == null && this.localMaxStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(Boolean.valueOf(this.isReductionTimeIncludedInTotalWorkingTime));
		}

		/// <summary>
		/// Reports milliseconds: a reduction time of 15 minutes gives 900000.
		/// </summary>
		public virtual Optional getLocalMaxRouteStartReductionTimeMillis()
		{
			if (this.localMaxStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.localMaxStartReductionTime.toMillis()));
		}

		public virtual Optional getLocalMaxRouteStartReductionTimeMillisPillar()
		{
			if (this.localMaxStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.localMaxStartReductionTimePillar.toMillis()));
		}

		public virtual Optional getLocalFlexTimeMillis()
		{
			if (this.idleTimeReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.idleTimeReductionTime.toMillis()));
		}

		public virtual Optional getLocalMaxFreePostWorkDrivingTerminationTimeMillis()
		{
			if (this.postTimeReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.postTimeReductionTime.toMillis()));
		}

		public virtual Optional getLocalMaxPillarAfterHoursTime()
		{
			if (this.maxPillarEndOverTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(this.maxPillarEndOverTime.toMillis()));
		}

		public virtual List getConstraints()
		{
			return this.wohConstraints;
		}

		public virtual List getMultiConstraints()
		{
			return this.wohMultiConstraints;
		}

		/// <summary>
		/// True once any colour limit has been added.
		/// </summary>
		public virtual bool isNodeColorCodingInUse()
		{
			if (!this.nodeColorCapacityMap.isEmpty())
			{
				return true;
			}
			return false;
		}

		public virtual Map getNodeColorCapacityMap()
		{
			return this.nodeColorCapacityMap;
		}

		/// <summary>
		/// Returns a live key view of the map, so it follows later additions.
		/// </summary>
		public virtual Set getPresentColorCodes()
		{
			return this.nodeColorCapacityMap.keySet();
		}

		/// <summary>
		/// Empty when no limit was added for that colour code.
		/// </summary>
		public virtual Optional getColorCapacityItemByColorCode(int i)
		{
			return Optional.ofNullable(this.nodeColorCapacityMap.get(Integer.valueOf(i)));
		}

		// Mirrors AbstractNode.addQualification: one qualification per concrete class, a later one replaces it.
		public virtual void addQualification(global::com.draravan.jopt.member.unit.condition.IQualification iq)
		{
			if (iq == null)
			{
				return;
			}
			// getClass yields the exact runtime class, so a subclass instance gets its own entry
			// next to an instance of its base class.
			this.qualifications.put(global::java.lang.Object.instancehelper_getClass(iq), iq);
		}

		public virtual Map getQualifications()
		{
			return this.qualifications;
		}

		/// <summary>
		/// Null is accepted and clears the depot.
		/// </summary>
		public virtual void setResourceDepot(IResourceDepot ird)
		{
			this.depot = ird;
		}

		public virtual Optional getResourceDepot()
		{
			return Optional.ofNullable(this.depot);
		}

		/// <summary>
		/// Hidden from editors. It returns the result of copy, which is what IDutyHours.copy hands
		/// out.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IDutyHours GetDutyHoursBase()
		{
			return this.copy();
		}

		/// <summary>
		/// Adapter that passes a present Optional's Duration to setMaxHoursFromSeconds; andThen
		/// uses the interface's default chaining.
		/// </summary>
		private sealed class MaxHoursSecondsConsumer : Consumer
		{
			private readonly WorkingHours owner;

			internal MaxHoursSecondsConsumer(WorkingHours owner)
			{
				this.owner = owner;
			}

			public void accept(object o)
			{
				this.owner.setMaxHoursFromSeconds((Duration)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adapter that passes a present Optional's Quantity to setMaxDistanceFromQuantity.
		/// </summary>
		private sealed class MaxDistanceQuantityConsumer : Consumer
		{
			private readonly WorkingHours owner;

			internal MaxDistanceQuantityConsumer(WorkingHours owner)
			{
				this.owner = owner;
			}

			public void accept(object o)
			{
				this.owner.setMaxDistanceFromQuantity((Quantity)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Passes each NodeColorLimit from the source map to the target's addNodeColorCapacity
		/// during takeOverProperties.
		/// </summary>
		private sealed class NodeColorCapacityConsumer : Consumer
		{
			private readonly IWorkingHours target;

			internal NodeColorCapacityConsumer(IWorkingHours target)
			{
				this.target = target;
			}

			public void accept(object o)
			{
				this.target.addNodeColorCapacity((NodeColorLimit)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Passes a Duration to setMaxHoursFromWholeHours; the obsolete Optional constructor uses
		/// it.
		/// </summary>
		private sealed class MaxHoursDurationConsumer : Consumer
		{
			private readonly WorkingHours owner;

			internal MaxHoursDurationConsumer(WorkingHours owner)
			{
				this.owner = owner;
			}

			public void accept(object o)
			{
				this.owner.setMaxHoursFromWholeHours((Duration)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Passes a Quantity to setMaxDistanceFromMeasure.
		/// </summary>
		private sealed class MaxDistanceMeasureConsumer : Consumer
		{
			private readonly WorkingHours owner;

			internal MaxDistanceMeasureConsumer(WorkingHours owner)
			{
				this.owner = owner;
			}

			public void accept(object o)
			{
				this.owner.setMaxDistanceFromMeasure((Quantity)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Feeds each type string to addTypeIfMissing, which skips strings the qualification
		/// already holds.
		/// </summary>
		private sealed class AddTypeIfMissingConsumer : Consumer
		{
			private readonly TypeQualification qualification;

			internal AddTypeIfMissingConsumer(TypeQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object o)
			{
				WorkingHours.addTypeIfMissing(this.qualification, (string)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each type string without a check; takeOverProperties uses it to fill a fresh
		/// TypeQualification.
		/// </summary>
		private sealed class AddTypeConsumer : Consumer
		{
			private readonly TypeQualification qualification;

			internal AddTypeConsumer(TypeQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object o)
			{
				this.qualification.addType((string)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Feeds each TypeWithExpertise to addTypeWithExpertiseIfMissing.
		/// </summary>
		private sealed class AddExpertiseIfMissingConsumer : Consumer
		{
			private readonly TypeWithExpertiseQualification qualification;

			internal AddExpertiseIfMissingConsumer(TypeWithExpertiseQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object o)
			{
				WorkingHours.addTypeWithExpertiseIfMissing(this.qualification, (TypeWithExpertise)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each TypeWithExpertise unconditionally through addTypeWithExpertise; used when
		/// copying qualifications.
		/// </summary>
		private sealed class AddExpertiseConsumer : Consumer
		{
			private readonly TypeWithExpertiseQualification qualification;

			internal AddExpertiseConsumer(TypeWithExpertiseQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object o)
			{
				WorkingHours.addTypeWithExpertise(this.qualification, (TypeWithExpertise)o);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
