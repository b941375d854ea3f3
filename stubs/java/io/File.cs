// Stand-in for java.io.File (Java class library), our own code on .NET paths.
namespace java.io {
    public partial class File : java.lang.Object, java.io.Serializable.__Interface, java.lang.Comparable, global::System.IComparable {
        private readonly string path;

        /// <summary>
        /// Kept as given; Java normalizes the path.
        /// </summary>
        public File(string pathname) { path = pathname ?? throw new java.lang.NullPointerException(); }

        public virtual string getPath() => path;
        public virtual java.nio.file.Path toPath() => new java.nio.file.Path(path);

        public int compareTo(object o) => string.CompareOrdinal(path, ((File)o).path);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is File f && f.path == path;
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(path) ^ 1234321;
        public override string toString() => path;
    }
}
