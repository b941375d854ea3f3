// Stand-in for java.net.URL (Java class library), our own code on .NET: the one member the code calls (nothing in it makes a URL).
namespace java.net {
    public partial class URL : java.lang.Object {
        /// <summary>
        /// Never set, so getFile gives null; Java gives the path, or an empty string.
        /// </summary>
        private readonly string file;

        // The path and query, as written in the URL (still escaped).
        public virtual string getFile() => file;
    }
}
