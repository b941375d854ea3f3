// Stand-in for java.util.stream.BaseStream, Stream, IntStream, LongStream and DoubleStream (Java class library),
// our own code on .NET: lazy, sequential pipelines over .NET enumeration (parallel() returns the same stream).
// StreamSupport.stream(IEnumerable) is the entry point the collections use for stream(); elements are the raw objects.
// Other parts that must walk a Stream (e.g. a Guava Streams.zip) can enumerate it: every Stream made here is an IEnumerable<object>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using java.util.function;

namespace java.util.stream {
    public partial interface BaseStream { BaseStream parallel(); }

    public partial interface Stream : BaseStream {
        Stream filter(Predicate p);
        Stream map(Function f);
        IntStream mapToInt(ToIntFunction f);
        LongStream mapToLong(ToLongFunction f);
        DoubleStream mapToDouble(ToDoubleFunction f);
        Stream flatMap(Function f);
        Stream distinct();
        Stream sorted();
        Stream sorted(Comparator c);
        Stream limit(long n);
        Stream skip(long n);
        void forEach(Consumer c);
        object collect(Collector c);
        Optional reduce(BinaryOperator op);
        Optional min(Comparator c);
        Optional max(Comparator c);
        long count();
        bool anyMatch(Predicate p);
        bool allMatch(Predicate p);
        bool noneMatch(Predicate p);
        Optional findFirst();
        Optional findAny();
        object[] toArray(IntFunction generator);
        static Stream of(params object[] values) => new ObjPipe(values);
        static Stream empty() => new ObjPipe(Array.Empty<object>());
        static Stream concat(Stream a, Stream b) => new ObjPipe(ObjPipe.Items(a).Concat(ObjPipe.Items(b)));
        static Stream generate(Supplier s) => new ObjPipe(ObjPipe.Generate(s));
    }

    public partial interface IntStream : BaseStream {
        new IntStream parallel();
        BaseStream BaseStream.parallel() => parallel();
        IntStream filter(IntPredicate p);
        Stream mapToObj(IntFunction f);
        Stream boxed();
        void forEach(IntConsumer c);
        bool anyMatch(IntPredicate p);
        OptionalInt findFirst();
        OptionalInt min();
        OptionalInt max();
        int sum();
        static IntStream range(int from, int to) => new IntPipe(Count(from, (long)to - 1));
        static IntStream rangeClosed(int from, int to) => new IntPipe(Count(from, to));
        private static IEnumerable<int> Count(long from, long last) { for (long i = from; i <= last; i++) yield return (int)i; }
    }

    public partial interface LongStream : BaseStream {
        long sum();
    }

    public partial interface DoubleStream : BaseStream {
        double sum();
        OptionalDouble average();
        OptionalDouble max();
        OptionalDouble reduce(DoubleBinaryOperator op);
    }

    public static partial class StreamSupport {
        public static Stream stream(IEnumerable source) => new ObjPipe(source.Cast<object>());
    }

    /// <summary>
    /// Every pipe here can be run again: each terminal call enumerates the source anew and reruns
    /// the lambdas. Java instead throws IllegalStateException once a stream has been operated upon.
    /// </summary>
    internal sealed class ObjPipe(IEnumerable<object> src) : Stream, IEnumerable<object> {
        readonly IEnumerable<object> items = src;
        public IEnumerator<object> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
        internal static IEnumerable<object> Items(Stream s) => ((ObjPipe)s).items;
        internal static IEnumerable<object> Generate(Supplier s) { while (true) yield return s.get(); }
        static IEnumerable<object> Take(IEnumerable<object> s, long n) {
            if (n == 0) yield break;
            long i = 0;
            foreach (var e in s) { yield return e; if (++i == n) yield break; }
        }
        static Comparer<object> Order(Comparator c) => Comparer<object>.Create(c.compare);
        static int Natural(object a, object b) => a is string s && b is string t ? string.CompareOrdinal(s, t) : ((IComparable)a).CompareTo(b);

