// Stand-in for the com.fasterxml.jackson.core package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.core {
    public partial class JsonGenerator {
        public partial class Feature { }
    }
    public partial class JsonParser { }
    public partial class JsonProcessingException : global::System.Exception { }
    public partial class JsonToken { }
}
