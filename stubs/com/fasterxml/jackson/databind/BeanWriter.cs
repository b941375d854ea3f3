// Stand-in for Jackson databind's serializers (our own code): writes a value as the annotations and modules say, through Utf8JsonWriter.
using System;
using System.Linq;
using System.Text.Json;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;

namespace com.fasterxml.jackson.databind {
    internal sealed class BeanWriter {
        readonly ObjectMapper mapper;
        readonly Utf8JsonWriter w;
        internal BeanWriter(ObjectMapper mapper, Utf8JsonWriter w) { this.mapper = mapper; this.w = w; }

        internal void Write(object v, JavaType declared, bool asString, bool typeWritten = false) {
            if (v == null) { w.WriteNullValue(); return; }
            var t = v.GetType();
            var ser = mapper.SerializerFor(t);
            if (ser != null) { ser.serialize(v, new JsonGenerator(w), new SerializerProvider(mapper)); return; }
            switch (v) {
                case string s: w.WriteStringValue(s); return;
                case bool b: if (asString) w.WriteStringValue(b ? "true" : "false"); else w.WriteBooleanValue(b); return;
                case char c: w.WriteStringValue(c.ToString()); return;
                case double d: Number(d, asString); return;
                case float f: Number(double.Parse(f.ToString("R", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture), asString); return;
                case global::java.lang.Boolean jb: Write(jb.booleanValue(), declared, asString); return;
                case global::java.lang.Number n:
                    if (n is global::java.lang.Integer || n is global::java.lang.Long || t.Name == "Short" || t.Name == "Byte") Integral(n.longValue(), asString);
                    else Number(n.doubleValue(), asString);
                    return;
                case global::java.lang.Enum e: w.WriteStringValue(e.name()); return;
                case global::java.util.Optional o:
                    Require(mapper.jdk8, t);
                    if (o.isPresent()) Write(o.get(), declared.Arg(0), asString); else w.WriteNullValue();
                    return;
                case global::java.util.Map m:
                    w.WriteStartObject();
                    for (var it = m.entrySet().iterator(); it.hasNext();) {
                        var en = (global::java.util.Map.Entry)it.next();
                        var k = en.getKey();
                        // A null key is written as the name "null" in this stub. Jackson's default
                        // key serializer throws a JsonMappingException for a null map key.
                        w.WritePropertyName(k is global::java.lang.Enum ke ? ke.name() : k?.ToString() ?? "null");
                        Write(en.getValue(), declared.Arg(1), false);
                    }
                    w.WriteEndObject();
                    return;
                case global::java.util.Collection col:
                    w.WriteStartArray();
                    for (var it = col.iterator(); it.hasNext();) Write(it.next(), declared.Arg(0), false);
                    w.WriteEndArray();
                    return;
                case Array a:
                    w.WriteStartArray();
                    foreach (var x in a) Write(x, new JavaType(t.GetElementType()), false);
                    w.WriteEndArray();
                    return;
            }
            if (t.IsPrimitive) { Integral(Convert.ToInt64(v), asString); return; }
            if (t.Namespace == "java.time") { Time(v, t, asString); return; }
            Bean(v, t, declared, typeWritten);
        }

        static void Require(bool registered, Type t) {
            if (!registered) throw new JsonMappingException("Java type `" + TypeNames.JavaName(t) + "` not supported by default: register the module that handles it");
        }

        void Number(double d, bool asString) {
            if (asString) w.WriteStringValue(JsonGenerator.JavaDouble(d));
            else JsonGenerator.WriteDouble(w, d);
        }
        void Integral(long l, bool asString) { if (asString) w.WriteStringValue(l.ToString()); else w.WriteNumberValue(l); }

        // java.time values: ISO-8601 text (their toString) unless dates go out as timestamps (then Instant and Duration as seconds).
        void Time(object v, Type t, bool asString) {
            Require(mapper.javaTime, t);
            if (mapper.datesAsTimestamps && !asString) {
                // Instant and Duration go out as milliseconds divided by 1000, so 1500 ms gives
                // 1.5. Jackson's java.time module writes nanosecond precision, as 1.500000000.
                if (v is global::java.time.Instant i) { w.WriteNumberValue(i.toEpochMilli() / 1000m); return; }
                if (v is global::java.time.Duration d) { w.WriteNumberValue(d.toMillis() / 1000m); return; }
            }
            // With timestamps on, other java.time types still go out as text in this stub. Jackson
            // writes them as numbers or arrays, such as a LocalDate as [year, month, day].
            w.WriteStringValue(v.ToString());
        }

        void Bean(object v, Type t, JavaType declared, bool typeWritten) {
            var model = BeanModel.Of(t);
            var owner = declared.raw == t ? declared : new JavaType(t, declared.args);
            var ti = declared.raw != typeof(object) && declared.raw.IsInstanceOfType(v) ? BeanModel.Of(declared.raw).typeInfo : model.typeInfo;
            string idProp = null, id = null;
            if (!typeWritten && ti != null && ti.use != JsonTypeInfo.Id.__Enum.NONE) {
                id = ti.use == JsonTypeInfo.Id.__Enum.NAME ? TypeIds.NameOf(t, declared.raw) : TypeNames.JavaName(t);
                switch (ti.include) {
                    case JsonTypeInfo.As.__Enum.WRAPPER_ARRAY:
                        w.WriteStartArray(); w.WriteStringValue(id); Bean(v, t, declared, true); w.WriteEndArray(); return;
                    case JsonTypeInfo.As.__Enum.WRAPPER_OBJECT:
                        w.WriteStartObject(); w.WritePropertyName(id); Bean(v, t, declared, true); w.WriteEndObject(); return;
                    default: idProp = TypeIds.Property(ti); break;
                }
            }
            w.WriteStartObject();
            if (idProp != null) w.WriteString(idProp, id);
            foreach (var p in model.props) {
                if (p.Reader == null || p.name == idProp) continue;
                var value = p.Get(v);
                if (Skip(value)) continue;
                w.WritePropertyName(p.name);
                Write(value, model.TypeOf(p, false, owner), p.asString);
            }
            w.WriteEndObject();
        }

        // The serialization inclusion: NON_NULL drops nulls, NON_ABSENT also empty Optionals, NON_EMPTY also empty texts and containers.
        bool Skip(object value) {
            int rank = mapper.inclusion.rank;
            if (rank >= 1 && value == null) return true;
            if (rank >= 2 && value is global::java.util.Optional o && !o.isPresent()) return true;
            if (rank >= 3) {
                if (value is string s) return s.Length == 0;
                if (value is global::java.util.Collection c) return c.size() == 0;
                if (value is global::java.util.Map m) return m.entrySet().size() == 0;
                if (value is Array a) return a.Length == 0;
            }
            return false;
        }
    }

