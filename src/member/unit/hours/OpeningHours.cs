/*
 * Models opening hours as an access time window, kept by the base class, plus a list of service
 * windows stored as millisecond offset pairs and a solo flag. The constructor that takes an access
 * window and service windows passes the service windows through TimeWindow.validateOverlapAndSort,
 * then maps each one through OffsetFunction to toServiceHoursOffset, and stores the resulting
 * list. The solo constructor stores one offset pair covering the whole span and sets the flag
 * instead. copy rebuilds the window and then calls takeOverProperties, which hands the same offset
 * list object to the new instance.
 */
using System;

namespace com.draravan.jopt.member.unit.hours
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.hours.IOpeningHours" })]
	[global::IKVM.Attributes.SourceFile(null)]
	[global::System.Serializable]
	public partial class OpeningHours : AbstractDutyHours, IOpeningHours, IDutyHours, java.io.Serializable.__Interface, java.lang.Comparable
	{
		// Has an empty body. Because the class has a static constructor, calling this static
		// method makes sure that constructor, and so AbstractDutyHours.InitializeDutyHours, has
		// run first.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void TouchStatics()
		{
		}

		// Starts false in every constructor. Only applyAsSoloAccessHours, setIsSoloAccessHour and
		// takeOverProperties change it.
		private bool soloAccessHour;

		// Each pair holds a service window's distance in milliseconds from the access begin and
		// from the access end. Each constructor except the serialization one starts it as an empty
		// ArrayList.
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
		private global::java.util.List serviceHoursOffsets;
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed partial class OffsetFunction : java.util.function.Function
		{
			/// <summary>
			/// Holds the access window so that every service window in the stream is measured
			/// against that same window by toServiceHoursOffset.
			/// </summary>
			private readonly TimeWindow accessWindow;

			internal OffsetFunction(TimeWindow accessWindow)
			{
				this.accessWindow = accessWindow;
			}

			/// <summary>
			/// Casts the stream element to TimeWindow, so an element of any other type throws a
			/// cast exception.
			/// </summary>
			public object apply(object serviceWindow)
			{
				return OpeningHours.toServiceHoursOffset(accessWindow, (TimeWindow)serviceWindow);
			}
			/// <summary>
			/// Forwards to the shared default implementation of compose.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
			}
			/// <summary>
			/// Forwards to the shared default implementation of andThen.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
			}
		}
		// Creates a window with no service offsets and not solo.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.time.Instant i1, global::java.time.Instant i2, global::java.time.ZoneId zi)
		: base(i1, i2, zi)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Goes through an int, but the net effect is a plain copy of the argument.
		public virtual void setIsSoloAccessHour(bool is_solo_access_hour)
		{
			int i = is_solo_access_hour ? 1 : 0;
			soloAccessHour = i != 0;
		}

		// Stores the given reference as it is, with no copy and no checks. Later changes made
		// through that list show up here.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;)V")]
		public virtual void setServiceHoursOffsets(global::java.util.List serviceHoursOffsets)
		{
			this.serviceHoursOffsets = serviceHoursOffsets;
		}

		// The base class is built first, and the offsets are derived afterwards. Any service
		// window outside the access window, or in another zone, makes construction throw
		// InvalidElementCreationException.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/hours/TimeWindow;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::com.draravan.jopt.member.unit.hours.TimeWindow time_window, global::java.util.List service_windows)
		: base(time_window)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
			// Replaces the empty list set on the line above with the computed offsets.
			applyServiceHours(time_window, service_windows);
		}

		// Streams whatever TimeWindow.validateOverlapAndSort returns, so the offset order follows
		// that result. The collected list replaces any earlier offsets.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/hours/TimeWindow;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void applyServiceHours(global::com.draravan.jopt.member.unit.hours.TimeWindow accessWindow, global::java.util.List serviceWindows)
		{
			global::java.util.List offsets = (global::java.util.List)(object)((global::java.util.Collection)global::com.draravan.jopt.member.unit.hours.TimeWindow.validateOverlapAndSort(serviceWindows)).stream().map((java.util.function.Function)(object)new OpeningHours.OffsetFunction(accessWindow)).collect(java.util.stream.Collectors.toList());
			setServiceHoursOffsets(offsets);
		}

		// Builds a fresh window from begin, end and zone, then copies the flag and the offset list
		// reference. Both objects therefore share one list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.hours.IOpeningHours copy()
		{
			OpeningHours result = new OpeningHours(getTimeWindow().getBegin(), getTimeWindow().getEnd(), getTimeWindow().getZoneId());
			takeOverProperties((global::com.draravan.jopt.member.unit.hours.IOpeningHours)(object)this, (global::com.draravan.jopt.member.unit.hours.IOpeningHours)(object)result);
			return (global::com.draravan.jopt.member.unit.hours.IOpeningHours)(object)result;
		}

		// A service boundary equal to an access boundary is allowed and gives an offset of 0, so
		// both offsets are never negative. The zone check comes last, so a window that also breaks
		// a time bound reports the time error.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4106)]
		private static global::org.apache.commons.lang3.tuple.Pair toServiceHoursOffset(global::com.draravan.jopt.member.unit.hours.TimeWindow accessWindow, global::com.draravan.jopt.member.unit.hours.TimeWindow serviceWindow)
		{
			if (accessWindow.getBegin().isAfter(serviceWindow.getBegin()))
			{
				string msg = "AccessHours begin cannot be after serviceHours begin";
				throw new global::com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(msg);
			}
			if (accessWindow.getEnd().isBefore(serviceWindow.getEnd()))
			{
				string msg = "AccessHours end cannot be before serviceHours end";
				throw new global::com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(msg);
			}
			if (!accessWindow.getZoneId().equals((object)serviceWindow.getZoneId()))
			{
				string msg = "AccessHours and ServiceHours need to share a time zone.";
				throw new global::com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(msg);
			}
			// For example, access 08:00–18:00 and service 09:00–17:00 give begin offset 3,600,000
			// and end offset 3,600,000.
			long offset_begin = serviceWindow.getBegin().toEpochMilli() - accessWindow.getBegin().toEpochMilli();
			long offset_end = accessWindow.getEnd().toEpochMilli() - serviceWindow.getEnd().toEpochMilli();
			return global::org.apache.commons.lang3.tuple.Pair.of(global::java.lang.Long.valueOf(offset_begin), global::java.lang.Long.valueOf(offset_end));
		}

		// Casts target to OpeningHours, so any other IOpeningHours implementation throws an
		// invalid cast. The target receives the source's list object itself, not a copy.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.member.unit.hours.IOpeningHours takeOverProperties(global::com.draravan.jopt.member.unit.hours.IOpeningHours source, global::com.draravan.jopt.member.unit.hours.IOpeningHours target)
		{
			((OpeningHours)(object)target).setServiceHoursOffsets(source.getServiceHoursOffsets());
			((OpeningHours)(object)target).setIsSoloAccessHour(source.isSoloAccessHour());
			return target;
		}

		// Kept for older callers. It sets the same defaults as the other plain constructors.
		[global::IKVM.Attributes.Signature("(Ljava/util/GregorianCalendar;Ljava/util/GregorianCalendar;)V")]
		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.util.GregorianCalendar gc1, global::java.util.GregorianCalendar gc2)
		: base(gc1, gc2)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.time.LocalDateTime ldt1, global::java.time.LocalDateTime ldt2)
		: base(ldt1, ldt2)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Creates an empty, non-solo window from two zoned times.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.time.ZonedDateTime zdt1, global::java.time.ZonedDateTime zdt2)
		: base(zdt1, zdt2)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Unlike the two-argument TimeWindow constructor, this one takes no service windows, so
		// the offset list stays empty.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::com.draravan.jopt.member.unit.hours.TimeWindow tw)
		: base(tw.getBegin(), tw.getEnd(), tw.getZoneId())
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Wraps tw2 in a one-element list and delegates, so tw2 must lie within tw1 and share its
		// zone.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::com.draravan.jopt.member.unit.hours.TimeWindow tw1, global::com.draravan.jopt.member.unit.hours.TimeWindow tw2)
		: this(tw1, java.util.Collections.singletonList((object)tw2))
		{
		}

		// When the flag is false, the result is the same as the plain ZonedDateTime constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.time.ZonedDateTime zdt1, global::java.time.ZonedDateTime zdt2, bool is_solo_access)
		: base(zdt1, zdt2)
		{
			int i = is_solo_access ? 1 : 0;
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
			if (i != 0)
			{
				applyAsSoloAccessHours(zdt1, zdt2);
			}
		}

		// Returns the stored list itself, so callers that change it change this instance.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
		public virtual global::java.util.List getServiceHoursOffsets()
		{
			return serviceHoursOffsets;
		}

		public virtual bool isSoloAccessHour()
		{
			return soloAccessHour;
		}

		// For example, zdt1 at 08:00 and zdt2 at 10:00 give the single pair (7,200,000, 0): the
		// begin offset spans the whole window and the end offset is zero.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void applyAsSoloAccessHours(global::java.time.ZonedDateTime zdt1, global::java.time.ZonedDateTime zdt2)
		{
			long diff_in_ms = zdt2.toInstant().toEpochMilli() - zdt1.toInstant().toEpochMilli();
			// singletonList is immutable, so any later attempt to add to this list throws.
			setServiceHoursOffsets((global::java.util.List)(object)global::java.util.Collections.singletonList((object)global::org.apache.commons.lang3.tuple.Pair.of(global::java.lang.Long.valueOf(diff_in_ms), global::java.lang.Long.valueOf(0L))));
			setIsSoloAccessHour(true);
		}

		// Deprecated Instant pair constructor that sets the same empty, non-solo defaults.
		[global::IKVM.Attributes.Signature("(Ljava/time/Instant;Ljava/time/Instant;)V")]
		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::java.time.Instant i1, global::java.time.Instant i2)
		: base(i1, i2)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Reads both range endpoints as Instants, so a range without a lower or upper bound fails
		// before the base constructor runs.
		[global::IKVM.Attributes.Signature("(Lcom/google/common/collect/Range<Ljava/time/Instant;>;)V")]
		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(global::com.google.common.collect.Range r)
		: base((global::java.time.Instant)(object)r.lowerEndpoint(), (global::java.time.Instant)(object)r.upperEndpoint())
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Deprecated constructor taking two long values that sets the same defaults.
		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpeningHours(long l1, long l2)
		: base(l1, l2)
		{
			soloAccessHour = false;
			serviceHoursOffsets = new java.util.ArrayList();
		}

		// Marks this duty-hours object as the opening-hours kind.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour getFlavour()
		{
			return global::com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour.ophFlavour;
		}

		// Returns copy() typed as IDutyHours. The explicit IDutyHours.copy below routes through
		// here.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.hours.IDutyHours CopyAsDutyHours()
		{
			return (global::com.draravan.jopt.member.unit.hours.IDutyHours)(object)copy();
		}

		// Runs once, before the first use of this type.
		[global::IKVM.Attributes.HideFromJava]
		static OpeningHours()
		{
			AbstractDutyHours.InitializeDutyHours();
		}

		global::com.draravan.jopt.member.unit.hours.IDutyHours global::com.draravan.jopt.member.unit.hours.IDutyHours.copy()
		{
			return CopyAsDutyHours();
		}

		// Forwards to compareTo, so IComparable and Comparable give the same ordering.
		int global::System.IComparable.CompareTo(object obj)
		{
			return compareTo((object)obj);
		}

		// Passes all work to the base class. This constructor sets neither of this class's fields.
		[global::IKVM.Attributes.HideFromJava]
		protected OpeningHours(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		: base(info, context)
		{
		}
	}
}
