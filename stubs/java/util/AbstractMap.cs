// Stand-in for java.util.AbstractMap and Java's map entries (Java class library), our own code on .NET.
// Base class for the maps here and for other parts' maps (e.g. Guava's immutable ones):
//   abstract entrySet(); put(object,object) throws UnsupportedOperationException unless overridden;
//   everything else works through entrySet() (removal through its iterator's remove()).
// The maps of this package keep their entries in an internal Store (hash with insertion order, or sorted).
#pragma warning disable
using System.Collections.Generic;
using java.util.function;

namespace java.util {
    public abstract partial class AbstractMap : java.lang.Object, Map {
        internal Store st;
        public abstract Set entrySet();
        public virtual int size() => st != null ? st.Count : entrySet().size();
        public virtual bool isEmpty() => size() == 0;
        internal Map.Entry Find(object key) {
            if (st != null) return st.Get(key);
            foreach (Map.Entry e in entrySet()) if (J.Equal(key, e.getKey())) return e;
            return null;
        }
        public virtual bool containsKey(object key) => Find(key) != null;
        public virtual bool containsValue(object value) { foreach (Map.Entry e in entrySet()) if (J.Equal(value, e.getValue())) return true; return false; }
        public virtual object get(object key) => Find(key)?.getValue();
        public virtual object put(object key, object value) {
            if (st == null) throw new java.lang.UnsupportedOperationException();
            lock (st) {
                var e = st.Get(key);
                if (e == null) { st.Add(key, value); return null; }
                var old = e.value; e.value = value; return old;
            }
        }
        public virtual object remove(object key) {
            if (st != null) return st.Remove(key)?.value;
            for (var it = entrySet().iterator(); it.hasNext();) {
                var e = (Map.Entry)it.next();
                if (J.Equal(key, e.getKey())) { it.remove(); return e.getValue(); }
            }
            return null;
        }
        public virtual void putAll(Map m) { foreach (Map.Entry e in m.entrySet().toArray()) put(e.getKey(), e.getValue()); }
        public virtual void clear() { if (st != null) st.Clear(); else entrySet().clear(); }
        public virtual Set keySet() => new KeyView(this);
        public virtual Collection values() => new ValueView(this);
        public virtual object getOrDefault(object key, object dflt) { var e = Find(key); return e != null ? e.getValue() : dflt; }
        public virtual object putIfAbsent(object key, object value) {
            lock (Lock) { var v = get(key); return v == null ? put(key, value) : v; }
        }
        public virtual void forEach(BiConsumer action) { foreach (Map.Entry e in entrySet()) action.accept(e.getKey(), e.getValue()); }
        public virtual object computeIfAbsent(object key, Function f) {
            lock (Lock) {
                var v = get(key);
                if (v == null && (v = f.apply(key)) != null) put(key, v);
                return v;
            }
        }
        public virtual object computeIfPresent(object key, BiFunction f) {
            lock (Lock) {
                var v = get(key);
                if (v == null) return null;
                v = f.apply(key, v);
                if (v == null) remove(key); else put(key, v);
                return v;
            }
        }
        private object Lock => (object)st ?? this;
        public override bool equals(object o) {
            if (ReferenceEquals(o, this)) return true;
            if (!(o is Map m) || m.size() != size()) return false;
            foreach (Map.Entry e in entrySet()) {
                object k = e.getKey(), v = e.getValue();
                if (v == null ? !(m.get(k) == null && m.containsKey(k)) : !J.Equal(v, m.get(k))) return false;
            }
            return true;
        }
        public override int hashCode() { int h = 0; foreach (Map.Entry e in entrySet()) h += J.Hash(e); return h; }
        public override string toString() {
            var sb = new global::System.Text.StringBuilder("{");
            foreach (Map.Entry e in entrySet())
                sb.Append(sb.Length > 1 ? ", " : "").Append(ReferenceEquals(e.getKey(), this) ? "(this Map)" : J.Str(e.getKey()))
                  .Append('=').Append(ReferenceEquals(e.getValue(), this) ? "(this Map)" : J.Str(e.getValue()));
            return sb.Append('}').ToString();
        }

        public partial class SimpleEntry : java.lang.Object, Map.Entry {
            internal readonly object key;
            internal object value;
            public SimpleEntry(object key, object value) { this.key = key; this.value = value; }
            public virtual object getKey() => key;
            public virtual object getValue() => value;
            public virtual object setValue(object v) { var old = value; value = v; return old; }
            public override bool equals(object o) => o is Map.Entry e && J.Equal(key, e.getKey()) && J.Equal(value, e.getValue());
            public override int hashCode() => J.Hash(key) ^ J.Hash(value);
            public override string toString() => J.Str(key) + "=" + J.Str(value);
        }

        // Iterates a snapshot of the entries; remove() removes the last entry from the map.
        private sealed class StoreIterator : java.lang.Object, Iterator {
            private readonly AbstractMap map;
            private readonly SimpleEntry[] items;
            private readonly int part;
            private int i;
            /// <summary>
            /// Because of the snapshot, later map changes are neither seen nor reported; Java's
            /// HashMap and TreeMap iterators throw ConcurrentModificationException.
            /// </summary>
            internal StoreIterator(AbstractMap map, int part) { this.map = map; this.part = part; items = map.st.Snapshot(); }
            public bool hasNext() => i < items.Length;
            public object next() {
                if (i >= items.Length) throw new NoSuchElementException();
                var e = items[i++];
                return part == 0 ? e : part == 1 ? e.key : e.value;
            }
            /// <summary>
            /// A second remove() after one next() is not rejected here, unlike Java, which throws
            /// IllegalStateException.
            /// </summary>
            public void remove() {
                if (i == 0) throw new java.lang.IllegalStateException("remove without next");
                map.st.Remove(items[i - 1].key);
            }
        }

