// Stand-in for java.io.PrintStream and java.io.PrintWriter (Java class library), our own code on .NET TextWriters:
// Java's text for each printed value (doubles as java.lang.Double.toString), I/O errors kept for checkError() instead of thrown.
// PrintStream(System.IO.TextWriter) lets java.lang.System.out/err print to the console.
using System;
using System.Globalization;
using System.Text;

namespace java.io {
    public partial class PrintStream : OutputStream {
        private readonly global::System.IO.TextWriter w;
        private bool error;

        public PrintStream(global::System.IO.TextWriter w) { this.w = w; }
        public PrintStream(OutputStream o, bool autoFlush = false) { inner = o.ToStream(); w = new global::System.IO.StreamWriter(inner, new UTF8Encoding(false), 1024, true); }

        // Like Java's, the text reaches the underlying stream at each call.
        private void Write(string s) => error |= !PrintWriter.Try(() => { w.Write(s); w.Flush(); });
        public override void write(int b) => error |= !PrintWriter.Try(() => { w.Flush(); if (inner != null) inner.WriteByte((byte)b); else w.Write((char)(b & 0xFF)); });
        public override void write(byte[] b, int off, int len) => error |= !PrintWriter.Try(() => { w.Flush(); if (inner != null) inner.Write(b, off, len); else w.Write(Encoding.UTF8.GetString(b, off, len)); });
        public override void flush() => error |= !PrintWriter.Try(() => { w.Flush(); inner?.Flush(); });
        public override void close() => error |= !PrintWriter.Try(() => { w.Flush(); if (inner != null) inner.Dispose(); else w.Dispose(); });
        public virtual bool checkError() { flush(); return error; }
        public virtual void print(string s) => Write(s ?? "null");
        public virtual void print(object o) => Write(o == null ? "null" : java.lang.Object.instancehelper_toString(o));
        public virtual void print(int i) => Write(i.ToString(CultureInfo.InvariantCulture));
        public virtual void print(long l) => Write(l.ToString(CultureInfo.InvariantCulture));
        public virtual void print(double d) => Write(java.lang.Double.toString(d));
        public virtual void print(bool b) => Write(b ? "true" : "false");
        public virtual void print(char c) => Write(c.ToString());
        public virtual void print(char[] a) => Write(new string(a));
        public virtual void println() => Write(Environment.NewLine);
        public virtual void println(string s) => Write((s ?? "null") + Environment.NewLine);
        public virtual void println(object o) => Write((o == null ? "null" : java.lang.Object.instancehelper_toString(o)) + Environment.NewLine);
        public virtual void println(int i) => Write((i.ToString(CultureInfo.InvariantCulture)) + Environment.NewLine);
        public virtual void println(long l) => Write((l.ToString(CultureInfo.InvariantCulture)) + Environment.NewLine);
        public virtual void println(double d) => Write((java.lang.Double.toString(d)) + Environment.NewLine);
        public virtual void println(bool b) => Write((b ? "true" : "false") + Environment.NewLine);
        public virtual void println(char c) => Write((c.ToString()) + Environment.NewLine);
        public virtual void println(char[] a) => Write((new string(a)) + Environment.NewLine);
    }

    public partial class PrintWriter : java.lang.Object {
        private readonly global::System.IO.TextWriter w;
        private readonly bool autoFlush;
        private bool error;

        public PrintWriter(OutputStream o, bool autoFlush = false) : this(new global::System.IO.StreamWriter(o.ToStream(), new UTF8Encoding(false)), autoFlush) { }
        public PrintWriter(global::System.IO.TextWriter w, bool autoFlush = false) { this.w = w; this.autoFlush = autoFlush; }

        internal static bool Try(Action a) {
            try { a(); return true; }
            catch (Exception e) when (e is global::System.IO.IOException || e is IOException || e is ObjectDisposedException) { return false; }
        }
        private void Write(string s) => error |= !Try(() => { w.Write(s); if (autoFlush && s.EndsWith(Environment.NewLine)) w.Flush(); });
        public virtual void write(string s) => Write(s);
        public virtual void flush() => error |= !Try(w.Flush);
        public virtual void close() => error |= !Try(w.Dispose);
        public virtual bool checkError() { flush(); return error; }
        public virtual void print(string s) => Write(s ?? "null");
        public virtual void print(object o) => Write(o == null ? "null" : java.lang.Object.instancehelper_toString(o));
        public virtual void print(int i) => Write(i.ToString(CultureInfo.InvariantCulture));
        public virtual void print(long l) => Write(l.ToString(CultureInfo.InvariantCulture));
        public virtual void print(double d) => Write(java.lang.Double.toString(d));
        public virtual void print(bool b) => Write(b ? "true" : "false");
        public virtual void print(char c) => Write(c.ToString());
        public virtual void print(char[] a) => Write(new string(a));
        public virtual void println() => Write(Environment.NewLine);
        public virtual void println(string s) => Write((s ?? "null") + Environment.NewLine);
        public virtual void println(object o) => Write((o == null ? "null" : java.lang.Object.instancehelper_toString(o)) + Environment.NewLine);
        public virtual void println(int i) => Write((i.ToString(CultureInfo.InvariantCulture)) + Environment.NewLine);
        public virtual void println(long l) => Write((l.ToString(CultureInfo.InvariantCulture)) + Environment.NewLine);
        public virtual void println(double d) => Write((java.lang.Double.toString(d)) + Environment.NewLine);
        public virtual void println(bool b) => Write((b ? "true" : "false") + Environment.NewLine);
        public virtual void println(char c) => Write((c.ToString()) + Environment.NewLine);
        public virtual void println(char[] a) => Write((new string(a)) + Environment.NewLine);
    }
}
