// Stand-in for Jackson databind's introspection (our own code): the per-type property model the annotations select, cached.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.fasterxml.jackson.annotation;

namespace com.fasterxml.jackson.databind {
    internal sealed class BeanProp {
        internal string name;
        internal MethodInfo getter, setter; // accessors win over the field
        internal FieldInfo fld;
        internal bool asString;             // @JsonFormat(shape = STRING)
        internal MemberInfo Reader => getter != null ? getter : fld;
        internal MemberInfo Writer => setter != null ? setter : fld;
        internal object Get(object o) => getter != null ? BeanModel.Call(getter, o) : fld.GetValue(o);
        internal void Set(object o, object v) { if (setter != null) BeanModel.Call(setter, o, v); else fld.SetValue(o, v); }
    }

    internal sealed class BeanModel {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly ConcurrentDictionary<Type, BeanModel> cache = new ConcurrentDictionary<Type, BeanModel>();
        internal readonly Type type;
        internal readonly List<BeanProp> props = new List<BeanProp>();
        internal readonly HashSet<string> ignored = new HashSet<string>();
        internal bool ignoreUnknown;
        internal JsonTypeInfoAttribute typeInfo;
        internal MethodBase creator;
        internal JsonCreator.Mode.__Enum creatorMode;
        internal ConstructorInfo defaultCtor;
        readonly Dictionary<RuntimeMethodHandle, List<MethodInfo>> ifaceMethods = new Dictionary<RuntimeMethodHandle, List<MethodInfo>>();

        internal static BeanModel Of(Type t) => cache.GetOrAdd(t, x => new BeanModel(x));

        static bool Foreign(Type t) => t == null || t == typeof(object) || t == typeof(global::java.lang.Object) || t.Namespace == null
            || t.Namespace.StartsWith("System") || t.Namespace.StartsWith("java.") || t.Namespace.StartsWith("com.google.") || t.Namespace.StartsWith("com.fasterxml.");

        internal static A Attr<A>(MemberInfo m) where A : Attribute => (A)Attribute.GetCustomAttributes(m, typeof(A), true).FirstOrDefault();
        internal static A Attr<A>(ParameterInfo p) where A : Attribute => (A)Attribute.GetCustomAttributes(p, typeof(A), true).FirstOrDefault();

        // The nearest class annotation: the type itself, its base classes, then its interfaces.
        internal static A ClassAttr<A>(Type t) where A : Attribute {
            for (var b = t; b != null; b = b.BaseType) { var a = (A)Attribute.GetCustomAttributes(b, typeof(A), false).FirstOrDefault(); if (a != null) return a; }
            foreach (var i in t.GetInterfaces()) { var a = (A)Attribute.GetCustomAttributes(i, typeof(A), false).FirstOrDefault(); if (a != null) return a; }
            return null;
        }

        static bool Hidden(MemberInfo m) => m.Name.Contains('<') || m.GetCustomAttributesData().Any(a => a.AttributeType.Name == "HideFromJavaAttribute");

        // Java bean name: getX/isX/setX -> x, any other accessor keeps its own name.
        static string BeanName(string n, out bool bean) {
            foreach (var p in new[] { "get", "set", "is" })
                if (n.Length > p.Length && n.StartsWith(p) && char.IsUpper(n[p.Length])) {
                    bean = true;
                    var c = n.Substring(p.Length).ToCharArray();
                    for (int i = 0; i < c.Length && char.IsUpper(c[i]); i++) c[i] = char.ToLowerInvariant(c[i]);
                    return new string(c);
                }
            bean = false;
            return n;
        }

