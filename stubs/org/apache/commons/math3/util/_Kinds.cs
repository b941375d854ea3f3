// Stand-in for the org.apache.commons.math3.util package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.math3.util {
    public partial class FastMath { }
    public partial class MathUtils { }
    public partial class Pair { }
}
