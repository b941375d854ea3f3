// Stand-in helper declarations (needs: java.io part): members the Jackson stand-in calls; the lead deletes this file at the merge.
#pragma warning disable
namespace java.io {
    public partial class InputStream { public global::System.IO.Stream ToStream() { throw null; } } // needs: java.io
    public partial class OutputStream { public global::System.IO.Stream ToStream() { throw null; } } // needs: java.io
    public partial class IOException { public IOException(string message) : base(message) { } } // needs: java.io
}
