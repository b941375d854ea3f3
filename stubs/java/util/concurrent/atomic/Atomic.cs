// Stand-in for java.util.concurrent.atomic.AtomicBoolean and AtomicInteger (Java class library), our own code on .NET.
#pragma warning disable
using Interlocked = global::System.Threading.Interlocked;

namespace java.util.concurrent.atomic {
    public partial class AtomicBoolean : java.lang.Object {
        private int value;
        public AtomicBoolean() { }
        public AtomicBoolean(bool initial) { value = initial ? 1 : 0; }
        public bool get() => global::System.Threading.Volatile.Read(ref value) != 0;
        public void set(bool v) => global::System.Threading.Volatile.Write(ref value, v ? 1 : 0);
        public bool getAndSet(bool v) => Interlocked.Exchange(ref value, v ? 1 : 0) != 0;
        public bool compareAndSet(bool expect, bool update) => Interlocked.CompareExchange(ref value, update ? 1 : 0, expect ? 1 : 0) == (expect ? 1 : 0);
        public override string toString() => get() ? "true" : "false";
    }

    public partial class AtomicInteger : java.lang.Object {
        private int value;
        public AtomicInteger() { }
        public AtomicInteger(int initial) { value = initial; }
        public int get() => global::System.Threading.Volatile.Read(ref value);
        public void set(int v) => global::System.Threading.Volatile.Write(ref value, v);
        public int addAndGet(int delta) => Interlocked.Add(ref value, delta);
        public int getAndAdd(int delta) => Interlocked.Add(ref value, delta) - delta;
        public int incrementAndGet() => Interlocked.Increment(ref value);
        public int getAndIncrement() => Interlocked.Increment(ref value) - 1;
        public bool compareAndSet(int expect, int update) => Interlocked.CompareExchange(ref value, update, expect) == expect;
        public int intValue() => get();
        public override string toString() => get().ToString();
    }
}
