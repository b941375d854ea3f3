// Stand-in for java.lang (Java class library): declarations the stream part calls, owned by the java.lang part.
// needs: java.lang part (deleted at the merge when the owner's members arrive)
namespace java.lang {
    public partial class Object {
        public static bool instancehelper_equals(object o, object other) => throw null;
        public static int instancehelper_hashCode(object o) => throw null;
        public static string instancehelper_toString(object o) => throw null;
    }
    public partial class Integer { public static Integer valueOf(int i) => throw null; }
    public partial class IllegalStateException { public IllegalStateException(string message) { } public IllegalStateException() { } }
    public partial struct CharSequence { public override string ToString() => throw null; }
}
