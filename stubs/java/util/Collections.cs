// Stand-in for java.util.Collections, Arrays and Objects (Java class library), our own code on .NET.
#pragma warning disable
using System.Linq;

namespace java.util {
    public partial class Collections {
        public static void sort(List list) => list.sort(null);
        public static void sort(List list, Comparator c) => list.sort(c);
        // Java's documented algorithm, so a seeded Random gives Java's order.
        public static void shuffle(List list, Random rnd) { for (int i = list.size(); i > 1; i--) swap(list, i - 1, rnd.nextInt(i)); }
        public static void swap(List list, int i, int j) => list.set(i, list.set(j, list.get(i)));
        public static void reverse(List list) { for (int i = 0, j = list.size() - 1; i < j; i++, j--) swap(list, i, j); }
        public static bool disjoint(Collection a, Collection b) { foreach (var x in a) if (b.contains(x)) return false; return true; }
        public static List emptyList() => new FixedList(new object[0], false);
        public static List singletonList(object o) => new FixedList(new[] { o }, false);
        public static List nCopies(int n, object o) {
            if (n < 0) throw new java.lang.IllegalArgumentException("List length = " + n);
            return new FixedList(Enumerable.Repeat(o, n).ToArray(), false);
        }
    }

    // A fixed-size list over an array: writable in place for Arrays.asList, read-only for Collections' lists.
    internal sealed class FixedList : AbstractList {
        private readonly object[] array;
        private readonly bool writable;
        internal FixedList(object[] array, bool writable) { this.array = array; this.writable = writable; }
        public override int size() => array.Length;
        public override object get(int index) { CheckIndex(index, array.Length); return array[index]; }
        public override object set(int index, object o) {
            if (!writable) throw new java.lang.UnsupportedOperationException();
            CheckIndex(index, array.Length);
            var old = array[index]; array[index] = o; return old;
        }
    }

    public partial class Arrays {
        /// <summary>
        /// Java throws NullPointerException for a null array; here the null is stored and fails
        /// only on first use.
        /// </summary>
        public static List asList(params object[] a) => new FixedList(a, true);
        /// <summary>
        /// A range outside the array or with from &gt; to throws .NET's
        /// ArgumentOutOfRangeException, not Java's ArrayIndexOutOfBoundsException or
        /// IllegalArgumentException.
        /// </summary>
        public static void fill(long[] a, int from, int to, long v) => global::System.Array.Fill(a, v, from, to - from);
        public static void fill(double[] a, int from, int to, double v) => global::System.Array.Fill(a, v, from, to - from);
        public static bool equals(double[] a, double[] b) =>
            a == b || a != null && b != null && a.Length == b.Length && !a.Where((x, i) => J.CompareDouble(x, b[i]) != 0).Any();
        public static bool equals(long[] a, long[] b) => a == b || a != null && b != null && a.SequenceEqual(b);
        public static bool equals(int[] a, int[] b) => a == b || a != null && b != null && a.SequenceEqual(b);
        public static bool equals(object[] a, object[] b) => a == b || a != null && b != null && a.Length == b.Length && !a.Where((x, i) => !J.Equal(x, b[i])).Any();
        public static int hashCode(double[] a) => a == null ? 0 : a.Aggregate(1, (h, x) => 31 * h + J.HashDouble(x));
        public static int hashCode(long[] a) => a == null ? 0 : a.Aggregate(1, (h, x) => 31 * h + (int)(x ^ (long)((ulong)x >> 32)));
        public static int hashCode(int[] a) => a == null ? 0 : a.Aggregate(1, (h, x) => 31 * h + x);
        public static int hashCode(object[] a) => a == null ? 0 : a.Aggregate(1, (h, x) => 31 * h + J.Hash(x));
        public static string toString(double[] a) => a == null ? "null" : "[" + string.Join(", ", a.Select(x => J.Str(x))) + "]";
        public static string toString(long[] a) => a == null ? "null" : "[" + string.Join(", ", a) + "]";
        public static string toString(int[] a) => a == null ? "null" : "[" + string.Join(", ", a) + "]";
        public static string toString(object[] a) => a == null ? "null" : "[" + string.Join(", ", a.Select(J.Str)) + "]";
    }

    public partial class Objects {
        public static bool equals(object a, object b) => J.Equal(a, b);
        public static int hashCode(object o) => J.Hash(o);
        public static int hash(params object[] values) => Arrays.hashCode(values);
        public static bool isNull(object o) => o == null;
        public static bool nonNull(object o) => o != null;
        public static object requireNonNull(object o) => o ?? throw new java.lang.NullPointerException();
        public static object requireNonNull(object o, string message) => o ?? throw new java.lang.NullPointerException(message);
        public static string toString(object o) => J.Str(o);
    }
}
