// Stand-in for java.nio.file.Files and Path (Java class library), our own code on .NET files.
namespace java.nio.file {
    public partial class Files {
        public static byte[] readAllBytes(Path path) {
            try { return global::System.IO.File.ReadAllBytes(path.toString()); }
            catch (global::System.IO.FileNotFoundException) { throw new NoSuchFileException(path.toString()); }
            catch (global::System.IO.DirectoryNotFoundException) { throw new NoSuchFileException(path.toString()); }
            catch (global::System.IO.IOException e) { throw new java.io.IOException(e.Message); }
            catch (global::System.UnauthorizedAccessException) { throw new AccessDeniedException(path.toString()); }
        }
    }

    public partial class Path : java.lang.Object {
        private readonly string path;
        internal Path(string path) { this.path = path; }
        /// <summary>
        /// Compares the text as given; Java normalizes a path when made and ignores case on
        /// Windows.
        /// </summary>
        public override bool equals(object o) => o is Path p && p.path == path;
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(path);
        public override string toString() => path;
    }

    public partial class FileSystemException : java.io.IOException { public FileSystemException(string file) : base(file) { } }
    public partial class NoSuchFileException : FileSystemException { public NoSuchFileException(string file) : base(file) { } }
    public partial class AccessDeniedException : FileSystemException { public AccessDeniedException(string file) : base(file) { } }
}
