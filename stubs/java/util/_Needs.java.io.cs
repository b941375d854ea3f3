// needs: java.io part. InputStream.read(), which Properties.load calls.
#pragma warning disable

namespace java.io {
    public partial class InputStream { public virtual int read() => -1; }
}
