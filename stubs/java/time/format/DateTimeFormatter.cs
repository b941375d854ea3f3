// Stand-in for java.time.format.DateTimeFormatter (Java class library), our own code on .NET: formats with Java's pattern
// letters (y u M L d H h k K m s S a E and 'quoted' text), names from the .NET culture of the Java locale.
using System;
using System.Globalization;
using System.Text;

namespace java.time.format {
    public sealed partial class DateTimeFormatter : java.lang.Object {
        private readonly string pattern;
        private readonly CultureInfo culture;

        private DateTimeFormatter(string pattern, CultureInfo culture) { this.pattern = pattern; this.culture = culture; }

        public static DateTimeFormatter ofPattern(string pattern) => new DateTimeFormatter(pattern, CultureInfo.CurrentCulture);
        public static DateTimeFormatter ofPattern(string pattern, java.util.Locale locale) => new DateTimeFormatter(pattern, CultureOf(locale));

        internal static CultureInfo CultureOf(java.util.Locale locale) {
            try { return CultureInfo.GetCultureInfo(java.lang.Object.instancehelper_toString(locale).Replace('_', '-')); }
            catch (CultureNotFoundException) { return CultureInfo.InvariantCulture; }
        }

        public string format(java.time.temporal.Temporal t) {
            // A LocalDate gives midnight for time letters here; Java throws
            // UnsupportedTemporalTypeException for them.
            LocalDateTime ldt = t switch {
                ZonedDateTime z => z.toLocalDateTime(), LocalDate d => d.atStartOfDay(), _ => Temporals.ToLocalDateTime(t) };
            return Format(pattern, ldt, culture);
        }

        internal static string Format(string pattern, LocalDateTime v, CultureInfo culture) {
            var fmt = culture.DateTimeFormat;
            var b = new StringBuilder();
            for (int i = 0; i < pattern.Length;) {
                char c = pattern[i];
                if (c == '\'') {
                    int end = pattern.IndexOf('\'', i + 1);
                    // An unclosed quote runs to the pattern's end here; Java rejects it.
                    if (end < 0) end = pattern.Length;
                    b.Append(end == i + 1 ? "'" : pattern.Substring(i + 1, end - i - 1));
                    i = end + 1; continue;
                }
                if (!char.IsAsciiLetter(c)) { b.Append(c); i++; continue; }
                int n = 1;
                while (i + n < pattern.Length && pattern[i + n] == c) n++;
                i += n;
                string Num(int x) => x.ToString(new string('0', n));
                switch (c) {
                    case 'y': case 'u': b.Append(n == 2 ? (v.getYear() % 100).ToString("00") : Num(v.getYear())); break;
                    case 'M': case 'L':
                        // Five letters give the full name here, not Java's narrow one.
                        b.Append(n >= 4 ? fmt.MonthNames[v.getMonthValue() - 1] : n == 3 ? fmt.AbbreviatedMonthNames[v.getMonthValue() - 1] : Num(v.getMonthValue()));
                        break;
                    case 'd': b.Append(Num(v.getDayOfMonth())); break;
                    case 'H': b.Append(Num(v.getHour())); break;
                    case 'k': b.Append(Num(v.getHour() == 0 ? 24 : v.getHour())); break;
                    case 'h': b.Append(Num(v.getHour() % 12 == 0 ? 12 : v.getHour() % 12)); break;
                    case 'K': b.Append(Num(v.getHour() % 12)); break;
                    case 'm': b.Append(Num(v.getMinute())); break;
                    case 's': b.Append(Num(v.getSecond())); break;
                    case 'S': b.Append(v.getNano().ToString("000000000").Substring(0, Math.Min(n, 9)).PadRight(n, '0')); break;
                    case 'a': b.Append(v.getHour() < 12 ? fmt.AMDesignator : fmt.PMDesignator); break;
                    case 'E': {
                        int dow = v.getDayOfWeek().getValue() % 7; // .NET counts from Sunday
                        b.Append(n >= 4 ? fmt.DayNames[dow] : fmt.AbbreviatedDayNames[dow]); break;
                    }
                    default: throw new java.lang.IllegalArgumentException("Unknown pattern letter: " + c);
                }
            }
            return b.ToString();
        }

        public override string toString() => pattern;
    }
}
