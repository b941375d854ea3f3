/*
 * Models a cargo area given by length and width, and optionally height, inherited from Dimensions.
 * It measures how well a given good uses that area. calculateMaxTotalLoadingCapacity gives the
 * floor area in a chosen length unit. calculateLoadingCapacityFactor divides that area by the
 * count the good reports for how many of itself fit into this space. The overloads without a unit
 * use metres, so their area is in square metres.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace com.draravan.jopt.member.unit.pnd.util
{
	[SourceFile(null)]
	[Implements(new string[]{"com.draravan.jopt.member.unit.pnd.util.ICargoSpace"})]
	public class CargoSpace : com.draravan.jopt.member.unit.pnd.util.Dimensions, com.draravan.jopt.member.unit.pnd.util.ICargoSpace, com.draravan.jopt.member.unit.pnd.util.IDimensioned
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)Ljava/util/Optional<Ljava/lang/Double;>;")]
		public virtual global::java.util.Optional calculateLoadingCapacityFactor(com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg, global::javax.measure.Unit u)
		{
			double c;
			// A count of zero, meaning the good does not fit even once, returns an empty Optional
			// instead of dividing by zero.
			if ((c = (double)((double)icsg.calculateMaxIndividualLoading(this))) == (0f))
			{
				return global::java.util.Optional.empty();
			}
			double e = (double)calculateMaxTotalLoadingCapacity(u);
			double f = (double)((double)e / (double)c);
			return global::java.util.Optional.of((object)global::java.lang.Double.valueOf(f));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)D")]
		public virtual double calculateMaxTotalLoadingCapacity(global::javax.measure.Unit u)
		{
			double c = (double)getLength().to(u).getValue().doubleValue();
			double d = (double)getWidth().to(u).getValue().doubleValue();
			return (double)((double)c * (double)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public CargoSpace(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2, global::javax.measure.Quantity q3)
			: base(q1, q2, q3)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public CargoSpace(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2)
			: base(q1, q2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;)Ljava/util/Optional<Ljava/lang/Double;>;")]
		public virtual global::java.util.Optional calculateLoadingCapacityFactor(com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg)
		{
			return calculateLoadingCapacityFactor(icsg, tec.units.ri.unit.Units.METRE);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double calculateMaxTotalLoadingCapacity()
		{
			return calculateMaxTotalLoadingCapacity(tec.units.ri.unit.Units.METRE);
		}
	}
}
