// Stand-in for java.time.LocalDateTime (Java class library), our own code on .NET: a date and a time of day without zone.
using System;
using java.time.temporal;

namespace java.time {
    public sealed partial class LocalDateTime : java.lang.Object, java.io.Serializable.__Interface, Temporal, java.lang.Comparable, IComparable {
        private readonly LocalDate date;
        private readonly LocalTime time;

        internal LocalDateTime(LocalDate date, LocalTime time) { this.date = date; this.time = time; }
        internal Int128 LocalNanos => (Int128)date.epochDay * Temporals.NanosPerDay + time.nanoOfDay;
        internal static LocalDateTime OfLocalNanos(Int128 n) =>
            new LocalDateTime(LocalDate.ofEpochDay((long)Temporals.FloorDiv(n, Temporals.NanosPerDay)), new LocalTime((long)Temporals.FloorMod(n, Temporals.NanosPerDay)));

        public static LocalDateTime of(int year, Month month, int day, int hour, int minute, int second, int nano) =>
            of(year, month.getValue(), day, hour, minute, second, nano);
        public static LocalDateTime of(int year, int month, int day, int hour, int minute, int second = 0, int nano = 0) =>
            new LocalDateTime(LocalDate.of(year, month, day), LocalTime.of(hour, minute, second, nano));
        public static LocalDateTime ofInstant(Instant instant, ZoneId zone) => ZonedDateTime.ofInstant(instant, zone).toLocalDateTime();
        public static LocalDateTime now() => ofInstant(Instant.now(), ZoneId.systemDefault());
        public static LocalDateTime parse(string text) => Temporals.DateTimeOf(Temporals.Parse(text, true, false, false));

        public LocalDate toLocalDate() => date;
        public LocalTime toLocalTime() => time;
        public int getYear() => date.getYear();
        public int getMonthValue() => date.getMonthValue();
        public Month getMonth() => date.getMonth();
        public int getDayOfMonth() => date.getDayOfMonth();
        public DayOfWeek getDayOfWeek() => date.getDayOfWeek();
        public int getHour() => time.getHour();
        public int getMinute() => time.getMinute();
        public int getSecond() => time.getSecond();
        public int getNano() => time.getNano();

        public ZonedDateTime atZone(ZoneId zone) => ZonedDateTime.of(this, zone);
        public string format(java.time.format.DateTimeFormatter formatter) => formatter.format(this);
        public LocalDateTime plusDays(long n) => new LocalDateTime(date.plusDays(n), time);
        public LocalDateTime truncatedTo(ChronoUnit unit) => new LocalDateTime(date, time.truncatedTo(unit));
        public long until(Temporal end, ChronoUnit unit) => Temporals.Until(this, end, unit);

        public int compareTo(object o) => LocalNanos.CompareTo(((LocalDateTime)o).LocalNanos);
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is LocalDateTime l && l.LocalNanos == LocalNanos;
        public override int hashCode() => date.hashCode() ^ time.hashCode();
        public override string toString() => date.toString() + "T" + time.toString();
    }
}
