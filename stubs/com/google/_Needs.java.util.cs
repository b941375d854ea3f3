// Needs of the Guava/commons/log4j/Rx/units stand-in from the java.util, java.util.function, java.util.stream,
// java.util.concurrent, java.io and java.nio.charset parts (Java's own signatures, object-typed as in the
// shared contract). Deleted at the merge.
#pragma warning disable
namespace java.util {
    // needs: java.util. ImmutableList derives from AbstractList (Java's: abstract get/size, mutators throw
    // UnsupportedOperationException, equals/hashCode/contains/iterator/stream/forEach public); the real one implements List.
    public abstract partial class AbstractList : java.lang.Object { public abstract object get(int index); public abstract int size(); }
    public partial interface Iterator { bool hasNext(); object next(); }
    public partial interface Collection : java.lang.Iterable { int size(); bool isEmpty(); java.util.stream.Stream stream(); }
    public partial interface List : Collection { object get(int index); }
    public partial interface Set : Collection { }
    public partial interface Map {
        int size(); bool isEmpty(); bool containsKey(object k); bool containsValue(object v); object get(object k);
        object put(object k, object v); object remove(object k); void putAll(Map m); void clear();
        Set keySet(); Collection values(); Set entrySet(); object getOrDefault(object k, object d);
        void forEach(java.util.function.BiConsumer a); object putIfAbsent(object k, object v);
        object computeIfAbsent(object k, java.util.function.Function f); object computeIfPresent(object k, java.util.function.BiFunction f);
        public partial interface Entry { object getKey(); object getValue(); }
    }
    public partial class ArrayList { public ArrayList() { } public bool add(object o) => false; }
    public partial class LinkedHashMap { public LinkedHashMap() { } }
    public partial class TreeMap { public TreeMap() { } }
    public partial class LinkedHashSet { public LinkedHashSet(Collection c) { } }
}
namespace java.util.function {
    public partial interface Function { object apply(object o); }
    public partial interface BiFunction { object apply(object a, object b); }
    public partial interface BiConsumer { void accept(object a, object b); }
    public partial interface Supplier { object get(); }
    public partial interface BinaryOperator : BiFunction { }
}
namespace java.util.stream {
    // needs: java.util.stream. Collector as Java's (supplier/accumulator/combiner/finisher/characteristics).
    public partial interface Collector {
        java.util.function.Supplier supplier(); java.util.function.BiConsumer accumulator();
        java.util.function.BinaryOperator combiner(); java.util.function.Function finisher(); java.util.Set characteristics();
    }
    public partial interface Stream { object collect(Collector c); }
    public partial class Collectors { public static Collector toList() => null; }
}
namespace java.util.concurrent {
    public partial interface Future { object get(); }
    public partial interface Callable { object call(); }
}
namespace java.io {
    // needs: java.io. Subclassable streams and the bridge to System.IO.Stream.
    public partial class InputStream : java.lang.Object {
        public virtual int read() => -1; public virtual int read(byte[] b, int off, int len) => -1; public virtual void close() { }
        public global::System.IO.Stream ToStream() => null;
    }
    public partial class OutputStream : java.lang.Object {
        public virtual void write(int b) { } public virtual void write(byte[] b, int off, int len) { } public virtual void flush() { } public virtual void close() { }
        public global::System.IO.Stream ToStream() => null;
    }
}
namespace java.nio.charset {
    public partial class Charset { public string name() => null; }
}
