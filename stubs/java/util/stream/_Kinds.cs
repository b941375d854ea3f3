// Stand-in for the java.util.stream package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.util.stream {
    public partial interface BaseStream { }
    public partial interface Collector { }
    public partial class Collectors { }
    public partial interface IntStream { }
    public partial interface Stream { }
}
