// Stand-in for com.fasterxml.jackson.databind.module.SimpleModule (Jackson), our own code on .NET.
using System;
using System.Runtime.Serialization;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.module {
    // A module carrying serializers and deserializers for given types.
    public partial class SimpleModule : Module {
        readonly System.Collections.Generic.Dictionary<Type, JsonSerializer> serializers = new System.Collections.Generic.Dictionary<Type, JsonSerializer>();
        readonly System.Collections.Generic.Dictionary<Type, JsonDeserializer> deserializers = new System.Collections.Generic.Dictionary<Type, JsonDeserializer>();
        public SimpleModule() { }
        protected SimpleModule(SerializationInfo info, StreamingContext context) { }
        public virtual SimpleModule addSerializer(global::java.lang.Class type, JsonSerializer ser) { serializers[type.type] = ser; return this; }
        public virtual SimpleModule addDeserializer(global::java.lang.Class type, JsonDeserializer deser) { deserializers[type.type] = deser; return this; }
        internal override void setupModule(ObjectMapper mapper) {
            foreach (var e in serializers) mapper.serializers[e.Key] = e.Value;
            foreach (var e in deserializers) mapper.deserializers[e.Key] = e.Value;
        }
    }
}
