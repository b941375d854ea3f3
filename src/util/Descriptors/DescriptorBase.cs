/*
 * Abstract base class that implements ILabeledCounter. Each subclass must supply an integer id and
 * a name, and the base adds no state or logic of its own.
 */
using System;
using System.Runtime.CompilerServices;


namespace com.draravan.jopt.util.Descriptors {
    [global::IKVM.Attributes.SourceFile(null)]
    public abstract class DescriptorBase : global::java.lang.Object, ILabeledCounter
    {
        /// <summary>
        /// Both abstract members are hidden from Java reflection, stack walks and stack traces.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract int Id();

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract string GetName();

        /// <summary>
        /// Empty and parameterless, so subclasses only need to call it implicitly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DescriptorBase()
        {
        }
    }
}