        BeanModel(Type t) {
            type = t;
            typeInfo = ClassAttr<JsonTypeInfoAttribute>(t);
            var ip = ClassAttr<JsonIgnorePropertiesAttribute>(t);
            if (ip != null) { ignoreUnknown = ip.ignoreUnknown; foreach (var n in ip.Names) ignored.Add(n); }
            var vis = ClassAttr<JsonAutoDetectAttribute>(t)?.fieldVisibility ?? JsonAutoDetect.Visibility.__Enum.DEFAULT;
            var byName = new Dictionary<string, BeanProp>();
            var seen = new HashSet<RuntimeMethodHandle>();
            if (!t.IsInterface)
                foreach (var i in t.GetInterfaces()) {
                    var map = t.GetInterfaceMap(i);
                    for (int k = 0; k < map.TargetMethods.Length; k++) {
                        var h = map.TargetMethods[k].MethodHandle;
                        if (!ifaceMethods.TryGetValue(h, out var l)) ifaceMethods[h] = l = new List<MethodInfo>();
                        l.Add(map.InterfaceMethods[k]);
                    }
                }
            for (var b = t; !Foreign(b); b = b.BaseType) {
                foreach (var f in b.GetFields(Declared)) {
                    if (f.IsStatic || Hidden(f)) continue;
                    var jp = Attr<JsonPropertyAttribute>(f);
                    string name = string.IsNullOrEmpty(jp?.value) ? f.Name : jp.value;
                    if (Attr<JsonIgnoreAttribute>(f)?.Active == true) { ignored.Add(name); continue; }
                    // PROTECTED_AND_PUBLIC makes no field visible here, where Jackson takes
                    // protected and public fields.
                    bool visible = vis == JsonAutoDetect.Visibility.__Enum.ANY || (vis == JsonAutoDetect.Visibility.__Enum.NON_PRIVATE && !f.IsPrivate)
                        || ((vis == JsonAutoDetect.Visibility.__Enum.DEFAULT || vis == JsonAutoDetect.Visibility.__Enum.PUBLIC_ONLY) && f.IsPublic);
                    if (jp == null && !visible) continue;
                    var p = Prop(byName, name);
                    p.fld ??= f;
                    p.asString |= Attr<JsonFormatAttribute>(f)?.shape == JsonFormat.Shape.__Enum.STRING;
                }
                foreach (var m in b.GetMethods(Declared)) {
                    if (m.IsSpecialName || Hidden(m)) continue;
                    if (m.IsStatic) { Creator(m); continue; }
                    if (!seen.Add(m.GetBaseDefinition().MethodHandle)) continue;
                    var ps = m.GetParameters();
                    bool getter = ps.Length == 0 && m.ReturnType != typeof(void), setter = ps.Length == 1;
                    if (!getter && !setter) continue;
                    var jp = MethodAttr<JsonPropertyAttribute>(m);
                    string name = BeanName(m.Name, out bool bean);
                    if (!string.IsNullOrEmpty(jp?.value)) name = jp.value;
                    if (MethodAttr<JsonIgnoreAttribute>(m)?.Active == true) { ignored.Add(name); continue; }
                    if (jp == null) {
                        if (!bean) continue;
                        if (getter && !(m.IsPublic && (m.Name.StartsWith("get") || (m.Name.StartsWith("is") && m.ReturnType == typeof(bool))))) continue;
                        if (setter && !m.Name.StartsWith("set")) continue;
                    }
                    var p = Prop(byName, name);
                    if (getter) p.getter ??= m; else p.setter ??= m;
                    p.asString |= MethodAttr<JsonFormatAttribute>(m)?.shape == JsonFormat.Shape.__Enum.STRING;
                }
            }
            foreach (var c in t.GetConstructors(Declared)) { Creator(c); if (c.GetParameters().Length == 0) defaultCtor = c; }
            foreach (var n in ignored) if (byName.TryGetValue(n, out var p)) props.Remove(p);
        }

        // Annotations of a method, of the methods it overrides and of the interface methods it implements.
        A MethodAttr<A>(MethodInfo m) where A : Attribute {
            var a = Attr<A>(m);
            if (a == null && ifaceMethods.TryGetValue(m.MethodHandle, out var l)) foreach (var i in l) if ((a = Attr<A>(i)) != null) break;
            return a;
        }

