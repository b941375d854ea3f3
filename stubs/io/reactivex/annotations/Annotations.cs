// Stand-in for io.reactivex.annotations (RxJava 2): members of the annotation types whose attribute classes are in src; our own code.
#pragma warning disable

namespace io.reactivex.annotations {
    public partial interface BackpressureSupport { BackpressureKind value(); }
    public partial interface SchedulerSupport { string value(); }
}
