// Stand-in for the java.lang package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.lang {
    public partial class AbstractMethodError : global::System.Exception { }
    public partial class AssertionError : global::System.Exception { }
    public partial class Boolean { }
    public partial struct CharSequence { }
    public partial class Class { }
    public partial class ClassCastException : global::System.Exception { }
    public partial class ClassNotFoundException : global::System.Exception { }
    public partial class CloneNotSupportedException : global::System.Exception { }
    public partial struct Cloneable {
        public partial interface __Interface { }
    }
    public partial interface Comparable { }
    public sealed partial class DeprecatedAttribute : global::System.Attribute { }
    public partial class Double { }
    public partial class Enum { }
    public partial class Exception : global::System.Exception { }
    public sealed partial class FunctionalInterfaceAttribute : global::System.Attribute { }
    public partial class IllegalAccessException : global::System.Exception { }
    public partial class IllegalArgumentException : global::System.Exception { }
    public partial class IllegalStateException : global::System.Exception { }
    public partial class IndexOutOfBoundsException : global::System.Exception { }
    public partial class InstantiationException : global::System.Exception { }
    public partial class Integer { }
    public partial class InterruptedException : global::System.Exception { }
    public partial interface Iterable { }
    public partial class Long { }
    public partial class Math { }
    public partial class NoSuchMethodException : global::System.Exception { }
    public partial class NullPointerException : global::System.Exception { }
    public partial class Number { }
    public partial class Object { }
    public partial interface Runnable { }
    public partial class RuntimeException : global::System.Exception { }
    public partial class SecurityException : global::System.Exception { }
    public partial class String { }
    public partial class StringBuilder { }
    public partial class System { }
    public partial class Thread {
        public partial interface UncaughtExceptionHandler { }
    }
    public partial class Throwable : global::System.Exception { }
    public partial class UnsupportedOperationException : global::System.Exception { }
    public partial class Void { }
}
