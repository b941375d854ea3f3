// needs: java.util.function part. The functional-interface members java.util calls, per the contract.
#pragma warning disable

namespace java.util.function {
    public partial interface Consumer { void accept(object o); }
    public partial interface BiConsumer { void accept(object a, object b); }
    public partial interface Predicate { bool test(object o); }
    public partial interface Function { object apply(object o); }
    public partial interface BiFunction { object apply(object a, object b); }
    public partial interface Supplier { object get(); }
    public partial interface ToIntFunction { int applyAsInt(object o); }
    public partial interface ToLongFunction { long applyAsLong(object o); }
    public partial interface ToDoubleFunction { double applyAsDouble(object o); }
    public partial interface IntConsumer { void accept(int i); }
}
