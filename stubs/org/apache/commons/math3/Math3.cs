// Stand-in for org.apache.commons.math3 (commons-math3): DescriptiveStatistics, FastMath, MathUtils, Pair and the
// exceptions the code throws; our own code on .NET.
#pragma warning disable
using System.Collections.Generic;

namespace org.apache.commons.math3.exception {
    public partial class NotPositiveException {
        /// <summary>
        /// These exceptions derive from System.Exception in this stub. In commons-math3 they are
        /// IllegalArgumentExceptions, which a catch of that type would see.
        /// </summary>
        public NotPositiveException(java.lang.Number value) : base(java.lang.Object.instancehelper_toString(value) + " is smaller than the minimum (0)") { }
    }
    public partial class InsufficientDataException {
        public InsufficientDataException() : base("insufficient data") { }
    }
    public partial class NullArgumentException : global::System.Exception {
        public NullArgumentException() : base("null is not allowed") { }
    }
}

namespace org.apache.commons.math3.util {
    public partial class FastMath {
        public static double exp(double x) => System.Math.Exp(x);
        public static double pow(double x, double y) => System.Math.Pow(x, y);
        public static double pow(double x, int e) => System.Math.Pow(x, e);
    }
    public partial class MathUtils {
        public static void checkNotNull(object o) { if (o == null) throw new exception.NullArgumentException(); }
    }
    public partial class Pair : java.lang.Object {
        private readonly object key, value;
        public Pair(object k, object v) { key = k; value = v; }
        public static Pair create(object k, object v) => new Pair(k, v);
        public object getFirst() => key;
        public object getSecond() => value;
        private static bool Eq(object a, object b) => a == null ? b == null : java.lang.Object.instancehelper_equals(a, b);
        public override bool equals(object o) => o is Pair p && Eq(key, p.key) && Eq(value, p.value);
        public override int hashCode() {
            int r = key == null ? 0 : java.lang.Object.instancehelper_hashCode(key);
            return 37 * r + (value == null ? 0 : java.lang.Object.instancehelper_hashCode(value));
        }
        public override string toString() => "[" + java.lang.Object.instancehelper_toString(key) + ", " + java.lang.Object.instancehelper_toString(value) + "]";
    }
}

namespace org.apache.commons.math3.stat.descriptive {
    // Keeps the values; statistics are computed on demand, NaN when empty.
    public partial class DescriptiveStatistics : java.lang.Object {
        private readonly List<double> values = new List<double>();
        public DescriptiveStatistics(double[] initialDoubleArray) { if (initialDoubleArray != null) values.AddRange(initialDoubleArray); }
        public virtual double getMean() {
            if (values.Count == 0) return double.NaN;
            double sum = 0; foreach (var v in values) sum += v;
            double mean = sum / values.Count, correction = 0;
            foreach (var v in values) correction += v - mean;
            return mean + correction / values.Count;
        }
        /// <summary>
        /// In getMin and getMax here, any NaN makes the result NaN. commons-math3 ignores NaN
        /// values unless all of them are NaN.
        /// </summary>
        public virtual double getMin() { if (values.Count == 0) return double.NaN; double m = values[0]; foreach (var v in values) if (v < m || double.IsNaN(v)) m = v; return m; }
        public virtual double getMax() { if (values.Count == 0) return double.NaN; double m = values[0]; foreach (var v in values) if (v > m || double.IsNaN(v)) m = v; return m; }
        // Sample standard deviation (n - 1); 0 for a single value.
        public virtual double getStandardDeviation() {
            int n = values.Count;
            if (n == 0) return double.NaN;
            if (n == 1) return 0.0;
            double mean = getMean(), sq = 0, dev = 0;
            foreach (var v in values) { double d = v - mean; sq += d * d; dev += d; }
            return System.Math.Sqrt((sq - dev * dev / n) / (n - 1));
        }
        // exp(mean of logs); NaN when empty or when a value is negative.
        public virtual double getGeometricMean() {
            if (values.Count == 0) return double.NaN;
            double logs = 0; foreach (var v in values) logs += System.Math.Log(v);
            return System.Math.Exp(logs / values.Count);
        }
    }
}
