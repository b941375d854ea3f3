// Stand-in for the com.fasterxml.jackson.annotation package (Jackson annotations as IKVM shows them), our own code on .NET.
using System.Collections.Generic;

namespace com.fasterxml.jackson.annotation {
    // Common store of the annotation elements, filled from the IKVM definition array or the C# arguments.
    public abstract class JacksonAnnotationBase : global::System.Attribute {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        protected JacksonAnnotationBase() { }
        protected JacksonAnnotationBase(object[] definition) { Read(definition, values); }
        internal static void Read(object[] def, Dictionary<string, object> into) {
            for (int i = 2; i + 1 < def.Length; i += 2) into[(string)def[i]] = Decode(def[i + 1]);
        }
        // Definition values: (byte)'e' enum {tag, type, name}, 'c' class {tag, descriptor}, '[' array, '@' nested annotation.
        static object Decode(object v) {
            if (!(v is object[] a) || a.Length == 0) return v;
            switch (global::System.Convert.ToInt32(a[0])) {
                case 101: return (string)a[2];
                case 99: return global::com.fasterxml.jackson.databind.TypeNames.FromDescriptor((string)a[1]);
                case 91: { var r = new object[a.Length - 1]; for (int i = 1; i < a.Length; i++) r[i - 1] = Decode(a[i]); return r; }
                case 64: { var d = new Dictionary<string, object>(); Read(a, d); return d; }
                default: return v;
            }
        }
        internal object Get(string key) => values.TryGetValue(key, out var v) ? v : null;
        internal string Text(string key, string absent = null) => Get(key) is string s ? s : absent;
        protected void Set(string key, object value) => values[key] = value is global::System.Enum e ? e.ToString() : value;
    }

