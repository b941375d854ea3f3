// Stand-in for the java.net package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.net {
    public partial class URL { }
}
