// Stand-in for the com.fasterxml.jackson.databind.deser package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.databind.deser {
    public partial class DeserializationProblemHandler { }
}
