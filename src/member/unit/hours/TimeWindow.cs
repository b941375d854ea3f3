/*
 * Models a time interval as a begin and an end in epoch milliseconds, plus an optional zone used
 * only for display and zone lookups. Only the ZonedDateTime constructor validates: both ends must
 * share a zone, begin must not follow end, and begin must be positive. The other constructors and
 * the setters store values as given. Ordering by begin, through compareTo and the START
 * comparator, underpins validateOverlapAndSort, which sorts a copied list and rejects it if any
 * adjacent pair overlaps. The zone is excluded from .NET serialization, so a missing zone falls
 * back to the system default.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.framework.exception.caught;

using IKVM.Attributes;
using ikvm.@internal;

using java.io;
using java.lang;
using java.time;
using java.time.format;

using IComparable = System.IComparable;

using com.google.common.collect;

using java.time.temporal;
using java.util;
using java.util.function;
using java.util.stream;


namespace com.draravan.jopt.member.unit.hours
{
	[System.Serializable]
	public class TimeWindow : Object, Serializable.__Interface, Comparable, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Sets up the shared comparator before START can be read, so START never returns null.
		/// </summary>
		static TimeWindow()
		{
			TimeWindow.BeginComparer = (Comparator) new TimeWindow.BeginOrderComparer();
		}

		/// <summary>
		/// Orders windows by begin millis via Long.compare and ignores ends, so two windows with
		/// the same begin compare as equal. The remaining members just forward to the Comparator
		/// default methods.
		/// </summary>
		private sealed class BeginOrderComparer : Comparator
		{
			internal BeginOrderComparer()
			{
			}

			public int compare(object first, object second)
			{
				return TimeWindow.compareByBegin((TimeWindow) first, (TimeWindow) second);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparing(Comparator comparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator) this, comparator);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public bool equals(object x)
			{
				return java.lang.Object.instancehelper_equals((object) this, x);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed((Comparator) this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparing(Function function, Comparator comparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator) this, function, comparator);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparing(Function function)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator) this, function);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparingInt(ToIntFunction toIntFunction)
			{
				return Comparator.__DefaultMethods.thenComparingInt((Comparator) this, toIntFunction);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparingLong(ToLongFunction toLongFunction)
			{
				return Comparator.__DefaultMethods.thenComparingLong((Comparator) this, toLongFunction);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction toDoubleFunction)
			{
				return Comparator.__DefaultMethods.thenComparingDouble((Comparator) this, toDoubleFunction);
			}
		}

		public static Comparator START
		{
			[HideFromJava]
			get
			{
				return TimeWindow.BeginComparer;
			}
		}

		internal static Comparator BeginComparer;

		private const long serialVersionUID = -2955729945367674746L;
		/// <summary>
		/// May be null, through the long and Instant constructors or after deserialization.
		/// getZoneId and getAsString then use the system default zone, evaluated on each call.
		/// </summary>
		[System.NonSerialized]
		private ZoneId zoneId;
		/// <summary>
		/// Begin and end are epoch milliseconds. getRange treats begin as included and end as
		/// excluded.
		/// </summary>
		private long hoursBeginInMillis;
		private long hoursEndInMillis;

		public virtual long getHoursBeginInMillis()
		{
			return this.hoursBeginInMillis;
		}

		public virtual long getHoursEndInMillis()
		{
			return this.hoursEndInMillis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Instant getBegin()
		{
			return Instant.ofEpochMilli(this.getHoursBeginInMillis());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Instant getEnd()
		{
			return Instant.ofEpochMilli(this.getHoursEndInMillis());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ZoneId getZoneId()
		{
			if (this.zoneId == null)
			{
				return ZoneId.systemDefault();
			}
			return this.zoneId;
		}

		/// <summary>
		/// Compares only the millisecond values; the zones of the two windows are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasSameStartAndEnd(TimeWindow tw)
		{
			if (this.getHoursBeginInMillis() == tw.getHoursBeginInMillis())
			{
				if (this.getHoursEndInMillis() == tw.getHoursEndInMillis())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Stores values without any validation, so end may precede begin and zi may be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindow(long l1, long l2, ZoneId zi)
		{
			this.hoursBeginInMillis = 0L;
			this.hoursEndInMillis = 0L;
			this.zoneId = zi;
			this.hoursBeginInMillis = l1;
			this.hoursEndInMillis = l2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindow(Instant i1, Instant i2, ZoneId zi)
			: this(i1.toEpochMilli(), i2.toEpochMilli(), zi)
		{
		}

		/// <summary>
		/// The zone comes from zdt1. Checks run in order: same zone, begin not after end, then
		/// begin above zero. Because begin must not exceed end, a positive begin also implies a
		/// positive end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindow(ZonedDateTime zdt1, ZonedDateTime zdt2)
			: this(zdt1.toInstant(), zdt2.toInstant(), zdt1.getZone())
		{
			validateZone(zdt1.getZone(), zdt2.getZone());
			validateStartEnd(this);
			validateMinDate(this);
		}

		/// <summary>
		/// Returns 1 when this begins later than tw, -1 when it begins earlier, and 0 on equal
		/// begins; ends play no part. For example, this at 100 and tw at 200 gives -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(TimeWindow tw)
		{
			int result;
			if (tw.getHoursBeginInMillis() >= this.getHoursBeginInMillis())
			{
				if (tw.getHoursBeginInMillis() > this.getHoursBeginInMillis())
				{
					return -1;
				}
				if (tw.getHoursBeginInMillis() == this.getHoursBeginInMillis())
				{
					result = 0;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Forwards to the object overload, which casts, so a non-TimeWindow argument throws
		/// InvalidCastException.
		/// </summary>
		int IComparable.CompareTo(object obj)
		{
			return this.compareTo(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return getAsString(this, this.zoneId);
		}

		/// <summary>
		/// Sorts a copy, leaving the caller's list untouched. After sorting, checking only
		/// neighbours is enough: if window i overlaps some later window j, its end exceeds j's
		/// begin, which is at least i+1's begin. Lists of zero or one window give an empty range
		/// and pass. [10,20] and [15,30] throw, while [10,20] and [20,30] pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List validateOverlapAndSort(List l)
		{
			ArrayList arrayList;
			Collections.sort((List) (arrayList = new ArrayList((Collection) l)), TimeWindow.BeginComparer);
			if (IntStream.range(0, ((List) arrayList).size() - 1).anyMatch((IntPredicate) new TimeWindow.OverlapPredicate((List) arrayList)))
			{
				throw new InvalidElementCreationException("Found overlapping hours.");
			}
			return (List) arrayList;
		}

		/// <summary>
		/// Formats both ends in the given zone, or the system default when it is null, as
		/// day.month.year and 24-hour time. The zone id follows in parentheses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getAsString(TimeWindow tw, ZoneId zi)
		{
			ZoneId zone = zi;
			if (zone == null)
			{
				zone = ZoneId.systemDefault();
			}
			LocalDateTime localDateTime = Instant.ofEpochMilli(tw.getHoursBeginInMillis()).atZone(zone).toLocalDateTime();
			LocalDateTime localDateTime2 = Instant.ofEpochMilli(tw.getHoursEndInMillis()).atZone(zone).toLocalDateTime();
			DateTimeFormatter formatter = DateTimeFormatter.ofPattern("dd.MM.yyyy HH:mm:ss");
			return new StringBuilder().append(localDateTime.format(formatter)).append(" - ").append(localDateTime2.format(formatter)).append(" (").append(zone.toString()).append(")")
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int compareByBegin(TimeWindow first, TimeWindow second)
		{
			return Long.compare(first.getHoursBeginInMillis(), second.getHoursBeginInMillis());
		}

		/// <summary>
		/// The strict isAfter means windows that only touch at a boundary do not overlap. The
		/// caller must keep index+1 within the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool overlapsWithNext(List windows, int index)
		{
			TimeWindow timeWindow = (TimeWindow) windows.get(index);
			TimeWindow timeWindow2 = (TimeWindow) windows.get(index + 1);
			return timeWindow.getEnd().isAfter(timeWindow2.getBegin());
		}

		/// <summary>
		/// Lets IntStream.anyMatch test each adjacent pair in the sorted list; test(i) compares
		/// window i with window i+1.
		/// </summary>
		private sealed class OverlapPredicate : IntPredicate
		{
			private readonly List windows;

			internal OverlapPredicate(List list)
			{
				this.windows = list;
			}

			public bool test(int i)
			{
				return TimeWindow.overlapsWithNext(windows, i);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public IntPredicate and(IntPredicate predicate)
			{
				return IntPredicate.__DefaultMethods.@and((IntPredicate) this, predicate);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate((IntPredicate) this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public IntPredicate or(IntPredicate predicate)
			{
				return IntPredicate.__DefaultMethods.@or((IntPredicate) this, predicate);
			}
		}

		[HideFromJava]
		public static implicit operator Serializable(TimeWindow p)
		{
			Serializable result = default(Serializable);
			result.__ref = p;
			return result;
		}

		/// <summary>
		/// Both directions of .NET serialization go through the Serialization helper, so this
		/// method and the protected constructor must stay paired.
		/// </summary>
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Serialization.writeObject((object)this, info);
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo p0, System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected TimeWindow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Serialization.readObject((object)this, info);
		}

		/// <summary>
		/// Rejects a begin at or before epoch millisecond 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void validateMinDate(TimeWindow tw)
		{
			if (tw.getHoursBeginInMillis() <= 0L)
			{
				throw new InvalidElementCreationException("Hours need to start/end AFTER 1/1/1970");
			}
		}

		/// <summary>
		/// Equal begin and end pass, so zero-length windows are allowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void validateStartEnd(TimeWindow tw)
		{
			if (tw.getHoursBeginInMillis() <= tw.getHoursEndInMillis())
			{
				return;
			}
			throw new InvalidElementCreationException("Hours start need to be before end.");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void validateZone(ZoneId zi1, ZoneId zi2)
		{
			if (zi1.equals((object) zi2))
			{
				return;
			}
			throw new InvalidElementCreationException("Hours start and Hours end needs to be in the same time zone");
		}

		/// <summary>
		/// Setters bypass all validation, so they can break the begin-before-end rule that the
		/// ZonedDateTime constructor enforces.
		/// </summary>
		public virtual void setHoursBeginInMillis(long hoursBeginInMillis)
		{
			this.hoursBeginInMillis = hoursBeginInMillis;
		}

		public virtual void setHoursEndInMillis(long hoursEndInMillis)
		{
			this.hoursEndInMillis = hoursEndInMillis;
		}

		/// <summary>
		/// Becomes negative if the setters left end before begin.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getStart2EndDurationMillis()
		{
			return this.getHoursEndInMillis() - this.getHoursBeginInMillis();
		}

		/// <summary>
		/// Guava's closedOpen includes begin and excludes end. It throws IllegalArgumentException
		/// when end precedes begin.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Range getRange()
		{
			return Range.closedOpen(this.getBegin(), this.getEnd());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Duration getDuration()
		{
			return Duration.between((Temporal) this.getBegin(), (Temporal) this.getEnd());
		}

		/// <summary>
		/// Takes the window that begins first as the earlier one, with tw1 winning ties. It then
		/// reports overlap when that window's end is strictly after the other's begin. For example,
		/// tw1 [30,40] and tw2 [10,35] pick tw2, and 35 after 30 gives true; [10,20] and [20,30]
		/// give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasOverlap(TimeWindow tw1, TimeWindow tw2)
		{
			TimeWindow timeWindow;
			TimeWindow timeWindow2;
			if (tw2.getHoursBeginInMillis() < tw1.getHoursBeginInMillis())
			{
				timeWindow = tw2;
			}
			else
			{
				timeWindow = tw1;
			}
			if (timeWindow != tw1)
			{
				timeWindow2 = tw1;
			}
			else
			{
				timeWindow2 = tw2;
			}
			return timeWindow.getEnd().isAfter(timeWindow2.getBegin());
		}

		/// <summary>
		/// The cast throws for a non-TimeWindow argument. The typed overload then compares begins
		/// only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual int compareTo(object obj)
		{
			return this.compareTo((TimeWindow) obj);
		}
	}
}
