/*
 * Sorts calendar dates into an ordered list of buckets and reports which bucket a date belongs to.
 * TimeIndexer and BucketLocator each hold a non-empty list of IDateMatcher values. Each scans that
 * list from index 0 and returns the first bucket that matches a date or equals a given bucket, or
 * an empty OptionalInt. Four nested matchers test a day-of-month range, a day-of-week range that
 * can wrap past Sunday, a month-and-day range and a full date range, each inclusive at both ends.
 * TimeRange pairs two times of day, and TimedDistance bundles one with a non-negative length and
 * duration.
 */
using com.draravan.jopt.member.unit.nodeedge;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using System.Runtime.CompilerServices;


#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	/// <summary>
	/// Holds the ordered bucket list and maps a date, or a bucket value, to its position in that
	/// list; the private static helpers build the nested matcher types.
	/// </summary>
	public class TimeIndexer : java.lang.Object
	{
		/// <summary>
		/// The list order sets the index each bucket reports, and when buckets overlap the earlier
		/// one wins in IndexOfTime. The caller's list is stored as given, not copied, so later
		/// changes to it show up here.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List timeBuckets;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;)V")]
		public TimeIndexer(List timeBuckets)
		{
			// A null or empty list is rejected here, so every instance built through this
			// constructor has at least one bucket; lookups can still return empty when no bucket
			// matches.
			if (timeBuckets == null || timeBuckets.isEmpty())
			{
				string message = "timeBuckets in TimeIndexer cannot be empty";
				throw new IllegalArgumentException(message);
			}
			this.timeBuckets = timeBuckets;
		}

		/// <summary>
		/// Leaves timeBuckets unset; being private, only code inside this class can create such an
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TimeIndexer()
		{
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;")]
		public virtual List Buckets()
		{
			return timeBuckets;
		}

		/// <summary>
		/// Scans the buckets in list order and returns the index of the first whose MatchesDate
		/// accepts ldt. With buckets [Weekend(), Weekdays()], a Tuesday returns 1 and a Sunday
		/// returns 0. The nested matchers read only date fields, so the time of day does not change
		/// their answer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual OptionalInt IndexOfTime(LocalDateTime ldt)
		{
			int i = 0;
			while (true)
			{
				if (i >= timeBuckets.size())
				{
					break;
				}
				if (((IDateMatcher)timeBuckets.get(i)).MatchesDate(ldt))
				{
					return OptionalInt.of(i);
				}
				i++;
			}
			return OptionalInt.empty();
		}

		/// <summary>
		/// The Between overloads choose the matcher kind from the rule type passed in, so one name
		/// builds day-of-month, day-of-week, month-day and full-date ranges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DayOfMonthRange Between(TimeWindow2.DayOfMonthRule start, TimeWindow2.DayOfMonthRule end)
		{
			return new DayOfMonthRange(start, end);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DayOfWeekRange Between(TimeWindow2.DayOfWeekRule start, TimeWindow2.DayOfWeekRule end)
		{
			return new DayOfWeekRange(start, end);
		}

		/// <summary>
		/// Saturday to Sunday; the rotation in DayOfWeekRange.MatchesDate maps these two days to
		/// indexes 0 and 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DayOfWeekRange Weekend()
		{
			return new DayOfWeekRange(TimeWindow2.ForDayOfWeek(DayOfWeek.SATURDAY), TimeWindow2.ForDayOfWeek(DayOfWeek.SUNDAY));
		}

		/// <summary>
		/// Monday to Friday; after rotation Monday is index 0 and Friday index 4, so Saturday at 5
		/// falls outside.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DayOfWeekRange Weekdays()
		{
			return new DayOfWeekRange(TimeWindow2.ForDayOfWeek(DayOfWeek.MONDAY), TimeWindow2.ForDayOfWeek(DayOfWeek.FRIDAY));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static MonthDayRange Between(TimeWindow2.MonthDayRule start, TimeWindow2.MonthDayRule end)
		{
			return new MonthDayRange(start, end);
		}

		/// <summary>
		/// Day 31 is used as the end for every month. MatchesDate compares only the combined
		/// month-day key, so 30 April gives 430, below the bound 431, and shorter months are fully
		/// covered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static MonthDayRange WholeMonth(Month month)
		{
			return new MonthDayRange(TimeWindow2.ForMonthDay(month, 1), TimeWindow2.ForMonthDay(month, 31));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DateRange Between(TimeWindow2.DateRule start, TimeWindow2.DateRule end)
		{
			return new DateRange(start, end);
		}

		/// <summary>
		/// For year Y the bounds become keys Y*10000+101 and Y*10000+1231 in DateRange.MatchesDate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DateRange WholeYear(int year)
		{
			return new DateRange(TimeWindow2.ForDate(year, Month.JANUARY, 1), TimeWindow2.ForDate(year, Month.DECEMBER, 31));
		}

		/// <summary>
		/// Finds a bucket by equals rather than by reference, so a newly built range with the same
		/// bounds locates the stored one. With duplicates the first index wins, and for the nested
		/// range types a null argument never matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual OptionalInt IndexOfBucket(IDateMatcher bucket)
		{
			int i = 0;
			while (true)
			{
				if (i >= timeBuckets.size())
				{
					break;
				}
				if (((IDateMatcher)timeBuckets.get(i)).equals(bucket))
				{
					return OptionalInt.of(i);
				}
				i++;
			}
			return OptionalInt.empty();
		}

		/// <summary>
		/// Matches a span of days of the month, inclusive at both ends, in every month and year.
		/// </summary>
		internal sealed class DayOfMonthRange : java.lang.Object, IDateMatcher
		{
			/// <summary>
			/// Jackson writes and reads the bounds through these JsonProperty fields.
			/// </summary>
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DayOfMonthRule start;

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DayOfMonthRule end;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DayOfMonthRange(TimeWindow2.DayOfMonthRule start, TimeWindow2.DayOfMonthRule end)
			{
				this.start = start;
				this.end = end;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MatchesDate(LocalDateTime date)
			{
				// With bounds 10 and 20, days 10 through 20 of any month match. No wrap-around is
				// done, so if the start day exceeds the end day no date passes both tests.
				if (start.dayOfMonth <= date.getDayOfMonth() && end.dayOfMonth >= date.getDayOfMonth())
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed bool equals(object other)
			{
				if (this == other)
				{
					return true;
				}

				// Runtime types must match exactly, so a range never equals another matcher kind
				// with like bounds. The bounds are then compared with Objects.equals, so two null
				// bounds count as equal.
				if (other == null || GetType() != other.GetType())
				{
					return false;
				}

				DayOfMonthRange range = (DayOfMonthRange)other;
				if (Objects.equals(start, range.start) && Objects.equals(end, range.end))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Hashes the same two fields that equals compares, so equal ranges give equal hash
			/// codes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed int hashCode()
			{
				return Objects.hash(new object[] { start, end });
			}
		}

		/// <summary>
		/// Matches a span of month-and-day positions that repeats every year, ignoring the year.
		/// </summary>
		internal sealed class MonthDayRange : java.lang.Object, IDateMatcher
		{
			/// <summary>
			/// Declared end before start; equals and hashCode follow that order, and both use the
			/// same pair of fields.
			/// </summary>
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.MonthDayRule end;

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.MonthDayRule start;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MonthDayRange(TimeWindow2.MonthDayRule start, TimeWindow2.MonthDayRule end)
			{
				this.start = start;
				this.end = end;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MatchesDate(LocalDateTime date)
			{
				// Month and day are compared together as one ordered value, so for a range of
				// 10 March to 5 April, 20 March matches. Both bounds are inclusive.
				long key = date.getMonthValue() * 100L + date.getDayOfMonth();
				// The start key must not exceed the end key. A November-to-February span gives
				// 1101 and 228, and no date passes both tests.
				if (start.month * 100L + start.day <= key && end.month * 100L + end.day >= key)
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed bool equals(object other)
			{
				if (this == other)
				{
					return true;
				}

				if (other == null || GetType() != other.GetType())
				{
					return false;
				}

				MonthDayRange range = (MonthDayRange)other;
				if (Objects.equals(end, range.end) && Objects.equals(start, range.start))
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed int hashCode()
			{
				return Objects.hash(new object[] { end, start });
			}
		}

		/// <summary>
		/// Matches a span of full calendar dates, inclusive at both ends.
		/// </summary>
		internal sealed class DateRange : java.lang.Object, IDateMatcher
		{
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DateRule start;

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DateRule end;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DateRange(TimeWindow2.DateRule start, TimeWindow2.DateRule end)
			{
				this.start = start;
				this.end = end;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MatchesDate(LocalDateTime date)
			{
				// As with MonthDayRange, the components are compared together as one ordered
				// value. With WholeYear the bounds are 1 January and 31 December, so any date in
				// that year passes.
				long key = date.getYear() * 10000L + date.getMonthValue() * 100L + date.getDayOfMonth();
				// A day is at most 31 and a month at most 12, so multiplying the month by 100 and
				// the year by 10000 keeps the key ordered like the calendar.
				if (start.year * 10000L + start.month * 100L + start.day <= key && end.year * 10000L + end.month * 100L + end.day >= key)
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed bool equals(object other)
			{
				if (this == other)
				{
					return true;
				}

				if (other == null || GetType() != other.GetType())
				{
					return false;
				}

				DateRange range = (DateRange)other;
				if (Objects.equals(start, range.start) && Objects.equals(end, range.end))
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed int hashCode()
			{
				return Objects.hash(new object[] { start, end });
			}
		}

		/// <summary>
		/// Matches a span of weekdays that may wrap past Sunday, for example Friday to Monday.
		/// </summary>
		internal sealed class DayOfWeekRange : java.lang.Object, IDateMatcher
		{
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DayOfWeekRule start;

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TimeWindow2.DayOfWeekRule end;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DayOfWeekRange(TimeWindow2.DayOfWeekRule start, TimeWindow2.DayOfWeekRule end)
			{
				this.start = start;
				this.end = end;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MatchesDate(LocalDateTime date)
			{
				// The week is rotated so the start day becomes index 0. Weekend: start
				// Saturday(6), offset 1, so end Sunday becomes (7+1)%7 = 1. A Saturday gives 0 and
				// matches, and a Monday gives 2 and fails. The rule values are taken on the same 1
				// (Monday) to 7 (Sunday) scale that getValue() returns.
				int offset = 7 - start.dayOfWeek;
				int endIndex = (end.dayOfWeek + offset) % 7;
				int dateIndex = (date.getDayOfWeek().getValue() + offset) % 7;
				// After rotation the start sits at 0, so a date matches when its index is no
				// greater than the end's index.
				if (dateIndex >= 0 && endIndex >= dateIndex)
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed bool equals(object other)
			{
				if (this == other)
				{
					return true;
				}

				if (other == null || GetType() != other.GetType())
				{
					return false;
				}

				DayOfWeekRange range = (DayOfWeekRange)other;
				if (Objects.equals(start, range.start) && Objects.equals(end, range.end))
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed int hashCode()
			{
				return Objects.hash(new object[] { start, end });
			}
		}
	}
}
namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	/// <summary>
	/// Pairs a start and an end time of day; no ordering between the two is checked.
	/// </summary>
	public sealed class TimeRange : java.lang.Object
	{
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private LocalTime start;

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;" })]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private LocalTime end;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TimeRange(LocalTime start, LocalTime end)
		{
			this.start = start;
			this.end = end;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TimeRange Of(LocalTime start, LocalTime end)
		{
			return new TimeRange(start, end);
		}

		/// <summary>
		/// Builds a zero-length range with start and end both equal to lt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeRange Of(LocalTime lt)
		{
			return new TimeRange(lt, lt);
		}

		public LocalTime Start()
		{
			return start;
		}

		public LocalTime End()
		{
			return end;
		}
	}
}
namespace com.draravan.jopt.member.unit.nodeedge
{
	/// <summary>
	/// Bundles a time-of-day origin with a length and a travel duration, both required to be
	/// non-negative.
	/// </summary>
	public sealed class TimedDistance : java.lang.Object, ITravelMeasure
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TimeIndexing.TimeRange origin;

		/// <summary>
		/// A javax.measure length quantity; the unit travels with the value.
		/// </summary>
		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Quantity distance;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Duration duration;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeWindow2;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		private TimedDistance(TimeIndexing.TimeRange origin, Quantity distance, Duration duration)
		{
			// Distance is checked before duration, so when both are bad only the distance message
			// is thrown. A null distance or duration fails on the first call made on it rather
			// than with IllegalArgumentException.
			if (distance.getValue().longValue() < 0L)
			{
				string message = "distance cannot be negative";
				throw new IllegalArgumentException(message);
			}
			// A zero duration is accepted; only a negative millisecond count is rejected.
			if (duration.toMillis() >= 0)
			{
				this.origin = origin;
				this.distance = distance;
				this.duration = duration;
				return;
			}
			string message2 = "duration cannot be negative";
			throw new IllegalArgumentException(message2);
		}

		/// <summary>
		/// Wraps a single time of day in a zero-length TimeRange before the shared checks run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/time/LocalTime;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		private TimedDistance(LocalTime origin, Quantity distance, Duration duration)
			: this(TimeIndexing.TimeRange.Of(origin), distance, duration)
		{
		}

		public TimeIndexing.TimeRange Origin()
		{
			return origin;
		}

		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public Quantity GetDistance()
		{
			return distance;
		}

		public Duration GetDuration()
		{
			return duration;
		}
	}
}
namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	/// <summary>
	/// Gives the same validation and lookups as TimeIndexer, without the matcher helpers; the class
	/// is sealed and its methods are not virtual.
	/// </summary>
	public sealed class BucketLocator : java.lang.Object
	{
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List timeBuckets;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;)V")]
		public BucketLocator(List timeBuckets)
		{
			// A null or empty list is rejected, so every locator has at least one bucket.
			if (timeBuckets == null || timeBuckets.isEmpty())
			{
				string message = "timeBuckets in TimeIndexer cannot be empty";
				throw new IllegalArgumentException(message);
			}
			this.timeBuckets = timeBuckets;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/IDateMatcher;>;")]
		public List Buckets()
		{
			return timeBuckets;
		}

		/// <summary>
		/// Matches by equals, so a value-equal range finds the stored bucket; with duplicates the
		/// first index is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalInt IndexOfBucket(IDateMatcher bucket)
		{
			int i = 0;
			while (true)
			{
				if (i >= timeBuckets.size())
				{
					break;
				}
				if (((IDateMatcher)timeBuckets.get(i)).equals(bucket))
				{
					return OptionalInt.of(i);
				}
				i++;
			}
			return OptionalInt.empty();
		}

		/// <summary>
		/// The first bucket in list order whose MatchesDate accepts ldt decides the index, so
		/// overlapping buckets resolve to the earlier one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalInt IndexOfTime(LocalDateTime ldt)
		{
			int i = 0;
			while (true)
			{
				if (i >= timeBuckets.size())
				{
					break;
				}
				if (((IDateMatcher)timeBuckets.get(i)).MatchesDate(ldt))
				{
					return OptionalInt.of(i);
				}
				i++;
			}
			return OptionalInt.empty();
		}
	}
}
