// Stand-in helpers for java.time (Java class library), our own code on .NET: shared arithmetic, conversions, ISO parsing.
using System;
using System.Text.RegularExpressions;
using java.time.temporal;

namespace java.time {
    internal static class Temporals {
        internal const long NanosPerDay = 86400L * Duration.NanosPerSecond;

        internal static Int128 FloorDiv(Int128 a, Int128 b) { var q = a / b; return (a % b != 0 && ((a < 0) != (b < 0))) ? q - 1 : q; }
        internal static Int128 FloorMod(Int128 a, Int128 b) => a - FloorDiv(a, b) * b;

        internal static Instant ToInstant(Temporal t) => t switch {
            Instant i => i, ZonedDateTime z => z.toInstant(),
            _ => throw new DateTimeException("Unable to obtain Instant from " + t) };
        internal static LocalDateTime ToLocalDateTime(Temporal t) => t switch {
            LocalDateTime l => l, ZonedDateTime z => z.toLocalDateTime(),
            _ => throw new DateTimeException("Unable to obtain LocalDateTime from " + t) };
        internal static LocalDate ToLocalDate(Temporal t) => t switch {
            LocalDate d => d, LocalDateTime l => l.toLocalDate(), ZonedDateTime z => z.toLocalDate(),
            _ => throw new DateTimeException("Unable to obtain LocalDate from " + t) };

        // Java's Temporal.until for the time-based units (and DAYS on Instant), in nanoseconds.
        internal static Int128 NanosBetween(Temporal a, Temporal b) => a switch {
            Instant i => ToInstant(b).nanos - i.nanos,
            ZonedDateTime z => ToInstant(b).nanos - z.toInstant().nanos,
            LocalDateTime l => ToLocalDateTime(b).LocalNanos - l.LocalNanos,
            LocalTime t => (b is LocalTime e ? e : ToLocalDateTime(b).toLocalTime()).nanoOfDay - t.nanoOfDay,
            _ => throw new DateTimeException("Unsupported unit: Seconds") };

        internal static long Until(Temporal a, Temporal b, ChronoUnit unit) {
            // Only DAYS is counted by the calendar; Java also counts MONTHS and YEARS that way on
            // dates.
            if (unit != ChronoUnit.DAYS || a is Instant || a is LocalTime) return (long)(NanosBetween(a, b) / unit.nanos);
            switch (a) {
                case LocalDate d: return ToLocalDate(b).epochDay - d.epochDay;
                case ZonedDateTime z: return Until(z.toLocalDateTime(), ToInstant(b).atZone(z.getZone()).toLocalDateTime(), unit);
                default:
                    var s = (LocalDateTime)a; var e = ToLocalDateTime(b);
                    long days = e.toLocalDate().epochDay - s.toLocalDate().epochDay;
                    long tn = e.toLocalTime().nanoOfDay - s.toLocalTime().nanoOfDay;
                    if (days > 0 && tn < 0) days--; else if (days < 0 && tn > 0) days++;
                    return days;
            }
        }

        // ISO forms: 2020-05-06T08:00[:00[.123]][Z|+02:00][[Europe/Berlin]]
        private static readonly Regex Iso = new(@"^(?<y>[+-]?\d{4,9})-(?<mo>\d{2})-(?<d>\d{2})(?:T(?<h>\d{2}):(?<mi>\d{2})(?::(?<s>\d{2})(?:[.,](?<f>\d{0,9}))?)?)?(?<off>Z|[+-]\d{2}(?::?\d{2}(?::?\d{2})?)?)?(?:\[(?<zone>[^\]]+)\])?$", RegexOptions.IgnoreCase);

        internal static Match Parse(string text, bool time, bool offset, bool zoneAllowed) {
            // Null text fails as unparsable here; Java's parse methods throw NullPointerException.
            var m = Iso.Match(text ?? "");
            if (!m.Success || m.Groups["h"].Success != time || m.Groups["off"].Success != offset || (!zoneAllowed && m.Groups["zone"].Success))
                throw new java.time.format.DateTimeParseException("Text '" + text + "' could not be parsed", text, 0);
            return m;
        }
        internal static LocalDate DateOf(Match m) => LocalDate.of(int.Parse(m.Groups["y"].Value), int.Parse(m.Groups["mo"].Value), int.Parse(m.Groups["d"].Value));
        internal static LocalDateTime DateTimeOf(Match m) {
            string f = m.Groups["f"].Value;
            var t = LocalTime.of(int.Parse(m.Groups["h"].Value), int.Parse(m.Groups["mi"].Value),
                m.Groups["s"].Success ? int.Parse(m.Groups["s"].Value) : 0, f.Length > 0 ? int.Parse(f.PadRight(9, '0')) : 0);
            return new LocalDateTime(DateOf(m), t);
        }

        // Seconds with a fraction as Java prints them: none, or 3, 6 or 9 digits.
        internal static string Fraction(int nano) =>
            nano == 0 ? "" : nano % 1_000_000 == 0 ? "." + (nano / 1_000_000).ToString("000")
            : nano % 1000 == 0 ? "." + (nano / 1000).ToString("000000") : "." + nano.ToString("000000000");

        internal static string OffsetId(int seconds) {
            if (seconds == 0) return "Z";
            int a = Math.Abs(seconds);
            string s = (seconds < 0 ? "-" : "+") + (a / 3600).ToString("00") + ":" + (a / 60 % 60).ToString("00");
            return a % 60 != 0 ? s + ":" + (a % 60).ToString("00") : s;
        }
    }

    public partial class DateTimeException : java.lang.RuntimeException {
        public DateTimeException(string message) : base(message) { }
    }
}

namespace java.time.format {
    public partial class DateTimeParseException : DateTimeException {
        /// <summary>
        /// Drops parsed and index, which Java keeps for getParsedString and getErrorIndex.
        /// </summary>
        public DateTimeParseException(string message, string parsed, int index) : base(message) { }
    }
}
