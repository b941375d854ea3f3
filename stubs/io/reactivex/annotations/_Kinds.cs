// Stand-in for the io.reactivex.annotations package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace io.reactivex.annotations {
    public partial class BackpressureKind {
        /// <summary>
        /// No constants, unlike RxJava's.
        /// </summary>
        public enum __Enum { }
    }
    public partial interface BackpressureSupport { }
    public partial interface CheckReturnValue { }
    public partial interface SchedulerSupport { }
}
