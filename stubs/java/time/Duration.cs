// Stand-in for java.time.Duration (Java class library), our own code on .NET: an amount of time in nanoseconds.
using System;
using java.time.temporal;

namespace java.time {
    public sealed partial class Duration : java.lang.Object, java.io.Serializable.__Interface, TemporalAmount, java.lang.Comparable, IComparable {
        internal const long NanosPerSecond = 1_000_000_000L;
        public static readonly Duration ZERO = new Duration(0);
        internal readonly Int128 nanos;

        internal Duration(Int128 nanos) { this.nanos = nanos; }

        /// <summary>
        /// No range check: Java throws ArithmeticException once the seconds pass the long range,
        /// while here getSeconds then wraps.
        /// </summary>
        public static Duration ofHours(long h) => new Duration((Int128)h * 3600 * NanosPerSecond);
        public static Duration ofMinutes(long m) => new Duration((Int128)m * 60 * NanosPerSecond);
        public static Duration ofSeconds(long s) => new Duration((Int128)s * NanosPerSecond);
        public static Duration ofMillis(long ms) => new Duration((Int128)ms * 1_000_000);
        public static Duration between(Temporal start, Temporal end) => new Duration(Temporals.NanosBetween(start, end));

        public long getSeconds() => (long)Temporals.FloorDiv(nanos, NanosPerSecond);
        public int getNano() => (int)(nanos - Temporals.FloorDiv(nanos, NanosPerSecond) * NanosPerSecond);
        public bool isNegative() => nanos < 0;
        public long toDays() => getSeconds() / 86400;
        public long toHours() => getSeconds() / 3600;
        public long toMinutes() => getSeconds() / 60;
        public long toMillis() => checked((long)(Temporals.FloorDiv(nanos, 1_000_000)));

        public Duration minus(Duration d) => new Duration(nanos - d.nanos);
        public Duration plusMillis(long ms) => new Duration(nanos + (Int128)ms * 1_000_000);

        public int compareTo(object o) => nanos.CompareTo(((Duration)o).nanos);
        int IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is Duration d && d.nanos == nanos;
        public override int hashCode() { long s = getSeconds(); return (int)(s ^ (long)((ulong)s >> 32)) + 51 * getNano(); }

        // Java's ISO-8601 form: PT8H6M12.345S, PT0S, PT-0.5S.
        public override string toString() {
            if (nanos == 0) return "PT0S";
            long seconds = getSeconds(); int nano = getNano();
            long total = seconds < 0 && nano > 0 ? seconds + 1 : seconds;
            long hours = total / 3600; int minutes = (int)(total % 3600 / 60); int s = (int)(total % 60);
            var b = new global::System.Text.StringBuilder("PT");
            if (hours != 0) b.Append(hours).Append('H');
            if (minutes != 0) b.Append(minutes).Append('M');
            if (s == 0 && nano == 0 && b.Length > 2) return b.ToString();
            b.Append(seconds < 0 && nano > 0 && s == 0 ? "-0" : s.ToString());
            if (nano > 0) {
                string f = (seconds < 0 ? 2 * NanosPerSecond - nano : nano + NanosPerSecond).ToString();
                b.Append('.').Append(f.Substring(1).TrimEnd('0'));
            }
            return b.Append('S').ToString();
        }

        private static readonly global::System.Text.RegularExpressions.Regex Iso = new(
            @"^([-+]?)P(?:([-+]?[0-9]+)D)?(T(?:([-+]?[0-9]+)H)?(?:([-+]?[0-9]+)M)?(?:([-+]?[0-9]+)(?:[.,]([0-9]{0,9}))?S)?)?$",
            global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        public static Duration parse(string text) {
            // Null text throws ArgumentNullException here, not Java's NullPointerException.
            var m = Iso.Match(text);
            if (!m.Success || m.Groups[3].Value == "T" || (!m.Groups[2].Success && !m.Groups[3].Success))
                throw new java.time.format.DateTimeParseException("Text cannot be parsed to a Duration: " + text, text, 0);
            // A number beyond long throws OverflowException, where Java throws
            // DateTimeParseException.
            long Part(int g) => m.Groups[g].Success ? long.Parse(m.Groups[g].Value) : 0;
            Int128 secs = (Int128)Part(2) * 86400 + (Int128)Part(4) * 3600 + (Int128)Part(5) * 60 + Part(6);
            Int128 frac = m.Groups[7].Success && m.Groups[7].Value.Length > 0 ? long.Parse(m.Groups[7].Value.PadRight(9, '0')) : 0;
            if (m.Groups[6].Value.StartsWith("-")) frac = -frac;
            Int128 n = secs * NanosPerSecond + frac;
            return new Duration(m.Groups[1].Value == "-" ? -n : n);
        }
    }
}
