/*
 * Extends the capacity warning with a node, putting the node's id ahead of the inherited day,
 * resource and capacity text and reporting NegativeOpeningHoursIntersectionWarning instead of the
 * capacity code. The base constructor stores resource, timestamp and capacity before the node is
 * set. Both overrides are sealed, and getDescription still returns toString, so it yields this
 * class's text.
 */
using java.lang;
using java.time;
using com.draravan.jopt.util.Support;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.Scheduling.Warnings {

[IKVM.Attributes.SourceFile(null)]
public sealed class NegativeIntersection : CapacityWarning
{
    private com.draravan.jopt.member.unit.node.INode node;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override string toString()
    {
        // Reads the base class's internal fields directly, so renaming them or making them private
        // in CapacityWarning breaks this text.
        return new StringBuilder("NegativeIntersection: with node ").append(this.node.getId()).append(", ").append(EntityAssessmentCollector.FormatDay(this.timestamp)).append(" looks like hotspot: capacity for ").append((object) this.resource).append(" is negative: ").append((object) this.capacity).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public NegativeIntersection(com.draravan.jopt.member.unit.node.INode iNode, com.draravan.jopt.member.unit.resource.IResource iResource, ZonedDateTime zdt, Integer integer)
        : base(iResource, zdt, integer)
    {
        this.node = iNode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override com.draravan.jopt.framework.codedefinition.IInfoCode getCode()
    {
        return com.draravan.jopt.framework.codedefinition.WarningCode.NegativeOpeningHoursIntersectionWarning;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override string getDescription()
    {
        return this.toString();
    }
}

}
