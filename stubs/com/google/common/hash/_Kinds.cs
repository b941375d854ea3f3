// Stand-in for the com.google.common.hash package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.google.common.hash {
    public partial interface HashFunction { }
    public partial class Hashing { }
}
