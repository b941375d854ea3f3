// needs: java.lang part. Minimal declarations of the java.lang members that java.util(.concurrent) calls,
// in the contract's shapes; the lead deletes this file when the java.lang part arrives.
#pragma warning disable

namespace java.lang {
    public partial class Object {
        public virtual string toString() => GetType().FullName;
        public virtual bool equals(object o) => ReferenceEquals(this, o);
        public virtual int hashCode() => global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => toString();
        public override bool Equals(object o) => equals(o);
        public override int GetHashCode() => hashCode();
        public static bool instancehelper_equals(object a, object b) => a is Object j ? j.equals(b) : a.Equals(b);
        public static int instancehelper_hashCode(object a) => a is Object j ? j.hashCode() : a.GetHashCode();
        public static string instancehelper_toString(object a) => a is Object j ? j.toString() : a.ToString();
    }
    public partial interface Iterable : global::System.Collections.IEnumerable {
        java.util.Iterator iterator();
        void forEach(java.util.function.Consumer c) { for (var it = iterator(); it.hasNext();) c.accept(it.next()); }
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { for (var it = iterator(); it.hasNext();) yield return it.next(); }
    }
    public partial interface Comparable : global::System.IComparable { }
    public partial interface Runnable { void run(); }
    public partial class Thread {
        public static Thread currentThread() => new Thread();
        public partial interface UncaughtExceptionHandler { void uncaughtException(Thread t, global::System.Exception e); }
    }
    public partial class Exception {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, global::System.Exception cause) : base(message, cause) { }
    }
    public partial class RuntimeException {
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
    }
    public partial class IllegalArgumentException { public IllegalArgumentException(string message) : base(message) { } }
    public partial class IllegalStateException { public IllegalStateException(string message) : base(message) { } }
    public partial class IndexOutOfBoundsException { public IndexOutOfBoundsException(string message) : base(message) { } }
    public partial class NullPointerException { public NullPointerException() { } public NullPointerException(string message) : base(message) { } }
    public partial class UnsupportedOperationException { public UnsupportedOperationException() { } }
    public partial class InterruptedException { public InterruptedException() { } }
}

namespace java.lang {
    public partial class Enum {
        private readonly string enumName;
        private readonly int enumOrdinal;
        protected Enum(string name, int ordinal) { enumName = name; enumOrdinal = ordinal; }
        public string name() => enumName;
        public int ordinal() => enumOrdinal;
    }
}
