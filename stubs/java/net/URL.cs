// Stand-in for java.net.URL (Java class library), our own code on .NET: the members the code names (nothing in it makes a URL).
namespace java.net {
    public partial class URL : java.lang.Object {
        private readonly string spec, file;

        // The path and query, as written in the URL (still escaped).
        public virtual string getFile() => file;
        public override bool equals(object o) => o is URL u && u.spec == spec;
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(spec);
        public override string toString() => spec;
    }
}
