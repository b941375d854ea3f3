// Stand-in for the com.fasterxml.jackson.databind.annotation package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace com.fasterxml.jackson.databind.annotation {
    public sealed partial class JsonDeserializeAttribute : global::System.Attribute { }
}
