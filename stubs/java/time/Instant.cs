// Stand-in for java.time.Instant (Java class library), our own code on .NET: a point on the UTC time-line in nanoseconds since 1970.
using System;
using java.time.temporal;

namespace java.time {
    public sealed partial class Instant : java.lang.Object, java.io.Serializable.__Interface, Temporal, java.lang.Comparable, IComparable {
        internal readonly Int128 nanos;

        internal Instant(Int128 nanos) { this.nanos = nanos; }

        public static Instant now() => new Instant((Int128)(DateTime.UtcNow.Ticks - DateTime.UnixEpoch.Ticks) * 100);
        public static Instant ofEpochMilli(long ms) => new Instant((Int128)ms * 1_000_000);
        public static Instant ofEpochSecond(long s) => new Instant((Int128)s * Duration.NanosPerSecond);
        public static Instant parse(string text) {
            var m = Temporals.Parse(text, true, true, false);
            var ldt = Temporals.DateTimeOf(m);
            return new Instant(ldt.LocalNanos - (Int128)ZoneId.of(m.Groups["off"].Value).fixedSeconds.Value * Duration.NanosPerSecond);
        }

        public long getEpochSecond() => (long)Temporals.FloorDiv(nanos, Duration.NanosPerSecond);
        public int getNano() => (int)Temporals.FloorMod(nanos, Duration.NanosPerSecond);
        public long toEpochMilli() => checked((long)Temporals.FloorDiv(nanos, 1_000_000));

        /// <summary>
        /// Takes only a Duration and throws InvalidCastException for any other amount, where Java
        /// also adds a Period of days.
        /// </summary>
        public Instant plus(TemporalAmount amount) => new Instant(nanos + ((Duration)amount).nanos);
        public Instant plusSeconds(long s) => new Instant(nanos + (Int128)s * Duration.NanosPerSecond);
        public Instant plusMillis(long ms) => new Instant(nanos + (Int128)ms * 1_000_000);
        public Instant minusSeconds(long s) => plusSeconds(-s);
        public Instant minusMillis(long ms) => plusMillis(-ms);
        public long until(Temporal end, ChronoUnit unit) => Temporals.Until(this, end, unit);
        public ZonedDateTime atZone(ZoneId zone) => ZonedDateTime.ofInstant(this, zone);

        public bool isAfter(Instant other) => nanos > other.nanos;
        public bool isBefore(Instant other) => nanos < other.nanos;
        public int compareTo(object o) => nanos.CompareTo(((Instant)o).nanos);
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is Instant i && i.nanos == nanos;
        public override int hashCode() { long s = getEpochSecond(); return (int)(s ^ (long)((ulong)s >> 32)) + 51 * getNano(); }

        // ISO_INSTANT: 2020-05-06T08:00:00Z, the fraction only when nonzero.
        public override string toString() {
            var ldt = LocalDateTime.OfLocalNanos(nanos);
            return ldt.toLocalDate().toString() + "T" + ldt.toLocalTime().Hms() + Temporals.Fraction(getNano()) + "Z";
        }
    }
}
