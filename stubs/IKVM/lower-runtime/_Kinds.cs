// Stand-in for the ikvm.runtime package (IKVM's type/class bridge), our own code on .NET.
#pragma warning disable

namespace ikvm.runtime {
    public static partial class Util {
        public static global::java.lang.Class getClassFromTypeHandle(global::System.RuntimeTypeHandle handle)
            => global::java.lang.Class.of(global::System.Type.GetTypeFromHandle(handle));

        public static global::System.Type getInstanceTypeFromClass(global::java.lang.Class clazz) => clazz?.type;
    }
}
