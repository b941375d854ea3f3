// Stand-in for java.io.InputStream, OutputStream and the file and byte-array streams (Java class library), our own code on
// .NET streams. Bridge for other stand-ins:
//   InputStream.ToStream() / OutputStream.ToStream() give a .NET stream over any Java stream (the wrapped one itself if any).
using System;
using System.Text;

namespace java.io {
    public abstract partial class InputStream : java.lang.Object {
        private protected global::System.IO.Stream inner;

        public virtual global::System.IO.Stream ToStream() => inner ?? new Adapter(this);

        public abstract int read();
        /// <summary>
        /// Unlike Java, off and len are not checked up front here; Java throws
        /// IndexOutOfBoundsException when they fall outside b.
        /// </summary>
        public virtual int read(byte[] b, int off, int len) {
            if (len == 0) return 0;
            if (inner != null) { int n = IO.Call(() => inner.Read(b, off, len)); return n == 0 ? -1 : n; }
            int c = read(), i = 0;
            for (; c != -1; c = ++i < len ? read() : -1) b[off + i] = (byte)c;
            return i == 0 ? -1 : i;
        }
        public virtual void close() { if (inner != null) IO.Run(inner.Dispose); }
        private protected int ReadByte() => IO.Call(inner.ReadByte);

        private sealed class Adapter : global::System.IO.Stream {
            private readonly InputStream s;
            internal Adapter(InputStream s) { this.s = s; }
            public override int Read(byte[] buffer, int offset, int count) => Math.Max(0, s.read(buffer, offset, count));
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, global::System.IO.SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            protected override void Dispose(bool disposing) { if (disposing) s.close(); }
        }
    }

    public abstract partial class OutputStream : java.lang.Object {
        private protected global::System.IO.Stream inner;

        public virtual global::System.IO.Stream ToStream() => inner ?? new Adapter(this);

        public abstract void write(int b);
        public virtual void write(byte[] b) => write(b, 0, b.Length);
        public virtual void write(byte[] b, int off, int len) {
            if (inner != null) IO.Run(() => inner.Write(b, off, len));
            else for (int i = 0; i < len; i++) write(b[off + i]);
        }
        public virtual void flush() { if (inner != null) IO.Run(inner.Flush); }
        public virtual void close() { if (inner != null) IO.Run(inner.Dispose); }
        private protected void WriteByte(int b) => IO.Run(() => inner.WriteByte((byte)b));

        private sealed class Adapter : global::System.IO.Stream {
            private readonly OutputStream s;
            internal Adapter(OutputStream s) { this.s = s; }
            public override void Write(byte[] buffer, int offset, int count) => s.write(buffer, offset, count);
            public override void Flush() => s.flush();
            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override long Seek(long offset, global::System.IO.SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            protected override void Dispose(bool disposing) { if (disposing) s.close(); }
        }
    }

    public partial class FileInputStream : InputStream {
        public FileInputStream(string name) { inner = IO.Call(() => global::System.IO.File.OpenRead(name)); }
        public FileInputStream(File file) : this(file.getPath()) { }
        public override int read() => ReadByte();
    }

    public partial class FileOutputStream : OutputStream {
        public FileOutputStream(string name, bool append = false) {
            inner = IO.Call(() => new global::System.IO.FileStream(name, append ? global::System.IO.FileMode.Append : global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write));
        }
        public FileOutputStream(File file, bool append = false) : this(file.getPath(), append) { }
        public override void write(int b) => WriteByte(b);
        // Java writes unbuffered and its flush does nothing; this one hands on the .NET buffer, and not once closed.
        public override void flush() { if (inner.CanWrite) IO.Run(inner.Flush); }
    }

    public partial class ByteArrayInputStream : InputStream {
        public ByteArrayInputStream(byte[] buf) { inner = new global::System.IO.MemoryStream(buf, false); }
        public override int read() => ReadByte();
        public override void close() { } // closing has no effect, as in Java
    }

    public partial class ByteArrayOutputStream : OutputStream {
        private readonly global::System.IO.MemoryStream buffer;
        public ByteArrayOutputStream() : this(32) { }
        /// <summary>
        /// A negative size throws .NET's ArgumentOutOfRangeException here, where Java throws
        /// IllegalArgumentException.
        /// </summary>
        public ByteArrayOutputStream(int size) { inner = buffer = new global::System.IO.MemoryStream(size); }
        public override void write(int b) => buffer.WriteByte((byte)b);
        public virtual byte[] toByteArray() => buffer.ToArray();
        /// <summary>
        /// This always decodes as UTF-8, while Java decodes with the platform default charset.
        /// </summary>
        public override string toString() => Encoding.UTF8.GetString(buffer.GetBuffer(), 0, (int)buffer.Length);
        public virtual string toString(string charsetName) =>
            java.nio.charset.Charset.ForNameChecked(charsetName).ToEncoding().GetString(buffer.GetBuffer(), 0, (int)buffer.Length);
        public virtual string toString(java.nio.charset.Charset charset) => charset.ToEncoding().GetString(buffer.GetBuffer(), 0, (int)buffer.Length);
        public override void close() { } // closing has no effect, as in Java
    }
}
