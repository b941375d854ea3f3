// Stand-in for the javax.measure package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace javax.measure {
    public partial interface Quantity { }
    public partial interface Unit { }
    public partial interface UnitConverter { }
}
