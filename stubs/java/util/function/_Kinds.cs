// Stand-in for the java.util.function package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.util.function {
    public partial interface BiConsumer {
        public static partial class __DefaultMethods { }
    }
    public partial interface BiFunction {
        public static partial class __DefaultMethods { }
    }
    public partial interface BiPredicate {
        public static partial class __DefaultMethods { }
    }
    public partial interface BinaryOperator { }
    public partial interface Consumer {
        public static partial class DIM { }
        public static partial class __DefaultMethods { }
    }
    public partial interface DoubleBinaryOperator { }
    public partial interface Function {
        public static partial class __DefaultMethods { }
    }
    public partial interface IntConsumer {
        public static partial class __DefaultMethods { }
    }
    public partial interface IntFunction { }
    public partial interface IntPredicate {
        public static partial class __DefaultMethods { }
    }
    public partial interface ObjDoubleConsumer { }
    public partial interface Predicate {
        public static partial class DIM { }
        public static partial class __DefaultMethods { }
    }
    public partial interface Supplier { }
    public partial interface ToDoubleFunction { }
    public partial interface ToIntFunction { }
    public partial interface ToLongFunction { }
    public partial interface UnaryOperator { }
}
