// Stand-in for the com.fasterxml.jackson.module.paramnames package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.module.paramnames {
    public partial class ParameterNamesModule { }
}
