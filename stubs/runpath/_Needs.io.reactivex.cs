// Stand-in for io.reactivex.subjects (RxJava 2): the subject kinds OptimizationEvents holds. needs: io.reactivex part
#pragma warning disable

namespace io.reactivex.subjects {
    public partial class PublishSubject { }
}
