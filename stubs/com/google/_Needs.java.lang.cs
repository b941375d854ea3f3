// Needs of the Guava/commons/log4j/Rx/units stand-in from the java.lang part (signatures per the shared contract). Deleted at the merge.
#pragma warning disable
namespace java.lang {
    // needs: java.lang
    public partial class Object {
        public virtual string toString() => null;
        public virtual bool equals(object o) => false;
        public virtual int hashCode() => 0;
        public static string instancehelper_toString(object o) => null;
        public static bool instancehelper_equals(object a, object b) => false;
        public static int instancehelper_hashCode(object o) => 0;
    }
    public partial class Class { public virtual string getName() => null; }
    public partial class Number : Object { public virtual double doubleValue() => 0; }
    public partial class Double : Number { public static Double valueOf(double d) => null; public static string toString(double d) => null; public static int hashCode(double d) => 0; }
    public partial interface Iterable { java.util.Iterator iterator(); }
    public partial struct CharSequence { public object __n419d09ce27d40ccf8a2fb2a7; }
    public partial class IllegalArgumentException { public IllegalArgumentException(string m) { } }
    public partial class IllegalStateException { public IllegalStateException(string m) { } }
    public partial class NullPointerException { public NullPointerException(string m) { } }
    public partial class UnsupportedOperationException { public UnsupportedOperationException() { } }
    public partial class IndexOutOfBoundsException { public IndexOutOfBoundsException(string m) { } }
}
