// Stand-in for java.util.concurrent.atomic.AtomicBoolean and AtomicInteger (Java class library), our own code on .NET.
#pragma warning disable
using Interlocked = global::System.Threading.Interlocked;

namespace java.util.concurrent.atomic {
    public partial class AtomicBoolean : java.lang.Object {
        private int value;
        public AtomicBoolean(bool initial) { value = initial ? 1 : 0; }
        public bool get() => global::System.Threading.Volatile.Read(ref value) != 0;
        public void set(bool v) => global::System.Threading.Volatile.Write(ref value, v ? 1 : 0);
        public override string toString() => get() ? "true" : "false";
    }

    public partial class AtomicInteger : java.lang.Object {
        private int value;
        public AtomicInteger(int initial) { value = initial; }
        public int get() => global::System.Threading.Volatile.Read(ref value);
        public int addAndGet(int delta) => Interlocked.Add(ref value, delta);
        public override string toString() => get().ToString();
    }
}