        // entrySet() of the store-backed maps.
        internal sealed class EntryView : AbstractSet {
            private readonly AbstractMap map;
            internal EntryView(AbstractMap map) { this.map = map; }
            public override Iterator iterator() => new StoreIterator(map, 0);
            public override int size() => map.size();
            public override bool contains(object o) => o is Map.Entry e && map.Find(e.getKey()) is Map.Entry f && J.Equal(f.getValue(), e.getValue());
            public override bool remove(object o) { if (!contains(o)) return false; map.remove(((Map.Entry)o).getKey()); return true; }
            public override void clear() => map.clear();
        }

        private sealed class KeyView : AbstractSet {
            private readonly AbstractMap map;
            internal KeyView(AbstractMap map) { this.map = map; }
            public override Iterator iterator() => map.st != null ? new StoreIterator(map, 1) : new Mapped(map.entrySet().iterator(), true);
            public override int size() => map.size();
            public override bool contains(object o) => map.containsKey(o);
            public override bool remove(object o) { if (!map.containsKey(o)) return false; map.remove(o); return true; }
            public override void clear() => map.clear();
        }

        private sealed class ValueView : AbstractCollection {
            private readonly AbstractMap map;
            internal ValueView(AbstractMap map) { this.map = map; }
            public override Iterator iterator() => map.st != null ? new StoreIterator(map, 2) : new Mapped(map.entrySet().iterator(), false);
            public override int size() => map.size();
            public override bool contains(object o) => map.containsValue(o);
            public override void clear() => map.clear();
        }

        private sealed class Mapped : java.lang.Object, Iterator {
            private readonly Iterator it;
            private readonly bool keys;
            internal Mapped(Iterator it, bool keys) { this.it = it; this.keys = keys; }
            public bool hasNext() => it.hasNext();
            public object next() { var e = (Map.Entry)it.next(); return keys ? e.getKey() : e.getValue(); }
            public void remove() => it.remove();
        }
    }

    // Entry storage of the maps and sets here, thread-safe: hashed by Java's equals/hashCode in insertion order,
    // or sorted by a comparator (natural order when none).
    internal abstract class Store {
        internal abstract int Count { get; }
        internal abstract AbstractMap.SimpleEntry Get(object key);
        internal abstract void Add(object key, object value);
        internal abstract AbstractMap.SimpleEntry Remove(object key);
        internal abstract void Clear();
        internal abstract AbstractMap.SimpleEntry[] Snapshot();
    }

    internal sealed class HashStore : Store {
        private static readonly object Null = new object();
        private readonly Dictionary<object, LinkedListNode<AbstractMap.SimpleEntry>> index = new Dictionary<object, LinkedListNode<AbstractMap.SimpleEntry>>(J.Eq);
        private readonly LinkedList<AbstractMap.SimpleEntry> order = new LinkedList<AbstractMap.SimpleEntry>();
        internal override int Count { get { lock (this) return order.Count; } }
        internal override AbstractMap.SimpleEntry Get(object key) { lock (this) return index.TryGetValue(key ?? Null, out var n) ? n.Value : null; }
        internal override void Add(object key, object value) { lock (this) index[key ?? Null] = order.AddLast(new AbstractMap.SimpleEntry(key, value)); }
        internal override AbstractMap.SimpleEntry Remove(object key) {
            lock (this) {
                if (!index.Remove(key ?? Null, out var n)) return null;
                order.Remove(n); return n.Value;
            }
        }
        internal override void Clear() { lock (this) { index.Clear(); order.Clear(); } }
        internal override AbstractMap.SimpleEntry[] Snapshot() { lock (this) { var a = new AbstractMap.SimpleEntry[order.Count]; order.CopyTo(a, 0); return a; } }
    }

    internal sealed class TreeStore : Store {
        private readonly SortedDictionary<object, AbstractMap.SimpleEntry> map;
        internal TreeStore(Comparator c) { map = new SortedDictionary<object, AbstractMap.SimpleEntry>(J.Order(c)); }
        internal override int Count { get { lock (this) return map.Count; } }
        internal override AbstractMap.SimpleEntry Get(object key) {
            // Null keys always throw here, even with a comparator that accepts null; Java's
            // TreeMap allows them then.
            if (key == null) throw new java.lang.NullPointerException();
            lock (this) return map.TryGetValue(key, out var e) ? e : null;
        }
        internal override void Add(object key, object value) {
            if (key == null) throw new java.lang.NullPointerException();
            lock (this) map[key] = new AbstractMap.SimpleEntry(key, value);
        }
        internal override AbstractMap.SimpleEntry Remove(object key) {
            if (key == null) throw new java.lang.NullPointerException();
            lock (this) return map.Remove(key, out var e) ? e : null;
        }
        internal override void Clear() { lock (this) map.Clear(); }
        internal override AbstractMap.SimpleEntry[] Snapshot() { lock (this) { var a = new AbstractMap.SimpleEntry[map.Count]; map.Values.CopyTo(a, 0); return a; } }
    }
}
