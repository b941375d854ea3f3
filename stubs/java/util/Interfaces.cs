// Stand-in for the java.util collection interfaces (Iterator, ListIterator, Enumeration, Collection, List, Set,
// Map, Map.Entry) of the Java class library, our own code on .NET. Collections are also IEnumerable<object>
// (foreach, LINQ); List and Map carry the few .NET-style members the callers use (Count, indexers, Remove,
// Sort, Keys, TryGetValue).
#pragma warning disable
using java.util.function;

namespace java.util {
    public partial interface Iterator {
        bool hasNext();
        object next();
        void remove() => throw new java.lang.UnsupportedOperationException();
    }

    public partial interface ListIterator : Iterator { }

    public partial interface Enumeration {
        bool hasMoreElements();
        object nextElement();
    }

    public partial interface Collection : java.lang.Iterable, global::System.Collections.Generic.IEnumerable<object> {
        int size();
        bool isEmpty();
        bool contains(object o);
        bool add(object o);
        bool remove(object o);
        bool addAll(Collection c);
        bool removeAll(Collection c);
        bool retainAll(Collection c);
        bool containsAll(Collection c);
        void clear();
        object[] toArray();
        object[] toArray(object[] a);
        java.util.stream.Stream stream();
        bool removeIf(Predicate p);
        bool equals(object o);
        int hashCode();
        int Count => size();
        global::System.Collections.Generic.IEnumerator<object> global::System.Collections.Generic.IEnumerable<object>.GetEnumerator() {
            for (var it = iterator(); it.hasNext();) yield return it.next();
        }
    }

    public partial interface List : Collection {
        object get(int index);
        object set(int index, object o);
        void add(int index, object o);
        object remove(int index);
        bool addAll(int index, Collection c);
        int indexOf(object o);
        ListIterator listIterator();
        List subList(int from, int to);
        void sort(Comparator c);
        object this[int index] { get => get(index); set => set(index, value); }
        bool Remove(object o) => remove(o);
        void Sort(Comparator c) => sort(c);
    }

    public partial interface Set : Collection { }

    public partial interface Map {
        int size();
        bool isEmpty();
        bool containsKey(object key);
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        void putAll(Map m);
        void clear();
        Set keySet();
        Collection values();
        Set entrySet();
        object getOrDefault(object key, object dflt);
        object putIfAbsent(object key, object value);
        void forEach(BiConsumer action);
        object computeIfAbsent(object key, Function f);
        object computeIfPresent(object key, BiFunction f);
        bool equals(object o);
        int hashCode();
        object this[object key] { get => get(key); set => put(key, value); }
        Set Keys => keySet();
        bool Remove(object key) { bool had = containsKey(key); remove(key); return had; }
        bool TryGetValue(object key, out object value) { value = get(key); return value != null || containsKey(key); }

        public partial interface Entry {
            object getKey();
            object getValue();
            object setValue(object value);
        }
    }
}
