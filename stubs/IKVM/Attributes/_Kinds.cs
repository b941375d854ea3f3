// Stand-in for the IKVM.Attributes package (IKVM's metadata attributes), our own code on .NET.
#pragma warning disable
using System;

namespace IKVM.Attributes {
    // Java access flags as the class file encodes them.
    [Flags] public enum Modifiers : ushort {
        Public = 0x0001, Private = 0x0002, Protected = 0x0004, Static = 0x0008, Final = 0x0010,
        Super = 0x0020, Volatile = 0x0040, Bridge = 0x0040, Transient = 0x0080, Abstract = 0x0400,
        Synthetic = 0x1000, Enum = 0x4000
    }

    [Flags] public enum HideFromJavaFlags { None = 0, Reflection = 1, StackWalk = 2, StackTrace = 4, All = 7 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class ModifiersAttribute : Attribute {
        public ModifiersAttribute(Modifiers modifiers) { Modifiers = modifiers; }
        public Modifiers Modifiers { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class HideFromJavaAttribute : Attribute {
        public HideFromJavaAttribute() : this(HideFromJavaFlags.All) { }
        public HideFromJavaAttribute(HideFromJavaFlags flags) { Flags = flags; }
        public HideFromJavaFlags Flags { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class SignatureAttribute : Attribute {
        public SignatureAttribute(string signature) { Signature = signature; }
        public string Signature { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class SourceFileAttribute : Attribute {
        public SourceFileAttribute(string file) { SourceFile = file; }
        public string SourceFile { get; }
    }

    // Line numbers either as one line or as IKVM's encoded table.
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class LineNumberTableAttribute : Attribute {
        public LineNumberTableAttribute(ushort line) { Line = line; }
        public LineNumberTableAttribute(byte[] table) { Table = table; }
        public int Line { get; } = -1;
        public byte[] Table { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class ImplementsAttribute : Attribute {
        public ImplementsAttribute(string[] interfaces) { Interfaces = interfaces ?? new string[0]; }
        public string[] Interfaces { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class ThrowsAttribute : Attribute {
        public ThrowsAttribute(string[] classes) { Classes = classes ?? new string[0]; }
        public string[] Classes { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class InnerClassAttribute : Attribute {
        public InnerClassAttribute(string innerClassName, Modifiers modifiers) { InnerClassName = innerClassName; Modifiers = modifiers; }
        public string InnerClassName { get; }
        public Modifiers Modifiers { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class EnclosingMethodAttribute : Attribute {
        public EnclosingMethodAttribute(string className, string methodName, string signature) { ClassName = className; MethodName = methodName; Signature = signature; }
        public string ClassName { get; }
        public string MethodName { get; }
        public string Signature { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class NameSigAttribute : Attribute {
        public NameSigAttribute(string name, string sig) { Name = name; Sig = sig; }
        public string Name { get; }
        public string Sig { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class RemappedClassAttribute : Attribute {
        public RemappedClassAttribute(Type remappedType) { RemappedType = remappedType; }
        public Type RemappedType { get; }
    }
}
