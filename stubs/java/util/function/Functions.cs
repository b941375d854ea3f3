// Stand-in for the java.util.function interfaces (Java class library), our own code on .NET.
// Java's default methods are C# default interface methods; the IKVM shapes the callers use
// (__DefaultMethods, DIM, *_impl* statics) all lead to __DefaultMethods.
using System;

namespace java.util.function {
    public partial interface Function {
        object apply(object t);
        Function compose(Function before) => __DefaultMethods.compose(this, before);
        Function andThen(Function after) => __DefaultMethods.andThen(this, after);
        static Function identity() => new Lambda.Fun(t => t);
        static Function andThen_impl1(Function f, Function after) => __DefaultMethods.andThen(f, after);
        static Function compose_impl1(Function f, Function before) => __DefaultMethods.compose(f, before);
        public static partial class __DefaultMethods {
            public static Function andThen(Function f, Function after) { Lambda.Req(after); return new Lambda.Fun(t => after.apply(f.apply(t))); }
            public static Function compose(Function f, Function before) { Lambda.Req(before); return new Lambda.Fun(t => f.apply(before.apply(t))); }
        }
    }

    public partial interface UnaryOperator : Function { }

    public partial interface BiFunction {
        object apply(object t, object u);
        public static partial class __DefaultMethods {
            public static BiFunction andThen(BiFunction f, Function after) { Lambda.Req(after); return new Lambda.BiFun((t, u) => after.apply(f.apply(t, u))); }
        }
    }

    public partial interface BinaryOperator : BiFunction { }

    public partial interface Consumer {
        void accept(object t);
        Consumer andThen(Consumer after) => __DefaultMethods.andThen(this, after);
        public static partial class __DefaultMethods {
            public static Consumer andThen(Consumer c, Consumer after) { Lambda.Req(after); return new Lambda.Cons(t => { c.accept(t); after.accept(t); }); }
        }
        public static partial class DIM {
            public static Consumer andThen(Consumer c, Consumer after) => __DefaultMethods.andThen(c, after);
        }
    }

    public partial interface BiConsumer {
        void accept(object t, object u);
        public static partial class __DefaultMethods {
            public static BiConsumer andThen(BiConsumer c, BiConsumer after) { Lambda.Req(after); return new Lambda.BiCons((t, u) => { c.accept(t, u); after.accept(t, u); }); }
        }
    }

    public partial interface IntConsumer {
        void accept(int value);
        public static partial class __DefaultMethods {
            public static IntConsumer andThen(IntConsumer c, IntConsumer after) { Lambda.Req(after); return new Lambda.IntCons(v => { c.accept(v); after.accept(v); }); }
        }
    }

    public partial interface Predicate {
        bool test(object t);
        Predicate @and(Predicate other) => __DefaultMethods.@and(this, other);
        Predicate @or(Predicate other) => __DefaultMethods.@or(this, other);
        Predicate negate() => __DefaultMethods.negate(this);
        static Predicate and_impl2(Predicate p, Predicate other) => __DefaultMethods.@and(p, other);
        static Predicate or_impl2(Predicate p, Predicate other) => __DefaultMethods.@or(p, other);
        static Predicate negate_impl0(Predicate p) => __DefaultMethods.negate(p);
        public static partial class __DefaultMethods {
            public static Predicate @and(Predicate p, Predicate other) { Lambda.Req(other); return new Lambda.Pred(t => p.test(t) && other.test(t)); }
            public static Predicate @or(Predicate p, Predicate other) { Lambda.Req(other); return new Lambda.Pred(t => p.test(t) || other.test(t)); }
            public static Predicate negate(Predicate p) => new Lambda.Pred(t => !p.test(t));
        }
        public static partial class DIM {
            public static Predicate @and(Predicate p, Predicate other) => __DefaultMethods.@and(p, other);
            public static Predicate @or(Predicate p, Predicate other) => __DefaultMethods.@or(p, other);
            public static Predicate negate(Predicate p) => __DefaultMethods.negate(p);
        }
    }

    public partial interface BiPredicate {
        bool test(object t, object u);
        BiPredicate @and(BiPredicate other) => __DefaultMethods.@and(this, other);
        BiPredicate @or(BiPredicate other) => __DefaultMethods.@or(this, other);
        public static partial class __DefaultMethods {
            public static BiPredicate @and(BiPredicate p, BiPredicate other) { Lambda.Req(other); return new Lambda.BiPred((t, u) => p.test(t, u) && other.test(t, u)); }
            public static BiPredicate @or(BiPredicate p, BiPredicate other) { Lambda.Req(other); return new Lambda.BiPred((t, u) => p.test(t, u) || other.test(t, u)); }
            public static BiPredicate negate(BiPredicate p) => new Lambda.BiPred((t, u) => !p.test(t, u));
        }
    }

    public partial interface IntPredicate {
        bool test(int value);
        public static partial class __DefaultMethods {
            public static IntPredicate @and(IntPredicate p, IntPredicate other) { Lambda.Req(other); return new Lambda.IntPred(v => p.test(v) && other.test(v)); }
            public static IntPredicate @or(IntPredicate p, IntPredicate other) { Lambda.Req(other); return new Lambda.IntPred(v => p.test(v) || other.test(v)); }
            public static IntPredicate negate(IntPredicate p) => new Lambda.IntPred(v => !p.test(v));
        }
    }

    public partial interface Supplier { object get(); }
    public partial interface IntFunction { object apply(int value); }
    public partial interface ToIntFunction { int applyAsInt(object t); }
    public partial interface ToLongFunction { long applyAsLong(object t); }
    public partial interface ToDoubleFunction { double applyAsDouble(object t); }
    public partial interface DoubleBinaryOperator { double applyAsDouble(double left, double right); }
    public partial interface ObjDoubleConsumer { void accept(object t, double value); }

    // The objects the default methods (and the stream part) return, over .NET delegates.
    internal static class Lambda {
        internal static void Req(object o) { if (o == null) throw new java.lang.NullPointerException(); }
        /// <summary>
        /// Every function made here is also a UnaryOperator, and every BiFun a BinaryOperator, so
        /// type tests on results such as identity() succeed where Java's would fail.
        /// </summary>
        internal sealed class Fun(Func<object, object> f) : UnaryOperator { public object apply(object t) => f(t); }
        internal sealed class BiFun(Func<object, object, object> f) : BinaryOperator { public object apply(object t, object u) => f(t, u); }
        internal sealed class Cons(Action<object> f) : Consumer { public void accept(object t) => f(t); }
        internal sealed class BiCons(Action<object, object> f) : BiConsumer { public void accept(object t, object u) => f(t, u); }
        internal sealed class IntCons(Action<int> f) : IntConsumer { public void accept(int v) => f(v); }
        internal sealed class Pred(Func<object, bool> f) : Predicate { public bool test(object t) => f(t); }
        internal sealed class BiPred(Func<object, object, bool> f) : BiPredicate { public bool test(object t, object u) => f(t, u); }
        internal sealed class IntPred(Func<int, bool> f) : IntPredicate { public bool test(int v) => f(v); }
        internal sealed class Sup(Func<object> f) : Supplier { public object get() => f(); }
    }
}
