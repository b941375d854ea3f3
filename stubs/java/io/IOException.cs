// Stand-in for java.io.IOException and its family (Java class library), our own code on .NET; IO.Run/Call turn .NET I/O
// failures into them.
using System;

namespace java.io {
    public partial class IOException {
        public IOException(string message) : base(message) { }
    }
    public partial class FileNotFoundException { public FileNotFoundException(string message) : base(message) { } }
    public partial class UnsupportedEncodingException { public UnsupportedEncodingException(string message) : base(message) { } }
    public partial class EOFException : IOException { public EOFException(string message) : base(message) { } }
    public partial class NotSerializableException : IOException { public NotSerializableException(string message) : base(message) { } }
    public partial class ObjectStreamException { public ObjectStreamException(string message) : base(message) { } }
    public partial class InvalidClassException { public InvalidClassException(string message) : base(message) { } }

    internal static class IO {
        internal static T Call<T>(Func<T> f) {
            try { return f(); }
            catch (global::System.IO.FileNotFoundException e) { throw new FileNotFoundException(e.Message); }
            catch (global::System.IO.DirectoryNotFoundException e) { throw new FileNotFoundException(e.Message); }
            catch (UnauthorizedAccessException e) { throw new FileNotFoundException(e.Message); }
            catch (global::System.IO.EndOfStreamException e) { throw new EOFException(e.Message); }
            catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
            catch (ObjectDisposedException e) { throw new IOException("Stream closed: " + e.Message); }
        }
        internal static void Run(Action a) => Call(() => { a(); return 0; });
    }
}
