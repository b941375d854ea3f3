// Stand-in for the IKVM.Runtime package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace IKVM.Runtime {
    public partial class ByteCodeHelper {
        [global::System.Flags] public enum MapFlags { }
    }
    public partial struct DoubleConverter { }
    public partial class MH<T1, T2> { }
}
