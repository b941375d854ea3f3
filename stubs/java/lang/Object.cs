// Stand-in for java.lang.Object (Java class library), our own code on .NET.
#pragma warning disable
using System.Runtime.CompilerServices;
using System.Threading;

namespace java.lang {
    // Java's root class, bridged both ways with .NET's ToString/Equals/GetHashCode.
    public partial class Object {
        public virtual string toString() => getClass().getName() + "@" + hashCode().ToString("x");
        public virtual bool equals(object o) => ReferenceEquals(this, o);
        public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);
        public Class getClass() => Class.of(GetType());

        protected virtual object clone() {
            if (!(this is Cloneable.__Interface)) throw new CloneNotSupportedException(getClass().getName());
            return MemberwiseClone();
        }

        public override string ToString() => toString();
        public override bool Equals(object o) => equals(o);
        public override int GetHashCode() => hashCode();

        // Java boxes (Integer, Long, Double, Boolean) as the .NET value they hold; anything else as is.
        internal static object unbox(object o) => o is Number n ? n.boxedValue() : o is Boolean b ? b.booleanValue() : o;

        // The Java members of any object: java.lang.Object's own, else Java's forms for .NET values.
        public static string instancehelper_toString(object o) {
            switch (o) {
                case null: throw new NullPointerException();
                case Object j: return j.toString();
                case Throwable t: return t.toString();
                case string s: return s;
                case bool b: return b ? "true" : "false";
                case double d: return Double.toString(d);
                case float f: return Double.javaForm(f, f.ToString("R", global::System.Globalization.CultureInfo.InvariantCulture));
                case char c: return c.ToString();
                case global::System.IFormattable x: return x.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture);
                default: return o.ToString();
            }
        }

        public static bool instancehelper_equals(object a, object b) {
            if (a == null) throw new NullPointerException();
            if (a is Object j) return j.equals(b);
            object x = unbox(a), y = unbox(b);
            if (x is double d && y is double e) return Double.doubleToLongBits(d) == Double.doubleToLongBits(e);
            if (x is float f && y is float g) return Double.doubleToLongBits(f) == Double.doubleToLongBits(g);
            return x.Equals(y);
        }

        public static int instancehelper_hashCode(object o) {
            switch (o) {
                case null: throw new NullPointerException();
                case Object j: return j.hashCode();
                case string s: return String.instancehelper_hashCode(s);
                case int i: return i;
                case long l: return Long.hashCode(l);
                case double d: return Double.hashCode(d);
                case float f: return global::System.BitConverter.SingleToInt32Bits(float.IsNaN(f) ? float.NaN : f);
                case bool b: return b ? 1231 : 1237;
                case char c: return c;
                case short s: return s;
                case byte b: return (sbyte)b;
                case global::System.Exception _: return RuntimeHelpers.GetHashCode(o);
                default: return o.GetHashCode();
            }
        }

        public static Class instancehelper_getClass(object o) => Class.of((o ?? throw new NullPointerException()).GetType());

        /// <summary>
        /// Without the monitor held this throws .NET's SynchronizationLockException, unlike Java,
        /// which throws IllegalMonitorStateException.
        /// </summary>
        public static void instancehelper_notifyAll(object o) => Monitor.PulseAll(o ?? throw new NullPointerException());

        // Object.wait(): gives up the monitor until notified; an interrupt ends it with InterruptedException.
        public static void instancehelper_wait(object o) {
            if (o == null) throw new NullPointerException();
            var t = Thread.currentThread();
            t.blocker = o;
            try {
                t.checkInterrupted();
                // Likewise SynchronizationLockException here, where Java throws
                // IllegalMonitorStateException.
                Monitor.Wait(o);
            } finally { t.blocker = null; }
            t.checkInterrupted();
        }
    }
}
