// Stand-in helper declarations (needs: java.lang, java.util, java.time, java.io, Guava, ikvm parts): members of other parts that the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace java.lang {
    public partial class Class { internal global::System.Type NetType { get { throw null; } } } // needs: java.lang
    public partial class Enum { protected Enum(string name, int ordinal) { } public string name() { throw null; } } // needs: java.lang
    public partial class Number { public virtual double doubleValue() { throw null; } public virtual long longValue() { throw null; } } // needs: java.lang
    public partial class Integer { public static Integer valueOf(int i) { throw null; } } // needs: java.lang
    public partial class Long { public static Long valueOf(long l) { throw null; } } // needs: java.lang
    public partial class Double { public static Double valueOf(double d) { throw null; } } // needs: java.lang
    public partial class Boolean { public static Boolean valueOf(bool b) { throw null; } public bool booleanValue() { throw null; } } // needs: java.lang
    public partial interface Iterable { java.util.Iterator iterator(); } // needs: java.lang
    public partial struct CharSequence { public static explicit operator CharSequence(string s) { throw null; } } // needs: java.lang
}
namespace java.util {
    public partial interface Iterator { bool hasNext(); object next(); } // needs: java.util
    public partial interface Collection : java.lang.Iterable { bool add(object o); int size(); } // needs: java.util
    public partial interface Map { object put(object k, object v); Set entrySet(); public partial interface Entry { object getKey(); object getValue(); } } // needs: java.util
    public partial interface Set : Collection { } // needs: java.util
    public partial interface List : Collection { } // needs: java.util
    public partial class Optional { public static Optional empty() { throw null; } public static Optional ofNullable(object o) { throw null; } public bool isPresent() { throw null; } public object get() { throw null; } } // needs: java.util
}
namespace java.time {
    public partial class Instant { public static Instant parse(java.lang.CharSequence s) { throw null; } public static Instant ofEpochMilli(long l) { throw null; } public long toEpochMilli() { throw null; } } // needs: java.time
    public partial class Duration { public static Duration parse(java.lang.CharSequence s) { throw null; } public static Duration ofMillis(long l) { throw null; } public long toMillis() { throw null; } } // needs: java.time
    public partial class ZonedDateTime { public static ZonedDateTime parse(java.lang.CharSequence s) { throw null; } } // needs: java.time
    public partial class LocalDate { public static LocalDate parse(java.lang.CharSequence s) { throw null; } } // needs: java.time
    public partial class LocalTime { public static LocalTime parse(java.lang.CharSequence s) { throw null; } } // needs: java.time
    public partial class LocalDateTime { public static LocalDateTime parse(java.lang.CharSequence s) { throw null; } } // needs: java.time
    public partial class ZoneId { public static ZoneId of(string id) { throw null; } } // needs: java.time
}
namespace java.io {
    public partial class InputStream { public global::System.IO.Stream ToStream() { throw null; } } // needs: java.io
    public partial class OutputStream { public global::System.IO.Stream ToStream() { throw null; } } // needs: java.io
    public partial class IOException { public IOException(string message) : base(message) { } } // needs: java.io
}
namespace com.google.common.collect {
    public partial class ImmutableList { public static ImmutableList copyOf(java.util.Collection c) { throw null; } } // needs: Guava
    public partial class ImmutableSet { public static ImmutableSet copyOf(java.util.Collection c) { throw null; } } // needs: Guava
    public partial class ImmutableMap { public static ImmutableMap copyOf(java.util.Map m) { throw null; } } // needs: Guava
}
