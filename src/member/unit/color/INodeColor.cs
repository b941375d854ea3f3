/*
 * Declares a serializable node color that is readable both as an int code and as a string id.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.color {

[Implements(new string[] { "java.io.Serializable" })]
[SourceFile(null)]

public interface INodeColor : 

    global::java.io.Serializable.__Interface
{
    int getNodeColorCode();

    string getNodeColorId();

}

} // com.draravan.jopt.member.unit.color

#pragma warning restore 1591
