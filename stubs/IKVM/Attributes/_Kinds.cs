// Stand-in for the IKVM.Attributes package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace IKVM.Attributes {
    public sealed partial class EnclosingMethodAttribute : global::System.Attribute { }
    public sealed partial class HideFromJavaAttribute : global::System.Attribute { }
    [global::System.Flags] public enum HideFromJavaFlags { }
    public sealed partial class ImplementsAttribute : global::System.Attribute { }
    public sealed partial class InnerClassAttribute : global::System.Attribute { }
    public sealed partial class LineNumberTableAttribute : global::System.Attribute { }
    [global::System.Flags] public enum Modifiers { }
    public sealed partial class ModifiersAttribute : global::System.Attribute { }
    public sealed partial class NameSigAttribute : global::System.Attribute { }
    public sealed partial class RemappedClassAttribute : global::System.Attribute { }
    public sealed partial class SignatureAttribute : global::System.Attribute { }
    public sealed partial class SourceFileAttribute : global::System.Attribute { }
    public sealed partial class ThrowsAttribute : global::System.Attribute { }
}
