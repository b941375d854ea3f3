// Stand-in for java.net.URL (Java class library), our own code on System.Uri.
namespace java.net {
    public partial class URL : java.lang.Object {
        private readonly global::System.Uri uri;
        private readonly string spec;

        public URL(string spec) {
            if (!global::System.Uri.TryCreate(spec, global::System.UriKind.Absolute, out uri)) throw new MalformedURLException("no protocol: " + spec);
            this.spec = spec;
        }

        // Java's getFile: the path and query as written in the URL (still escaped), "" when there is none.
        public virtual string getFile() => uri.IsFile && !spec.Contains("//") ? spec.Substring(spec.IndexOf(':') + 1) : uri.GetComponents(global::System.UriComponents.PathAndQuery, global::System.UriFormat.UriEscaped);
        public virtual string getPath() => uri.GetComponents(global::System.UriComponents.Path | global::System.UriComponents.KeepDelimiter, global::System.UriFormat.UriEscaped);
        public virtual string getProtocol() => uri.Scheme;
        public override bool equals(object o) => o is URL u && u.uri.Equals(uri);
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(spec);
        public override string toString() => spec;
    }

    public partial class MalformedURLException : java.io.IOException { public MalformedURLException(string message) : base(message) { } }
}
