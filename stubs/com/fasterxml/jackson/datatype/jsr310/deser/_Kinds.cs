// Stand-in for the com.fasterxml.jackson.datatype.jsr310.deser package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.datatype.jsr310.deser {
    public partial class DurationDeserializer { }
}
