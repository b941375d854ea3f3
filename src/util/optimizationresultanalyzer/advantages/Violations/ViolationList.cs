/*
 * Wraps a list of violations that has no element attached. The constructor stores the given list
 * reference without copying it or checking for null, and GetViolations returns that same instance.
 */
using System;
using System.Runtime.CompilerServices;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations {
    [global::IKVM.Attributes.SourceFile(null)]
    public sealed class ViolationList : global::java.lang.Object
    {
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        private global::java.util.List violations;

        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        public global::java.util.List GetViolations()
        {
            // Anyone holding this instance sees any change made to the returned list.
            return violations;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
        public ViolationList(global::java.util.List l)
        {
            this.violations = l;
        }
    }
}
