// Stand-in for the org.apache.logging.log4j.core.config.plugins package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.logging.log4j.core.config.plugins {
    public partial interface Plugin { }
    public partial interface PluginAliases { }
    public partial interface PluginAttribute { }
    public partial interface PluginBuilderAttribute { }
    public partial interface PluginBuilderFactory { }
    public partial interface PluginConfiguration { }
    public partial interface PluginElement { }
    public partial interface PluginFactory { }
    public partial interface PluginValue { }
    public partial interface PluginVisitorStrategy { }
}
