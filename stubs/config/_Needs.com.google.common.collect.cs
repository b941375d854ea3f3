// Stand-in for Guava's ImmutableMap.Builder.put(Map.Entry) (com.google.common.collect), our own code on .NET.
// needs: com.google.common.collect part (CoreBuildOptions and OptimizationOptions builders call it)
namespace com.google.common.collect {
    public partial class ImmutableMap {
        public partial class Builder {
            public virtual Builder put(java.util.Map.Entry entry) => put(entry.getKey(), entry.getValue());
        }
    }
}
