// Stand-in for java.net.URL (Java class library), our own code on .NET: the parts of a URL as Java splits them.
namespace java.net {
    public partial class URL : java.lang.Object {
        private readonly string spec, file;

        public URL(string spec) {
            int colon = spec?.IndexOf(':') ?? -1;
            if (colon < 1 || !global::System.Text.RegularExpressions.Regex.IsMatch(spec.Substring(0, colon), "^[A-Za-z][A-Za-z0-9+.-]*$"))
                throw new MalformedURLException("no protocol: " + spec);
            this.spec = spec;
            string rest = spec.Substring(colon + 1);
            int hash = rest.IndexOf('#');
            if (hash >= 0) rest = rest.Substring(0, hash);
            if (rest.StartsWith("//")) {
                int end = rest.IndexOfAny(new[] { '/', '?' }, 2);
                rest = end < 0 ? "" : rest.Substring(end);
            }
            file = rest;
        }

        // The path and query, as written in the URL (still escaped).
        public virtual string getFile() => file;
        public override bool equals(object o) => o is URL u && u.spec == spec;
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(spec);
        public override string toString() => spec;
    }

    public partial class MalformedURLException : java.io.IOException { public MalformedURLException(string message) : base(message) { } }
}
