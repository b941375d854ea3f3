// Stand-in for the org.apache.logging.log4j.core.pattern package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.logging.log4j.core.pattern {
    public partial interface ConverterKeys { }
}
