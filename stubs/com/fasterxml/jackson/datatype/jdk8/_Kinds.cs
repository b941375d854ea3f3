// Stand-in for the com.fasterxml.jackson.datatype.jdk8 package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.datatype.jdk8 {
    public partial class Jdk8Module { }
}
