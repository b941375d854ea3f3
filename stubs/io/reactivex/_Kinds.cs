// Stand-in for the io.reactivex package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace io.reactivex {
    public partial class Observable { }
    public partial interface ObservableSource { }
}
