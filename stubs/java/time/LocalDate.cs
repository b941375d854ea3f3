// Stand-in for java.time.LocalDate (Java class library), our own code on .NET: an ISO date without time or zone.
using System;
using java.time.temporal;

namespace java.time {
    public sealed partial class LocalDate : java.lang.Object, java.io.Serializable.__Interface, Temporal, java.lang.Comparable, IComparable {
        private const long EpochDayOffset = 719162; // days from 0001-01-01 to 1970-01-01
        internal readonly DateOnly date;

        internal LocalDate(DateOnly date) { this.date = date; }
        internal long epochDay => date.DayNumber - EpochDayOffset;

        public static LocalDate of(int year, int month, int day) {
            try { return new LocalDate(new DateOnly(year, month, day)); }
            catch (ArgumentOutOfRangeException) { throw new DateTimeException("Invalid date " + year + "-" + month + "-" + day); }
        }
        /// <summary>
        /// Only years 1 to 9999; beyond them .NET throws ArgumentOutOfRangeException, while Java's
        /// LocalDate spans far wider years.
        /// </summary>
        public static LocalDate ofEpochDay(long day) => new LocalDate(DateOnly.FromDayNumber((int)(day + EpochDayOffset)));
        public static LocalDate now() => LocalDateTime.now().toLocalDate();
        public static LocalDate parse(string text) => Temporals.DateOf(Temporals.Parse(text, false, false, false));

        public int getYear() => date.Year;
        public int getMonthValue() => date.Month;
        public Month getMonth() => Month.of(date.Month);
        public int getDayOfMonth() => date.Day;
        public DayOfWeek getDayOfWeek() => DayOfWeek.of(((int)date.DayOfWeek + 6) % 7 + 1);

        public LocalDate plusDays(long n) => ofEpochDay(epochDay + n);
        public LocalDate minusDays(long n) => ofEpochDay(epochDay - n);
        public long until(Temporal end, ChronoUnit unit) => Temporals.Until(this, end, unit);
        public LocalDateTime atStartOfDay() => new LocalDateTime(this, LocalTime.MIDNIGHT);

        public bool isAfter(LocalDate other) => date > other.date;
        public bool isBefore(LocalDate other) => date < other.date;
        public bool isEqual(LocalDate other) => date == other.date;
        public int compareTo(object o) => date.CompareTo(((LocalDate)o).date);
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is LocalDate d && d.date == date;
        public override int hashCode() { int y = date.Year; return (int)(y & 0xFFFFF800) ^ ((y << 11) + (date.Month << 6) + date.Day); }
        public override string toString() => date.Year.ToString("0000") + "-" + date.Month.ToString("00") + "-" + date.Day.ToString("00");
    }
}
