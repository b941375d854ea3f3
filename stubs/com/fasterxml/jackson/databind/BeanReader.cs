// Stand-in for Jackson databind's deserializers (our own code): builds values from a System.Text.Json document as the annotations and modules say.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using JU = java.util;

namespace com.fasterxml.jackson.databind {
    internal sealed class BeanReader {
        readonly ObjectMapper mapper;
        readonly DeserializationContext ctxt;
        internal BeanReader(ObjectMapper mapper) { this.mapper = mapper; ctxt = new DeserializationContext(mapper); }

        static Exception Mismatch(JsonElement e, Type t) {
            string what = e.ValueKind == JsonValueKind.String ? "String \"" + e.GetString() + "\"" : e.ValueKind + " value";
            return new exc.MismatchedInputException("Cannot deserialize value of type `" + TypeNames.JavaName(t) + "` from " + what);
        }
        static void Require(bool registered, Type t) {
            if (!registered) throw new JsonMappingException("Java type `" + TypeNames.JavaName(t) + "` not supported by default: register the module that handles it");
        }
        static bool Container(Type t, Type kind) => kind.IsAssignableFrom(t) && t.Namespace != null
            && (t.Namespace.StartsWith("java.") || t.Namespace.StartsWith("com.google.common"));

        internal object Read(JsonElement e, JavaType jt, string skip) {
            var t = jt.raw;
            if (mapper.deserializers.TryGetValue(t, out var custom)) { ctxt.parser = new JsonParser(e); return custom.deserialize(ctxt.parser, ctxt); }
            if (t == typeof(JU.Optional)) {
                Require(mapper.jdk8, t);
                return e.ValueKind == JsonValueKind.Null ? JU.Optional.empty() : JU.Optional.ofNullable(Read(e, jt.Arg(0), null));
            }
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null;
            if (t == typeof(object) || t == typeof(global::java.lang.Object)) return Untyped(e);
            if (t == typeof(string)) {
                if (e.ValueKind == JsonValueKind.String) return e.GetString();
                if (e.ValueKind == JsonValueKind.Object || e.ValueKind == JsonValueKind.Array) throw Mismatch(e, t);
                return e.GetRawText();
            }
            if (t.IsPrimitive || t == typeof(global::java.lang.Integer) || t == typeof(global::java.lang.Long)
                || t == typeof(global::java.lang.Double) || t == typeof(global::java.lang.Boolean)) return Scalar(e, t);
            if (typeof(global::java.lang.Enum).IsAssignableFrom(t)) return EnumValue(e, t);
            if (t.Namespace == "java.time") return Time(e, t);
            if (Container(t, typeof(JU.Map))) return ReadMap(e, jt);
            if (Container(t, typeof(global::java.lang.Iterable))) return ReadCollection(e, jt);
            if (t.IsArray) {
                if (e.ValueKind != JsonValueKind.Array) throw Mismatch(e, t);
                var a = Array.CreateInstance(t.GetElementType(), e.GetArrayLength());
                int i = 0;
                foreach (var x in e.EnumerateArray()) a.SetValue(Read(x, new JavaType(t.GetElementType()), null), i++);
                return a;
            }
            return Bean(e, jt, skip, false);
        }

        object Untyped(JsonElement e) {
            switch (e.ValueKind) {
                case JsonValueKind.Object: {
                    var m = (JU.Map)new JU.LinkedHashMap();
                    foreach (var p in e.EnumerateObject()) m.put(p.Name, Untyped(p.Value));
                    return m;
                }
                case JsonValueKind.Array: {
                    var l = (JU.Collection)new JU.ArrayList();
                    foreach (var x in e.EnumerateArray()) l.add(Untyped(x));
                    return l;
                }
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    // An integer beyond the long range becomes a Double in this stub; Jackson
                    // gives a BigInteger.
                    if (e.TryGetInt32(out int i)) return global::java.lang.Integer.valueOf(i);
                    if (e.TryGetInt64(out long l2)) return global::java.lang.Long.valueOf(l2);
                    return global::java.lang.Double.valueOf(e.GetDouble());
                case JsonValueKind.True: return global::java.lang.Boolean.valueOf(true);
                case JsonValueKind.False: return global::java.lang.Boolean.valueOf(false);
                default: return null;
            }
        }

