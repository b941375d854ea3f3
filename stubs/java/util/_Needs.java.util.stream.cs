// needs: java.util.stream part. The stream factory that Collection.stream() calls, per the contract.
#pragma warning disable

namespace java.util.stream {
    public static partial class StreamSupport {
        public static Stream stream(global::System.Collections.IEnumerable source) => null;
    }
}