    public partial interface JsonAutoDetect {
        public partial class Visibility {
            public enum __Enum { ANY, NON_PRIVATE, PROTECTED_AND_PUBLIC, PUBLIC_ONLY, NONE, DEFAULT }
            public const __Enum ANY = __Enum.ANY, NON_PRIVATE = __Enum.NON_PRIVATE, PROTECTED_AND_PUBLIC = __Enum.PROTECTED_AND_PUBLIC,
                PUBLIC_ONLY = __Enum.PUBLIC_ONLY, NONE = __Enum.NONE, DEFAULT = __Enum.DEFAULT;
        }
    }
    // Split partial declarations of one class may each repeat it.
    [global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class JsonAutoDetectAttribute : JacksonAnnotationBase {
        public JsonAutoDetectAttribute() { }
        public JsonAutoDetectAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// Only fieldVisibility has an accessor in this stub; Jackson's getterVisibility,
        /// isGetterVisibility, setterVisibility and creatorVisibility have none here.
        /// </summary>
        public JsonAutoDetect.Visibility.__Enum fieldVisibility { get => Vis("fieldVisibility"); set => Set("fieldVisibility", value); }
        public JsonAutoDetect.Visibility.__Enum FieldVisibility { get => fieldVisibility; set => fieldVisibility = value; }
        internal JsonAutoDetect.Visibility.__Enum Vis(string key) =>
            Text(key) is string s ? global::System.Enum.Parse<JsonAutoDetect.Visibility.__Enum>(s) : JsonAutoDetect.Visibility.__Enum.DEFAULT;
    }

    public partial interface JsonCreator {
        public partial class Mode {
            public enum __Enum { DEFAULT, DELEGATING, PROPERTIES, DISABLED }
            public const __Enum DEFAULT = __Enum.DEFAULT, DELEGATING = __Enum.DELEGATING, PROPERTIES = __Enum.PROPERTIES, DISABLED = __Enum.DISABLED;
        }
    }
    public sealed partial class JsonCreatorAttribute : JacksonAnnotationBase {
        public JsonCreatorAttribute() { }
        public JsonCreatorAttribute(object[] definition) : base(definition) { }
        public JsonCreatorAttribute(JsonCreator.Mode.__Enum mode) { this.mode = mode; }
        public JsonCreator.Mode.__Enum mode {
            get => Text("mode") is string s ? global::System.Enum.Parse<JsonCreator.Mode.__Enum>(s) : JsonCreator.Mode.__Enum.DEFAULT;
            set => Set("mode", value);
        }
        public JsonCreator.Mode.__Enum Mode { get => mode; set => mode = value; }
    }

    public partial interface JsonFormat {
        public partial class Shape {
            public enum __Enum { ANY, NATURAL, SCALAR, ARRAY, OBJECT, NUMBER, NUMBER_FLOAT, NUMBER_INT, STRING, BOOLEAN, BINARY }
            public const __Enum ANY = __Enum.ANY, NATURAL = __Enum.NATURAL, SCALAR = __Enum.SCALAR, ARRAY = __Enum.ARRAY, OBJECT = __Enum.OBJECT,
                NUMBER = __Enum.NUMBER, NUMBER_FLOAT = __Enum.NUMBER_FLOAT, NUMBER_INT = __Enum.NUMBER_INT, STRING = __Enum.STRING,
                BOOLEAN = __Enum.BOOLEAN, BINARY = __Enum.BINARY;
        }
    }
    public sealed partial class JsonFormatAttribute : JacksonAnnotationBase {
        public JsonFormatAttribute() { }
        public JsonFormatAttribute(object[] definition) : base(definition) { }
        public JsonFormat.Shape.__Enum shape {
            get => Text("shape") is string s ? global::System.Enum.Parse<JsonFormat.Shape.__Enum>(s) : JsonFormat.Shape.__Enum.ANY;
            set => Set("shape", value);
        }
    }

    public sealed partial class JsonIgnoreAttribute : JacksonAnnotationBase {
        public JsonIgnoreAttribute() { }
        public JsonIgnoreAttribute(object[] definition) : base(definition) { }
        internal bool Active => !(Get("value") is bool b) || b;
    }

    // Split partial declarations of one class may each repeat it.
    [global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class JsonIgnorePropertiesAttribute : JacksonAnnotationBase {
        public JsonIgnorePropertiesAttribute() { }
        public JsonIgnorePropertiesAttribute(object[] definition) : base(definition) { }
        public bool ignoreUnknown { get => Get("ignoreUnknown") is bool b && b; set => Set("ignoreUnknown", value); }
        internal IEnumerable<string> Names { get { if (Get("value") is global::System.Array a) foreach (var n in a) yield return (string)n; } }
    }

    public partial interface JsonInclude {
        // Java enum JsonInclude.Include.
        public partial class Include : global::java.lang.Enum {
            Include(string name, int ordinal) : base(name, ordinal) { rank = ordinal; }
            internal readonly int rank;
            /// <summary>
            /// Only four constants here; Jackson's JsonInclude.Include also has NON_DEFAULT, CUSTOM
            /// and USE_DEFAULTS.
            /// </summary>
            public static readonly Include ALWAYS = new Include("ALWAYS", 0), NON_NULL = new Include("NON_NULL", 1),
                NON_ABSENT = new Include("NON_ABSENT", 2), NON_EMPTY = new Include("NON_EMPTY", 3);
        }
    }

    public sealed partial class JsonPropertyAttribute : JacksonAnnotationBase {
        public JsonPropertyAttribute() { }
        public JsonPropertyAttribute(object[] definition) : base(definition) { }
        public JsonPropertyAttribute(string value) { this.value = value; }
        public JsonPropertyAttribute(string element, object value) { Set(element, value); }
        public string value { get => Text("value", ""); set => Set("value", value); }
    }

    public sealed partial class JsonSubTypesAttribute : JacksonAnnotationBase {
        public JsonSubTypesAttribute(object[] definition) : base(definition) { }
        // (subtype, name) pairs of the nested @JsonSubTypes.Type annotations.
        internal IEnumerable<(global::System.Type type, string name)> Types {
            get {
                if (Get("value") is object[] all)
                    foreach (var t in all)
                        if (t is Dictionary<string, object> d && d.TryGetValue("value", out var c) && c is global::System.Type type)
                            yield return (type, d.TryGetValue("name", out var n) && n is string s && s.Length > 0 ? s : null);
            }
        }
    }

    public partial interface JsonTypeInfo {
        public partial class As {
            public enum __Enum { PROPERTY, WRAPPER_OBJECT, WRAPPER_ARRAY, EXTERNAL_PROPERTY, EXISTING_PROPERTY }
            public const __Enum PROPERTY = __Enum.PROPERTY, WRAPPER_OBJECT = __Enum.WRAPPER_OBJECT, WRAPPER_ARRAY = __Enum.WRAPPER_ARRAY,
                EXTERNAL_PROPERTY = __Enum.EXTERNAL_PROPERTY, EXISTING_PROPERTY = __Enum.EXISTING_PROPERTY;
        }
        public partial class Id {
            public enum __Enum { NONE, CLASS, MINIMAL_CLASS, NAME, CUSTOM }
            public const __Enum NONE = __Enum.NONE, CLASS = __Enum.CLASS, MINIMAL_CLASS = __Enum.MINIMAL_CLASS, NAME = __Enum.NAME, CUSTOM = __Enum.CUSTOM;
        }
    }
    public sealed partial class JsonTypeInfoAttribute : JacksonAnnotationBase {
        public JsonTypeInfoAttribute() { }
        public JsonTypeInfoAttribute(object[] definition) : base(definition) { }
        public JsonTypeInfoAttribute(JsonTypeInfo.Id.__Enum use) { this.use = use; }
        public JsonTypeInfo.Id.__Enum use {
            get => Text("use") is string s ? global::System.Enum.Parse<JsonTypeInfo.Id.__Enum>(s) : JsonTypeInfo.Id.__Enum.NONE;
            set => Set("use", value);
        }
        public JsonTypeInfo.As.__Enum include {
            get => Text("include") is string s ? global::System.Enum.Parse<JsonTypeInfo.As.__Enum>(s) : JsonTypeInfo.As.__Enum.PROPERTY;
            set => Set("include", value);
        }
        public string property { get => Text("property", ""); set => Set("property", value); }
    }

    public sealed partial class JsonTypeNameAttribute : JacksonAnnotationBase {
        public JsonTypeNameAttribute() { }
        public JsonTypeNameAttribute(object[] definition) : base(definition) { }
        public string value { get => Text("value", ""); set => Set("value", value); }
    }
}
