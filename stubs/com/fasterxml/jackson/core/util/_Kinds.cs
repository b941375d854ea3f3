// Stand-in for the com.fasterxml.jackson.core.util package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.core.util {
    public partial class Separators { }
}
