// Stand-in for the ikvm.internal package (IKVM's internal runtime helpers), our own code on .NET.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ikvm.@internal {
    // The java.lang.Class of a .NET type, as IKVM's class literals give it.
    public static partial class ClassLiteral<T1> {
        public static readonly global::java.lang.Class Value = global::java.lang.Class.of(typeof(T1));
    }

    // Identifies the calling class for caller-sensitive Java methods.
    public partial class CallerID {
        /// <summary>
        /// This stub carries nothing, unlike IKVM's CallerID, which reports the calling class and
        /// class loader.
        /// </summary>
        protected CallerID() { }
    }

    // Only imported under an alias by the code.
    public static partial class Runtime { }

    // .NET serialization of a Java object: every instance field up the class chain.
    public static partial class Serialization {
        private static IEnumerable<FieldInfo> Fields(object obj) {
            for (var t = obj.GetType(); t != null && t != typeof(object) && t != typeof(global::java.lang.Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized) yield return f;
        }

        private static string Key(FieldInfo f) => f.DeclaringType.FullName + "::" + f.Name;

        /// <summary>
        /// This stub copies fields by reflection, so a class's own Java writeObject and readObject
        /// methods never run, unlike IKVM, which goes through Java serialization.
        /// </summary>
        public static void writeObject(object obj, SerializationInfo info) {
            foreach (var f in Fields(obj)) info.AddValue(Key(f), f.GetValue(obj), f.FieldType);
        }

        public static void readObject(object obj, SerializationInfo info) {
            var fields = new Dictionary<string, FieldInfo>();
            foreach (var f in Fields(obj)) fields[Key(f)] = f;
            foreach (SerializationEntry e in info)
                if (fields.TryGetValue(e.Name, out var f)) f.SetValue(obj, info.GetValue(e.Name, f.FieldType));
        }
    }

    // Base of the attribute classes that carry a Java annotation: the element values by name.
    public abstract partial class AnnotationAttributeBase : Attribute {
        private readonly global::java.lang.Class annotationType;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        protected AnnotationAttributeBase(global::java.lang.Class annotationType) { this.annotationType = annotationType; }

        // IKVM's definition array: (byte)'@', "Ltype;", then element name and value pairs.
        protected void setDefinition(object[] def) {
            if (def == null || def.Length < 2 || !(def[0] is byte b) || b != (byte)'@')
                throw new ArgumentException("not an annotation definition");
            for (int i = 2; i + 1 < def.Length; i += 2) values[(string)def[i]] = Decode(def[i + 1]);
        }

        private static object Decode(object v) {
            if (!(v is object[] a) || a.Length == 0 || !(a[0] is byte tag)) return v;
            switch ((char)tag) {
                case 'e': {
                    var t = global::java.lang.Class.forDescriptor((string)a[1]);
                    return t != null ? global::java.lang.Enum.valueOf(global::java.lang.Class.of(t), (string)a[2]) : a[2];
                }
                case 'c': {
                    var t = global::java.lang.Class.forDescriptor((string)a[1]);
                    return t != null ? global::java.lang.Class.of(t) : null;
                }
                case '[': {
                    var r = new object[a.Length - 1];
                    for (int i = 1; i < a.Length; i++) r[i - 1] = Decode(a[i]);
                    return r;
                }
                default: return v;
            }
        }

        protected void setValue(string name, object value) { values[name] = value; }

        protected object getValue(string name) {
            values.TryGetValue(name, out var v);
            if (v is Type t) return global::java.lang.Class.of(t);
            if (v is System.Enum e && e.GetType().Name == "__Enum" && e.GetType().DeclaringType != null)
                return global::java.lang.Enum.valueOf(global::java.lang.Class.of(e.GetType().DeclaringType), e.ToString());
            return v;
        }

        private T Get<T>(string name) => values.TryGetValue(name, out var v) && v != null ? (T)Convert.ChangeType(v, typeof(T)) : default;
        protected bool getBooleanValue(string name) => Get<bool>(name);
        protected byte getByteValue(string name) => Get<byte>(name);
        protected char getCharValue(string name) => Get<char>(name);
        protected short getShortValue(string name) => Get<short>(name);
        protected int getIntValue(string name) => Get<int>(name);
        protected long getLongValue(string name) => Get<long>(name);
        protected float getFloatValue(string name) => Get<float>(name);
        protected double getDoubleValue(string name) => Get<double>(name);
    }
}
