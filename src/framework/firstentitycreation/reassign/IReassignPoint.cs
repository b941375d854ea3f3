/*
 * Declares the state kept for one reassignment point: arrival and departure times, a joined cost
 * and an original joined cost, the visited resource and its working-hour index, route and element
 * indices, validity with a disqualifier, violation metrics before and after injection, and detail
 * items for the injected and subsequent nodes. Static helpers hhm, hhn and hho build the Instant
 * and Range views from the millisecond accessors. The nested Disqualifier enum supplies the three
 * values a point's disqualifier can take.
 */
namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	/// <summary>
	/// Extends java.io.Serializable, so implementations can be written with Java serialization.
	/// </summary>
	public interface IReassignPoint
		: global::java.io.Serializable.__Interface
	{
		global::java.time.Instant getArrivalTime();

		/// <summary>
		/// Obsolete millisecond form of the arrival time; hhm reads it to build the arrival
		/// Instant.
		/// </summary>
		[global::System.Obsolete]
		long getArrivalTimeMillis();

		global::java.time.Instant getDepartureTime();

		/// <summary>
		/// Obsolete millisecond form of the departure time; hhn reads it under exactly this name to
		/// build the departure Instant.
		/// </summary>
		[global::System.Obsolete]
		long getDepatureTimeMillis();

		/// <summary>
		/// The joined cost and the original joined cost have separate setters, so the first value
		/// can be kept while the joined cost is changed.
		/// </summary>
		double getJoinedCost();

		void setJoinedCost(double d);

		void invokeInjectedNodeDetails(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		double getOriginalJoinedCost();

		void setOriginalJoinedCost(double d);

		global::com.draravan.jopt.member.unit.resource.IResource getCurrentVisitingResource();

		void setCurrentVisitingResource(global::com.draravan.jopt.member.unit.resource.IResource ir);

		/// <summary>
		/// hho builds this as a Guava closed-open range from the arrival Instant to the departure
		/// Instant.
		/// </summary>
		global::com.google.common.collect.Range getTimeRange();

		[global::System.Obsolete]
		long getDurationTimeMillis();

		[global::System.Obsolete]
		global::com.draravan.jopt.member.unit.node.INode getInjectedNode();

		[global::System.Obsolete]
		long getIdleTimeMillis();

		[global::System.Obsolete]
		double getTransitionDistanceMeter();

		[global::System.Obsolete]
		long getTransitionTimeMillis();

		void setCurrentVisitingResourceWorkingHourIndex(int i);

		int getCurrentVisitingResourceWorkingHourIndex();

		/// <summary>
		/// Violation metrics are stored in two slots, one for after injection and one set by
		/// setViolationSummaryBeforeInjection, so both states can be compared on the same point.
		/// </summary>
		void setViolationSummaryAfterInjection(global::com.draravan.jopt.member.unit.violation.IViolationMetrics summary);

		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummaryAfterInjection();

		void setWouldBeFirstItem(bool b);

		void setWouldBeLastItem(bool b);

		bool getWouldBeLastItem();

		bool getWouldBeFirstItem();

		void invokeSubseqeuntNodeDetailsOld(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		void invokeSubsequentNodeDetailsNew(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getInjectedNodeDetailItem();

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getSubsequentNodeDetailItemBeforeInjection();

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getSubsequentNodeDetailItemAfterInjection();

		void setViolationSummaryBeforeInjection(global::com.draravan.jopt.member.unit.violation.IViolationMetrics summary);

		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummaryBeforeInjection();

		/// <summary>
		/// Validity and the disqualifier have separate setters; nothing in this interface ties one
		/// to the other.
		/// </summary>
		void setIsValid(bool b);

		void setDisqualifier(global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier irpd);

		global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier getDisqualifier();

		bool isValid();

		void setRouteIndex(int i);

		int getRouteIndex();

		void setElemetInterRouteIndex(int i);

		int getElemetInterRouteIndex();

		void setInjectedNodeViolations(global::java.util.List l);

		global::java.util.List getInjectedNodeViolations();

		// Bodies of the interface's default time accessors, which implementers delegate to.
		public static global::java.time.Instant hhm(IReassignPoint point)
		{
			// Each call reads the obsolete millisecond accessor again. For example, an arrival of
			// 90 000 ms gives the Instant 90 seconds after the epoch.
			return global::java.time.Instant.ofEpochMilli(point.getArrivalTimeMillis());
		}

		public static global::java.time.Instant hhn(IReassignPoint point)
		{
			// Mirrors hhm for departure. A value of 0 ms maps to the epoch itself.
			return global::java.time.Instant.ofEpochMilli(point.getDepatureTimeMillis());
		}

		public static global::com.google.common.collect.Range hho(IReassignPoint point)
		{
			// Guava's closedOpen includes the arrival and excludes the departure. Equal times give
			// an empty range, and a departure before the arrival makes it throw
			// IllegalArgumentException. For arrival 1 000 ms and departure 5 000 ms, the range
			// holds instants from 1 000 ms up to, but not including, 5 000 ms.
			return global::com.google.common.collect.Range.closedOpen(point.getArrivalTime(), point.getDepartureTime());
		}

		/// <summary>
		/// A Java-style enum built on java.lang.Enum, with three constants whose ordinals follow
		/// declaration order: INJECTION_PICKER 0, LOCKDOWN 1, NOT_DISQUALIFIED 2.
		/// </summary>
		[global::System.Serializable]
		public sealed class Disqualifier
			: global::java.lang.Enum
		{
			/// <summary>
			/// Backing fields are assigned once by the static constructor and exposed through the
			/// upper-case properties below.
			/// </summary>
			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier InjectionPickerValue;

			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier LockdownValue;

			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier NotDisqualifiedValue;

			/// <summary>
			/// Holds the same three constants in ordinal order. It stays private so values() can
			/// hand out copies.
			/// </summary>
			private static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[] allValues;

			/// <summary>
			/// The class declares an explicit static constructor, so calling this empty method is
			/// enough to make the runtime run that constructor and create the constants.
			/// </summary>
			public static void EnsureInitialized()
            {
            }

			/// <summary>
			/// Only the static constructor calls this, so the three constants are the only
			/// instances. The name and ordinal feed java.lang.Enum's name(), ordinal() and valueOf
			/// lookup.
			/// </summary>
			private Disqualifier(string name, int ordinal) : base(name, ordinal)
            {
			}

			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[] values()
            {
				// Returns a fresh copy each time, so a caller that overwrites an element cannot
				// change the shared array.
				return (global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[])global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.allValues.Clone();
			}

			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier valueOf(string str)
            {
				// Matches the exact constant name: "LOCKDOWN" returns the LOCKDOWN constant. A
				// differently cased or unknown name makes java.lang.Enum.valueOf throw
				// IllegalArgumentException.
				return (global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier>.Value, str);
			}

			/// <summary>
			/// The constants are created first and then gathered into allValues. Until this runs,
			/// every field above is null.
			/// </summary>
			static Disqualifier()
            {
				InjectionPickerValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("INJECTION_PICKER", 0);
				LockdownValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("LOCKDOWN", 1);
				NotDisqualifiedValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("NOT_DISQUALIFIED", 2);
				allValues = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[]
				{
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.InjectionPickerValue,
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.LockdownValue,
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.NotDisqualifiedValue
				};
			}

			/// <summary>
			/// Each property returns the shared instance, so identical references are returned on
			/// every read and reference comparison works.
			/// </summary>
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier INJECTION_PICKER
			{
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.InjectionPickerValue;
				}
			}

			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier LOCKDOWN
			{
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.LockdownValue;
				}
			}

			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier NOT_DISQUALIFIED
			{
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.NotDisqualifiedValue;
				}
			}
		}
	}
}
