// Stand-in for the io.reactivex.subjects package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace io.reactivex.subjects {
    public partial class ReplaySubject { }
}
