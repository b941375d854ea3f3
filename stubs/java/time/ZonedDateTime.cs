// Stand-in for java.time.ZonedDateTime (Java class library), our own code on .NET: a local date-time with its offset and zone.
using System;
using System.Numerics;
using java.time.temporal;

namespace java.time {
    public sealed partial class ZonedDateTime : java.lang.Object, java.io.Serializable.__Interface, Temporal, java.lang.Comparable, IComparable {
        private readonly LocalDateTime dateTime;
        private readonly int offsetSeconds;
        private readonly ZoneId zone;

        private ZonedDateTime(LocalDateTime dateTime, int offsetSeconds, ZoneId zone) { this.dateTime = dateTime; this.offsetSeconds = offsetSeconds; this.zone = zone; }
        private Int128 EpochNanos => dateTime.LocalNanos - (Int128)offsetSeconds * Duration.NanosPerSecond;

        private static ZonedDateTime OfLocal(LocalDateTime ldt, ZoneId zone, int? preferred) {
            Int128 inst = ldt.LocalNanos - (Int128)zone.OffsetFor(ldt.LocalNanos, preferred) * Duration.NanosPerSecond;
            return OfEpochNanos(inst, zone);
        }
        private static ZonedDateTime OfEpochNanos(Int128 inst, ZoneId zone) {
            int off = zone.OffsetAt(inst);
            return new ZonedDateTime(LocalDateTime.OfLocalNanos(inst + (Int128)off * Duration.NanosPerSecond), off, zone);
        }

        public static ZonedDateTime of(int year, int month, int day, int hour, int minute, int second, int nano, ZoneId zone) =>
            OfLocal(LocalDateTime.of(year, month, day, hour, minute, second, nano), zone, null);
        public static ZonedDateTime of(LocalDateTime ldt, ZoneId zone) => OfLocal(ldt, zone, null);
        public static ZonedDateTime ofInstant(Instant instant, ZoneId zone) => OfEpochNanos(instant.nanos, zone);
        public static ZonedDateTime now() => ofInstant(Instant.now(), ZoneId.systemDefault());
        public static ZonedDateTime parse(string text) {
            var m = Temporals.Parse(text, true, true, true);
            var offset = ZoneId.of(m.Groups["off"].Value);
            var zone = m.Groups["zone"].Success ? ZoneId.of(m.Groups["zone"].Value) : offset;
            return OfLocal(Temporals.DateTimeOf(m), zone, offset.fixedSeconds);
        }

        public ZoneId getZone() => zone;
        public Instant toInstant() => new Instant(EpochNanos);
        public LocalDateTime toLocalDateTime() => dateTime;
        public LocalDate toLocalDate() => dateTime.toLocalDate();

        // Days move the local date-time (keeping the offset where still valid); durations and time units move the instant.
        public ZonedDateTime plus(TemporalAmount amount) => OfEpochNanos(EpochNanos + ((Duration)amount).nanos, zone);
        public ZonedDateTime plus(long amount, ChronoUnit unit) =>
            unit == ChronoUnit.DAYS ? OfLocal(dateTime.plusDays(amount), zone, offsetSeconds) : OfEpochNanos(EpochNanos + (Int128)amount * unit.nanos, zone);
        public ZonedDateTime truncatedTo(ChronoUnit unit) => OfLocal(dateTime.truncatedTo(unit), zone, offsetSeconds);
        public long until(Temporal end, ChronoUnit unit) => Temporals.Until(this, end, unit);

        public bool isAfter(ZonedDateTime other) => EpochNanos > other.EpochNanos;
        public bool isBefore(ZonedDateTime other) => EpochNanos < other.EpochNanos;
        public int compareTo(object o) {
            var z = (ZonedDateTime)o;
            int c = EpochNanos.CompareTo(z.EpochNanos);
            if (c == 0) c = dateTime.compareTo(z.dateTime);
            return c != 0 ? c : string.CompareOrdinal(zone.getId(), z.zone.getId());
        }
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is ZonedDateTime z && z.dateTime.equals(dateTime) && z.offsetSeconds == offsetSeconds && z.zone.equals(zone);
        public override int hashCode() => dateTime.hashCode() ^ offsetSeconds ^ (int)BitOperations.RotateLeft((uint)zone.hashCode(), 3);

        // 2020-05-06T08:00+02:00[Europe/Berlin]; the zone in brackets only when it is not the offset itself.
        public override string toString() {
            string s = dateTime.toString() + Temporals.OffsetId(offsetSeconds);
            return zone.fixedSeconds.HasValue ? s : s + "[" + zone.getId() + "]";
        }
    }
}
