/*
 * Pairs one optimization element with a list of its violations, both taken from the constructor.
 * GetViolations returns the list; nothing here reads the element back.
 */
using System;
using System.Runtime.CompilerServices;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Violations {
    [global::IKVM.Attributes.SourceFile(null)]
    public sealed class ElementViolations : global::java.lang.Object
    {
        private global::com.draravan.jopt.member.unit.IOptimizationElement element;

        /// <summary>
        /// The signature marks this as a list of IViolation. The constructor stores the caller's
        /// reference without copying it.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        private global::java.util.List violations;

        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        public global::java.util.List GetViolations()
        {
            // Returns the stored instance itself, so callers can change the violations held here.
            return violations;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
        public ElementViolations(global::com.draravan.jopt.member.unit.IOptimizationElement ioe, global::java.util.List l)
        {
            // Neither argument is checked, so null is stored as given.
            this.element = ioe;
            this.violations = l;
        }
    }
}
