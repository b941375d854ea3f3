// Stand-in for java.lang.Thread (Java class library) over System.Threading.Thread, our own code on .NET.
#pragma warning disable
using System.Threading;

namespace java.lang {
    public partial class Thread : Object, Runnable {
        public partial interface UncaughtExceptionHandler {
            void uncaughtException(Thread t, global::System.Exception e);
        }

        [global::System.ThreadStatic] private static Thread current;
        private static long lastId;
        private readonly Runnable target;
        private readonly long id = Interlocked.Increment(ref lastId);
        private global::System.Threading.Thread thread;
        private volatile string name;
        private volatile bool interruptFlag;
        // The monitor this thread waits on (Object.wait or sleep), so interrupt can wake it.
        internal volatile object blocker;

        public Thread() : this((Runnable)null) { }
        public Thread(Runnable target) { this.target = target; name = "Thread-" + (id - 1); }

        private Thread(global::System.Threading.Thread running) {
            thread = running;
            name = running.Name ?? (running.ManagedThreadId == 1 ? "main" : "Thread-" + (id - 1));
        }

        public static Thread currentThread() => current ??= new Thread(global::System.Threading.Thread.CurrentThread);

        public virtual void run() => target?.run();

        // Runs run() on a new .NET thread; an exception that escapes it is printed as Java does.
        public virtual void start() {
            lock (this) {
                if (thread != null) throw new IllegalStateException("Thread already started");
                thread = new global::System.Threading.Thread(() => {
                    current = this;
                    try { run(); }
                    catch (global::System.Exception e) {
                        global::System.Console.Error.Write("Exception in thread \"" + name + "\" ");
                        Throwable.instancehelper_printStackTrace(e);
                    }
                }) { Name = name };
            }
            thread.Start();
        }

        public long getId() => id;
        public string getName() => name;
        public void setName(string name) { this.name = name ?? throw new NullPointerException("name cannot be null"); }

        public void interrupt() {
            interruptFlag = true;
            var b = blocker;
            if (b != null) lock (b) Monitor.PulseAll(b);
        }

        public static bool interrupted() {
            var t = currentThread();
            bool was = t.interruptFlag;
            t.interruptFlag = false;
            return was;
        }

        // Clears the flag and throws InterruptedException when this thread was interrupted.
        internal void checkInterrupted() {
            if (!interruptFlag) return;
            interruptFlag = false;
            throw new InterruptedException();
        }

        public static void sleep(long millis) {
            if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
            var t = currentThread();
            var gate = new object();
            long end = global::System.Environment.TickCount64 + millis;
            lock (gate) {
                t.blocker = gate;
                try {
                    for (long left = millis; ; left = end - global::System.Environment.TickCount64) {
                        t.checkInterrupted();
                        if (left <= 0) return;
                        Monitor.Wait(gate, (int)global::System.Math.Min(left, int.MaxValue));
                    }
                } finally { t.blocker = null; }
            }
        }
    }
}
