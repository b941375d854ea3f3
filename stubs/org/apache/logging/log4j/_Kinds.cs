// Stand-in for the org.apache.logging.log4j package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.logging.log4j {
    public partial class Level { }
    public partial class LogManager { }
    public partial interface Logger { }
    public partial interface Marker { }
}
