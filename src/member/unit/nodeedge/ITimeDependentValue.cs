/*
 * Declares a lookup of a value at a LocalDateTime, returned as an optional double or an optional
 * long, either of which may be empty.
 */
using SourceFile = IKVM.Attributes.SourceFileAttribute;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [SourceFile(default)]
    public interface ITimeDependentValue
    {
        java.util.OptionalDouble GetDoubleAt(java.time.LocalDateTime ldt);

        java.util.OptionalLong GetLongAt(java.time.LocalDateTime ldt);
    }
}
