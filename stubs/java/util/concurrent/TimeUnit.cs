// Stand-in for java.util.concurrent.TimeUnit (Java class library; a Java enum), our own code on .NET.
#pragma warning disable

namespace java.util.concurrent {
    public sealed partial class TimeUnit : java.lang.Enum {
        public static readonly TimeUnit NANOSECONDS = new TimeUnit("NANOSECONDS", 0, 1L);
        public static readonly TimeUnit MICROSECONDS = new TimeUnit("MICROSECONDS", 1, 1000L);
        public static readonly TimeUnit MILLISECONDS = new TimeUnit("MILLISECONDS", 2, 1000_000L);
        public static readonly TimeUnit SECONDS = new TimeUnit("SECONDS", 3, 1000_000_000L);
        public static readonly TimeUnit MINUTES = new TimeUnit("MINUTES", 4, 60_000_000_000L);
        public static readonly TimeUnit HOURS = new TimeUnit("HOURS", 5, 3600_000_000_000L);
        public static readonly TimeUnit DAYS = new TimeUnit("DAYS", 6, 86400_000_000_000L);
        private readonly long nanos;
        private TimeUnit(string name, int ordinal, long nanos) : base(name, ordinal) { this.nanos = nanos; }

        // Converts with Java's saturation at long's limits.
        public long convert(long duration, TimeUnit unit) {
            if (unit.nanos < nanos) return duration / (nanos / unit.nanos);
            long ratio = unit.nanos / nanos, limit = long.MaxValue / ratio;
            return duration > limit ? long.MaxValue : duration < -limit ? long.MinValue : duration * ratio;
        }
        public long toMillis(long d) => MILLISECONDS.convert(d, this);

        public void sleep(long duration) {
            // Sub-millisecond parts are dropped, so MICROSECONDS.sleep(500) returns at once; Java
            // hands them to Thread.sleep.
            long ms = toMillis(duration);
            try {
                for (; ms > 0; ms -= int.MaxValue) global::System.Threading.Thread.Sleep((int)global::System.Math.Min(ms, int.MaxValue));
            }
            catch (global::System.Threading.ThreadInterruptedException) { throw new java.lang.InterruptedException(); }
        }
    }
}
