// Stand-in for java.util.concurrent.ConcurrentHashMap, CopyOnWriteArrayList and ThreadLocalRandom (Java class
// library), our own code on .NET. The map's store is locked per call; compound operations (putIfAbsent,
// computeIfAbsent, ...) hold that lock, so they are atomic as in Java.
#pragma warning disable

namespace java.util.concurrent {
    public partial class ConcurrentHashMap : java.util.AbstractMap {
        public ConcurrentHashMap() { st = new java.util.HashStore(); }
        public ConcurrentHashMap(java.util.Map m) : this() { putAll(m); }
        public static java.util.Set newKeySet() => new java.util.HashSet(new ConcurrentHashMap());
        public override java.util.Set entrySet() => new EntryView(this);
        public override object put(object key, object value) {
            if (key == null || value == null) throw new java.lang.NullPointerException();
            return base.put(key, value);
        }
    }

    public partial class CopyOnWriteArrayList : java.util.ArrayList {
        public CopyOnWriteArrayList() { }
        // Iteration runs over a snapshot, so writers never disturb readers.
        public override java.util.Iterator iterator() => new java.util.ArrayList((java.util.Collection)this).iterator();
        public override int size() { lock (a) return base.size(); }
        public override object get(int index) { lock (a) return base.get(index); }
        public override object set(int index, object o) { lock (a) return base.set(index, o); }
        public override bool add(object o) { lock (a) return base.add(o); }
        public override void add(int index, object o) { lock (a) base.add(index, o); }
        public override object remove(int index) { lock (a) return base.remove(index); }
        public override bool remove(object o) { lock (a) return base.remove(o); }
        public override bool addAll(java.util.Collection c) { lock (a) return base.addAll(c); }
        public override void clear() { lock (a) base.clear(); }
        public override object[] toArray() { lock (a) return base.toArray(); }
        public override void sort(java.util.Comparator c) { lock (a) base.sort(c); }
        internal override bool RemoveWhere(global::System.Func<object, bool> f) { lock (a) return base.RemoveWhere(f); }
    }

    public partial class ThreadLocalRandom : java.util.Random {
        [global::System.ThreadStatic] private static ThreadLocalRandom instance;
        private ThreadLocalRandom() { }
        /// <summary>
        /// Each thread gets its own instance here, while Java returns the same object to every
        /// thread and keeps the state per thread.
        /// </summary>
        public static ThreadLocalRandom current() => instance ??= new ThreadLocalRandom();
    }
}
