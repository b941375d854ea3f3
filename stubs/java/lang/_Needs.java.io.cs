// Stand-in for java.io members the java.lang part calls (placeholders until the java.io part arrives), our own code on .NET.
// needs: java.io part
#pragma warning disable

namespace java.io {
    public partial class PrintStream {
        public PrintStream(global::System.IO.TextWriter w) { }
    }

    public partial class InputStream { }

    public partial class ByteArrayInputStream : InputStream {
        public ByteArrayInputStream(byte[] buf) { }
    }

    public partial class UnsupportedEncodingException {
        public UnsupportedEncodingException(string message) : base(message) { }
    }
}
