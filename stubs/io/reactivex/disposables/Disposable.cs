// Stand-in for io.reactivex.disposables (RxJava 2): Disposable; our own code.
#pragma warning disable

namespace io.reactivex.disposables {
    public partial interface Disposable { void dispose(); }
}
