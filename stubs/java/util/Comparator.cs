// Stand-in for java.util.Comparator (Java class library) with its default and static methods in IKVM's shapes
// (__DefaultMethods), plus the shared Java equality/ordering helpers of java.util.
// Our own code on .NET.
#pragma warning disable
using System.Collections.Generic;
using java.util.function;

namespace java.util {
    public partial interface Comparator {
        int compare(object a, object b);
        bool equals(object o) => java.lang.Object.instancehelper_equals(this, o);
        Comparator reversed() => __DefaultMethods.reversed(this);

        static Comparator comparing(Function key) => new FuncComparator((a, b) => J.Natural(key.apply(a), key.apply(b)));
        static Comparator comparing(Function key, Comparator keyComparator) => new FuncComparator((a, b) => keyComparator.compare(key.apply(a), key.apply(b)));
        static Comparator comparingInt(ToIntFunction key) => new FuncComparator((a, b) => key.applyAsInt(a).CompareTo(key.applyAsInt(b)));
        static Comparator comparingLong(ToLongFunction key) => new FuncComparator((a, b) => key.applyAsLong(a).CompareTo(key.applyAsLong(b)));
        static Comparator comparingDouble(ToDoubleFunction key) => new FuncComparator((a, b) => J.CompareDouble(key.applyAsDouble(a), key.applyAsDouble(b)));
        static Comparator naturalOrder() => FuncComparator.Natural;

        public static partial class __DefaultMethods {
            public static Comparator reversed(Comparator c) => new FuncComparator((a, b) => c.compare(b, a));
            public static Comparator thenComparing(Comparator c, Comparator other) =>
                new FuncComparator((a, b) => { int r = c.compare(a, b); return r != 0 ? r : other.compare(a, b); });
            public static Comparator thenComparing(Comparator c, Function key) => thenComparing(c, comparing(key));
            public static Comparator thenComparing(Comparator c, Function key, Comparator keyComparator) => thenComparing(c, comparing(key, keyComparator));
            public static Comparator thenComparingInt(Comparator c, ToIntFunction key) => thenComparing(c, comparingInt(key));
            public static Comparator thenComparingLong(Comparator c, ToLongFunction key) => thenComparing(c, comparingLong(key));
            public static Comparator thenComparingDouble(Comparator c, ToDoubleFunction key) => thenComparing(c, comparingDouble(key));
        }
    }

    internal sealed class FuncComparator : java.lang.Object, Comparator {
        internal static readonly FuncComparator Natural = new FuncComparator(J.Natural);
        private readonly global::System.Func<object, object, int> f;
        internal FuncComparator(global::System.Func<object, object, int> f) { this.f = f; }
        public int compare(object a, object b) => f(a, b);
    }

    // Java's equality, hashing, ordering and text forms for any object, shared by the collections.
    internal sealed class J : IEqualityComparer<object>, IComparer<object> {
        internal static readonly J Eq = new J();
        private readonly Comparator c;
        private J(Comparator c = null) { this.c = c; }
        internal static IComparer<object> Order(Comparator c) => c == null ? Eq : new J(c);
        bool IEqualityComparer<object>.Equals(object a, object b) => Equal(a, b);
        int IEqualityComparer<object>.GetHashCode(object o) => Hash(o);
        int IComparer<object>.Compare(object a, object b) => c == null ? Natural(a, b) : c.compare(a, b);

        internal static bool Equal(object a, object b) => a == null ? b == null : b != null && (ReferenceEquals(a, b) || java.lang.Object.instancehelper_equals(a, b));
        internal static int Hash(object o) => o == null ? 0 : java.lang.Object.instancehelper_hashCode(o);
        internal static string Str(object o) => o == null ? "null" : java.lang.Object.instancehelper_toString(o);
        internal static int Natural(object a, object b) {
            if (a == null || b == null) throw new java.lang.NullPointerException();
            // A b of another type, or an a that is not comparable, throws .NET's
            // InvalidCastException where Java throws ClassCastException.
            return a is string s ? string.CompareOrdinal(s, (string)b) : ((global::System.IComparable)a).CompareTo(b);
        }
        internal static int CompareDouble(double a, double b) {
            if (a < b) return -1;
            if (a > b) return 1;
            long x = double.IsNaN(a) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(a);
            long y = double.IsNaN(b) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(b);
            return x == y ? 0 : (x < y ? -1 : 1);
        }
        internal static int HashDouble(double x) {
            long bits = double.IsNaN(x) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(x);
            return (int)(bits ^ (long)((ulong)bits >> 32));
        }
        // Stable sort, as Java's object sorts are.
        internal static object[] Sorted(IEnumerable<object> items, Comparator c) => global::System.Linq.Enumerable.ToArray(global::System.Linq.Enumerable.OrderBy(items, x => x, Order(c)));
    }
}
