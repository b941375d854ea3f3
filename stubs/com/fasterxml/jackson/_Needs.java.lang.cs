// Stand-in helper declarations (needs: java.lang part): members the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace java.lang {
    public partial class Class { internal readonly global::System.Type type; public static Class of(global::System.Type t) { throw null; } } // needs: java.lang
    public partial class Enum { protected Enum(string name, int ordinal) { } public string name() { throw null; } } // needs: java.lang
    public partial class Number { public virtual double doubleValue() { throw null; } public virtual long longValue() { throw null; } } // needs: java.lang
    public partial class Integer { public static Integer valueOf(int i) { throw null; } } // needs: java.lang
    public partial class Long { public static Long valueOf(long l) { throw null; } } // needs: java.lang
    public partial class Double { public static Double valueOf(double d) { throw null; } } // needs: java.lang
    public partial class Boolean { public static Boolean valueOf(bool b) { throw null; } public bool booleanValue() { throw null; } } // needs: java.lang
    public partial interface Iterable { java.util.Iterator iterator(); } // needs: java.lang
}
