// Stand-in for java.nio.charset.Charset and StandardCharsets (Java class library), our own code on .NET encodings.
// Bridge for other stand-ins: Charset.ToEncoding() gives the .NET encoding (UTF-8 without a byte-order mark).
using System.Text;

namespace java.nio.charset {
    public partial class Charset : java.lang.Object {
        private readonly string canonical;
        private readonly Encoding encoding;

        private Charset(string canonical, Encoding encoding) { this.canonical = canonical; this.encoding = encoding; }

        internal static Charset ForNameChecked(string name) {
            if (name == null) throw new java.lang.IllegalArgumentException("Null charset name");
            if (string.Equals(name, "UTF-8", global::System.StringComparison.OrdinalIgnoreCase) || string.Equals(name, "UTF8", global::System.StringComparison.OrdinalIgnoreCase)) return StandardCharsets.UTF_8;
            // The name is .NET's WebName upper-cased, so it can differ from Java's canonical name
            // (windows-1252 becomes WINDOWS-1252).
            try { var e = Encoding.GetEncoding(name); return new Charset(e.WebName.ToUpperInvariant(), e); }
            catch (global::System.ArgumentException) { throw new java.io.UnsupportedEncodingException(name); }
        }

        public virtual string name() => canonical;
        public virtual Encoding ToEncoding() => encoding;
        public override bool equals(object o) => o is Charset c && c.canonical == canonical;
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(canonical);
        public override string toString() => canonical;

        internal static Charset Make(string canonical, Encoding e) => new Charset(canonical, e);
    }

    public partial class StandardCharsets {
        public static readonly Charset UTF_8 = Charset.Make("UTF-8", new UTF8Encoding(false));
    }
}
