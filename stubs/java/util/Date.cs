// Stand-in for java.util.Date, Calendar, GregorianCalendar, TimeZone and Locale (Java class library), our own
// code on .NET: instants as milliseconds since 1970-01-01T00:00Z, zones by IANA id.
#pragma warning disable

namespace java.util {
    public partial class Date : java.lang.Object {
        private long millis;
        public Date() : this(global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long millis) { this.millis = millis; }
        public virtual long getTime() => millis;
        public virtual void setTime(long millis) { this.millis = millis; }
        public override bool equals(object o) => o is Date d && d.millis == millis;
        public override int hashCode() => (int)(millis ^ (long)((ulong)millis >> 32));
    }

    public abstract partial class Calendar : java.lang.Object {
        private long millis = global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        private TimeZone zone = TimeZone.getDefault();
        public virtual long getTimeInMillis() => millis;
        public virtual void setTimeInMillis(long millis) { this.millis = millis; }
        public Date getTime() => new Date(millis);
        public virtual TimeZone getTimeZone() => zone;
    }

    public partial class GregorianCalendar : Calendar {
        public GregorianCalendar() { }
    }

    public partial class TimeZone : java.lang.Object {
        private readonly string id;
        private TimeZone(string id) { this.id = id; }
        public static TimeZone getDefault() => new TimeZone(DefaultId());
        public virtual java.time.ZoneId toZoneId() => java.time.ZoneId.of(id);
        private static string DefaultId() {
            var local = global::System.TimeZoneInfo.Local;
            if (local.HasIanaId) return local.Id;
            return global::System.TimeZoneInfo.TryConvertWindowsIdToIanaId(local.Id, out var iana) ? iana : "UTC";
        }
    }

    public partial class Locale : java.lang.Object {
        private readonly string language, country;
        public Locale(string language) : this(language, "") { }
        public Locale(string language, string country) {
            this.language = language.ToLowerInvariant();
            this.country = country.ToUpperInvariant();
        }
        public override string toString() => country.Length == 0 ? language : language + "_" + country;
        public override bool equals(object o) => o is Locale l && l.language == language && l.country == country;
        /// <summary>
        /// .NET's string hash is randomized per process, so this value changes between runs, while
        /// Java's Locale hash is the same in every run.
        /// </summary>
        public override int hashCode() => (language + "_" + country).GetHashCode();
    }
}
