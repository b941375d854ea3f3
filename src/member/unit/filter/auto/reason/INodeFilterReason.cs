/*
 * Declares a reason for filtering a node. It points to the optimization element and carries a
 * settable quotient, a description, extra info text and a protected flag, which can be set here
 * but has no clearing method.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto.reason;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.filter.auto.reason {
[SourceFile(null)]

public interface INodeFilterReason

{
    IOptimizationElement getNode();

    void setQuotient(double quotient);

    string getDescription();

    double getQuotient();

    bool isProtected();

    void setExtraInfo(string extraInfo);

    void setProtected();

}

} // com.draravan.jopt.member.unit.filter.auto.reason

#pragma warning restore 1591
