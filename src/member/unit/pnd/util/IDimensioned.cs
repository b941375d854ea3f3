/*
 * Declares length, width and height, each as a Quantity of Length. Length and width are returned
 * directly, while height is returned as an Optional, so an item can lack a height.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using javax.measure;
using java.util;

namespace com.draravan.jopt.member.unit.pnd.util
{
    [SourceFile(default)]
    public interface IDimensioned
    {
        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        Quantity getLength();

        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        Quantity getWidth();

        [Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
        Optional getHeight();
    }
}
