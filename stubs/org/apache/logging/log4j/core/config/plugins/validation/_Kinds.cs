// Stand-in for the org.apache.logging.log4j.core.config.plugins.validation package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.logging.log4j.core.config.plugins.validation {
    public partial interface Constraint { }
}
