// Stand-in for the com.fasterxml.jackson.core.io package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.core.io {
    public partial class SerializedString { }
}
