// Stand-in for java.lang.String (Java class library) as IKVM shows it: statics over System.String, our own code on .NET.
#pragma warning disable
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace java.lang {
    public sealed partial class String {
        private String() { }

        public static int instancehelper_hashCode(string s) {
            int h = 0;
            foreach (var c in s) h = unchecked(31 * h + c);
            return h;
        }

        public static bool instancehelper_equals(string s, object o) => s.Equals(o);
        public static bool instancehelper_equalsIgnoreCase(string s, string o) => o != null && string.Equals(s, o, global::System.StringComparison.OrdinalIgnoreCase);
        public static bool instancehelper_isEmpty(string s) => s.Length == 0;
        public static int instancehelper_length(string s) => s.Length;
        public static bool instancehelper_startsWith(string s, string prefix) => s.StartsWith(prefix, global::System.StringComparison.Ordinal);
        /// <summary>
        /// Casing here is always invariant, unlike Java, whose toLowerCase() follows the default
        /// locale.
        /// </summary>
        public static string instancehelper_toLowerCase(string s) => s.ToLowerInvariant();
        public static string instancehelper_concat(string s, string t) => s + (t ?? throw new NullPointerException());

        public static char instancehelper_charAt(string s, int i) {
            if ((uint)i >= (uint)s.Length) throw new IndexOutOfBoundsException("index " + i + ", length " + s.Length);
            return s[i];
        }

        public static string instancehelper_substring(string s, int begin, int end) {
            if (begin < 0 || end > s.Length || begin > end) throw new IndexOutOfBoundsException("begin " + begin + ", end " + end + ", length " + s.Length);
            return s.Substring(begin, end - begin);
        }

        // Java's lexicographic order: first differing UTF-16 unit, else the length difference.
        public static int instancehelper_compareTo(string s, string t) {
            int n = global::System.Math.Min(s.Length, t.Length);
            for (int i = 0; i < n; i++) if (s[i] != t[i]) return s[i] - t[i];
            return s.Length - t.Length;
        }

        public static string instancehelper_replace(string s, CharSequence target, CharSequence replacement) {
            string t = target.ToString(), r = replacement.ToString();
            return t.Length == 0 ? r + string.Join(r, s.ToCharArray()) + (s.Length > 0 ? r : "") : s.Replace(t, r);
        }

        public static string instancehelper_replaceAll(string s, string regex, string replacement) {
            var sb = new global::System.Text.StringBuilder();
            for (int i = 0; i < replacement.Length; i++) {
                char c = replacement[i];
                // A trailing lone backslash stays literal here; Java throws
                // IllegalArgumentException.
                if (c == '\\' && i + 1 < replacement.Length) { c = replacement[++i]; sb.Append(c == '$' ? "$$" : c.ToString()); }
                else if (c == '$' && (i + 1 >= replacement.Length || !(char.IsDigit(replacement[i + 1]) || replacement[i + 1] == '{')))
                    throw new IllegalArgumentException("Illegal group reference");
                else sb.Append(c);
            }
            // Read as a .NET regex, so Java-only syntax such as possessive quantifiers (a*+)
            // fails.
            return Regex.Replace(s, regex, sb.ToString());
        }

        // Java's split: a zero-width match at the start gives no leading empty string; trailing empty strings are dropped.
        public static string[] instancehelper_split(string s, string regex) {
            var parts = new List<string>();
            int index = 0;
            foreach (Match m in Regex.Matches(s, regex)) {
                if (m.Index == 0 && m.Length == 0) continue;
                parts.Add(s.Substring(index, m.Index - index));
                index = m.Index + m.Length;
            }
            if (index == 0) return new[] { s };
            parts.Add(s.Substring(index));
            int n = parts.Count;
            while (n > 0 && parts[n - 1].Length == 0) n--;
            return parts.GetRange(0, n).ToArray();
        }

        public static byte[] instancehelper_getBytes(string s) => Encoding.UTF8.GetBytes(s);
        public static byte[] instancehelper_getBytes(string s, string charsetName) => encoding(charsetName).GetBytes(s);
        public static byte[] instancehelper_getBytes(string s, object charset) => encoding(charset).GetBytes(s);

        public static string newhelper(byte[] bytes) => Encoding.UTF8.GetString(bytes);
        public static string newhelper(byte[] bytes, object charset) => encoding(charset).GetString(bytes);

        // A charset given by name or as a java.nio Charset (whose toString is its name).
        private static Encoding encoding(object charset) {
            if (charset is Encoding e) return e;
            var name = charset is string n ? n : Object.instancehelper_toString(charset ?? throw new NullPointerException());
            try { return Encoding.GetEncoding(name); }
            catch (global::System.ArgumentException) { throw new global::java.io.UnsupportedEncodingException(name); }
        }

        public static string valueOf(object o) => o == null ? "null" : Object.instancehelper_toString(o);
        public static string valueOf(int i) => i.ToString(CultureInfo.InvariantCulture);
        public static string valueOf(double d) => Double.toString(d);

        public static string join(CharSequence delimiter, Iterable elements) {
            var sb = new global::System.Text.StringBuilder();
            var d = delimiter.ToString();
            bool first = true;
            foreach (var e in elements) {
                if (!first) sb.Append(d);
                sb.Append(e == null ? "null" : Object.instancehelper_toString(e));
                first = false;
            }
            return sb.ToString();
        }

        // Java's Formatter: %[index$][flags][width][.precision]conversion.
        private static readonly Regex spec = new Regex(@"%(\d+\$)?([-#+ 0,(]*)(\d+)?(\.\d+)?([a-zA-Z%])");

        public static string format(string fmt, params object[] args) {
            int next = 0;
            return spec.Replace(fmt, m => {
                char conv = m.Groups[5].Value[0];
                if (conv == 'n') return global::System.Environment.NewLine;
                if (conv == '%') return pad("%", m.Groups[2].Value, m.Groups[3].Value);
                int idx = m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1 : next++;
                if (args == null || idx >= args.Length) throw new IllegalArgumentException("Format specifier '" + m.Value + "'");
                string flags = m.Groups[2].Value;
                int prec = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1)) : -1;
                string s = convert(conv, Object.unbox(args[idx]), flags, prec);
                if (char.IsUpper(conv)) s = s.ToUpperInvariant();
                return pad(s, flags, m.Groups[3].Value);
            });
        }

        private static string convert(char conv, object a, string flags, int prec) {
            switch (char.ToLowerInvariant(conv)) {
                case 's': { var s = a == null ? "null" : Object.instancehelper_toString(a); return prec >= 0 && prec < s.Length ? s.Substring(0, prec) : s; }
                case 'b': return a == null ? "false" : a is bool b ? (b ? "true" : "false") : "true";
                case 'c': return a == null ? "null" : a is char c ? c.ToString() : char.ConvertFromUtf32(global::System.Convert.ToInt32(a));
                case 'h': return a == null ? "null" : Object.instancehelper_hashCode(a).ToString("x");
                case 'd':
                    // BigInteger is refused here, unlike Java's %d, which accepts it.
                    if (!(a is int || a is long || a is short || a is byte)) throw new IllegalArgumentException("d != " + a?.GetType().FullName);
                    return sign(global::System.Convert.ToInt64(a).ToString(flags.Contains(",") ? "#,0" : "0", CultureInfo.InvariantCulture), flags);
                // Only int and long are taken; Java's %x also takes byte, short and BigInteger.
                case 'x': return a is long l ? l.ToString("x") : a is int i ? i.ToString("x") : throw new IllegalArgumentException("x != " + a?.GetType().FullName);
                case 'f': return sign(fixedPoint(number(a), prec < 0 ? 6 : prec, flags.Contains(",")), flags);
                case 'e': return sign(scientific(number(a), prec < 0 ? 6 : prec), flags);
                case 'g': {
                    double v = number(a);
                    int p = prec < 0 ? 6 : prec == 0 ? 1 : prec;
                    if (double.IsNaN(v) || double.IsInfinity(v)) return sign(fixedPoint(v, 0, false), flags);
                    if (v == 0) return sign(fixedPoint(v, p - 1, flags.Contains(",")), flags);
                    // Round to p significant digits first; the exponent of that decides the layout.
                    var r = global::System.Math.Abs(v).ToString("E" + (p - 1), CultureInfo.InvariantCulture);
                    int exp = int.Parse(r.Substring(r.IndexOf('E') + 1), CultureInfo.InvariantCulture);
                    return sign(exp >= -4 && exp < p ? fixedPoint(v, p - 1 - exp, flags.Contains(",")) : scientific(v, p - 1), flags);
                }
                default: throw new IllegalArgumentException("Conversion = '" + conv + "'");
            }
        }

        private static double number(object a) => a is double d ? d : a is float f ? f
            : throw new IllegalArgumentException("f != " + a?.GetType().FullName);

        // Rounds half up on the digits Java prints for the double, as Java's Formatter does.
        private static string fixedPoint(double v, int prec, bool group) {
            if (double.IsNaN(v)) return "NaN";
            if (double.IsInfinity(v)) return v > 0 ? "Infinity" : "-Infinity";
            var fmt = (group ? "#,0" : "0") + (prec > 0 ? "." + new string('0', prec) : "");
            if (global::System.Math.Abs(v) < 7.9e27 && decimal.TryParse(Double.toString(v), NumberStyles.Float, CultureInfo.InvariantCulture, out var m))
                return global::System.Math.Round(m, global::System.Math.Min(prec, 28), global::System.MidpointRounding.AwayFromZero).ToString(fmt, CultureInfo.InvariantCulture);
            return v.ToString(fmt, CultureInfo.InvariantCulture);
        }

        private static string scientific(double v, int prec) {
            if (double.IsNaN(v) || double.IsInfinity(v)) return fixedPoint(v, 0, false);
            return v.ToString("0" + (prec > 0 ? "." + new string('0', prec) : "") + "e+00", CultureInfo.InvariantCulture);
        }

        private static string sign(string s, string flags) =>
            s.StartsWith("-") || s == "NaN" ? s : flags.Contains("+") ? "+" + s : flags.Contains(" ") ? " " + s : s;

        private static string pad(string s, string flags, string width) {
            // A '-' or '0' flag with no width is ignored here, unlike Java, which throws
            // MissingFormatWidthException.
            if (width.Length == 0) return s;
            int w = int.Parse(width);
            if (s.Length >= w) return s;
            if (flags.Contains("-")) return s.PadRight(w);
            if (flags.Contains("0")) {
                int at = s.Length > 0 && "+- ".IndexOf(s[0]) >= 0 ? 1 : 0;
                return s.Substring(0, at) + new string('0', w - s.Length) + s.Substring(at);
            }
            return s.PadLeft(w);
        }
    }
}
