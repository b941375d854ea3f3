// Stand-in for the com.fasterxml.jackson.databind package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.databind {
    public partial class DeserializationContext { }
    public partial class JavaType { }
    public partial class ObjectMapper { }
    public partial class SerializationFeature { }
    public partial class SerializerProvider { }
}
