// Stand-in helper for Jackson databind (our own code): Java class names and IKVM generic signatures mapped to .NET types.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace com.fasterxml.jackson.databind {
    internal static class TypeNames {
        static readonly ConcurrentDictionary<string, Type> byName = new ConcurrentDictionary<string, Type>();
        static readonly ConcurrentDictionary<Type, string[]> typeParams = new ConcurrentDictionary<Type, string[]>();
        static Type[] own;

        // "Lcom/x/Y, assembly...;" as IKVM writes a class in an annotation definition.
        internal static Type FromDescriptor(string d) {
            string n = d.Trim();
            if (n.StartsWith("L")) n = n.Substring(1);
            n = n.TrimEnd(';');
            int comma = n.IndexOf(',');
            return Find((comma >= 0 ? n.Substring(0, comma) : n).Replace('/', '.'));
        }

        // A Java binary name (dots, '$' for nested) or a .NET full name; renamed namespaces are matched by type name.
        internal static Type Find(string name) => byName.GetOrAdd(name, n => {
            if (n == "java.lang.String") return typeof(string);
            if (n == "java.lang.Object") return typeof(object);
            string net = n.Replace('$', '+');
            own ??= typeof(TypeNames).Assembly.GetTypes();
            var hit = own.FirstOrDefault(t => t.FullName == net);
            if (hit != null) return hit;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                if ((hit = a.GetType(net, false)) != null) return hit;
            string tail = "." + net.Substring(net.LastIndexOf('.') + 1);
            if (tail.Length < 4) return typeof(object); // obfuscated short names: no guessing
            return own.Where(t => t.FullName != null && t.FullName.EndsWith(tail))
                .OrderByDescending(t => Shared(t.FullName, net)).FirstOrDefault() ?? typeof(object);
        });
        static int Shared(string a, string b) { int i = 0; while (i < a.Length && i < b.Length && a[i] == b[i]) i++; return i; }

        internal static string JavaName(Type t) => t == typeof(string) ? "java.lang.String" : t == typeof(object) ? "java.lang.Object"
            : t.IsPrimitive ? (t == typeof(sbyte) ? "byte" : t.Name.ToLowerInvariant().Replace("int32", "int").Replace("int64", "long").Replace("int16", "short").Replace("single", "float"))
            : t.FullName.Replace('+', '$');

        static readonly ConcurrentDictionary<MemberInfo, string> signatures = new ConcurrentDictionary<MemberInfo, string>();
        internal static string Signature(MemberInfo m) => m == null ? null : signatures.GetOrAdd(m, x => {
            foreach (var a in x.GetCustomAttributesData())
                if (a.AttributeType.Name == "SignatureAttribute" && a.ConstructorArguments.Count == 1) return a.ConstructorArguments[0].Value as string;
            return null;
        });

        // Names of the class's type parameters from its "<E:...>..." signature.
        internal static string[] TypeParams(Type t) => typeParams.GetOrAdd(t, x => {
            string s = Signature(x);
            var names = new List<string>();
            if (s == null || !s.StartsWith("<")) return names.ToArray();
            int i = 1;
            while (s[i] != '>') {
                int c = s.IndexOf(':', i);
                names.Add(s.Substring(i, c - i));
                i = c;
                while (s[i] == ':') { i++; if (s[i] != ':' && s[i] != '>') Parse(s, ref i, _ => JavaType.Object); }
            }
            return names.ToArray();
        });

        // One type of a Java generic signature; type variables go through bind.
        internal static JavaType Parse(string s, ref int i, Func<string, JavaType> bind) {
            char c = s[i++];
            switch (c) {
                case 'L': {
                    string name = ""; var args = new List<JavaType>();
                    while (true) {
                        int start = i;
                        while (s[i] != '<' && s[i] != ';' && s[i] != '.') i++;
                        name += s.Substring(start, i - start);
                        if (s[i] == '<') { i++; args.Clear(); while (s[i] != '>') args.Add(Parse(s, ref i, bind)); i++; }
                        if (s[i] == '.') { i++; name += "$"; continue; }
                        i++;
                        break;
                    }
                    return new JavaType(Find(name.Replace('/', '.')), args.ToArray());
                }
                case 'T': { int start = i; while (s[i] != ';') i++; string n = s.Substring(start, i - start); i++; return bind(n); }
                case '[': { var e = Parse(s, ref i, bind); return new JavaType(e.raw == typeof(void) ? typeof(object[]) : e.raw.MakeArrayType(), e); }
                case '*': return JavaType.Object;
                case '+': case '-': return Parse(s, ref i, bind);
                case 'Z': return new JavaType(typeof(bool));
                case 'B': return new JavaType(typeof(sbyte));
                case 'C': return new JavaType(typeof(char));
                case 'S': return new JavaType(typeof(short));
                case 'I': return new JavaType(typeof(int));
                case 'J': return new JavaType(typeof(long));
                case 'F': return new JavaType(typeof(float));
                case 'D': return new JavaType(typeof(double));
                default: return new JavaType(typeof(void));
            }
        }

        // The generic type of a member as its Signature gives it: a field's type, a method's return (param < 0) or parameter.
        internal static JavaType MemberType(MemberInfo m, int param, Func<string, JavaType> bind) {
            string s = Signature(m);
            if (s == null && m is MethodInfo mi) s = Signature(mi.GetBaseDefinition());
            if (s == null) return null;
            try {
                int i = 0;
                if (s[0] == '<') { int depth = 0; do { if (s[i] == '<') depth++; else if (s[i] == '>') depth--; i++; } while (depth > 0); }
                if (s[i] != '(') return Parse(s, ref i, bind);
                i++;
                for (int k = 0; s[i] != ')'; k++) { var p = Parse(s, ref i, bind); if (k == param) return p; }
                i++;
                return param < 0 ? Parse(s, ref i, bind) : null;
            } catch (Exception) { return null; }
        }
    }
}
