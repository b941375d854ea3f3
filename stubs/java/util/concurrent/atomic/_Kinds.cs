// Stand-in for the java.util.concurrent.atomic package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.util.concurrent.atomic {
    public partial class AtomicBoolean { }
    public partial class AtomicInteger { }
}
