// Stand-in for java.util.Timer, TimerTask and Base64 (Encoder, Decoder) (Java class library), our own code on .NET.
#pragma warning disable

namespace java.util {
    public partial class Timer : java.lang.Object {
        private readonly global::System.Collections.Generic.List<TimerTask> tasks = new global::System.Collections.Generic.List<TimerTask>();
        // .NET timer callbacks run on background threads, so every Timer behaves as a daemon timer.
        public Timer(bool isDaemon) { }
        // Fixed-delay repetition: the next run starts `period` ms after the previous one ended; runs of one
        // Timer never overlap.
        public virtual void schedule(TimerTask task, long delay, long period) {
            if (delay < 0 || period <= 0) throw new java.lang.IllegalArgumentException("Negative delay or non-positive period.");
            lock (tasks) {
                tasks.Add(task);
                task.timer = new global::System.Threading.Timer(_ => {
                    lock (tasks) lock (task) {
                        if (task.timer == null) return;
                        task.run();
                        task.timer.Change(period, global::System.Threading.Timeout.Infinite);
                    }
                }, null, delay, global::System.Threading.Timeout.Infinite);
            }
        }
    }

    public abstract partial class TimerTask : java.lang.Object, java.lang.Runnable {
        internal global::System.Threading.Timer timer;
        protected TimerTask() { }
        public abstract void run();
        // Stops further runs; false if the task was not scheduled or is cancelled already.
        public virtual bool cancel() {
            lock (this) {
                if (timer == null) return false;
                timer.Dispose();
                timer = null;
                return true;
            }
        }
    }

    public partial class Base64 {
        public static Encoder getEncoder() => new Encoder();
        public static Decoder getDecoder() => new Decoder();
        public partial class Encoder : java.lang.Object {
            public virtual string encodeToString(byte[] src) => global::System.Convert.ToBase64String(src);
        }
        public partial class Decoder : java.lang.Object {
            public virtual byte[] decode(string src) {
                try { return global::System.Convert.FromBase64String(src); }
                catch (global::System.FormatException e) { throw new java.lang.IllegalArgumentException(e.Message); }
            }
        }
    }
}
