/*
 * Declares a dimensioned cargo space. For a given ICargoSpaceGood it computes an optional loading
 * capacity factor, and it computes a maximal total loading capacity as a double. Each computation
 * has one overload that takes a length Unit and one that does not. The Optional holds a Double and
 * may be empty.
 */
using ikvm.@internal;
using javax.measure;
using java.util;
using System;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.pnd.util
{
    [SourceFile(default)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.util.IDimensioned" })]
    public interface ICargoSpace : IDimensioned
    {
        [Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)Ljava/util/Optional<Ljava/lang/Double;>;")]
        Optional calculateLoadingCapacityFactor(ICargoSpaceGood icsg, Unit u);

        [Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;)Ljava/util/Optional<Ljava/lang/Double;>;")]
        Optional calculateLoadingCapacityFactor(ICargoSpaceGood icsg);

        double calculateMaxTotalLoadingCapacity();

        [Signature("(Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)D")]
        double calculateMaxTotalLoadingCapacity(Unit u);
    }
}
