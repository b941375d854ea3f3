// Stand-in for the java.time.temporal package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.time.temporal {
    public partial class ChronoUnit { }
    public partial interface Temporal { }
    public partial interface TemporalAmount { }
}
