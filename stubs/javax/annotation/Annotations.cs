// Stand-in for the jsr305 annotations javax.annotation.Nullable, CheckReturnValue and ParametersAreNonnullByDefault (a Java
// library as IKVM shows it), our own code: attributes that carry no behaviour, in the plain form and IKVM's definition-array
// form ([Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]). The global alias below settles `[Nullable]`
// for the whole build in files that import both javax.annotation and System.Runtime.CompilerServices (whose
// NullableAttribute is reserved for the compiler).
global using NullableAttribute = javax.annotation.NullableAttribute;

namespace javax.annotation {
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed partial class NullableAttribute : global::System.Attribute {
        public NullableAttribute() { }
        public NullableAttribute(object[] definition) { }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed partial class CheckReturnValueAttribute : global::System.Attribute {
        public CheckReturnValueAttribute() { }
        public CheckReturnValueAttribute(object[] definition) { }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed partial class ParametersAreNonnullByDefaultAttribute : global::System.Attribute {
        public ParametersAreNonnullByDefaultAttribute() { }
        public ParametersAreNonnullByDefaultAttribute(object[] definition) { }
    }
}
