// Stand-in for com.fasterxml.jackson.databind.deser.std.StdScalarDeserializer (Jackson), our own code on .NET.
using System;
using System.Runtime.Serialization;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.deser.std {
    public abstract partial class StdScalarDeserializer : JsonDeserializer {
        protected StdScalarDeserializer(global::java.lang.Class vc) { }
        protected StdScalarDeserializer(SerializationInfo info, StreamingContext context) { }
    }
}
