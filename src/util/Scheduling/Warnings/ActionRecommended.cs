/*
 * Wraps one node as an info and warning event whose text says the node cannot be visited, followed
 * by the node's duty hours. getDescription simply returns toString and getCode returns
 * CannotVisitNodeWarning, so a caller gets the same text and code through either interface.
 */
using java.lang;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.Scheduling.Warnings {

[IKVM.Attributes.SourceFile(null)]
[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
public sealed class ActionRecommended : Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent
{
    private com.draravan.jopt.member.unit.node.INode node;

    // Builds the text from the node's id and duty hours on every call, so it shows the node's
    // current values; a null node makes the call throw.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override string toString()
    {
        return new StringBuilder("Action Recommended: on node  ").append(this.node.getId()).append(" can not be visited: ").append((object) this.node.getDutyHours()).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ActionRecommended(com.draravan.jopt.member.unit.node.INode iNode)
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
