// Stand-in for the com.fasterxml.jackson.annotation package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.annotation {
    public partial interface JsonAutoDetect {
        public partial class Visibility {
            public enum __Enum { }
        }
    }
    public sealed partial class JsonAutoDetectAttribute : global::System.Attribute { }
    public partial interface JsonCreator {
        public partial class Mode {
            public enum __Enum { }
        }
    }
    public sealed partial class JsonCreatorAttribute : global::System.Attribute { }
    public partial interface JsonFormat {
        public partial class Shape {
            public enum __Enum { }
        }
    }
    public sealed partial class JsonFormatAttribute : global::System.Attribute { }
    public sealed partial class JsonIgnoreAttribute : global::System.Attribute { }
    public sealed partial class JsonIgnorePropertiesAttribute : global::System.Attribute { }
    public partial interface JsonInclude {
        public partial class Include { }
    }
    public sealed partial class JsonPropertyAttribute : global::System.Attribute { }
    public sealed partial class JsonSubTypesAttribute : global::System.Attribute { }
    public partial interface JsonTypeInfo {
        public partial class As {
            public enum __Enum { }
        }
        public partial class Id {
            public enum __Enum { }
        }
    }
    public sealed partial class JsonTypeInfoAttribute : global::System.Attribute { }
    public sealed partial class JsonTypeNameAttribute : global::System.Attribute { }
}
