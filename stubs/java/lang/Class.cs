// Stand-in for java.lang.Class and java.lang.reflect.Constructor (Java class library), our own code on .NET reflection.
#pragma warning disable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace java.lang {
    // The Java class of a .NET type; one instance per type.
    public sealed partial class Class : Object {
        private static readonly ConcurrentDictionary<Type, Class> classes = new ConcurrentDictionary<Type, Class>();
        internal readonly Type type;
        private Class(Type type) { this.type = type; }

        public static Class of(Type type) {
            if (type == null) return null;
            if (type == typeof(String)) type = typeof(string);
            return classes.GetOrAdd(type, t => new Class(t));
        }

        // A type by its Java binary name ("a.b.C$D") among the loaded assemblies, or null.
        internal static Type forTypeName(string name) {
            var n = name.Replace('/', '.').Replace('$', '+');
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies()) {
                var t = asm.GetType(n, false);
                if (t != null) return t;
            }
            return null;
        }

        // A type by its Java descriptor ("La/b/C;"), or null.
        internal static Type forDescriptor(string descriptor) =>
            descriptor != null && descriptor.StartsWith("L") && descriptor.EndsWith(";") ? forTypeName(descriptor.Substring(1, descriptor.Length - 2)) : null;

        public string getName() {
            if (type == typeof(string)) return "java.lang.String";
            if (type == typeof(object)) return "java.lang.Object";
            if (type.IsPrimitive) return type == typeof(bool) ? "boolean" : type.Name.ToLowerInvariant() switch { "int32" => "int", "int64" => "long", "int16" => "short", "single" => "float", "sbyte" => "byte", var p => p };
            // Array types keep the .NET form, such as "System.Int32[]", where Java gives names
            // like "[I".
            var n = type.FullName ?? type.Name;
            int tick = n.IndexOf('`');
            return (tick < 0 ? n : n.Substring(0, tick)).Replace('+', '$');
        }

        public string getSimpleName() {
            if (type == typeof(string)) return "String";
            if (type == typeof(object)) return "Object";
            var n = type.Name;
            int tick = n.IndexOf('`');
            return tick < 0 ? n : n.Substring(0, tick);
        }

        public override string toString() => (type.IsInterface ? "interface " : type.IsPrimitive ? "" : "class ") + getName();

        public bool isInstance(object o) => o != null && type.IsInstanceOfType(o);
        public bool isAssignableFrom(Class c) => type.IsAssignableFrom((c ?? throw new NullPointerException()).type);

        public object cast(object o) {
            if (o != null && !isInstance(o)) throw new ClassCastException("Cannot cast " + instancehelper_getClass(o).getName() + " to " + getName());
            return o;
        }

        // The constants of a Java enum class in ordinal order (its values(), else its static constant fields), or null.
        public object[] getEnumConstants() {
            if (!typeof(Enum).IsAssignableFrom(type)) return null;
            var values = type.GetMethod("values", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            if (values != null && values.ReturnType.IsArray) return ((Array)values.Invoke(null, null)).Cast<object>().ToArray();
            return type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .Where(f => type.IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(null)).OfType<Enum>()
                .Distinct().OrderBy(e => e.ordinal()).ToArray<object>();
        }

        public object newInstance(global::ikvm.@internal.CallerID callerID) {
            if (type.IsAbstract || type.IsInterface) throw new InstantiationException(getName());
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null) throw new InstantiationException(getName());
            // callerID is ignored, so a private constructor always throws here, even for callers
            // that Java would let in.
            if (ctor.IsPrivate) throw new IllegalAccessException("Class cannot access a private member of class " + getName());
            try { return ctor.Invoke(null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public reflect.Constructor getConstructor(Class[] parameterTypes, global::ikvm.@internal.CallerID callerID) => constructor(parameterTypes, BindingFlags.Public);
        public reflect.Constructor getDeclaredConstructor(Class[] parameterTypes, global::ikvm.@internal.CallerID callerID) => constructor(parameterTypes, BindingFlags.Public | BindingFlags.NonPublic);

        private reflect.Constructor constructor(Class[] parameterTypes, BindingFlags visibility) {
            var ps = (parameterTypes ?? new Class[0]).Select(c => c.type).ToArray();
            var ctor = type.GetConstructor(BindingFlags.Instance | visibility, null, ps, null);
            if (ctor == null) throw new NoSuchMethodException(getName() + ".<init>(" + string.Join(", ", (parameterTypes ?? new Class[0]).Select(c => c.getName())) + ")");
            return new reflect.Constructor(ctor);
        }

        // A resource embedded in the class's assembly, by Java path (relative to the package unless it starts with '/').
        public global::java.io.InputStream getResourceAsStream(string name) {
            if (name == null) throw new NullPointerException();
            string path;
            if (name.StartsWith("/")) path = name.Substring(1);
            else {
                var n = getName();
                int dot = n.LastIndexOf('.');
                path = dot < 0 ? name : n.Substring(0, dot).Replace('.', '/') + "/" + name;
            }
            var asm = type.Assembly;
            var wanted = path.Replace('/', '.');
            var res = asm.GetManifestResourceNames().FirstOrDefault(r => r == path || r == wanted || r.EndsWith("." + wanted));
            if (res == null) return null;
            using (var s = asm.GetManifestResourceStream(res)) {
                var ms = new global::System.IO.MemoryStream();
                s.CopyTo(ms);
                return new global::java.io.ByteArrayInputStream(ms.ToArray());
            }
        }

        // Java's -ea: off unless the "java.lang.Class.assertionsEnabled" switch is set.
        public bool desiredAssertionStatus() => AppContext.TryGetSwitch("java.lang.Class.assertionsEnabled", out var on) && on;
    }
}

namespace java.lang.reflect {
    public sealed partial class Constructor : Object {
        private readonly ConstructorInfo ctor;
        internal Constructor(ConstructorInfo ctor) { this.ctor = ctor; }

        public object newInstance(object[] args, global::ikvm.@internal.CallerID callerID) {
            if (ctor.DeclaringType.IsAbstract) throw new InstantiationException(ctor.DeclaringType.FullName);
            var ps = ctor.GetParameters();
            if ((args?.Length ?? 0) != ps.Length) throw new IllegalArgumentException("wrong number of arguments");
            // Unlike Java, access is not checked here: a private constructor runs, where Java
            // throws IllegalAccessException unless setAccessible(true) was called.
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(e.InnerException); }
            catch (ArgumentException e) { throw new IllegalArgumentException(e.Message); }
        }
    }
}
