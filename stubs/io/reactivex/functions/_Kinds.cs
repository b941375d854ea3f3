// Stand-in for the io.reactivex.functions package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace io.reactivex.functions {
    public partial interface BiFunction { }
    public partial interface Consumer { }
}
