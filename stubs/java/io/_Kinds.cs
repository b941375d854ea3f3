// Stand-in for the java.io package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.io {
    public partial class ByteArrayInputStream { }
    public partial class ByteArrayOutputStream { }
    public partial class File { }
    public partial class FileInputStream { }
    public partial class FileNotFoundException : IOException { }
    public partial class FileOutputStream { }
    public partial class IOException : java.lang.Exception { }
    public partial class InputStream { }
    public partial class InvalidClassException : ObjectStreamException { }
    public partial interface ObjectInputFilter {
        public sealed partial class Config { }
        public partial interface FilterInfo { }
        public sealed partial class Status : java.lang.Enum { }
    }
    public partial class ObjectInputStream { }
    public partial class ObjectOutputStream { }
    public partial class ObjectStreamException : IOException { }
    public partial class OutputStream { }
    public partial class PrintStream { }
    public partial class PrintWriter { }
    public partial struct Serializable {
        public partial interface __Interface { }
    }
    public partial class UnsupportedEncodingException : IOException { }
}
