// Stand-in for the java.security package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.security {
}
