// Stand-in for the com.google.common.collect package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.google.common.collect {
    public partial class ForwardingMap { }
    public partial class ImmutableList {
        public partial class Builder { }
    }
    public partial class ImmutableMap { }
    public partial class ImmutableSet { }
    public partial class Iterables { }
    public partial class Range { }
    public partial class Streams { }
    public partial interface Table { }
    public partial class TreeBasedTable { }
}
