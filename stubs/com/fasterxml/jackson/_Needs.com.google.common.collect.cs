// Stand-in helper declarations (needs: Guava part): members the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace com.google.common.collect {
    public partial class ImmutableList { public static ImmutableList copyOf(java.util.Collection c) { throw null; } } // needs: Guava
    public partial class ImmutableSet { public static ImmutableSet copyOf(java.util.Collection c) { throw null; } } // needs: Guava
    public partial class ImmutableMap { public static ImmutableMap copyOf(java.util.Map m) { throw null; } } // needs: Guava
}
