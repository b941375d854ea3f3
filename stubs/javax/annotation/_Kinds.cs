// Stand-in for the javax.annotation package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace javax.annotation {
    public sealed partial class CheckReturnValueAttribute : global::System.Attribute { }
    public sealed partial class NullableAttribute : global::System.Attribute { }
    public sealed partial class ParametersAreNonnullByDefaultAttribute : global::System.Attribute { }
}
