// Stand-in for the Jackson modules and extension points the code uses (SimpleModule, std scalar (de)serializers,
// DeserializationProblemHandler, @JsonDeserialize, the Guava/JDK8/java.time/parameter-names modules), our own code on .NET.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text.Json;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.annotation {
    // Split partial declarations of one class may each repeat it.
    [global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class JsonDeserializeAttribute : global::com.fasterxml.jackson.annotation.JacksonAnnotationBase {
        public JsonDeserializeAttribute() { }
        public JsonDeserializeAttribute(object[] definition) : base(definition) { }
    }
}

namespace com.fasterxml.jackson.databind.module {
    // A module carrying serializers and deserializers for given types.
    public partial class SimpleModule : Module {
        readonly System.Collections.Generic.Dictionary<Type, JsonSerializer> serializers = new System.Collections.Generic.Dictionary<Type, JsonSerializer>();
        readonly System.Collections.Generic.Dictionary<Type, JsonDeserializer> deserializers = new System.Collections.Generic.Dictionary<Type, JsonDeserializer>();
        public SimpleModule() { }
        protected SimpleModule(SerializationInfo info, StreamingContext context) { }
        public virtual SimpleModule addSerializer(global::java.lang.Class type, JsonSerializer ser) { serializers[type.NetType] = ser; return this; }
        public virtual SimpleModule addDeserializer(global::java.lang.Class type, JsonDeserializer deser) { deserializers[type.NetType] = deser; return this; }
        internal override void setupModule(ObjectMapper mapper) {
            foreach (var e in serializers) mapper.serializers[e.Key] = e.Value;
            foreach (var e in deserializers) mapper.deserializers[e.Key] = e.Value;
        }
    }
}

namespace com.fasterxml.jackson.databind.ser.std {
    public abstract partial class StdScalarSerializer : JsonSerializer {
        protected StdScalarSerializer() { }
        protected StdScalarSerializer(global::java.lang.Class t) { }
        protected StdScalarSerializer(SerializationInfo info, StreamingContext context) { }
        // Shaded class-initialisation hook the subclasses call from their static constructors.
        public static void ojd() => RuntimeHelpers.RunClassConstructor(typeof(StdScalarSerializer).TypeHandle);
    }
}

namespace com.fasterxml.jackson.databind.deser.std {
    public abstract partial class StdScalarDeserializer : JsonDeserializer {
        protected StdScalarDeserializer() { }
        protected StdScalarDeserializer(global::java.lang.Class vc) { }
        protected StdScalarDeserializer(SerializationInfo info, StreamingContext context) { }
    }
}

namespace com.fasterxml.jackson.databind.deser {
    // Asked by the mapper when a string cannot be read as its target type; NOT_HANDLED leaves the failure standing.
    public abstract partial class DeserializationProblemHandler : global::java.lang.Object {
        public static readonly object NOT_HANDLED = new object();
        protected DeserializationProblemHandler() { }
        public virtual object handleWeirdStringValue(DeserializationContext ctxt, global::java.lang.Class targetType, string valueToConvert, string failureMsg) => NOT_HANDLED;
        // Shaded class-initialisation hook the subclasses call from their static constructors.
        public static void nhy() => RuntimeHelpers.RunClassConstructor(typeof(DeserializationProblemHandler).TypeHandle);
    }
}

namespace com.fasterxml.jackson.datatype.guava {
    public partial class GuavaModule : Module { internal override void setupModule(ObjectMapper m) => m.guava = true; }
}
namespace com.fasterxml.jackson.datatype.jdk8 {
    public partial class Jdk8Module : Module { internal override void setupModule(ObjectMapper m) => m.jdk8 = true; }
}
namespace com.fasterxml.jackson.module.paramnames {
    public partial class ParameterNamesModule : Module { internal override void setupModule(ObjectMapper m) => m.parameterNames = true; }
}
namespace com.fasterxml.jackson.datatype.jsr310 {
    public partial class JavaTimeModule : Module { internal override void setupModule(ObjectMapper m) => m.javaTime = true; }
}
namespace com.fasterxml.jackson.datatype.jsr310.deser {
    // Reads a java.time.Duration from an ISO-8601 string ("PT1M30S") or a number of seconds; pjp is the shaded INSTANCE.
    public partial class DurationDeserializer : global::java.lang.Object {
        public static readonly DurationDeserializer INSTANCE = new DurationDeserializer();
        public static readonly DurationDeserializer pjp = INSTANCE;
        public virtual global::java.time.Duration deserialize(JsonParser p, DeserializationContext ctxt) {
            var e = p.current;
            if (e.ValueKind == JsonValueKind.String) {
                string s = e.GetString().Trim();
                try { return global::java.time.Duration.parse((global::java.lang.CharSequence)s); }
                catch (Exception x) { throw new global::com.fasterxml.jackson.databind.exc.MismatchedInputException("Cannot deserialize value of type `java.time.Duration` from String \"" + s + "\": " + x.Message); }
            }
            if (e.ValueKind == JsonValueKind.Number) return global::java.time.Duration.ofMillis((long)Math.Round(e.GetDouble() * 1000));
            throw ctxt.wrongTokenException(p, null, JsonToken.VALUE_STRING, "Expected duration as a String or a number of seconds");
        }
    }
}
