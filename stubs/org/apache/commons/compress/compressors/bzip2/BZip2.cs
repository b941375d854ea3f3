// Stand-in for org.apache.commons.compress.compressors.bzip2 (commons-compress): bzip2 java.io streams handing the
// codec to SharpZipLib's ICSharpCode.SharpZipLib.BZip2; our own code on .NET.
#pragma warning disable

namespace org.apache.commons.compress.compressors.bzip2 {
    // Decompresses from the wrapped stream; close() also closes it.
    public partial class BZip2CompressorInputStream : java.io.InputStream {
        private readonly ICSharpCode.SharpZipLib.BZip2.BZip2InputStream codec;
        public BZip2CompressorInputStream(java.io.InputStream @in) {
            if (@in == null) throw new java.lang.NullPointerException("in");
            codec = Io(() => new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(@in.ToStream()) { IsStreamOwner = true });
        }
        public override int read() => Io(codec.ReadByte);
        public override int read(byte[] b, int off, int len) {
            if (len == 0) return 0;
            int n = Io(() => codec.Read(b, off, len));
            return n == 0 ? -1 : n;
        }
        // Input that is not bzip2 is an IOException, as in commons-compress.
        private static T Io<T>(global::System.Func<T> f) {
            try { return java.io.IO.Call(f); }
            catch (ICSharpCode.SharpZipLib.SharpZipBaseException e) { throw new java.io.IOException(e.Message); }
        }
        public override void close() => codec.Dispose();
    }

    // Compresses into the wrapped stream; close() writes the last block and trailer and closes it.
    public partial class BZip2CompressorOutputStream : java.io.OutputStream {
        private readonly ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream codec;
        private bool closed;
        public BZip2CompressorOutputStream(java.io.OutputStream @out) {
            if (@out == null) throw new java.lang.NullPointerException("out");
            codec = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(@out.ToStream()) { IsStreamOwner = true };
        }
        public override void write(int b) => codec.WriteByte((byte)b);
        public override void write(byte[] b, int off, int len) => codec.Write(b, off, len);
        public override void flush() => codec.Flush();
        public override void close() { if (closed) return; closed = true; codec.Dispose(); }
    }
}
