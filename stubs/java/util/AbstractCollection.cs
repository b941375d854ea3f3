// Stand-in for java.util.AbstractCollection, AbstractList and AbstractSet (Java class library), our own code on .NET.
// Base classes for the collections here and for other parts' collections (e.g. Guava's immutable ones):
//   AbstractCollection: abstract iterator() and size(); add(object) throws UnsupportedOperationException
//     unless overridden; everything else works through the iterator (remove through Iterator.remove()).
//   AbstractList: abstract get(int) and size(); override set(int,object), add(int,object) and remove(int)
//     for a modifiable list (they throw UnsupportedOperationException otherwise).
//   AbstractSet: abstract iterator() and size(), as AbstractCollection; Java's set equals/hashCode.
#pragma warning disable
using System.Collections.Generic;
using java.util.function;

namespace java.util {
    public abstract partial class AbstractCollection : java.lang.Object, Collection {
        public abstract Iterator iterator();
        public abstract int size();
        public virtual bool isEmpty() => size() == 0;
        public virtual bool contains(object o) { foreach (var x in this) if (J.Equal(o, x)) return true; return false; }
        public virtual bool add(object o) => throw new java.lang.UnsupportedOperationException();
        public virtual bool remove(object o) {
            for (var it = iterator(); it.hasNext();) if (J.Equal(o, it.next())) { it.remove(); return true; }
            return false;
        }
        public virtual bool addAll(Collection c) { bool changed = false; foreach (var x in c.toArray()) changed |= add(x); return changed; }
        public virtual bool removeAll(Collection c) => RemoveWhere(c.contains);
        public virtual bool retainAll(Collection c) => RemoveWhere(x => !c.contains(x));
        public virtual bool containsAll(Collection c) { foreach (var x in c) if (!contains(x)) return false; return true; }
        public virtual bool removeIf(Predicate p) => RemoveWhere(p.test);
        public virtual void clear() { for (var it = iterator(); it.hasNext();) { it.next(); it.remove(); } }
        public virtual object[] toArray() => new List<object>(this).ToArray();
        public virtual object[] toArray(object[] a) {
            var items = toArray();
            if (a.Length < items.Length) a = (object[])global::System.Array.CreateInstance(a.GetType().GetElementType(), items.Length);
            global::System.Array.Copy(items, a, items.Length);
            if (a.Length > items.Length) a[items.Length] = null;
            return a;
        }
        public virtual java.util.stream.Stream stream() => java.util.stream.StreamSupport.stream(this);
        public virtual void forEach(Consumer c) { foreach (var x in this) c.accept(x); }
        public IEnumerator<object> GetEnumerator() { for (var it = iterator(); it.hasNext();) yield return it.next(); }
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public override string toString() {
            var sb = new global::System.Text.StringBuilder("[");
            foreach (var x in this) sb.Append(sb.Length > 1 ? ", " : "").Append(ReferenceEquals(x, this) ? "(this Collection)" : J.Str(x));
            return sb.Append(']').ToString();
        }
        internal virtual bool RemoveWhere(global::System.Func<object, bool> f) {
            bool changed = false;
            for (var it = iterator(); it.hasNext();) if (f(it.next())) { it.remove(); changed = true; }
            return changed;
        }
    }

    public abstract partial class AbstractList : AbstractCollection, List {
        public abstract object get(int index);
        public virtual object set(int index, object o) => throw new java.lang.UnsupportedOperationException();
        public virtual void add(int index, object o) => throw new java.lang.UnsupportedOperationException();
        public virtual object remove(int index) => throw new java.lang.UnsupportedOperationException();
        public override bool add(object o) { add(size(), o); return true; }
        public override Iterator iterator() => new ListItr(this, 0);
        public virtual ListIterator listIterator() => new ListItr(this, 0);
        public override bool contains(object o) => indexOf(o) >= 0;
        public virtual int indexOf(object o) { for (int i = 0, n = size(); i < n; i++) if (J.Equal(o, get(i))) return i; return -1; }
        /// <summary>
        /// A bad index with an empty collection returns false here; Java checks the index first and
        /// throws.
        /// </summary>
        public virtual bool addAll(int index, Collection c) { var a = c.toArray(); foreach (var x in a) add(index++, x); return a.Length > 0; }
        public virtual List subList(int from, int to) {
            if (from < 0 || to > size() || from > to) throw new java.lang.IndexOutOfBoundsException("fromIndex: " + from + ", toIndex: " + to + ", size: " + size());
            return new SubList(this, from, to);
        }
        public virtual void sort(Comparator c) { var a = J.Sorted(toArray(), c); for (int i = 0; i < a.Length; i++) set(i, a[i]); }
        public override void clear() { for (int i = size() - 1; i >= 0; i--) remove(i); }
        public override bool equals(object o) {
            if (ReferenceEquals(o, this)) return true;
            if (!(o is List l) || l.size() != size()) return false;
            Iterator a = iterator(), b = l.iterator();
            while (a.hasNext()) if (!J.Equal(a.next(), b.next())) return false;
            return true;
        }
        public override int hashCode() { int h = 1; foreach (var x in this) h = 31 * h + J.Hash(x); return h; }
        internal void CheckIndex(int index, int limit) {
            if (index < 0 || index >= limit) throw new java.lang.IndexOutOfBoundsException("Index " + index + " out of bounds for length " + size());
        }

        /// <summary>
        /// No modification count is kept, so changing the list outside this iterator shifts what it
        /// returns; Java throws ConcurrentModificationException.
        /// </summary>
        private sealed class ListItr : java.lang.Object, ListIterator {
            private readonly AbstractList list;
            private int cursor, last = -1;
            internal ListItr(AbstractList list, int start) { this.list = list; cursor = start; }
            public bool hasNext() => cursor < list.size();
            public object next() {
                if (cursor >= list.size()) throw new NoSuchElementException();
                last = cursor; return list.get(cursor++);
            }
            public void remove() {
                if (last < 0) throw new java.lang.IllegalStateException("remove without next");
                list.remove(last);
                if (last < cursor) cursor--;
                last = -1;
            }
        }

        /// <summary>
        /// The view's count stays fixed when the parent changes directly; Java's subList fails fast
        /// instead.
        /// </summary>
        private sealed class SubList : AbstractList {
            private readonly AbstractList parent;
            private readonly int offset;
            private int count;
            internal SubList(AbstractList parent, int from, int to) { this.parent = parent; offset = from; count = to - from; }
            public override int size() => count;
            public override object get(int index) { CheckIndex(index, count); return parent.get(offset + index); }
            public override object set(int index, object o) { CheckIndex(index, count); return parent.set(offset + index, o); }
            public override void add(int index, object o) { CheckIndex(index, count + 1); parent.add(offset + index, o); count++; }
            public override object remove(int index) { CheckIndex(index, count); var r = parent.remove(offset + index); count--; return r; }
        }
    }

    public abstract partial class AbstractSet : AbstractCollection, Set {
        public override bool equals(object o) {
            if (ReferenceEquals(o, this)) return true;
            // A ClassCastException or NullPointerException from containsAll propagates here;
            // Java's AbstractSet.equals returns false.
            return o is Set s && s.size() == size() && containsAll(s);
        }
        public override int hashCode() { int h = 0; foreach (var x in this) h += J.Hash(x); return h; }
    }

    public partial class NoSuchElementException : java.lang.RuntimeException {
        public NoSuchElementException() : base((string)null) { }
        public NoSuchElementException(string message) : base(message) { }
    }
}
