// Stand-in for the org.apache.commons.lang3 package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.lang3 {
    public partial class ArrayUtils { }
}
