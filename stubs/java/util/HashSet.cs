// Stand-in for java.util.HashSet, LinkedHashSet and TreeSet (Java class library), our own code on .NET:
// sets over a map's keys, as Java's are. HashSet iterates in insertion order, TreeSet in sorted order.
#pragma warning disable

namespace java.util {
    public partial class HashSet : AbstractSet {
        internal readonly AbstractMap m;
        public HashSet() : this(new HashMap()) { }
        public HashSet(Collection c) : this() { addAll(c); }
        internal HashSet(AbstractMap m) { this.m = m; }
        public override Iterator iterator() => m.keySet().iterator();
        public override int size() => m.size();
        public override bool contains(object o) => m.containsKey(o);
        public override bool add(object o) { lock (m.st) { if (m.containsKey(o)) return false; m.put(o, true); return true; } }
        public override bool remove(object o) { lock (m.st) { if (!m.containsKey(o)) return false; m.remove(o); return true; } }
        public override void clear() => m.clear();
    }

    public partial class LinkedHashSet : HashSet {
        public LinkedHashSet() { }
        public LinkedHashSet(Collection c) : base(c) { }
    }

    public partial class TreeSet : AbstractSet {
        private readonly TreeMap m;
        public TreeSet() : this((Comparator)null) { }
        public TreeSet(Comparator c) { m = new TreeMap(c); }
        public override Iterator iterator() => m.keySet().iterator();
        public override int size() => m.size();
        public override bool contains(object o) => m.containsKey(o);
        public override bool add(object o) { lock (m.st) { if (m.containsKey(o)) return false; m.put(o, true); return true; } }
        public override bool remove(object o) { lock (m.st) { if (!m.containsKey(o)) return false; m.remove(o); return true; } }
        public override void clear() => m.clear();
    }
}
