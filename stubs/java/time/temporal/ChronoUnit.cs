// Stand-in for java.time.temporal.ChronoUnit, Temporal and TemporalAmount (Java class library), our own code on .NET.
using System;

namespace java.time.temporal {
    public partial interface Temporal {
        long until(Temporal end, ChronoUnit unit);
    }

    public partial interface TemporalAmount { }

    public sealed partial class ChronoUnit : java.lang.Enum {
        /// <summary>
        /// Units stop at DAYS here; Java goes on to FOREVER.
        /// </summary>
        public static readonly ChronoUnit NANOS = new("NANOS", 0, "Nanos", 1), MICROS = new("MICROS", 1, "Micros", 1000),
            MILLIS = new("MILLIS", 2, "Millis", 1_000_000), SECONDS = new("SECONDS", 3, "Seconds", 1_000_000_000),
            MINUTES = new("MINUTES", 4, "Minutes", 60_000_000_000), HOURS = new("HOURS", 5, "Hours", 3_600_000_000_000),
            HALF_DAYS = new("HALF_DAYS", 6, "HalfDays", 43_200_000_000_000), DAYS = new("DAYS", 7, "Days", 86_400_000_000_000);
        private readonly string display;
        internal readonly long nanos;

        private ChronoUnit(string name, int ordinal, string display, long nanos) : base(name, ordinal) { this.display = display; this.nanos = nanos; }
        public long between(Temporal start, Temporal end) => start.until(end, this);
        public override string toString() => display;
    }
}
