// Stand-in for com.fasterxml.jackson.databind (ObjectMapper and its companions, as IKVM shows them), our own code on .NET over System.Text.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;

namespace com.fasterxml.jackson.databind {
    // A Java type with its generic arguments: a raw .NET type plus argument types.
    public partial class JavaType : global::java.lang.Object {
        internal static readonly JavaType Object = new JavaType(typeof(object));
        internal readonly Type raw;
        internal readonly JavaType[] args;
        internal JavaType(Type raw, params JavaType[] args) { this.raw = raw; this.args = args ?? new JavaType[0]; }
        internal JavaType Arg(int i) => i < args.Length ? args[i] : Object;
    }

    // Java enum SerializationFeature.
    public partial class SerializationFeature : global::java.lang.Enum {
        SerializationFeature(string name, int ordinal) : base(name, ordinal) { }
        public static readonly SerializationFeature WRITE_DATES_AS_TIMESTAMPS = new SerializationFeature("WRITE_DATES_AS_TIMESTAMPS", 0);
    }

    public partial class JsonMappingException : JsonProcessingException {
        public JsonMappingException(string message) : base(message) { }
    }

    public abstract partial class JsonSerializer : global::java.lang.Object {
        public abstract void serialize(object value, JsonGenerator gen, SerializerProvider provider);
    }
    public abstract partial class JsonDeserializer : global::java.lang.Object {
        public abstract object deserialize(JsonParser p, DeserializationContext ctxt);
    }

    // Handed to custom serializers; carries the mapper that writes.
    public partial class SerializerProvider : global::java.lang.Object {
        internal readonly ObjectMapper mapper;
        internal SerializerProvider(ObjectMapper mapper) { this.mapper = mapper; }
    }

    // Handed to custom deserializers and problem handlers; stands on the value being read.
    public partial class DeserializationContext : global::java.lang.Object {
        internal readonly ObjectMapper mapper;
        internal JsonParser parser;
        internal DeserializationContext(ObjectMapper mapper) { this.mapper = mapper; }
        public virtual JsonParser getParser() => parser;
        public virtual JsonMappingException wrongTokenException(JsonParser p, global::java.lang.Class targetType, JsonToken expToken, string msg) =>
            new exc.MismatchedInputException("Unexpected token (" + p.getCurrentToken().name() + "), expected " + expToken.name() + ": " + msg);
    }

    // Base of the modules registerModule takes: each switches on the types it serves.
    public abstract partial class Module : global::java.lang.Object {
        internal abstract void setupModule(ObjectMapper mapper);
    }

    public partial class ObjectMapper : global::java.lang.Object {
        internal readonly Dictionary<Type, JsonSerializer> serializers = new Dictionary<Type, JsonSerializer>();
        internal readonly Dictionary<Type, JsonDeserializer> deserializers = new Dictionary<Type, JsonDeserializer>();
        internal readonly List<deser.DeserializationProblemHandler> handlers = new List<deser.DeserializationProblemHandler>();
        internal bool guava, jdk8, javaTime, parameterNames, datesAsTimestamps = true, escapeNonAscii;
        internal JsonInclude.Include inclusion = JsonInclude.Include.ALWAYS;
        readonly type.TypeFactory typeFactory = new type.TypeFactory();

        readonly System.Collections.Concurrent.ConcurrentDictionary<Type, JsonSerializer> serializerFor = new System.Collections.Concurrent.ConcurrentDictionary<Type, JsonSerializer>();

        public ObjectMapper() { }
        public virtual ObjectMapper registerModule(Module module) { module.setupModule(this); serializerFor.Clear(); return this; }

