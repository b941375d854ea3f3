// Stand-in for org.apache.commons.lang3 (commons-lang3): ArrayUtils and the tuple classes; our own code on .NET.
#pragma warning disable
using JObject = java.lang.Object;

namespace org.apache.commons.lang3 {
    public partial class ArrayUtils {
        public const int INDEX_NOT_FOUND = -1;
        public static int indexOf(object[] array, object objectToFind) {
            if (array == null) return INDEX_NOT_FOUND;
            for (int i = 0; i < array.Length; i++)
                if (objectToFind == null ? array[i] == null : JObject.instancehelper_equals(objectToFind, array[i])) return i;
            return INDEX_NOT_FOUND;
        }
        public static double[] toPrimitive(java.lang.Double[] array) {
            if (array == null) return null;
            var r = new double[array.Length];
            for (int i = 0; i < array.Length; i++) r[i] = array[i].doubleValue();
            return r;
        }
    }
}

namespace org.apache.commons.lang3.tuple {
    // Equal to any Map.Entry with equal key and value; hashCode = hash(key) ^ hash(value); prints "(left,right)".
    public abstract partial class Pair : JObject, java.util.Map.Entry {
        public abstract object getLeft();
        public abstract object getRight();
        public virtual object getKey() => getLeft();
        public virtual object getValue() => getRight();
        public abstract object setValue(object value);
        public static Pair of(object left, object right) => new ImmutablePair(left, right);
        internal static bool Eq(object a, object b) => a == null ? b == null : b != null && JObject.instancehelper_equals(a, b);
        internal static int Hash(object o) => o == null ? 0 : JObject.instancehelper_hashCode(o);
        public override bool equals(object o) => o == this || (o is java.util.Map.Entry e && Eq(getKey(), e.getKey()) && Eq(getValue(), e.getValue()));
        public override int hashCode() => Hash(getKey()) ^ Hash(getValue());
        public override string toString() => "(" + Text(getLeft()) + "," + Text(getRight()) + ")";
        internal static string Text(object o) => o == null ? "null" : JObject.instancehelper_toString(o);
    }

    public sealed partial class ImmutablePair : Pair {
        public readonly object left, right;
        public ImmutablePair(object left, object right) { this.left = left; this.right = right; }
        public override object getLeft() => left;
        public override object getRight() => right;
        public override object setValue(object value) => throw new java.lang.UnsupportedOperationException();
    }

    public partial class MutablePair : Pair {
        public object left, right;
        public MutablePair(object left, object right) { this.left = left; this.right = right; }
        public override object getLeft() => left;
        public override object getRight() => right;
        public virtual void setRight(object value) => right = value;
        public override object setValue(object value) { object old = right; right = value; return old; }
    }

    // Equal by left, middle and right; hashCode = hash(left) ^ hash(middle) ^ hash(right); prints "(l,m,r)".
    public abstract partial class Triple : JObject {
        public abstract object getLeft();
        public abstract object getMiddle();
        public abstract object getRight();
        private static bool Eq(object a, object b) => Pair.Eq(a, b);
        private static int Hash(object o) => Pair.Hash(o);
        public override bool equals(object o) => o == this || (o is Triple t && Eq(getLeft(), t.getLeft()) && Eq(getMiddle(), t.getMiddle()) && Eq(getRight(), t.getRight()));
        public override int hashCode() => Hash(getLeft()) ^ Hash(getMiddle()) ^ Hash(getRight());
        public override string toString() => "(" + Pair.Text(getLeft()) + "," + Pair.Text(getMiddle()) + "," + Pair.Text(getRight()) + ")";
    }

    public sealed partial class ImmutableTriple : Triple {
        public readonly object left, middle, right;
        public ImmutableTriple(object left, object middle, object right) { this.left = left; this.middle = middle; this.right = right; }
        public override object getLeft() => left;
        public override object getMiddle() => middle;
        public override object getRight() => right;
    }
}
