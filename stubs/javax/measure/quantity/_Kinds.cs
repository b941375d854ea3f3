// Stand-in for the javax.measure.quantity package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace javax.measure.quantity {
}
