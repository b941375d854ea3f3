// Stand-in for com.fasterxml.jackson.core (Jackson streaming API as IKVM shows it), our own code on .NET over System.Text.Json.
using System.Text.Json;

namespace com.fasterxml.jackson.core {
    public partial class JsonProcessingException : global::java.io.IOException {
        public JsonProcessingException(string message) : base(message) { }
    }
    public partial class JsonParseException : JsonProcessingException {
        public JsonParseException(string message) : base(message) { }
    }

    // Java enum JsonToken: the kind of the value a parser stands on.
    public partial class JsonToken : global::java.lang.Enum {
        JsonToken(string name, int ordinal) : base(name, ordinal) { }
        public static readonly JsonToken START_OBJECT = new JsonToken("START_OBJECT", 0), START_ARRAY = new JsonToken("START_ARRAY", 1),
            VALUE_STRING = new JsonToken("VALUE_STRING", 2), VALUE_NUMBER_INT = new JsonToken("VALUE_NUMBER_INT", 3),
            VALUE_NUMBER_FLOAT = new JsonToken("VALUE_NUMBER_FLOAT", 4), VALUE_TRUE = new JsonToken("VALUE_TRUE", 5),
            VALUE_FALSE = new JsonToken("VALUE_FALSE", 6), VALUE_NULL = new JsonToken("VALUE_NULL", 7);
    }

    // A parser standing on one parsed JSON value (the value a custom deserializer or problem handler is asked about).
    public partial class JsonParser : global::java.lang.Object {
        internal readonly JsonElement current;
        internal JsonParser(JsonElement current) { this.current = current; }
        public virtual JsonToken getCurrentToken() {
            switch (current.ValueKind) {
                case JsonValueKind.Object: return JsonToken.START_OBJECT;
                case JsonValueKind.Array: return JsonToken.START_ARRAY;
                case JsonValueKind.String: return JsonToken.VALUE_STRING;
                // An integer beyond the long range counts as a float here; Jackson reports any
                // integer literal as VALUE_NUMBER_INT.
                case JsonValueKind.Number: return current.TryGetInt64(out _) ? JsonToken.VALUE_NUMBER_INT : JsonToken.VALUE_NUMBER_FLOAT;
                case JsonValueKind.True: return JsonToken.VALUE_TRUE;
                case JsonValueKind.False: return JsonToken.VALUE_FALSE;
                default: return JsonToken.VALUE_NULL;
            }
        }
        /// <summary>
        /// Objects and arrays give their whole raw text in this stub; Jackson gives only the token
        /// text, such as "{".
        /// </summary>
        public virtual string getText() => current.ValueKind == JsonValueKind.String ? current.GetString()
            : current.ValueKind == JsonValueKind.Null ? "null" : current.GetRawText();
    }

    // Writes JSON tokens through a System.Text.Json writer.
    public partial class JsonGenerator : global::java.lang.Object {
        internal readonly Utf8JsonWriter w;
        internal JsonGenerator(Utf8JsonWriter w) { this.w = w; }
        public virtual void writeNull() => w.WriteNullValue();
        public virtual void writeString(string s) { if (s == null) w.WriteNullValue(); else w.WriteStringValue(s); }
        // Java's form of a double: whole values with ".0"; NaN and infinities go out as strings.
        internal static string JavaDouble(double d) {
            string s = d.ToString("R", global::System.Globalization.CultureInfo.InvariantCulture);
            return double.IsFinite(d) && s.IndexOfAny(new[] { '.', 'E' }) < 0 ? s + ".0" : s;
        }
        internal static void WriteDouble(Utf8JsonWriter w, double d) {
            if (double.IsFinite(d)) w.WriteRawValue(JavaDouble(d), true); else w.WriteStringValue(JavaDouble(d));
        }

        // Java enum JsonGenerator.Feature.
        public partial class Feature : global::java.lang.Enum {
            Feature(string name, int ordinal) : base(name, ordinal) { }
            public static readonly Feature AUTO_CLOSE_TARGET = new Feature("AUTO_CLOSE_TARGET", 0), ESCAPE_NON_ASCII = new Feature("ESCAPE_NON_ASCII", 1);
        }
    }
}

namespace com.fasterxml.jackson.core.io {
    // Named only as the type of PrettyPrinter.DEFAULT_ROOT_VALUE_SEPARATOR.
    public partial class SerializedString : global::java.lang.Object { }
}

namespace com.fasterxml.jackson.core.util {
    // Named only as the type of PrettyPrinter.DEFAULT_SEPARATORS.
    public partial class Separators : global::java.lang.Object { }
}
