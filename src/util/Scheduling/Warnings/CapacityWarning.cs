/*
 * Records a capacity value for a resource at a point in time as a warning event carrying the
 * CapacityProblemWarning code. The constructor stores the three values, the getters hand them
 * back, and toString formats them into the description. The fields are internal rather than
 * private so the NegativeIntersection subclass can build its own text from them.
 */
using java.lang;
using java.time;
using com.draravan.jopt.util.Support;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.Scheduling.Warnings {

[IKVM.Attributes.SourceFile(null)]
[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
public class CapacityWarning : Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent
{
    // The constructor sets all three fields, and no member of this class or its subclass writes
    // them afterwards.
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final)]
    internal com.draravan.jopt.member.unit.resource.IResource resource;
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final)]
    internal ZonedDateTime timestamp;
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final)]
    internal Integer capacity;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string toString()
    {
        // The text calls the capacity negative whatever value was stored; the resource and the
        // boxed Integer are appended as objects, so a null one prints as null.
        return new StringBuilder("CapacityWarning: on ").append(EntityAssessmentCollector.FormatDay(this.timestamp)).append(" looks like hotspot: capacity for ").append((object) this.resource).append(" is negative: ").append((object) this.capacity).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CapacityWarning(com.draravan.jopt.member.unit.resource.IResource iResource, ZonedDateTime zdt, Integer integer)
    {
        this.resource = iResource;
        this.timestamp = zdt;
        this.capacity = integer;
    }

    public com.draravan.jopt.member.unit.resource.IResource GetResource()
    {
        return this.resource;
    }

    public ZonedDateTime GetTimestamp()
    {
        return this.timestamp;
    }

    public Integer GetCapacity()
    {
        return this.capacity;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getDescription()
    {
        return this.toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode()
    {
        return com.draravan.jopt.framework.codedefinition.WarningCode.CapacityProblemWarning;
    }
}

}
