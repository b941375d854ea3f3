/*
 * Defines the read-only record of one element's visit within a route and the status attached to
 * it. It covers which element was visited, the visit's times and deviations, load change, optional
 * depots before and after the visit, and a schedule status. The interface also extends the Java
 * Serializable and Cloneable interfaces. The nested ScheduleStatus is a Java-style enum class: its
 * static constructor creates five singleton instances, and values(), valueOf and the static
 * properties all hand out those same objects. A plain .NET enum mirrors the same five names in the
 * same order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	#region Interfaces

	/// <summary>
	/// The Implements attribute lists the same two Java interfaces the declaration extends, so both
	/// views of the type agree on what implementers must also be.
	/// </summary>
	[Implements(new string[] {
		"java.io.Serializable",
		"java.lang.Cloneable"})]
	[SourceFile((string) null)]
	public interface ILogicRouteElementDetailItem : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		com.draravan.jopt.member.unit.IOptimizationElement getElement();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getArrivalTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		int getChoosenOpeningHoursIndex();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		int getChoosenWorkingHoursIndex();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getDepatureTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getDurationTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getEarlyDeviation();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getIdleTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getLateDeviation();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		double[] getLoadChange();

		// Per its Signature attribute, the Optional holds an INodeDepot, so a missing depot is an
		// empty Optional rather than null.
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		java.util.Optional getNodeDepotAfterVisit();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		java.util.Optional getNodeDepotBeforeVisit();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		ScheduleStatus getScheduleStatus();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		double getTransitionDistance();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getTransitionTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		string getVisitorId();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		long getWhiteSpaceIdleTime();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		bool isUnlocatedIdleTime();

		// Only the five static instances exist, so two statuses can be compared by reference;
		// their ordinals run 0 to 4 in declaration order.
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Implements(new string[] {
			"java.io.Serializable"})]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem$ScheduleStatus;>;")]
		[Serializable]
		[SourceFile((string) null)]
		[InnerClass(null, Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public sealed class ScheduleStatus : java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ILogicRouteElementDetailItem.ScheduleStatus UnknownStatus;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ILogicRouteElementDetailItem.ScheduleStatus EarlyStatus;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ILogicRouteElementDetailItem.ScheduleStatus IdleStatus;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ILogicRouteElementDetailItem.ScheduleStatus InTimeStatus;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static ILogicRouteElementDetailItem.ScheduleStatus LateStatus;

			// Holds the five instances in ordinal order and is shared by every call; values()
			// never returns it directly.
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static ILogicRouteElementDetailItem.ScheduleStatus[] allValues;

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			[LineNumberTable(new byte[] {
				203, 103, 162, 103, 162, 103, 162, 103,
				162, 103, 162, 231})]
			static ScheduleStatus()
			{
				// The string is the name that valueOf matches and name() returns, and the int is
				// the ordinal; these five calls, allValues and __Enum must keep the same order.
				UnknownStatus = new ILogicRouteElementDetailItem.ScheduleStatus("UNKNOWN", 0);
				EarlyStatus = new ILogicRouteElementDetailItem.ScheduleStatus("EARLY", 1);
				IdleStatus = new ILogicRouteElementDetailItem.ScheduleStatus("IDLE", 2);
				InTimeStatus = new ILogicRouteElementDetailItem.ScheduleStatus("INTIME", 3);
				LateStatus = new ILogicRouteElementDetailItem.ScheduleStatus("LATE", 4);
				// Built only after all five fields are assigned, so the array never holds a null
				// entry.
				allValues = new ILogicRouteElementDetailItem.ScheduleStatus[] { UnknownStatus, EarlyStatus, IdleStatus, InTimeStatus, LateStatus };
			}

			[Modifiers(Modifiers.Private)]
			[LineNumberTable(105)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()V")]
			private ScheduleStatus(string b, int c)
				: base(b, c)
			{
				GC.KeepAlive(this);
			}

			[Modifiers(Modifiers.Public | Modifiers.Static)]
			[LineNumberTable(new byte[] {
				161, 112, 255, 2, 69, 113
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ScheduleStatus[] values()
			{
				// Each call returns a fresh copy, so a caller that overwrites index 0 changes
				// neither allValues nor what later calls return.
				return (ScheduleStatus[]) allValues.Clone();
			}

			[Modifiers(Modifiers.Public | Modifiers.Static)]
			[LineNumberTable(new byte[] {
				161, 121, 255, 2, 69, 113
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ScheduleStatus valueOf(string str)
			{
				// Java's Enum.valueOf matches the exact constant name, so "INTIME" finds
				// InTimeStatus but "InTimeStatus" throws IllegalArgumentException, and a null name
				// throws NullPointerException.
				return (ScheduleStatus) java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ILogicRouteElementDetailItem.ScheduleStatus>.Value, (string) str);
			}

			// These properties give .NET callers the same instances as the internal fields and are
			// hidden from the Java side, so both sides see one set of objects.
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ScheduleStatus UNKNOWN
			{
				[HideFromJava]
				get
				{
					return ILogicRouteElementDetailItem.ScheduleStatus.UnknownStatus;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ScheduleStatus EARLY
			{
				[HideFromJava]
				get
				{
					return ILogicRouteElementDetailItem.ScheduleStatus.EarlyStatus;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ScheduleStatus IDLE
			{
				[HideFromJava]
				get
				{
					return ILogicRouteElementDetailItem.ScheduleStatus.IdleStatus;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ScheduleStatus INTIME
			{
				[HideFromJava]
				get
				{
					return ILogicRouteElementDetailItem.ScheduleStatus.InTimeStatus;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static ScheduleStatus LATE
			{
				[HideFromJava]
				get
				{
					return ILogicRouteElementDetailItem.ScheduleStatus.LateStatus;
				}
			}

			// With C# default numbering, UNKNOWN is 0 through LATE at 4, so a member's integer
			// value equals the ordinal of the matching ScheduleStatus instance.
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				UNKNOWN,
				EARLY,
				IDLE,
				INTIME,
				LATE
			}
		}
	}

	#endregion
}
