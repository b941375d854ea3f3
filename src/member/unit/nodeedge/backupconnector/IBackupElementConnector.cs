/*
 * Declares a serializable fallback for values between elements. It gives a length Quantity
 * computed from two groups of one string and two doubles plus an IResource. It also gives a
 * Duration computed from two strings, a double and an IResource. A flag reports whether that
 * duration is recalculated.
 */
using com.draravan.jopt.member.unit.resource;
using ikvm.@internal;
using java.time;
using javax.measure;
using javax.measure.quantity;
using java.io;
using java.util;
using System;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.nodeedge.backupconnector
{
    [SourceFile(default)]
    [Implements(new string[] { "java.io.Serializable" })]
    public interface IBackupElementConnector : java.io.Serializable.__Interface
    {
        // Parameters come as two groups of a string followed by two doubles, one group per
        // element, with the IResource last.
        [Signature("(Ljava/lang/String;DDLjava/lang/String;DDLcom/draravan/jopt/member/unit/resource/IResource;)Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        Quantity getElement2ElementDistance(string s1, double d1, double d2, string s2, double d3, double d4, IResource ir);

        Duration getElement2ElementDuration(String str1, string str2, double d, IResource ir);

        bool isRecalculateElement2ElementDuration();
    }
}
