// Stand-in for java.lang.Number, Integer, Long, Double and Boolean (Java class library), our own code on .NET.
#pragma warning disable
using System.Globalization;

namespace java.lang {
    public abstract partial class Number : Object {
        public abstract int intValue();
        public abstract long longValue();
        public abstract double doubleValue();
        // The .NET value a Java box holds, for equality with plain .NET boxes.
        internal virtual object boxedValue() => this;
    }

    public sealed partial class Integer : Number, Comparable {
        private readonly int value;
        private Integer(int value) { this.value = value; }

        private static readonly Integer[] cache = new Integer[256];
        // Like Java, the small values -128..127 are shared instances.
        public static Integer valueOf(int i) {
            if (i < -128 || i > 127) return new Integer(i);
            return cache[i + 128] ??= new Integer(i);
        }

        public static int parseInt(string s) {
            if (s == null) throw new NumberFormatException("Cannot parse null string: null");
            if (s.Length == 0 || char.IsWhiteSpace(s[0]) || char.IsWhiteSpace(s[^1])
                || !int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var r))
                throw new NumberFormatException("For input string: \"" + s + "\"");
            return r;
        }

        public static int compare(int x, int y) => x < y ? -1 : x == y ? 0 : 1;
        public static string toString(int i) => i.ToString(CultureInfo.InvariantCulture);

        public override int intValue() => value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        internal override object boxedValue() => value;
        public override string toString() => toString(value);
        public override bool equals(object o) => unbox(o) is int i && i == value;
        public override int hashCode() => value;
        public int compareTo(object o) => compare(value, ((Integer)o).value);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }

    public sealed partial class Long : Number, Comparable {
        private readonly long value;
        private Long(long value) { this.value = value; }

        private static readonly Long[] cache = new Long[256];
        public static Long valueOf(long l) {
            if (l < -128 || l > 127) return new Long(l);
            return cache[l + 128] ??= new Long(l);
        }

        public static int compare(long x, long y) => x < y ? -1 : x == y ? 0 : 1;
        public static int hashCode(long l) => (int)(l ^ (long)((ulong)l >> 32));

        public override int intValue() => (int)value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        internal override object boxedValue() => value;
        public override string toString() => value.ToString(CultureInfo.InvariantCulture);
        public override bool equals(object o) => unbox(o) is long l && l == value;
        public override int hashCode() => hashCode(value);
        public int compareTo(object o) => compare(value, ((Long)o).value);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }

    public sealed partial class Double : Number, Comparable {
        private readonly double value;
        public Double(double value) { this.value = value; }

        public static Double valueOf(double d) => new Double(d);
        public static Double valueOf(string s) => new Double(parseDouble(s));

        // Java's parsing: surrounding blanks, an optional d/f suffix, NaN and Infinity.
        public static double parseDouble(string s) {
            if (s == null) throw new NullPointerException();
            // .NET's Trim drops Unicode white space such as U+00A0 but keeps control characters,
            // whereas Java trims every char up to U+0020.
            var t = s.Trim();
            var b = t.Length > 1 && "dDfF".IndexOf(t[^1]) >= 0 ? t.Substring(0, t.Length - 1) : t;
            switch (b) {
                case "NaN": case "+NaN": case "-NaN": return double.NaN;
                case "Infinity": case "+Infinity": return double.PositiveInfinity;
                case "-Infinity": return double.NegativeInfinity;
            }
            // Hexadecimal forms such as "0x1p3" give NumberFormatException here, though Java
            // accepts them.
            foreach (var c in b) if ("0123456789+-.eE".IndexOf(c) < 0) b = null;
            if (b == null || !double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var r))
                throw new NumberFormatException("For input string: \"" + s + "\"");
            return r;
        }

        public static long doubleToLongBits(double d) => global::System.BitConverter.DoubleToInt64Bits(double.IsNaN(d) ? double.NaN : d);
        public static double longBitsToDouble(long bits) => global::System.BitConverter.Int64BitsToDouble(bits);
        public static int hashCode(double d) => Long.hashCode(doubleToLongBits(d));

        // Java's total order: -0.0 before 0.0, NaN after everything and equal to itself.
        public static int compare(double a, double b) {
            if (a < b) return -1;
            if (a > b) return 1;
            long x = doubleToLongBits(a), y = doubleToLongBits(b);
            return x == y ? 0 : x < y ? -1 : 1;
        }

        // Java's Double.toString: "1.0", "0.001", "1.0E10", "1.0E-5", "NaN", "Infinity".
        public static string toString(double d) => javaForm(d, d.ToString("R", CultureInfo.InvariantCulture));

        // Java's layout of the shortest round-trip digits of a double or float given in .NET's "R" form.
        internal static string javaForm(double d, string r) {
            if (double.IsNaN(d)) return "NaN";
            if (double.IsInfinity(d)) return d > 0 ? "Infinity" : "-Infinity";
            var neg = d < 0 || d == 0 && double.IsNegative(d);
            if (d == 0) return neg ? "-0.0" : "0.0";
            r = r.TrimStart('-');
            int e = r.IndexOfAny(new[] { 'E', 'e' });
            int exp = e < 0 ? 0 : int.Parse(r.Substring(e + 1), CultureInfo.InvariantCulture);
            var mant = e < 0 ? r : r.Substring(0, e);
            int dot = mant.IndexOf('.');
            var digits = mant.Replace(".", "");
            int point = (dot < 0 ? mant.Length : dot) + exp;
            int lead = 0;
            while (lead < digits.Length - 1 && digits[lead] == '0') lead++;
            digits = digits.Substring(lead).TrimEnd('0');
            point -= lead;
            if (digits.Length == 0) digits = "0";
            var a = global::System.Math.Abs(d);
            string s;
            if (a >= 1e-3 && a < 1e7) {
                if (point <= 0) s = "0." + new string('0', -point) + digits;
                else if (point >= digits.Length) s = digits + new string('0', point - digits.Length) + ".0";
                else s = digits.Substring(0, point) + "." + digits.Substring(point);
            } else {
                s = digits.Substring(0, 1) + "." + (digits.Length > 1 ? digits.Substring(1) : "0") + "E" + (point - 1).ToString(CultureInfo.InvariantCulture);
            }
            return neg ? "-" + s : s;
        }

        public override int intValue() => IKVM.Runtime.ByteCodeHelper.d2i(value);
        public override long longValue() => IKVM.Runtime.ByteCodeHelper.d2l(value);
        public override double doubleValue() => value;
        internal override object boxedValue() => value;
        public override string toString() => toString(value);
        public override bool equals(object o) => unbox(o) is double d && doubleToLongBits(d) == doubleToLongBits(value);
        public override int hashCode() => hashCode(value);
        public int compareTo(object o) => compare(value, ((Double)o).value);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }

    public sealed partial class Boolean : Object, Comparable {
        public static readonly Boolean TRUE = new Boolean(true), FALSE = new Boolean(false);
        private readonly bool value;
        private Boolean(bool value) { this.value = value; }

        public static Boolean valueOf(bool b) => b ? TRUE : FALSE;
        public static bool parseBoolean(string s) => string.Equals(s, "true", global::System.StringComparison.OrdinalIgnoreCase);
        public static int compare(bool x, bool y) => x == y ? 0 : x ? 1 : -1;

        public bool booleanValue() => value;
        public override string toString() => value ? "true" : "false";
        public override bool equals(object o) => unbox(o) is bool b && b == value;
        public override int hashCode() => value ? 1231 : 1237;
        public int compareTo(object o) => compare(value, ((Boolean)o).value);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }
}
