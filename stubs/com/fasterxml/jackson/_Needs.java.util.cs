// Stand-in helper declarations (needs: java.util part): members the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace java.util {
    public partial interface Iterator { bool hasNext(); object next(); } // needs: java.util
    public partial interface Collection : java.lang.Iterable { bool add(object o); int size(); } // needs: java.util
    public partial interface Map { object put(object k, object v); Set entrySet(); public partial interface Entry { object getKey(); object getValue(); } } // needs: java.util
    public partial interface Set : Collection { } // needs: java.util
    public partial interface List : Collection { } // needs: java.util
    public partial class Optional { public static Optional empty() { throw null; } public static Optional ofNullable(object o) { throw null; } public bool isPresent() { throw null; } public object get() { throw null; } } // needs: java.util
}
