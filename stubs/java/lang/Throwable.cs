// Stand-in for java.lang.Throwable (Java class library) as IKVM shows it: a System.Exception with Java's members, our own code on .NET.
#pragma warning disable
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace java.lang {
    public partial class Throwable : global::System.Exception {
        [global::System.ThreadStatic] private static bool skipNextTrace;
        private static readonly ConditionalWeakTable<global::System.Exception, List<global::System.Exception>> suppressed = new ConditionalWeakTable<global::System.Exception, List<global::System.Exception>>();
        private static readonly ConditionalWeakTable<global::System.Exception, Throwable> mapped = new ConditionalWeakTable<global::System.Exception, Throwable>();
        private readonly string detailMessage;
        private readonly StackTrace constructedAt;

        public Throwable() : this((string)null, null) { }
        public Throwable(string message) : this(message, null) { }
        protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { detailMessage = base.Message; }

        public Throwable(string message, global::System.Exception cause) : base(message, cause) {
            detailMessage = message;
            // Java records where a throwable was made; __suppressFillInStackTrace below skips that once.
            if (!skipNextTrace) constructedAt = new StackTrace(1, false);
            skipNextTrace = false;
        }

        // Lets the next Throwable made on this thread skip recording its stack trace.
        public static void __suppressFillInStackTrace() { skipNextTrace = true; }

        public virtual string getMessage() => detailMessage;
        public virtual string getLocalizedMessage() => getMessage();
        public virtual Throwable getCause() => __map(InnerException);
        public virtual string toString() {
            var m = getLocalizedMessage();
            return Object.instancehelper_getClass(this).getName() + (m != null ? ": " + m : "");
        }
        public virtual void printStackTrace() => print(this, global::System.Console.Error, "", "");

        // The Java members on any .NET exception.
        public static string instancehelper_getMessage(global::System.Exception e) => e is Throwable t ? t.getMessage() : e.Message;
        public static Throwable instancehelper_getCause(global::System.Exception e) => e is Throwable t ? t.getCause() : __map(e.InnerException);
        public static void instancehelper_printStackTrace(global::System.Exception e) { if (e is Throwable t) t.printStackTrace(); else print(e, global::System.Console.Error, "", ""); }

        public static void instancehelper_addSuppressed(global::System.Exception e, global::System.Exception s) {
            if (s == null) throw new NullPointerException("Cannot suppress a null exception.");
            if (ReferenceEquals(e, s)) throw new IllegalArgumentException("Self-suppression not permitted", s);
            lock (suppressed) suppressed.GetOrCreateValue(e).Add(s);
        }

        // The Java exception for a .NET exception: Java ones as they are, the runtime's own mapped once.
        internal static Throwable __map(global::System.Exception e) {
            if (e == null || e is Throwable) return (Throwable)e;
            lock (mapped) {
                if (mapped.TryGetValue(e, out var t)) return t;
                switch (e) {
                    case global::System.NullReferenceException _: t = new NullPointerException(); break;
                    case global::System.InvalidCastException _: t = new ClassCastException(e.Message); break;
                    case global::System.IndexOutOfRangeException _: t = new IndexOutOfBoundsException(e.Message); break;
                    case global::System.DivideByZeroException _: t = new ArithmeticException("/ by zero"); break;
                    case global::System.Threading.ThreadInterruptedException _: t = new InterruptedException(e.Message); break;
                    default: return null;
                }
                mapped.Add(e, t);
                return t;
            }
        }

        private static string describe(global::System.Exception e) => e is Throwable t ? t.toString() : e.GetType().FullName + (e.Message != null ? ": " + e.Message : "");

        private static void print(global::System.Exception e, TextWriter w, string caption, string indent) {
            w.WriteLine(indent + caption + describe(e));
            // A thrown exception shows .NET's trace, from the throw only up to where it was
            // caught, not Java's whole stack at construction.
            var trace = e.StackTrace != null ? new StackTrace(e, true) : (e as Throwable)?.constructedAt;
            bool top = true;
            foreach (var f in trace?.GetFrames() ?? new StackFrame[0]) {
                var m = f.GetMethod();
                // The constructors of the throwable itself are not part of Java's trace.
                if (m == null || top && m.IsConstructor && typeof(global::System.Exception).IsAssignableFrom(m.DeclaringType)) continue;
                top = false;
                var file = f.GetFileName();
                w.WriteLine(indent + "\tat " + m.DeclaringType?.FullName + "." + m.Name + "(" + (file != null ? Path.GetFileName(file) + ":" + f.GetFileLineNumber() : "Unknown Source") + ")");
            }
            if (suppressed.TryGetValue(e, out var list))
                foreach (var s in list.ToArray()) print(s, w, "Suppressed: ", indent + "\t");
            var cause = instancehelper_getCause(e);
            // Frames shared with the enclosing trace are all printed, unlike Java's "... n more";
            // only a self-cause is checked, where Java prints [CIRCULAR REFERENCE] for any cycle.
            if (cause != null && cause != e) print(cause, w, "Caused by: ", indent);
        }
    }
}
