// Stand-in for the org.apache.commons.lang3.tuple package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.lang3.tuple {
    public partial class ImmutablePair { }
    public partial class ImmutableTriple { }
    public partial class MutablePair { }
    public partial class Pair { }
    public partial class Triple { }
}
