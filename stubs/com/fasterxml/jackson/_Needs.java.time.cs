// Stand-in helper declarations (needs: java.time part): members the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace java.time {
    public partial class Instant { public static Instant parse(string s) { throw null; } public static Instant ofEpochMilli(long l) { throw null; } public long toEpochMilli() { throw null; } } // needs: java.time
    public partial class Duration { public static Duration parse(string s) { throw null; } public static Duration ofMillis(long l) { throw null; } public long toMillis() { throw null; } } // needs: java.time
    public partial class ZonedDateTime { public static ZonedDateTime parse(string s) { throw null; } } // needs: java.time
    public partial class LocalDate { public static LocalDate parse(string s) { throw null; } } // needs: java.time
    public partial class LocalDateTime { public static LocalDateTime parse(string s) { throw null; } } // needs: java.time
    public partial class ZoneId { public static ZoneId of(string id) { throw null; } } // needs: java.time
}
