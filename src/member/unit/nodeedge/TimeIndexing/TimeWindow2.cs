/*
 * Holds a start and end local time and builds date rules that pick days: a day of the month, a
 * weekday, a month and day in every year, or one full date. Each rule tests only the date fields
 * of a LocalDateTime and ignores the time of day. Each rule has value equality and hashing over
 * its stored integers. Month and weekday arguments are stored as java.time numbers: 1 to 12 for
 * months, and 1 (Monday) to 7 (Sunday) for weekdays.
 */
namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	using JsonPropertyAttribute = com.fasterxml.jackson.annotation.JsonPropertyAttribute;

	using Objects = java.util.Objects;
	using Integer = java.lang.Integer;

	using DayOfWeek = java.time.DayOfWeek;
	using LocalDateTime = java.time.LocalDateTime;
	using LocalTime = java.time.LocalTime;
	using Month = java.time.Month;

	public class TimeWindow2
	{
		[JsonProperty]
		private readonly LocalTime startTime;
		[JsonProperty]
		private readonly LocalTime endTime;

		private TimeWindow2(LocalTime startTime, LocalTime endTime)
		{
			this.startTime = startTime;
			this.endTime = endTime;
		}

		/// <summary>
		/// This constructor leaves both times null.
		/// </summary>
		private TimeWindow2()
		{
		}

		private static DayOfMonthRule ForDayOfMonth(int dayOfMonth)
		{
			return new DayOfMonthRule(dayOfMonth);
		}

		public static DayOfWeekRule ForDayOfWeek(DayOfWeek dow)
		{
			return new DayOfWeekRule(dow.getValue());
		}

		public static MonthDayRule ForMonthDay(Month m, int i)
		{
			// Values are not checked. MonthDayRule(FEBRUARY, 30) is accepted but can never match.
			return new MonthDayRule(m.getValue(), i);
		}

		public static DateRule ForDate(int i1, Month m, int i2)
		{
			// The first int becomes the year and the second becomes the day.
			return new DateRule(i1, m.getValue(), i2);
		}

		private static TimeWindow2 Between(LocalTime startTime, LocalTime endTime)
		{
			return new TimeWindow2(startTime, endTime);
		}

		public static TimeWindow2 At(LocalTime lt)
		{
			// This builds a zero-length window whose start equals its end.
			return new TimeWindow2(lt, lt);
		}

		public virtual LocalTime StartTime()
		{
			return startTime;
		}

		public virtual LocalTime EndTime()
		{
			return endTime;
		}

		internal sealed class DayOfMonthRule : IDateMatcher
		{
			[JsonProperty]
			protected internal readonly int dayOfMonth;

			internal DayOfMonthRule(int dayOfMonth)
			{
				this.dayOfMonth = dayOfMonth;
			}

			public bool MatchesDate(LocalDateTime ldt)
			{
				// A value of 31 matches only in months that have 31 days.
				return dayOfMonth == ldt.getDayOfMonth();
			}

			public sealed override bool Equals(object obj)
			{
				if (this == obj)
				{
					return true;
				}
				if (obj == null || GetType() != obj.GetType())
				{
					return false;
				}
				DayOfMonthRule other = (DayOfMonthRule)obj;
				// Equals needs the exact same runtime type, and the hash below uses the same
				// single field, so the two stay consistent.
				return dayOfMonth == other.dayOfMonth;
			}

			public sealed override int GetHashCode()
			{
				return Objects.hash(new object[] { Integer.valueOf(dayOfMonth) });
			}
		}

		public sealed class MonthDayRule : IDateMatcher
		{
			[JsonProperty]
			protected internal readonly int month;
			[JsonProperty]
			protected internal readonly int day;

			internal MonthDayRule(int month, int day)
			{
				this.month = month;
				this.day = day;
			}

			public bool MatchesDate(LocalDateTime ldt)
			{
				// The year is ignored, so (2, 29) matches only in leap years.
				return month == ldt.getMonthValue() && day == ldt.getDayOfMonth();
			}

			public sealed override bool Equals(object obj)
			{
				if (this == obj)
				{
					return true;
				}
				if (obj == null || GetType() != obj.GetType())
				{
					return false;
				}
				MonthDayRule other = (MonthDayRule)obj;
				return month == other.month && day == other.day;
			}

			public sealed override int GetHashCode()
			{
				return Objects.hash(new object[] { Integer.valueOf(month), Integer.valueOf(day) });
			}
		}

		public sealed class DateRule : IDateMatcher
		{
			[JsonProperty]
			protected internal readonly int year;
			[JsonProperty]
			protected internal readonly int month;
			[JsonProperty]
			protected internal readonly int day;

			internal DateRule(int year, int month, int day)
			{
				this.year = year;
				this.month = month;
				this.day = day;
			}

			public bool MatchesDate(LocalDateTime ldt)
			{
				// All three fields must agree, so this rule matches a single calendar day.
				return month == ldt.getMonthValue() && day == ldt.getDayOfMonth() && year == ldt.getYear();
			}

			public sealed override bool Equals(object obj)
			{
				if (this == obj)
				{
					return true;
				}
				if (obj == null || GetType() != obj.GetType())
				{
					return false;
				}
				DateRule other = (DateRule)obj;
				return year == other.year && month == other.month && day == other.day;
			}

			public sealed override int GetHashCode()
			{
				return Objects.hash(new object[] { Integer.valueOf(year), Integer.valueOf(month), Integer.valueOf(day) });
			}
		}

		public sealed class DayOfWeekRule : IDateMatcher
		{
			[JsonProperty]
			protected internal readonly int dayOfWeek;

			internal DayOfWeekRule(int dayOfWeek)
			{
				this.dayOfWeek = dayOfWeek;
			}

			public bool MatchesDate(LocalDateTime ldt)
			{
				// The stored number is compared with java.time's ISO weekday value, where Monday
				// is 1.
				return dayOfWeek == ldt.getDayOfWeek().getValue();
			}

			public sealed override bool Equals(object obj)
			{
				if (this == obj)
				{
					return true;
				}
				if (obj == null || GetType() != obj.GetType())
				{
					return false;
				}
				DayOfWeekRule other = (DayOfWeekRule)obj;
				return dayOfWeek == other.dayOfWeek;
			}

			public sealed override int GetHashCode()
			{
				return Objects.hash(new object[] { Integer.valueOf(dayOfWeek) });
			}
		}
	}

}
