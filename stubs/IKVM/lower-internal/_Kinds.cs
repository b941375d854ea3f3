// Stand-in for the ikvm.@internal package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace ikvm.@internal {
    public abstract partial class AnnotationAttributeBase : global::System.Attribute { }
    public partial class CallerID { }
    public partial class ClassLiteral<T1> { }
    public partial class Runtime { }
    public partial class Serialization { }
}
