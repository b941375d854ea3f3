// Stand-in for java.io.PrintStream and java.io.PrintWriter (Java class library), our own code on .NET TextWriters:
// Java's text for each printed value (doubles as java.lang.Double.toString), I/O errors swallowed instead of thrown.
// PrintStream(System.IO.TextWriter) lets java.lang.System.out print to the console.
using System;
using System.Text;

namespace java.io {
    public partial class PrintStream : OutputStream {
        private readonly global::System.IO.TextWriter w;

        public PrintStream(global::System.IO.TextWriter w) { this.w = w; }

        // Like Java's, the text reaches the underlying stream at each call.
        private void Write(string s) => PrintWriter.Try(() => { w.Write(s); w.Flush(); });
        /// <summary>
        /// Each byte becomes one char, unlike Java, so UTF-8 sent byte by byte is garbled.
        /// </summary>
        public override void write(int b) => PrintWriter.Try(() => w.Write((char)(b & 0xFF)));
        public override void write(byte[] b, int off, int len) => PrintWriter.Try(() => w.Write(Encoding.UTF8.GetString(b, off, len)));
        public override void flush() => PrintWriter.Try(w.Flush);
        public override void close() => PrintWriter.Try(w.Dispose);
        public virtual void print(string s) => Write(s ?? "null");
        public virtual void println() => Write(Environment.NewLine);
        public virtual void println(string s) => Write((s ?? "null") + Environment.NewLine);
        public virtual void println(object o) => Write((o == null ? "null" : java.lang.Object.instancehelper_toString(o)) + Environment.NewLine);
    }

    public partial class PrintWriter : java.lang.Object {
        private readonly global::System.IO.TextWriter w;
        private readonly bool autoFlush;

        public PrintWriter(OutputStream o, bool autoFlush = false) : this(new global::System.IO.StreamWriter(o.ToStream(), new UTF8Encoding(false)), autoFlush) { }
        public PrintWriter(global::System.IO.TextWriter w, bool autoFlush = false) { this.w = w; this.autoFlush = autoFlush; }

        /// <summary>
        /// No checkError flag records failures, unlike Java.
        /// </summary>
        internal static bool Try(Action a) {
            try { a(); return true; }
            catch (Exception e) when (e is global::System.IO.IOException || e is IOException || e is ObjectDisposedException) { return false; }
        }
        private void Write(string s) => Try(() => { w.Write(s); if (autoFlush && s.EndsWith(Environment.NewLine)) w.Flush(); });
        public virtual void flush() => Try(w.Flush);
        public virtual void println(string s) => Write((s ?? "null") + Environment.NewLine);
        public virtual void println(object o) => Write((o == null ? "null" : java.lang.Object.instancehelper_toString(o)) + Environment.NewLine);
    }
}
