/*
 * Declares a zone code whose whole contract is reporting whether it is valid.
 */
using IKVM.Attributes;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.workinghour.zone {
[SourceFile(null)]

public interface IZoneCode

{
    bool isValid();

}

} // com.draravan.jopt.member.unit.condition.workinghour.zone

#pragma warning restore 1591
