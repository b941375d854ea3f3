// Stand-in for the com.fasterxml.jackson.databind.module package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.databind.module {
    public partial class SimpleModule { }
}
