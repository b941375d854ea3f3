// Stand-in for the org.apache.logging.log4j.core annotation types (log4j core) whose attribute classes are in src; our own code.
#pragma warning disable

namespace org.apache.logging.log4j.core.config {
    public partial interface Order { int value(); }
    public partial interface Scheduled { }
}
namespace org.apache.logging.log4j.core.config.plugins {
    public partial interface Plugin { string name(); string category(); string elementType(); bool printObject(); bool deferChildren(); }
    public partial interface PluginAliases { string[] value(); }
    public partial interface PluginAttribute {
        bool defaultBoolean(); byte defaultByte(); char defaultChar(); java.lang.Class defaultClass(); double defaultDouble();
        float defaultFloat(); int defaultInt(); long defaultLong(); short defaultShort(); string defaultString(); string value(); bool sensitive();
    }
    public partial interface PluginBuilderAttribute { string value(); bool sensitive(); }
    public partial interface PluginElement { string value(); }
    public partial interface PluginValue { string value(); }
    public partial interface PluginVisitorStrategy { java.lang.Class value(); }
}
namespace org.apache.logging.log4j.core.config.plugins.validation {
    public partial interface Constraint { java.lang.Class value(); }
}
namespace org.apache.logging.log4j.core.config.plugins.validation.constraints {
    public partial interface Required { string message(); }
}
namespace org.apache.logging.log4j.core.pattern {
    public partial interface ConverterKeys { string[] value(); }
}
