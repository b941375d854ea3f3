// Stand-in for java.lang.StringBuilder (Java class library), our own code on .NET.
#pragma warning disable
using System.Globalization;

namespace java.lang {
    public sealed partial class StringBuilder : Object {
        private readonly global::System.Text.StringBuilder sb;

        public StringBuilder() { sb = new global::System.Text.StringBuilder(); }
        public StringBuilder(string s) { sb = new global::System.Text.StringBuilder(s ?? throw new NullPointerException()); }

        // Each value as Java's String.valueOf writes it.
        public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuilder append(object o) { sb.Append(String.valueOf(o)); return this; }
        public StringBuilder append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }
        public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuilder append(char c) { sb.Append(c); return this; }

        public override string toString() => sb.ToString();
    }
}
