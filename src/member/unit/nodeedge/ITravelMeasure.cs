/*
 * Declares a travel measure made of a distance, typed Quantity of Length by its Signature
 * attribute, and a java.time Duration.
 */
using java.time;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using javax.measure;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [SourceFile(default)]
    public interface ITravelMeasure
    {
        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        Quantity GetDistance();

        Duration GetDuration();
    }
}
