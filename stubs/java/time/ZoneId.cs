// Stand-in for java.time.ZoneId (Java class library), our own code on .NET: IANA time-zone rules from .NET's TimeZoneInfo,
// or a fixed offset ("Z", "+02:00").
using System;
using System.Collections.Concurrent;

namespace java.time {
    public partial class ZoneId : java.lang.Object, java.io.Serializable.__Interface {
        private static readonly ConcurrentDictionary<string, ZoneId> Cache = new();
        private readonly string id;
        internal readonly int? fixedSeconds;
        [NonSerialized] private TimeZoneInfo rules;

        private ZoneId(string id, int? fixedSeconds, TimeZoneInfo rules) { this.id = id; this.fixedSeconds = fixedSeconds; this.rules = rules; }

        public static ZoneId of(string zoneId) {
            if (zoneId == null) throw new java.lang.NullPointerException();
            return Cache.GetOrAdd(zoneId, id => {
                if (id == "Z" || id[0] == '+' || id[0] == '-') { int o = ParseOffset(id); return new ZoneId(Temporals.OffsetId(o), o, null); }
                try { return new ZoneId(id, null, TimeZoneInfo.FindSystemTimeZoneById(id)); }
                catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException) {
                    throw new DateTimeException("Unknown time-zone ID: " + id);
                }
            });
        }
        public static ZoneId systemDefault() {
            var tz = TimeZoneInfo.Local;
            return tz.Id == "Local" ? Cache.GetOrAdd("UTC", id => new ZoneId(id, null, TimeZoneInfo.Utc)) : of(tz.Id);
        }

        private static int ParseOffset(string s) {
            if (s == "Z") return 0;
            var m = global::System.Text.RegularExpressions.Regex.Match(s, @"^([+-])(\d{2}):?(\d{2})?(?::?(\d{2}))?$");
            if (!m.Success) throw new DateTimeException("Invalid ID for ZoneOffset, invalid format: " + s);
            // Minutes and seconds up to 99 pass (+01:75 gives 8100 s); Java rejects fields above
            // 59.
            int secs = int.Parse(m.Groups[2].Value) * 3600 + (m.Groups[3].Success ? int.Parse(m.Groups[3].Value) * 60 : 0)
                       + (m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0);
            if (secs > 18 * 3600) throw new DateTimeException("Zone offset not in valid range: " + s);
            return m.Groups[1].Value == "-" ? -secs : secs;
        }

        public string getId() => id;

        // The offset in seconds in force at the instant.
        internal int OffsetAt(Int128 epochNanos) {
            if (fixedSeconds.HasValue) return fixedSeconds.Value;
            rules ??= TimeZoneInfo.FindSystemTimeZoneById(id);
            long ticks = (long)Int128.Clamp(Temporals.FloorDiv(epochNanos, 100) + DateTime.UnixEpoch.Ticks, 0, DateTime.MaxValue.Ticks);
            return (int)rules.GetUtcOffset(new DateTime(ticks, DateTimeKind.Utc)).TotalSeconds;
        }

        // The offset for a local date-time as Java resolves it: the only valid one; in an overlap the preferred one if
        // valid, else the earlier; in a gap the offset before it (so the time moves forward by the gap's length).
        internal int OffsetFor(Int128 localNanos, int? preferred) {
            if (fixedSeconds.HasValue) return fixedSeconds.Value;
            int before = OffsetAt(localNanos - Temporals.NanosPerDay), after = OffsetAt(localNanos + Temporals.NanosPerDay);
            bool Valid(int o) => OffsetAt(localNanos - (Int128)o * Duration.NanosPerSecond) == o;
            if (preferred.HasValue && (preferred == before || preferred == after) && Valid(preferred.Value)) return preferred.Value;
            if (Valid(before)) return before;
            return Valid(after) ? after : before;
        }

        public override bool equals(object o) => o is ZoneId z && z.id == id;
        public override int hashCode() => fixedSeconds ?? java.lang.Object.instancehelper_hashCode(id);
        public override string toString() => id;
    }
}
