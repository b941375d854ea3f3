// Stand-in for the org.apache.commons.math3.exception package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.math3.exception {
    public partial class InsufficientDataException : global::System.Exception { }
    public partial class NotPositiveException : global::System.Exception { }
}
