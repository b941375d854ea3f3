// Stand-in for io.reactivex.functions (RxJava 2): the functional interfaces; our own code.
#pragma warning disable

namespace io.reactivex.functions {
    public partial interface Consumer { void accept(object t); }
    public partial interface BiFunction { object apply(object t1, object t2); }
}
