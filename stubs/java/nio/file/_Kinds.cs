// Stand-in for the java.nio.file package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.nio.file {
    public partial class Files { }
}
