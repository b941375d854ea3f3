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
        // The monitor this thread waits on (Object.wait), so interrupt can wake it.
        internal volatile object blocker;

        /// <summary>
        /// The number counts every Thread made here, running-thread wrappers too, unlike Java,
        /// whose Thread-N counts only unnamed new threads.
        /// </summary>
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
                // Java throws IllegalThreadStateException here.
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
    }
}
