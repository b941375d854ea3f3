// Stand-in for com.google.common.primitives (Guava): Booleans, Doubles, Longs; our own code on .NET.
#pragma warning disable

namespace com.google.common.primitives {
    public partial class Booleans {
        public static int hashCode(bool value) => value ? 1231 : 1237;
    }
    public partial class Longs {
        public static int hashCode(long value) => (int)(value ^ (long)((ulong)value >> 32));
    }
    public partial class Doubles {
        public static int hashCode(double value) => java.lang.Double.hashCode(value);
        // A fixed-size list view over the array: reads and writes go to the array.
        public static java.util.List asList(params double[] backingArray) => (java.util.List)(object)new DoubleList(backingArray);
        /// <summary>
        /// Unlike Guava, set isn't overridden to write the array.
        /// </summary>
        private sealed class DoubleList : java.util.AbstractList {
            private readonly double[] a;
            internal DoubleList(double[] a) { this.a = a; }
            public override object get(int index) => java.lang.Double.valueOf(a[index]);
            public override int size() => a.Length;
        }
    }
}