        BeanProp Prop(Dictionary<string, BeanProp> byName, string name) {
            if (!byName.TryGetValue(name, out var p)) { byName[name] = p = new BeanProp { name = name }; props.Add(p); }
            return p;
        }

        void Creator(MethodBase m) {
            // The first annotated creator found is kept and later ones are ignored; Jackson
            // instead fails on conflicting creators.
            if (creator != null || (m.IsStatic && m.DeclaringType != type) || (m is MethodInfo mi && !type.IsAssignableFrom(mi.ReturnType))) return;
            var jc = Attr<JsonCreatorAttribute>(m);
            if (jc == null || jc.mode == JsonCreator.Mode.__Enum.DISABLED) return;
            var ps = m.GetParameters();
            creator = m;
            creatorMode = jc.mode != JsonCreator.Mode.__Enum.DEFAULT ? jc.mode
                : ps.Length <= 1 && (ps.Length == 0 || Attr<JsonPropertyAttribute>(ps[0]) == null) ? JsonCreator.Mode.__Enum.DELEGATING : JsonCreator.Mode.__Enum.PROPERTIES;
        }

        internal BeanProp Find(string name) => props.FirstOrDefault(p => p.name == name);

        // Binds the type variables of signatures read on this type to the arguments of owner.
        internal Func<string, JavaType> Bind(JavaType owner, Type declaring) => n => {
            int i = Array.IndexOf(TypeNames.TypeParams(owner.raw), n);
            if (i < 0 && declaring != null) i = Array.IndexOf(TypeNames.TypeParams(declaring), n);
            return i >= 0 && i < owner.args.Length ? owner.args[i] : owner.args.Length == 1 ? owner.args[0] : JavaType.Object;
        };

        // The generic type of a property as written (getter) or read (setter), from IKVM Signature attributes;
        // a setter without one borrows the arguments of a same-named accessor or field of the hierarchy.
        readonly ConcurrentDictionary<(BeanProp, bool), JavaType> plainTypes = new ConcurrentDictionary<(BeanProp, bool), JavaType>();
        internal JavaType TypeOf(BeanProp p, bool read, JavaType owner) =>
            owner.args.Length == 0 ? plainTypes.GetOrAdd((p, read), k => Resolve(p, read, owner)) : Resolve(p, read, owner);

        JavaType Resolve(BeanProp p, bool read, JavaType owner) {
            var m = read ? p.Writer : p.Reader;
            var raw = m is FieldInfo f ? f.FieldType : m is MethodInfo mi ? (read ? mi.GetParameters()[0].ParameterType : mi.ReturnType) : typeof(object);
            return TypeOf(m, read && m is MethodInfo ? 0 : -1, raw, p.name, owner);
        }

        internal JavaType TypeOf(MemberInfo m, int param, Type raw, string name, JavaType owner) {
            var jt = TypeNames.MemberType(m, param, Bind(owner, m?.DeclaringType));
            if (jt != null && raw.IsAssignableFrom(jt.raw)) return jt;
            if (jt == null && name != null)
                for (var b = type; !Foreign(b); b = b.BaseType)
                    foreach (var other in b.GetMember(name, MemberTypes.Field | MemberTypes.Method, Declared)) {
                        if (other is MethodInfo om && om.GetParameters().Length != 0) continue;
                        var ot = TypeNames.MemberType(other, -1, Bind(owner, b));
                        if (ot != null && (raw.IsAssignableFrom(ot.raw) || ot.raw.IsAssignableFrom(raw))) return new JavaType(raw, ot.args);
                    }
            return new JavaType(raw, jt?.args);
        }

        internal static object Call(MethodBase m, object target, params object[] args) {
            try { return m is ConstructorInfo c ? c.Invoke(args) : m.Invoke(target, args); }
            catch (TargetInvocationException e) when (e.InnerException != null) {
                if (e.InnerException is core.JsonProcessingException) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw new JsonMappingException("Cannot construct or access `" + TypeNames.JavaName(m.DeclaringType) + "` through " + m.Name + ", problem: " + e.InnerException.Message);
            }
        }
    }
}
