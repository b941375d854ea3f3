// Stand-in for com.google.common.base (Guava): MoreObjects.toStringHelper and Preconditions; our own code on .NET.
#pragma warning disable
using System.Collections.Generic;

namespace com.google.common.@base {
    public partial class MoreObjects {
        public static ToStringHelper toStringHelper(string className) => new ToStringHelper(className);

        // Builds "Name{a=1, b=x}"; values print as Java prints them, arrays as [x, y].
        public sealed partial class ToStringHelper : java.lang.Object {
            private readonly string className;
            private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            private bool omitNulls;
            internal ToStringHelper(string className) { this.className = className; }
            public ToStringHelper omitNullValues() { omitNulls = true; return this; }
            public ToStringHelper add(string name, object value) { values.Add(new KeyValuePair<string, object>(name, value)); return this; }
            public ToStringHelper add(string name, bool value) => add(name, (object)(value ? "true" : "false"));
            public ToStringHelper add(string name, int value) => add(name, (object)value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            public ToStringHelper add(string name, long value) => add(name, (object)value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            public ToStringHelper add(string name, double value) => add(name, (object)java.lang.Double.toString(value));
            private static string Text(object v) {
                if (v is System.Array a && !(v is string)) {
                    var parts = new List<string>();
                    foreach (var e in a) parts.Add(Text(e));
                    return "[" + string.Join(", ", parts) + "]";
                }
                return java.lang.Object.instancehelper_toString(v) ?? "null";
            }
            public override string toString() {
                var sb = new System.Text.StringBuilder(className).Append('{');
                string sep = "";
                foreach (var kv in values) {
                    if (omitNulls && kv.Value == null) continue;
                    sb.Append(sep).Append(kv.Key).Append('=').Append(kv.Value == null ? "null" : Text(kv.Value));
                    sep = ", ";
                }
                return sb.Append('}').ToString();
            }
        }
    }

    public partial class Preconditions {
        public static void checkState(bool expression, object errorMessage) {
            if (!expression) throw new java.lang.IllegalStateException(java.lang.Object.instancehelper_toString(errorMessage));
        }
    }
}
