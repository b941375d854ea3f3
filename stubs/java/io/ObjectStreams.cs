// Stand-in for java.io.ObjectOutputStream, java.io.ObjectInputStream and java.io.ObjectInputFilter (Java class library),
// our own code on .NET: a compact reflection-based graph format (not Java's). Each object is written once with all its
// instance fields (up the class chain, [NonSerialized] ones left out), later occurrences as back-references, so shared and
// cyclic references come back as they were. Java enum constants (static fields of their own class) come back as the same
// constant; hash-based .NET collections (Dictionary, HashSet, ConcurrentDictionary) are refilled after the graph is read,
// so keys are hashed anew. A filter set on the input stream is asked about each class before an instance, array, class
// object or enum constant of it is made, as in Java (a .NET enum value, like a primitive, makes no object); the .NET types
// the stand-in keeps Java values in (generic collections, Int128, BigInteger, StringBuilder) are not shown to it, as Java
// would not show them, but their type arguments are.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace java.io {
    internal static class Graph {
        internal const int Magic = unchecked((int)0xACED0C5A);
        internal const byte Null = 0, Ref = 1, Str = 2, Prim = 3, Arr = 4, Constant = 5, Obj = 6, TypeT = 7, Hashed = 8, NetEnum = 9;
        internal const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static IEnumerable<FieldInfo> FieldsOf(Type t) {
            var chain = new List<Type>();
            for (; t != null && t != typeof(object); t = t.BaseType) chain.Insert(0, t);
            foreach (var c in chain)
                foreach (var f in c.GetFields(Fields))
                    if ((f.Attributes & FieldAttributes.NotSerialized) == 0) yield return f;
        }
        internal static bool IsHashed(Type t) => t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Dictionary<,>)
            || t.GetGenericTypeDefinition() == typeof(HashSet<>) || t.GetGenericTypeDefinition() == typeof(global::System.Collections.Concurrent.ConcurrentDictionary<,>));
        internal static object DefaultComparer(Type t) =>
            typeof(EqualityComparer<>).MakeGenericType(t.GetGenericArguments()[0]).GetProperty("Default").GetValue(null);
        internal static string ConstantName(object o) {
            if (!(o is java.lang.Enum)) return null;
            for (var t = o.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (ReferenceEquals(f.GetValue(null), o)) return f.DeclaringType.AssemblyQualifiedName + "|" + f.Name;
            return null;
        }
        internal static Type TypeOf(string name) => Type.GetType(name) ?? throw new IOException("Class not found: " + name);
    }

    public partial class ObjectOutputStream : OutputStream {
        private readonly global::System.IO.BinaryWriter w;
        private readonly Dictionary<object, int> handles = new(ReferenceEqualityComparer.Instance);

        public ObjectOutputStream(OutputStream o) {
            w = new global::System.IO.BinaryWriter(o.ToStream(), global::System.Text.Encoding.UTF8, true);
            IO.Run(() => w.Write(Graph.Magic));
        }
        public override void write(int b) => IO.Run(() => w.Write((byte)b));
        public override void flush() => IO.Run(w.Flush);
        public override void close() => IO.Run(() => { w.Flush(); w.BaseStream.Dispose(); });
        public virtual void writeObject(object o) => IO.Run(() => Write(o));

        private void Write(object o) {
            if (o == null) { w.Write(Graph.Null); return; }
            var t = o.GetType();
            if (t.IsPrimitive || o is decimal) { w.Write(Graph.Prim); w.Write((byte)Type.GetTypeCode(t)); WritePrim(o); return; }
            if (t.IsEnum) { w.Write(Graph.NetEnum); w.Write(t.AssemblyQualifiedName); w.Write(Convert.ToInt64(o)); return; }
            if (!t.IsValueType) {
                if (handles.TryGetValue(o, out int h)) { w.Write(Graph.Ref); w.Write(h); return; }
                handles[o] = handles.Count;
            }
            if (o is string s) { w.Write(Graph.Str); w.Write(s); return; }
            if (o is Type type) { w.Write(Graph.TypeT); w.Write(type.AssemblyQualifiedName); return; }
            if (o is Delegate || o is IntPtr || o is UIntPtr || t.IsPointer) throw new NotSerializableException(t.FullName);
            string constant = Graph.ConstantName(o);
            if (constant != null) { w.Write(Graph.Constant); w.Write(constant); return; }
            if (o is Array a) {
                w.Write(Graph.Arr); w.Write(t.GetElementType().AssemblyQualifiedName); w.Write(a.Length);
                foreach (var e in a) Write(e);
                return;
            }
            if (Graph.IsHashed(t)) {
                w.Write(Graph.Hashed); w.Write(t.AssemblyQualifiedName);
                object cmp = t.GetProperty("Comparer").GetValue(o);
                Write(Equals(cmp, Graph.DefaultComparer(t)) ? null : cmp);
                var items = new List<object>();
                if (o is IDictionary d) foreach (DictionaryEntry e in d) { items.Add(e.Key); items.Add(e.Value); }
                else foreach (var e in (IEnumerable)o) items.Add(e);
                w.Write(items.Count);
                foreach (var e in items) Write(e);
                return;
            }
            w.Write(Graph.Obj); w.Write(t.AssemblyQualifiedName);
            foreach (var f in Graph.FieldsOf(t)) Write(f.GetValue(o));
        }

        private void WritePrim(object o) {
            switch (o) {
                case bool v: w.Write(v); break; case byte v: w.Write(v); break; case sbyte v: w.Write(v); break;
                case char v: w.Write((ushort)v); break; case short v: w.Write(v); break; case ushort v: w.Write(v); break;
                case int v: w.Write(v); break; case uint v: w.Write(v); break; case long v: w.Write(v); break;
                case ulong v: w.Write(v); break; case float v: w.Write(v); break; case double v: w.Write(v); break;
                case decimal v: w.Write(v); break;
                default: throw new NotSerializableException(o.GetType().FullName);
            }
        }
    }

    public partial interface ObjectInputFilter {
        ObjectInputFilter.Status checkInput(ObjectInputFilter.FilterInfo filterInfo);

        public partial interface FilterInfo {
            java.lang.Class serialClass();
        }

        public sealed partial class Status {
            public static readonly Status UNDECIDED = new Status("UNDECIDED", 0);
            public static readonly Status ALLOWED = new Status("ALLOWED", 1);
            public static readonly Status REJECTED = new Status("REJECTED", 2);
            private Status(string name, int ordinal) : base(name, ordinal) { }
        }

        public sealed partial class Config {
            // Java's pattern form: patterns separated by ';', the first that matches decides; a leading '!' rejects,
            // "a.b.**" matches the package and its subpackages, "a.b.*" the package, "a.B*" a prefix, "a.b.C" one class.
            // An array is matched by its element type; a primitive, or a class no pattern matches, is left undecided.
            public static ObjectInputFilter createFilter(string pattern) => new PatternFilter(pattern.Split(';'));

            private sealed class PatternFilter : java.lang.Object, ObjectInputFilter {
                private readonly string[] patterns;
                internal PatternFilter(string[] patterns) { this.patterns = patterns; }

                public Status checkInput(FilterInfo filterInfo) {
                    var t = filterInfo.serialClass()?.type;
                    while (t != null && t.IsArray) t = t.GetElementType();
                    if (t == null || t.IsPrimitive) return Status.UNDECIDED;
                    string name = java.lang.Class.of(t).getName();
                    foreach (var raw in patterns) {
                        string p = raw.Trim();
                        bool reject = p.StartsWith("!");
                        if (reject) p = p.Substring(1);
                        if (p.Length == 0) continue;
                        bool match = p.EndsWith(".**") ? name.StartsWith(p.Substring(0, p.Length - 2))
                            : p.EndsWith(".*") ? name.StartsWith(p.Substring(0, p.Length - 1)) && name.IndexOf('.', p.Length - 1) < 0
                            : p.EndsWith("*") ? name.StartsWith(p.Substring(0, p.Length - 1))
                            : name == p;
                        if (match) return reject ? Status.REJECTED : Status.ALLOWED;
                    }
                    return Status.UNDECIDED;
                }
            }
        }
    }

    public partial class ObjectInputStream : InputStream {
        private readonly global::System.IO.BinaryReader r;
        private readonly List<object> handles = new();
        private readonly List<Action> refills = new();
        private ObjectInputFilter filter;

        public virtual void setObjectInputFilter(ObjectInputFilter filter) => this.filter = filter;

        private sealed class Info : java.lang.Object, ObjectInputFilter.FilterInfo {
            private readonly java.lang.Class c;
            internal Info(Type t) { c = java.lang.Class.of(t); }
            public java.lang.Class serialClass() => c;
        }

        // The type of the next thing to make, once the filter (if any) has not rejected it.
        private Type Checked(Type t) {
            if (filter == null) return t;
            foreach (var a in t.IsGenericType ? t.GetGenericArguments() : Type.EmptyTypes) Checked(a);
            if (t.Namespace == "System.Collections.Generic" || t.Namespace == "System.Collections.Concurrent" || t == typeof(Int128)
                || t == typeof(global::System.Numerics.BigInteger) || t == typeof(global::System.Text.StringBuilder)) return t;
            if (filter.checkInput(new Info(t)) == ObjectInputFilter.Status.REJECTED) throw new InvalidClassException("filter status: REJECTED");
            return t;
        }

        public ObjectInputStream(InputStream i) {
            r = new global::System.IO.BinaryReader(i.ToStream(), global::System.Text.Encoding.UTF8, true);
            if (IO.Call(r.ReadInt32) != Graph.Magic) throw new IOException("invalid stream header");
        }
        public override int read() => IO.Call(() => r.BaseStream.ReadByte());
        public override void close() => IO.Run(r.BaseStream.Dispose);

        public virtual object readObject() {
            object o = IO.Call(Read);
            foreach (var a in refills) a();
            refills.Clear();
            return o;
        }

        private int Keep(object o) { handles.Add(o); return handles.Count - 1; }

        private object Read() {
            byte tag = r.ReadByte();
            switch (tag) {
                case Graph.Null: return null;
                case Graph.Ref: return handles[r.ReadInt32()];
                case Graph.Prim: return ReadPrim((TypeCode)r.ReadByte());
                case Graph.NetEnum: return Enum.ToObject(Graph.TypeOf(r.ReadString()), r.ReadInt64());
                case Graph.Str: { string s = r.ReadString(); Keep(s); return s; }
                case Graph.TypeT: { var t = Checked(Graph.TypeOf(r.ReadString())); Keep(t); return t; }
                case Graph.Constant: {
                    string[] p = r.ReadString().Split('|');
                    object c = Checked(Graph.TypeOf(p[0])).GetField(p[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
                    Keep(c); return c;
                }
                case Graph.Arr: {
                    var a = Array.CreateInstance(Checked(Graph.TypeOf(r.ReadString())), r.ReadInt32());
                    Keep(a);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Read(), i);
                    return a;
                }
                case Graph.Hashed: {
                    var t = Checked(Graph.TypeOf(r.ReadString()));
                    int h = Keep(null);
                    object cmp = Read() ?? Graph.DefaultComparer(t);
                    var o = t.GetConstructor(new[] { typeof(IEqualityComparer<>).MakeGenericType(t.GetGenericArguments()[0]) }).Invoke(new[] { cmp });
                    handles[h] = o;
                    var items = new object[r.ReadInt32()];
                    for (int i = 0; i < items.Length; i++) items[i] = Read();
                    var add = t.GetMethod(o is IDictionary ? "TryAdd" : "Add", t.GetGenericArguments());
                    refills.Add(() => {
                        for (int i = 0; i < items.Length; i += o is IDictionary ? 2 : 1)
                            add.Invoke(o, o is IDictionary ? new[] { items[i], items[i + 1] } : new[] { items[i] });
                    });
                    return o;
                }
                case Graph.Obj: {
                    var t = Checked(Graph.TypeOf(r.ReadString()));
                    object o = RuntimeHelpers.GetUninitializedObject(t);
                    if (!t.IsValueType) Keep(o);
                    foreach (var f in Graph.FieldsOf(t)) f.SetValue(o, Read());
                    return o;
                }
                default: throw new IOException("invalid type code: " + tag);
            }
        }

        private object ReadPrim(TypeCode c) => c switch {
            TypeCode.Boolean => r.ReadBoolean(), TypeCode.Byte => r.ReadByte(), TypeCode.SByte => r.ReadSByte(),
            TypeCode.Char => (char)r.ReadUInt16(), TypeCode.Int16 => r.ReadInt16(), TypeCode.UInt16 => r.ReadUInt16(),
            TypeCode.Int32 => r.ReadInt32(), TypeCode.UInt32 => r.ReadUInt32(), TypeCode.Int64 => r.ReadInt64(),
            TypeCode.UInt64 => r.ReadUInt64(), TypeCode.Single => r.ReadSingle(), TypeCode.Double => r.ReadDouble(),
            TypeCode.Decimal => r.ReadDecimal(), _ => throw new IOException("invalid primitive code: " + c) };
    }
}
