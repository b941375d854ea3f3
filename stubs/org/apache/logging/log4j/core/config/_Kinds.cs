// Stand-in for the org.apache.logging.log4j.core.config package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.logging.log4j.core.config {
    public partial interface Order { }
    public partial interface Scheduled { }
}
