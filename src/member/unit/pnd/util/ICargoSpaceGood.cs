/*
 * Declares a dimensioned good that computes, as an int, its maximal individual loading in a given
 * ICargoSpace. It is the counterpart of ICargoSpace.calculateLoadingCapacityFactor.
 */
using com.draravan.jopt.member.unit.pnd.capacity.simple;
using ikvm.@internal;
using java.util;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.pnd.util
{
    [SourceFile(default)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.util.IDimensioned" })]
    public interface ICargoSpaceGood : IDimensioned
    {
        int calculateMaxIndividualLoading(ICargoSpace ics);
    }
}
