// Stand-in for java.util.HashMap, LinkedHashMap, TreeMap, Hashtable and Properties (Java class library),
// our own code on .NET. Hash maps iterate in insertion order, TreeMap in key order.
#pragma warning disable

namespace java.util {
    public partial class HashMap : AbstractMap {
        public HashMap() { st = new HashStore(); }
        public HashMap(int capacity) : this() { if (capacity < 0) throw new java.lang.IllegalArgumentException("Illegal initial capacity: " + capacity); }
        public HashMap(Map m) : this() { putAll(m); }
        public override Set entrySet() => new EntryView(this);
    }

    public partial class LinkedHashMap : HashMap {
        public LinkedHashMap() { }
    }

    public partial class TreeMap : AbstractMap {
        public TreeMap() : this((Comparator)null) { }
        public TreeMap(Comparator c) { st = new TreeStore(c); }
        public override Set entrySet() => new EntryView(this);
    }

    public partial class Hashtable : AbstractMap {
        public Hashtable() { st = new HashStore(); }
        public override Set entrySet() => new EntryView(this);
        public override object put(object key, object value) {
            if (key == null || value == null) throw new java.lang.NullPointerException();
            return base.put(key, value);
        }
    }

    public partial class Properties : Hashtable {
        protected Properties defaults;
        public Properties() { }
        public virtual object setProperty(string key, string value) => put(key, value);
        public virtual string getProperty(string key) => get(key) is string s ? s : defaults?.getProperty(key);
        public virtual Enumeration propertyNames() {
            var names = new Hashtable();
            for (var p = this; p != null; p = p.defaults)
                foreach (Map.Entry e in p.entrySet()) if (e.getKey() is string k && !names.containsKey(k)) names.put(k, k);
            return new KeyEnumeration(names.keySet().iterator());
        }

        // Reads key/value lines as Java does (ISO-8859-1; '#'/'!' comments; '=', ':' or blanks between key and
        // value; backslash escapes and line continuations).
        public virtual void load(java.io.InputStream stream) {
            if (stream == null) throw new java.lang.NullPointerException();
            var text = new global::System.Text.StringBuilder();
            for (int b; (b = stream.read()) >= 0;) text.Append((char)b);
            var lines = text.ToString().Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int n = 0; n < lines.Length; n++) {
                string line = lines[n].TrimStart(' ', '\t', '\f');
                if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
                while (EndsWithContinuation(line) && n + 1 < lines.Length)
                    line = line.Substring(0, line.Length - 1) + lines[++n].TrimStart(' ', '\t', '\f');
                if (EndsWithContinuation(line)) line = line.Substring(0, line.Length - 1);
                int i = 0;
                var key = new global::System.Text.StringBuilder();
                for (; i < line.Length && "=: \t\f".IndexOf(line[i]) < 0; i++) i = Unescape(line, i, key);
                while (i < line.Length && " \t\f".IndexOf(line[i]) >= 0) i++;
                if (i < line.Length && (line[i] == '=' || line[i] == ':')) i++;
                while (i < line.Length && " \t\f".IndexOf(line[i]) >= 0) i++;
                var value = new global::System.Text.StringBuilder();
                for (; i < line.Length; i++) i = Unescape(line, i, value);
                put(key.ToString(), value.ToString());
            }
        }
        private static bool EndsWithContinuation(string line) {
            int slashes = 0;
            for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--) slashes++;
            return slashes % 2 == 1;
        }
        private static int Unescape(string s, int i, global::System.Text.StringBuilder to) {
            if (s[i] != '\\' || i + 1 >= s.Length) { to.Append(s[i]); return i; }
            char c = s[++i];
            if (c == 'u' && i + 4 < s.Length) { to.Append((char)global::System.Convert.ToInt32(s.Substring(i + 1, 4), 16)); return i + 4; }
            to.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'f' ? '\f' : c);
            return i;
        }

        private sealed class KeyEnumeration : java.lang.Object, Enumeration {
            private readonly Iterator it;
            internal KeyEnumeration(Iterator it) { this.it = it; }
            public bool hasMoreElements() => it.hasNext();
            public object nextElement() => it.next();
        }
    }
}
