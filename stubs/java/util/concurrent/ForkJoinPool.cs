// Stand-in for java.util.concurrent.ForkJoinPool and ForkJoinWorkerThread (Java class library), our own code on
// .NET: a pool of real .NET threads made through the pool's worker factory, taking submitted tasks from a queue.
// A task that throws ends its worker, reports to the pool's UncaughtExceptionHandler (or stderr), and a new
// worker takes over the remaining tasks, as in Java.
#pragma warning disable
using System.Collections.Generic;
using Threading = global::System.Threading;

namespace java.util.concurrent {
    public partial class ForkJoinPool : java.lang.Object {
        public static readonly ForkJoinWorkerThreadFactory defaultForkJoinWorkerThreadFactory = new DefaultFactory();
        private readonly int parallelism;
        private readonly ForkJoinWorkerThreadFactory factory;
        private readonly java.lang.Thread.UncaughtExceptionHandler handler;
        private readonly Queue<java.lang.Runnable> queue = new Queue<java.lang.Runnable>();
        private readonly List<ForkJoinWorkerThread> workers = new List<ForkJoinWorkerThread>();
        private int idle;
        private bool shut;

        public ForkJoinPool(int parallelism, ForkJoinWorkerThreadFactory factory, java.lang.Thread.UncaughtExceptionHandler handler, bool asyncMode) {
            // Only the lower bound is checked here; Java also rejects parallelism above 32767.
            if (parallelism <= 0) throw new java.lang.IllegalArgumentException("parallelism " + parallelism);
            this.parallelism = parallelism;
            this.factory = factory ?? throw new java.lang.NullPointerException();
            this.handler = handler;
        }

        public virtual void execute(java.lang.Runnable task) {
            if (task == null) throw new java.lang.NullPointerException();
            lock (queue) {
                if (shut) throw new RejectedExecutionException();
                queue.Enqueue(task);
                if (idle >= queue.Count) Threading.Monitor.Pulse(queue); else AddWorker();
            }
        }
        public virtual void shutdown() { lock (queue) { shut = true; Threading.Monitor.PulseAll(queue); } }

        // Called under the queue lock.
        private void AddWorker() {
            if (workers.Count >= parallelism) return;
            int index = 0;
            while (workers.Exists(w => w.index == index)) index++;
            pendingIndex = index;
            var worker = factory.newThread(this);
            if (worker == null) return;
            workers.Add(worker);
            worker.thread.Start();
        }
        [global::System.ThreadStatic] private static int pendingIndex;
        internal int NextIndex() => pendingIndex;

        internal void Work(ForkJoinWorkerThread self) {
            while (true) {
                java.lang.Runnable task;
                lock (queue) {
                    while (queue.Count == 0 && !shut) { idle++; Threading.Monitor.Wait(queue); idle--; }
                    if (queue.Count == 0) { Exit(self); return; }
                    task = queue.Dequeue();
                }
                try { task.run(); }
                catch (global::System.Exception e) {
                    lock (queue) { Exit(self); if (queue.Count > 0) AddWorker(); }
                    if (handler != null) handler.uncaughtException(java.lang.Thread.currentThread(), e);
                    else global::System.Console.Error.WriteLine("Exception in thread \"" + self.getName() + "\" " + e);
                    return;
                }
            }
        }
        private void Exit(ForkJoinWorkerThread self) { workers.Remove(self); Threading.Monitor.PulseAll(queue); }

        public partial interface ForkJoinWorkerThreadFactory {
            ForkJoinWorkerThread newThread(ForkJoinPool pool);
        }

        private sealed class DefaultFactory : java.lang.Object, ForkJoinWorkerThreadFactory {
            public ForkJoinWorkerThread newThread(ForkJoinPool pool) => new ForkJoinWorkerThread(pool);
        }
    }

    public partial class ForkJoinWorkerThread : java.lang.Object {
        internal readonly int index;
        internal readonly Threading.Thread thread;
        protected internal ForkJoinWorkerThread(ForkJoinPool pool) {
            index = pool.NextIndex();
            thread = new Threading.Thread(() => pool.Work(this)) { IsBackground = true };
            // The name carries no pool number, unlike Java's "ForkJoinPool-<pool>-worker-<index>".
            setName("ForkJoinPool-worker-" + index);
        }
        public virtual int getPoolIndex() => index;
        public void setName(string name) { lock (this) thread.Name = name; }
        public string getName() => thread.Name;
    }

    public partial class RejectedExecutionException : java.lang.RuntimeException {
        public RejectedExecutionException() : base("pool is shut down") { }
    }
}
