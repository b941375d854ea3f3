// Stand-in for java.util.ArrayList, LinkedList and Vector (Java class library), our own code on .NET:
// lists over a System.Collections.Generic.List<object>.
#pragma warning disable
using System.Collections.Generic;

namespace java.util {
    public partial class ArrayList : AbstractList {
        internal readonly List<object> a;
        public ArrayList() { a = new List<object>(); }
        public ArrayList(int capacity) {
            if (capacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + capacity);
            a = new List<object>(capacity);
        }
        public ArrayList(Collection c) { a = new List<object>(c.toArray()); }
        // IKVM's class-initialisation trigger.
        public static void __clinit() => global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ArrayList).TypeHandle);

        public override int size() => a.Count;
        public override object get(int index) { CheckIndex(index, a.Count); return a[index]; }
        public override object set(int index, object o) { CheckIndex(index, a.Count); var old = a[index]; a[index] = o; return old; }
        public override bool add(object o) { a.Add(o); return true; }
        public override void add(int index, object o) { CheckIndex(index, a.Count + 1); a.Insert(index, o); }
        public override object remove(int index) { CheckIndex(index, a.Count); var old = a[index]; a.RemoveAt(index); return old; }
        public override bool remove(object o) { int i = indexOf(o); if (i < 0) return false; a.RemoveAt(i); return true; }
        public override int indexOf(object o) { for (int i = 0; i < a.Count; i++) if (J.Equal(o, a[i])) return i; return -1; }
        public override bool addAll(Collection c) { var items = c.toArray(); a.AddRange(items); return items.Length > 0; }
        public override bool addAll(int index, Collection c) { CheckIndex(index, a.Count + 1); var items = c.toArray(); a.InsertRange(index, items); return items.Length > 0; }
        public override void clear() => a.Clear();
        public override object[] toArray() => a.ToArray();
        public override void sort(Comparator c) { var s = J.Sorted(a, c); a.Clear(); a.AddRange(s); }
        internal override bool RemoveWhere(global::System.Func<object, bool> f) => a.RemoveAll(x => f(x)) > 0;
    }

    public partial class LinkedList : ArrayList {
        /// <summary>
        /// A LinkedList passes a type test for ArrayList here, unlike in Java.
        /// </summary>
        public LinkedList() { }
    }

    public partial class Vector : ArrayList {
        /// <summary>
        /// Unlike Java's Vector, nothing here is synchronized.
        /// </summary>
        public Vector() { }
    }
}
