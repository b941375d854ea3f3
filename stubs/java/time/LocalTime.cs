// Stand-in for java.time.LocalTime (Java class library), our own code on .NET: a time of day in nanoseconds.
using System;
using java.time.temporal;

namespace java.time {
    public sealed partial class LocalTime : java.lang.Object, java.io.Serializable.__Interface, Temporal, java.lang.Comparable, IComparable {
        public static readonly LocalTime MIDNIGHT = new LocalTime(0);
        internal readonly long nanoOfDay;

        internal LocalTime(long nanoOfDay) { this.nanoOfDay = nanoOfDay; }

        public static LocalTime of(int hour, int minute, int second = 0, int nano = 0) {
            if ((uint)hour > 23 || (uint)minute > 59 || (uint)second > 59 || (uint)nano > 999_999_999)
                throw new DateTimeException("Invalid time " + hour + ":" + minute + ":" + second + "." + nano);
            return new LocalTime(((hour * 60L + minute) * 60 + second) * Duration.NanosPerSecond + nano);
        }

        public int getHour() => (int)(nanoOfDay / (3600 * Duration.NanosPerSecond));
        public int getMinute() => (int)(nanoOfDay / (60 * Duration.NanosPerSecond) % 60);
        public int getSecond() => (int)(nanoOfDay / Duration.NanosPerSecond % 60);
        public int getNano() => (int)(nanoOfDay % Duration.NanosPerSecond);
        public LocalTime truncatedTo(ChronoUnit unit) => new LocalTime(nanoOfDay / (long)unit.nanos * (long)unit.nanos);
        public long until(Temporal end, ChronoUnit unit) => Temporals.Until(this, end, unit);

        public int compareTo(object o) => nanoOfDay.CompareTo(((LocalTime)o).nanoOfDay);
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is LocalTime t && t.nanoOfDay == nanoOfDay;
        public override int hashCode() => (int)(nanoOfDay ^ (long)((ulong)nanoOfDay >> 32));

        internal string Hms() => getHour().ToString("00") + ":" + getMinute().ToString("00") + ":" + getSecond().ToString("00");
        // 08:00, 08:00:30, 08:00:00.500 (seconds only when the seconds or the fraction are nonzero).
        public override string toString() {
            string hm = getHour().ToString("00") + ":" + getMinute().ToString("00");
            return getSecond() == 0 && getNano() == 0 ? hm : hm + ":" + getSecond().ToString("00") + Temporals.Fraction(getNano());
        }
    }
}
