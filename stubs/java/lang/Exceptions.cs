// Stand-in for the java.lang exceptions (Java class library) in their Java hierarchy, our own code on .NET.
#pragma warning disable
using System.Runtime.Serialization;

namespace java.lang {
    public partial class Exception : Throwable {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, global::System.Exception cause) : base(message, cause) { }
        public Exception(global::System.Exception cause) : base(cause) { }
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class Error : Throwable {
        public Error() { }
        public Error(string message) : base(message) { }
        public Error(string message, global::System.Exception cause) : base(message, cause) { }
        public Error(global::System.Exception cause) : base(cause) { }
        protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class RuntimeException : Exception {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
        public RuntimeException(global::System.Exception cause) : base(cause) { }
        protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class ReflectiveOperationException : Exception {
        public ReflectiveOperationException() { }
        public ReflectiveOperationException(string message) : base(message) { }
        public ReflectiveOperationException(string message, global::System.Exception cause) : base(message, cause) { }
        public ReflectiveOperationException(global::System.Exception cause) : base(cause) { }
        protected ReflectiveOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class ClassNotFoundException : ReflectiveOperationException {
        public ClassNotFoundException() { }
        public ClassNotFoundException(string message) : base(message) { }
        public ClassNotFoundException(string message, global::System.Exception cause) : base(message, cause) { }
        public ClassNotFoundException(global::System.Exception cause) : base(cause) { }
        protected ClassNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class IllegalAccessException : ReflectiveOperationException {
        public IllegalAccessException() { }
        public IllegalAccessException(string message) : base(message) { }
        public IllegalAccessException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalAccessException(global::System.Exception cause) : base(cause) { }
        protected IllegalAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class InstantiationException : ReflectiveOperationException {
        public InstantiationException() { }
        public InstantiationException(string message) : base(message) { }
        public InstantiationException(string message, global::System.Exception cause) : base(message, cause) { }
        public InstantiationException(global::System.Exception cause) : base(cause) { }
        protected InstantiationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class NoSuchMethodException : ReflectiveOperationException {
        public NoSuchMethodException() { }
        public NoSuchMethodException(string message) : base(message) { }
        public NoSuchMethodException(string message, global::System.Exception cause) : base(message, cause) { }
        public NoSuchMethodException(global::System.Exception cause) : base(cause) { }
        protected NoSuchMethodException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class CloneNotSupportedException : Exception {
        public CloneNotSupportedException() { }
        public CloneNotSupportedException(string message) : base(message) { }
        public CloneNotSupportedException(string message, global::System.Exception cause) : base(message, cause) { }
        public CloneNotSupportedException(global::System.Exception cause) : base(cause) { }
        protected CloneNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class InterruptedException : Exception {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
        public InterruptedException(string message, global::System.Exception cause) : base(message, cause) { }
        public InterruptedException(global::System.Exception cause) : base(cause) { }
        protected InterruptedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class IllegalArgumentException : RuntimeException {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
        public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalArgumentException(global::System.Exception cause) : base(cause) { }
        protected IllegalArgumentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class NumberFormatException : IllegalArgumentException {
        public NumberFormatException() { }
        public NumberFormatException(string message) : base(message) { }
        public NumberFormatException(string message, global::System.Exception cause) : base(message, cause) { }
        public NumberFormatException(global::System.Exception cause) : base(cause) { }
        protected NumberFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class IllegalStateException : RuntimeException {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
        public IllegalStateException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalStateException(global::System.Exception cause) : base(cause) { }
        protected IllegalStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class IndexOutOfBoundsException : RuntimeException {
        public IndexOutOfBoundsException() { }
        public IndexOutOfBoundsException(string message) : base(message) { }
        public IndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
        public IndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
        protected IndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class NullPointerException : RuntimeException {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
        public NullPointerException(string message, global::System.Exception cause) : base(message, cause) { }
        public NullPointerException(global::System.Exception cause) : base(cause) { }
        protected NullPointerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class ClassCastException : RuntimeException {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
        public ClassCastException(string message, global::System.Exception cause) : base(message, cause) { }
        public ClassCastException(global::System.Exception cause) : base(cause) { }
        protected ClassCastException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class ArithmeticException : RuntimeException {
        public ArithmeticException() { }
        public ArithmeticException(string message) : base(message) { }
        public ArithmeticException(string message, global::System.Exception cause) : base(message, cause) { }
        public ArithmeticException(global::System.Exception cause) : base(cause) { }
        protected ArithmeticException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class SecurityException : RuntimeException {
        public SecurityException() { }
        public SecurityException(string message) : base(message) { }
        public SecurityException(string message, global::System.Exception cause) : base(message, cause) { }
        public SecurityException(global::System.Exception cause) : base(cause) { }
        protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class UnsupportedOperationException : RuntimeException {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
        public UnsupportedOperationException(string message, global::System.Exception cause) : base(message, cause) { }
        public UnsupportedOperationException(global::System.Exception cause) : base(cause) { }
        protected UnsupportedOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class AbstractMethodError : Error {
        public AbstractMethodError() { }
        public AbstractMethodError(string message) : base(message) { }
        public AbstractMethodError(string message, global::System.Exception cause) : base(message, cause) { }
        public AbstractMethodError(global::System.Exception cause) : base(cause) { }
        protected AbstractMethodError(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public partial class AssertionError : Error {
        public AssertionError() { }
        public AssertionError(string message) : base(message) { }
        public AssertionError(string message, global::System.Exception cause) : base(message, cause) { }
        public AssertionError(global::System.Exception cause) : base(cause) { }
        protected AssertionError(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

namespace java.lang.reflect {
    // Wraps an exception thrown by a constructor or method called through reflection.
    public partial class InvocationTargetException : ReflectiveOperationException {
        public InvocationTargetException(global::System.Exception target) : base(null, target) { }
        protected InvocationTargetException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
