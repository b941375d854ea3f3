// Stand-in for the com.google.common.primitives package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.google.common.primitives {
    public partial class Booleans { }
    public partial class Doubles { }
    public partial class Longs { }
}
