// Stand-in for the java.lang exceptions (Java class library) in their Java hierarchy, our own code on .NET.
#pragma warning disable
using System.Runtime.Serialization;

namespace java.lang {
    public partial class Exception : Throwable {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, global::System.Exception cause) : base(message, cause) { }
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class Error : Throwable {
        public Error() { }
        public Error(string message) : base(message) { }
    }
    public partial class RuntimeException : Exception {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(global::System.Exception cause) : base(cause == null ? null : Object.instancehelper_toString(cause), cause) { }
        public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
        protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class ReflectiveOperationException : Exception {
        public ReflectiveOperationException(string message) : base(message) { }
        public ReflectiveOperationException(string message, global::System.Exception cause) : base(message, cause) { }
    }
    public partial class ClassNotFoundException : ReflectiveOperationException {
        public ClassNotFoundException(string message) : base(message) { }
    }
    public partial class IllegalAccessException : ReflectiveOperationException {
        public IllegalAccessException(string message) : base(message) { }
    }
    public partial class InstantiationException : ReflectiveOperationException {
        public InstantiationException(string message) : base(message) { }
    }
    public partial class NoSuchMethodException : ReflectiveOperationException {
        public NoSuchMethodException(string message) : base(message) { }
    }
    public partial class CloneNotSupportedException : Exception {
        public CloneNotSupportedException(string message) : base(message) { }
    }
    public partial class InterruptedException : Exception {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
    }
    public partial class IllegalArgumentException : RuntimeException {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
        public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
    }
    public partial class NumberFormatException : IllegalArgumentException {
        public NumberFormatException(string message) : base(message) { }
    }
    public partial class IllegalStateException : RuntimeException {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
        protected IllegalStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class IndexOutOfBoundsException : RuntimeException {
        public IndexOutOfBoundsException(string message) : base(message) { }
    }
    public partial class NullPointerException : RuntimeException {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }
    public partial class ClassCastException : RuntimeException {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
    }
    public partial class ArithmeticException : RuntimeException {
        public ArithmeticException(string message) : base(message) { }
    }
    public partial class SecurityException : RuntimeException { }
    public partial class UnsupportedOperationException : RuntimeException {
        public UnsupportedOperationException() { }
    }
    public partial class AbstractMethodError : Error {
        public AbstractMethodError(string message) : base(message) { }
    }
    public partial class AssertionError : Error {
        public AssertionError() { }
    }
}

namespace java.lang.reflect {
    // Wraps an exception thrown by a constructor or method called through reflection.
    public partial class InvocationTargetException : ReflectiveOperationException {
        public InvocationTargetException(global::System.Exception target) : base(null, target) { }
    }
}