        // The serializer registered for the type, a base class or an interface of it.
        internal JsonSerializer SerializerFor(Type t) => serializers.Count == 0 ? null : serializerFor.GetOrAdd(t, x => {
            for (var b = x; b != null; b = b.BaseType) if (serializers.TryGetValue(b, out var s)) return s;
            foreach (var i in x.GetInterfaces()) if (serializers.TryGetValue(i, out var s)) return s;
            return null;
        });
        public virtual ObjectMapper addHandler(deser.DeserializationProblemHandler h) { handlers.Insert(0, h); return this; }
        public virtual ObjectMapper configure(SerializationFeature f, bool state) {
            if (f == SerializationFeature.WRITE_DATES_AS_TIMESTAMPS) datesAsTimestamps = state;
            return this;
        }
        /// <summary>
        /// Every generator feature but ESCAPE_NON_ASCII is ignored in this stub, while Jackson
        /// applies each one.
        /// </summary>
        public virtual ObjectMapper configure(JsonGenerator.Feature f, bool state) {
            if (f == JsonGenerator.Feature.ESCAPE_NON_ASCII) escapeNonAscii = state;
            return this;
        }
        public virtual ObjectMapper setSerializationInclusion(JsonInclude.Include incl) { inclusion = incl ?? JsonInclude.Include.ALWAYS; return this; }
        public virtual type.TypeFactory getTypeFactory() => typeFactory;

        public virtual string writeValueAsString(object value) => Encoding.UTF8.GetString(Write(value));

        // ESCAPE_NON_ASCII: every non-ASCII character (they only occur inside strings) as a \uXXXX escape.
        static byte[] EscapeNonAscii(byte[] utf8) {
            var sb = new StringBuilder();
            foreach (char c in Encoding.UTF8.GetString(utf8)) if (c < 128) sb.Append(c); else sb.Append("\\u").Append(((int)c).ToString("X4"));
            return Encoding.UTF8.GetBytes(sb.ToString());
        }
        public virtual void writeValue(global::java.io.OutputStream os, object value) {
            var s = os.ToStream();
            var bytes = Write(value);
            s.Write(bytes, 0, bytes.Length);
            // The stream is flushed and left open in this stub. Jackson closes it after writing,
            // since AUTO_CLOSE_TARGET is on by default.
            s.Flush();
        }
        public virtual object readValue(string content, global::java.lang.Class valueType) =>
            Read(Encoding.UTF8.GetBytes(content ?? ""), new JavaType(valueType.type));
        public virtual object readValue(global::java.io.InputStream src, JavaType valueType) {
            var ms = new MemoryStream();
            src.ToStream().CopyTo(ms);
            return Read(ms.ToArray(), valueType);
        }

        byte[] Write(object value) {
            var ms = new MemoryStream();
            var options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            try {
                using (var w = new Utf8JsonWriter(ms, options)) new BeanWriter(this, w).Write(value, value == null ? JavaType.Object : new JavaType(value.GetType()), false);
            } catch (InvalidOperationException e) { throw new JsonMappingException("Infinite recursion or invalid output: " + e.Message); }
            return escapeNonAscii ? EscapeNonAscii(ms.ToArray()) : ms.ToArray();
        }

        object Read(byte[] bytes, JavaType type) {
            if (Encoding.UTF8.GetString(bytes).Trim().Length == 0)
                throw new exc.MismatchedInputException("No content to map due to end-of-input");
            JsonDocument doc;
            try { doc = JsonDocument.Parse(bytes, new JsonDocumentOptions { MaxDepth = 1000 }); } catch (JsonException e) { throw new JsonParseException(e.Message); }
            using (doc) return new BeanReader(this).Read(doc.RootElement, type, null);
        }
    }
}

namespace com.fasterxml.jackson.databind.exc {
    public partial class MismatchedInputException : JsonMappingException {
        public MismatchedInputException(string message) : base(message) { }
    }
}

namespace com.fasterxml.jackson.databind.type {
    public partial class TypeFactory : global::java.lang.Object {
        public virtual JavaType constructParametricType(global::java.lang.Class parametrized, global::java.lang.Class[] parameterClasses) =>
            new JavaType(parametrized.type, Array.ConvertAll(parameterClasses, c => new JavaType(c.type)));
    }
}
