// Stand-in for the com.google.common.@base package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.google.common.@base {
    public partial class MoreObjects {
        public partial class ToStringHelper { }
    }
    public partial class Preconditions { }
}