    // Type ids of polymorphic values (@JsonTypeInfo, @JsonSubTypes, @JsonTypeName).
    internal static class TypeIds {
        internal static string Property(JsonTypeInfoAttribute ti) =>
            ti.property.Length > 0 ? ti.property : ti.use == JsonTypeInfo.Id.__Enum.NAME ? "@type" : "@class";

        static System.Collections.Generic.IEnumerable<(Type type, string name)> SubTypes(Type baseType) {
            for (var b = baseType; b != null; b = b.BaseType)
                foreach (JsonSubTypesAttribute s in Attribute.GetCustomAttributes(b, typeof(JsonSubTypesAttribute), false)) foreach (var x in s.Types) yield return x;
            foreach (var i in baseType.GetInterfaces())
                foreach (JsonSubTypesAttribute s in Attribute.GetCustomAttributes(i, typeof(JsonSubTypesAttribute), false)) foreach (var x in s.Types) yield return x;
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<(Type, Type), string> names = new System.Collections.Concurrent.ConcurrentDictionary<(Type, Type), string>();
        internal static string NameOf(Type t, Type declared) => names.GetOrAdd((t, declared), k => FindName(t, declared));
        static string FindName(Type t, Type declared) {
            var tn = BeanModel.ClassAttr<JsonTypeNameAttribute>(t);
            if (tn != null && tn.value.Length > 0) return tn.value;
            foreach (var (type, name) in SubTypes(declared == typeof(object) ? t : declared)) if (type == t && name != null) return name;
            string j = TypeNames.JavaName(t);
            return j.Substring(j.LastIndexOf('.') + 1);
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<(Type, string), Type> named = new System.Collections.Concurrent.ConcurrentDictionary<(Type, string), Type>();

        internal static Type Resolve(string id, JsonTypeInfoAttribute ti, Type baseType) {
            Type hit = null;
            if (ti.use == JsonTypeInfo.Id.__Enum.NAME) {
                if (NameOf(baseType, baseType) == id && !baseType.IsAbstract) hit = baseType;
                foreach (var (type, name) in SubTypes(baseType))
                    if (hit == null && type != typeof(object) && (name ?? NameOf(type, baseType)) == id) hit = type;
                // Not registered (or not resolvable) in @JsonSubTypes: a concrete, typed subtype of the assembly with this type id.
                hit ??= named.GetOrAdd((baseType, id), k => baseType.Assembly.GetTypes().Where(x => !x.IsAbstract && baseType.IsAssignableFrom(x)
                    && NameOf(x, baseType) == id && BeanModel.Of(x).typeInfo?.use != JsonTypeInfo.Id.__Enum.NONE)
                    .OrderBy(x => x.IsVisible ? 0 : 1).FirstOrDefault());
            } else hit = TypeNames.Find(id);
            if (hit == null || hit == typeof(object) || !baseType.IsAssignableFrom(hit))
                throw new exc.MismatchedInputException("Could not resolve type id '" + id + "' as a subtype of `" + TypeNames.JavaName(baseType) + "`");
            return hit;
        }
    }
}
