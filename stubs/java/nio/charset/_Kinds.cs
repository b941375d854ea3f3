// Stand-in for the java.nio.charset package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.nio.charset {
    public partial class Charset { }
    public partial class StandardCharsets { }
}
