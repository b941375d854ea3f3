// Stand-in for java.lang's interfaces Runnable, Iterable, Comparable and the ghost interfaces CharSequence and Cloneable (Java class library, as IKVM shows them), our own code on .NET.
#pragma warning disable
using System.Collections;

namespace java.lang {
    public partial interface Runnable {
        void run();
    }

    // Java's Iterable; also a .NET IEnumerable so that foreach works over it.
    public partial interface Iterable : IEnumerable {
        global::java.util.Iterator iterator();

        void forEach(global::java.util.function.Consumer action) {
            if (action == null) throw new NullPointerException();
            for (var it = iterator(); it.hasNext();) action.accept(it.next());
        }

        IEnumerator IEnumerable.GetEnumerator() => enumerate(iterator());

        private static IEnumerator enumerate(global::java.util.Iterator it) {
            while (it.hasNext()) yield return it.next();
        }
    }

    // Java's Comparable; classes implement either compareTo or System.IComparable.CompareTo.
    public partial interface Comparable : global::System.IComparable {
        int compareTo(object o) => ((global::System.IComparable)this).CompareTo(o);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }

    // Ghost interface: a reference to a string or another character sequence.
    public partial struct CharSequence {
        public object __ref;

        public static CharSequence Cast(object o) {
            // Only strings and StringBuilder pass here. Any other class throws ClassCastException,
            // even one that Java would accept as implementing CharSequence.
            if (o != null && !(o is string) && !(o is StringBuilder)) throw new ClassCastException(o.GetType().FullName + " cannot be cast to java.lang.CharSequence");
            return new CharSequence { __ref = o };
        }

        public static explicit operator CharSequence(string s) => Cast(s);
        public override string ToString() => __ref == null ? null : Object.instancehelper_toString(__ref);
    }

    // Ghost interface: marks classes whose instances Object.clone may copy.
    public partial struct Cloneable {
        public object __ref;
        public partial interface __Interface { }
    }

    // Only named as a type.
    public sealed partial class Void { private Void() { } }

    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed partial class DeprecatedAttribute : global::ikvm.@internal.AnnotationAttributeBase {
        public DeprecatedAttribute() : base(Class.of(typeof(DeprecatedAttribute))) { }
        public DeprecatedAttribute(object[] definition) : this() { setDefinition(definition); }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed partial class FunctionalInterfaceAttribute : global::ikvm.@internal.AnnotationAttributeBase {
        public FunctionalInterfaceAttribute(object[] definition) : base(Class.of(typeof(FunctionalInterfaceAttribute))) { setDefinition(definition); }
    }
}
