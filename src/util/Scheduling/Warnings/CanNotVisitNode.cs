/*
 * Wraps one node as an info and warning event stating that the node cannot be visited, with its
 * duty hours appended to the text. It matches ActionRecommended except that its constructor is
 * public and its text starts with the class name; getDescription returns toString and getCode
 * returns CannotVisitNodeWarning.
 */
using java.lang;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.Scheduling.Warnings {

[IKVM.Attributes.SourceFile(null)]
[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
public sealed class CanNotVisitNode : Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent
{
    private com.draravan.jopt.member.unit.node.INode node;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override string toString()
    {
        // Duty hours are appended as an object, so their own string form decides the output; the
        // node is read on each call, not at construction.
        return new StringBuilder("CanNotVisitNode: on node  ").append(this.node.getId()).append(" can not be visited: ").append((object) this.node.getDutyHours()).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CanNotVisitNode(com.draravan.jopt.member.unit.node.INode iNode)
    {
        this.node = iNode;
    }

    private com.draravan.jopt.member.unit.node.INode GetNode()
    {
        return this.node;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string getDescription()
    {
        return this.toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public com.draravan.jopt.framework.codedefinition.IInfoCode getCode()
    {
        return com.draravan.jopt.framework.codedefinition.WarningCode.CannotVisitNodeWarning;
    }
}

}