        public BaseStream parallel() => this;
        public Stream filter(Predicate p) => new ObjPipe(items.Where(p.test));
        public Stream map(Function f) => new ObjPipe(items.Select(f.apply));
        public IntStream mapToInt(ToIntFunction f) => new IntPipe(items.Select(f.applyAsInt));
        public LongStream mapToLong(ToLongFunction f) => new LongPipe(items.Select(f.applyAsLong));
        public DoubleStream mapToDouble(ToDoubleFunction f) => new DoublePipe(items.Select(f.applyAsDouble));
        public Stream flatMap(Function f) => new ObjPipe(items.SelectMany(e => f.apply(e) is { } s ? Items((Stream)s) : Array.Empty<object>()));
        public Stream distinct() => new ObjPipe(items.Distinct(JavaEquality.Instance));
        public Stream sorted() => new ObjPipe(items.OrderBy(e => e, Comparer<object>.Create(Natural)));
        public Stream sorted(Comparator c) => new ObjPipe(items.OrderBy(e => e, Order(c)));
        public Stream limit(long n) => n < 0 ? throw new java.lang.IllegalArgumentException() : new ObjPipe(Take(items, n));
        /// <summary>
        /// This skips at most int.MaxValue elements, as LINQ's Skip counts in int. Java's skip
        /// takes the full long, so a larger n leaves elements here that Java would drop.
        /// </summary>
        public Stream skip(long n) => n < 0 ? throw new java.lang.IllegalArgumentException() : new ObjPipe(items.Skip((int)System.Math.Min(n, int.MaxValue)));
        public void forEach(Consumer c) { foreach (var e in items) c.accept(e); }
        public long count() => items.LongCount();
        public bool anyMatch(Predicate p) => items.Any(p.test);
        public bool allMatch(Predicate p) => items.All(p.test);
        public bool noneMatch(Predicate p) => !items.Any(p.test);
        public Optional findFirst() { foreach (var e in items) return Optional.of(e); return Optional.empty(); }
        public Optional findAny() => findFirst();
        public Optional min(Comparator c) => reduce(new Lambda.BiFun((a, b) => c.compare(a, b) <= 0 ? a : b));
        public Optional max(Comparator c) => reduce(new Lambda.BiFun((a, b) => c.compare(a, b) >= 0 ? a : b));

        public Optional reduce(BinaryOperator op) {
            bool any = false;
            object acc = null;
            foreach (var e in items) { acc = any ? op.apply(acc, e) : e; any = true; }
            return any ? Optional.of(acc) : Optional.empty();
        }

        public object collect(Collector c) {
            var box = c.supplier().get();
            var add = c.accumulator();
            foreach (var e in items) add.accept(box, e);
            return c.finisher().apply(box);
        }

        public object[] toArray(IntFunction generator) {
            var all = items.ToList();
            var array = (object[])generator.apply(all.Count);
            for (int i = 0; i < all.Count; i++) array[i] = all[i];
            return array;
        }
    }

    internal sealed class IntPipe(IEnumerable<int> src) : IntStream {
        public IntStream parallel() => this;
        public IntStream filter(IntPredicate p) => new IntPipe(src.Where(p.test));
        public Stream mapToObj(IntFunction f) => new ObjPipe(src.Select(f.apply));
        public Stream boxed() => new ObjPipe(src.Select(i => (object)java.lang.Integer.valueOf(i)));
        public void forEach(IntConsumer c) { foreach (var i in src) c.accept(i); }
        public bool anyMatch(IntPredicate p) => src.Any(p.test);
        public OptionalInt findFirst() { foreach (var i in src) return OptionalInt.of(i); return OptionalInt.empty(); }
        public OptionalInt min() => Pick((a, b) => Math.Min(a, b));
        public OptionalInt max() => Pick((a, b) => Math.Max(a, b));
        public int sum() { int total = 0; foreach (var i in src) total = unchecked(total + i); return total; }
        OptionalInt Pick(Func<int, int, int> op) {
            using var e = src.GetEnumerator();
            if (!e.MoveNext()) return OptionalInt.empty();
            int acc = e.Current;
            while (e.MoveNext()) acc = op(acc, e.Current);
            return OptionalInt.of(acc);
        }
    }

    internal sealed class LongPipe(IEnumerable<long> src) : LongStream {
        public BaseStream parallel() => this;
        public long sum() { long total = 0; foreach (var i in src) total = unchecked(total + i); return total; }
    }

    internal sealed class DoublePipe(IEnumerable<double> src) : DoubleStream {
        public BaseStream parallel() => this;
        public double sum() => Sum(out _);
        public OptionalDouble average() { double s = Sum(out long n); return n == 0 ? OptionalDouble.empty() : OptionalDouble.of(s / n); }
        public OptionalDouble max() => reduce(new DoubleOp(Math.Max));

        public OptionalDouble reduce(DoubleBinaryOperator op) {
            bool any = false;
            double acc = 0;
            foreach (var d in src) { acc = any ? op.applyAsDouble(acc, d) : d; any = true; }
            return any ? OptionalDouble.of(acc) : OptionalDouble.empty();
        }

        // Compensated (Kahan) sum as the Java 8 library behind IKVM computes DoubleStream.sum/average: the
        // compensation is added at the end, and the plain sum decides when infinities meet.
        double Sum(out long n) {
            double sum = 0, comp = 0, simple = 0;
            n = 0;
            foreach (var d in src) {
                double y = d - comp, t = sum + y;
                comp = (t - sum) - y;
                sum = t;
                simple += d;
                n++;
            }
            double total = sum + comp;
            return double.IsNaN(total) && double.IsInfinity(simple) ? simple : total;
        }

        sealed class DoubleOp(Func<double, double, double> f) : DoubleBinaryOperator { public double applyAsDouble(double a, double b) => f(a, b); }
    }

    // Java equals/hashCode for distinct().
    internal sealed class JavaEquality : IEqualityComparer<object> {
        internal static readonly JavaEquality Instance = new();
        public new bool Equals(object a, object b) => a == null ? b == null : b != null && java.lang.Object.instancehelper_equals(a, b);
        public int GetHashCode(object o) => o == null ? 0 : java.lang.Object.instancehelper_hashCode(o);
    }
}