        // Booleans and numbers, also from their string form as Jackson accepts them.
        object Scalar(JsonElement e, Type t) {
            string text = e.ValueKind == JsonValueKind.String ? e.GetString().Trim()
                : e.ValueKind == JsonValueKind.Number || e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False ? e.GetRawText() : null;
            if (text == null) throw Mismatch(e, t);
            if (t == typeof(bool) || t == typeof(global::java.lang.Boolean)) {
                if (text != "true" && text != "false") throw Mismatch(e, t);
                return t == typeof(bool) ? (object)(text == "true") : global::java.lang.Boolean.valueOf(text == "true");
            }
            if (e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False) throw Mismatch(e, t);
            if (t == typeof(char)) { if (text.Length != 1) throw Mismatch(e, t); return text[0]; }
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) throw Mismatch(e, t);
            if (t == typeof(double)) return d;
            if (t == typeof(float)) return (float)d;
            if (t == typeof(global::java.lang.Double)) return global::java.lang.Double.valueOf(d);
            long l = long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long x) ? x : (long)d;
            try {
                checked {
                    if (t == typeof(int)) return (int)l;
                    if (t == typeof(long)) return l;
                    if (t == typeof(short)) return (short)l;
                    if (t == typeof(sbyte)) return (sbyte)l;
                    if (t == typeof(byte)) return (byte)l;
                    if (t == typeof(global::java.lang.Integer)) return global::java.lang.Integer.valueOf((int)l);
                    if (t == typeof(global::java.lang.Long)) return global::java.lang.Long.valueOf(l);
                }
            } catch (OverflowException) { }
            throw Mismatch(e, t);
        }

        object EnumValue(JsonElement e, Type t) {
            // Only the constant's name is accepted here; Jackson by default also reads a JSON
            // number as the ordinal.
            if (e.ValueKind != JsonValueKind.String) throw Mismatch(e, t);
            string s = e.GetString();
            foreach (var c in global::java.lang.Class.of(t).getEnumConstants() ?? new object[0])
                if (c is global::java.lang.Enum v && v.name() == s) return v;
            return Weird(e, t, s, "not one of the values accepted for Enum class");
        }

        // java.time values from ISO-8601 text (Instant and Duration also from seconds); other text goes to the problem handlers.
        object Time(JsonElement e, Type t) {
            Require(mapper.javaTime, t);
            if (e.ValueKind == JsonValueKind.Number && (t == typeof(global::java.time.Instant) || t == typeof(global::java.time.Duration))) {
                // Numbers are seconds rounded to the millisecond, so 1.0004 gives 1000 ms; Jackson
                // keeps the fraction down to nanoseconds.
                long ms = (long)Math.Round(e.GetDouble() * 1000);
                return t == typeof(global::java.time.Instant) ? (object)global::java.time.Instant.ofEpochMilli(ms) : global::java.time.Duration.ofMillis(ms);
            }
            if (e.ValueKind != JsonValueKind.String) throw Mismatch(e, t);
            string s = e.GetString().Trim();
            try {
                if (t == typeof(global::java.time.Instant)) return global::java.time.Instant.parse(s);
                if (t == typeof(global::java.time.Duration)) return global::java.time.Duration.parse(s);
                if (t == typeof(global::java.time.ZonedDateTime)) return global::java.time.ZonedDateTime.parse(s);
                if (t == typeof(global::java.time.LocalDate)) return global::java.time.LocalDate.parse(s);
                if (t == typeof(global::java.time.LocalDateTime)) return global::java.time.LocalDateTime.parse(s);
                if (t == typeof(global::java.time.ZoneId)) return global::java.time.ZoneId.of(s);
            } catch (Exception x) when (!(x is JsonProcessingException)) { return Weird(e, t, s, x.Message); }
            throw Mismatch(e, t);
        }

        // A string that does not read as t: the problem handlers may supply the value, else it fails.
        object Weird(JsonElement e, Type t, string s, string msg) {
            foreach (var h in mapper.handlers) {
                ctxt.parser = new JsonParser(e);
                var r = h.handleWeirdStringValue(ctxt, global::java.lang.Class.of(t), s, msg);
                if (r == deser.DeserializationProblemHandler.NOT_HANDLED) continue;
                if (r == null || t.IsInstanceOfType(r)) return r;
                throw new JsonMappingException("DeserializationProblemHandler.handleWeirdStringValue() for type `" + TypeNames.JavaName(t) + "` returned value of type `" + TypeNames.JavaName(r.GetType()) + "`");
            }
            throw new exc.MismatchedInputException("Cannot deserialize value of type `" + TypeNames.JavaName(t) + "` from String \"" + s + "\": " + msg);
        }

        object ReadCollection(JsonElement e, JavaType jt) {
            var t = jt.raw;
            bool guava = t.Namespace.StartsWith("com.google");
            Require(!guava || mapper.guava, t);
            if (e.ValueKind != JsonValueKind.Array) throw Mismatch(e, t);
            bool set = typeof(JU.Set).IsAssignableFrom(t);
            var c = !guava && !t.IsAbstract && !t.IsInterface && t.GetConstructor(Type.EmptyTypes) != null ? (JU.Collection)Activator.CreateInstance(t)
                : set ? (JU.Collection)new JU.LinkedHashSet() : (JU.Collection)new JU.ArrayList();
            foreach (var x in e.EnumerateArray()) c.add(Read(x, jt.Arg(0), null));
            if (!guava && t.IsInstanceOfType(c)) return c;
            object r = set ? global::com.google.common.collect.ImmutableSet.copyOf(c) : (object)global::com.google.common.collect.ImmutableList.copyOf(c);
            if (t.IsInstanceOfType(r)) return r;
            throw new JsonMappingException("Cannot construct instance of `" + TypeNames.JavaName(t) + "`");
        }

        object ReadMap(JsonElement e, JavaType jt) {
            var t = jt.raw;
            bool guava = t.Namespace.StartsWith("com.google");
            Require(!guava || mapper.guava, t);
            if (e.ValueKind != JsonValueKind.Object) throw Mismatch(e, t);
            var m = !guava && !t.IsAbstract && !t.IsInterface && t.GetConstructor(Type.EmptyTypes) != null ? (JU.Map)Activator.CreateInstance(t) : (JU.Map)new JU.LinkedHashMap();
            var kt = jt.Arg(0).raw;
            foreach (var p in e.EnumerateObject()) {
                object key = p.Name;
                if (kt != typeof(string) && kt != typeof(object)) {
                    using var kd = JsonDocument.Parse(global::System.Text.Json.JsonSerializer.Serialize(p.Name));
                    key = Read(kd.RootElement, jt.Arg(0), null);
                }
                m.put(key, Read(p.Value, jt.Arg(1), null));
            }
            if (!guava && t.IsInstanceOfType(m)) return m;
            object r = global::com.google.common.collect.ImmutableMap.copyOf(m);
            if (t.IsInstanceOfType(r)) return r;
            throw new JsonMappingException("Cannot construct instance of `" + TypeNames.JavaName(t) + "`");
        }

        static object Absent(Type t) => t == typeof(JU.Optional) ? JU.Optional.empty() : t.IsValueType ? Activator.CreateInstance(t) : null;
        static JavaType Sub(JavaType jt, Type sub) => sub == jt.raw ? jt : new JavaType(sub, jt.args);

        object Bean(JsonElement e, JavaType jt, string skip, bool typeRead) {
            var t = jt.raw;
            var model = BeanModel.Of(t);
            var ti = model.typeInfo;
            if (!typeRead && ti != null && ti.use != JsonTypeInfo.Id.__Enum.NONE) {
                switch (ti.include) {
                    case JsonTypeInfo.As.__Enum.WRAPPER_ARRAY:
                        if (e.ValueKind != JsonValueKind.Array || e.GetArrayLength() != 2 || e[0].ValueKind != JsonValueKind.String)
                            throw new exc.MismatchedInputException("Expected a [type id, value] array for `" + TypeNames.JavaName(t) + "`");
                        return Bean(e[1], Sub(jt, TypeIds.Resolve(e[0].GetString(), ti, t)), null, true);
                    case JsonTypeInfo.As.__Enum.WRAPPER_OBJECT:
                        if (e.ValueKind != JsonValueKind.Object) throw Mismatch(e, t);
                        foreach (var only in e.EnumerateObject()) return Bean(only.Value, Sub(jt, TypeIds.Resolve(only.Name, ti, t)), null, true);
                        throw new exc.MismatchedInputException("Missing type id for `" + TypeNames.JavaName(t) + "`");
                    default:
                        string prop = TypeIds.Property(ti);
                        if (e.ValueKind != JsonValueKind.Object) throw Mismatch(e, t);
                        if (!e.TryGetProperty(prop, out var id) || id.ValueKind != JsonValueKind.String)
                            throw new exc.MismatchedInputException("Missing type id when trying to resolve subtype of `" + TypeNames.JavaName(t) + "`: missing type id property '" + prop + "'");
                        return Bean(e, Sub(jt, TypeIds.Resolve(id.GetString(), ti, t)), prop, true);
                }
            }
            if (model.creator != null) {
                var ps = model.creator.GetParameters();
                if (model.creatorMode == JsonCreator.Mode.__Enum.DELEGATING) {
                    if (ps.Length == 0) return BeanModel.Call(model.creator, null);
                    var dt = model.TypeOf(model.creator, 0, ps[0].ParameterType, null, jt);
                    return BeanModel.Call(model.creator, null, Read(e, dt.args.Length == 0 ? new JavaType(dt.raw, jt.args) : dt, skip));
                }
                if (e.ValueKind != JsonValueKind.Object) throw Mismatch(e, t);
                var args = new object[ps.Length];
                var used = new HashSet<string>();
                for (int i = 0; i < ps.Length; i++) {
                    string name = BeanModel.Attr<JsonPropertyAttribute>(ps[i])?.value;
                    if (string.IsNullOrEmpty(name)) {
                        if (!mapper.parameterNames) throw new JsonMappingException("Creator of `" + TypeNames.JavaName(t) + "` has a parameter without a name");
                        name = ps[i].Name;
                    }
                    used.Add(name);
                    args[i] = e.TryGetProperty(name, out var pv) ? Read(pv, model.TypeOf(model.creator, i, ps[i].ParameterType, name, jt), null) : Absent(ps[i].ParameterType);
                }
                var made = BeanModel.Call(model.creator, null, args);
                Fill(made, e, model, jt, skip, used);
                return made;
            }
            if (t.IsAbstract || t.IsInterface || model.defaultCtor == null)
                throw new JsonMappingException("Cannot construct instance of `" + TypeNames.JavaName(t) + "` (no Creators, like default constructor, exist)");
            var o = BeanModel.Call(model.defaultCtor, null);
            Fill(o, e, model, jt, skip, null);
            return o;
        }

        // Sets the object's properties from the JSON object; unknown names fail unless ignorable.
        void Fill(object o, JsonElement e, BeanModel model, JavaType owner, string skip, HashSet<string> used) {
            if (e.ValueKind != JsonValueKind.Object) throw Mismatch(e, model.type);
            foreach (var p in e.EnumerateObject()) {
                if (p.Name == skip || used?.Contains(p.Name) == true || model.ignored.Contains(p.Name)) continue;
                var bp = model.Find(p.Name);
                if (bp?.Writer != null) { bp.Set(o, Read(p.Value, model.TypeOf(bp, true, owner), null)); continue; }
                if (bp != null || model.ignoreUnknown) continue;
                throw new exc.MismatchedInputException("Unrecognized field \"" + p.Name + "\" (class " + TypeNames.JavaName(model.type) + "), not marked as ignorable");
            }
        }
    }
}
