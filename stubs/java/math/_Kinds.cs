// Stand-in for the java.math package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.math {
    public partial class BigInteger { }
}
