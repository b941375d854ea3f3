// Stand-in for java.util (Java class library): declarations the stream part calls, owned by the java.util part.
// needs: java.util part (deleted at the merge when the owner's members arrive)
namespace java.util {
    public partial interface Collection { bool add(object o); }
    public partial interface Map { object get(object key); object put(object key, object value); object remove(object key); }
    public partial interface Comparator { int compare(object a, object b); }
    public partial class Optional { public static Optional of(object value) => throw null; public static Optional empty() => throw null; }
    public partial class OptionalInt { public static OptionalInt of(int value) => throw null; public static OptionalInt empty() => throw null; }
    public partial class OptionalDouble { public static OptionalDouble of(double value) => throw null; public static OptionalDouble empty() => throw null; }
}
