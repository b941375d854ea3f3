// Stand-in for the @JsonDeserialize annotation of Jackson databind, our own code on .NET.
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.annotation {
    // Split partial declarations of one class may each repeat it.
    [global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class JsonDeserializeAttribute : global::com.fasterxml.jackson.annotation.JacksonAnnotationBase {
        public JsonDeserializeAttribute() { }
        public JsonDeserializeAttribute(object[] definition) : base(definition) { }
    }
}
