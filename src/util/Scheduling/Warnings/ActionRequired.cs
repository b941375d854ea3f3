/*
 * Reports that a node needs action because of either a constraint or a violation, exposed through
 * the info and warning event interfaces. Each constructor fills one of the two causes and sets the
 * other to null, and toString relies on that to pick the cause text; getDescription returns the
 * same string. Both getDescription and getCode are virtual, so a subclass can replace them.
 */
using java.lang;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.Scheduling.Warnings {

[IKVM.Attributes.SourceFile(null)]
[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
public class ActionRequired : Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent
{
    private com.draravan.jopt.member.unit.node.INode node;
    private com.draravan.jopt.member.unit.condition.IConstraint constraint;
    // Null when built from a constraint; the violation constructor nulls the constraint field
    // instead.
    private com.draravan.jopt.member.unit.violation.IViolation violation;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ActionRequired(com.draravan.jopt.member.unit.node.INode iNode, com.draravan.jopt.member.unit.condition.IConstraint iConstraint)
    {
        this.node = iNode;
        this.constraint = iConstraint;
        this.violation = (com.draravan.jopt.member.unit.violation.IViolation) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ActionRequired(com.draravan.jopt.member.unit.node.INode iNode, com.draravan.jopt.member.unit.violation.IViolation iViolation)
    {
        this.node = iNode;
        this.constraint = (com.draravan.jopt.member.unit.condition.IConstraint) null;
        this.violation = iViolation;
    }

    public com.draravan.jopt.member.unit.node.INode GetNode()
    {
        return this.node;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string toString()
    {
        // The constraint is used when it is set, otherwise the violation's own text. For example,
        // an instance built from a violation has a null constraint, so the violation's toString
        // supplies the text after the node id.
        string str = this.constraint == null ? (string) this.violation.toString() : Object.instancehelper_toString(this.constraint);
        return new StringBuilder("Action Required on node: ").append(this.node.getId()).append(", constraint: ").append(str).toString();
    }

    private com.draravan.jopt.member.unit.condition.IConstraint GetConstraint()
    {
        return this.constraint;
    }

    private com.draravan.jopt.member.unit.violation.IViolation GetViolation()
    {
        return this.violation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getDescription()
    {
        return this.toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode()
    {
        return com.draravan.jopt.framework.codedefinition.WarningCode.CannotVisitNodeWarning;
    }
}

}
