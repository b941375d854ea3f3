/*
 * Base class storing length, width and an optional height. Each is converted from the given
 * Quantity into millimetres and kept as a double. Getters rebuild fresh millimetre quantities from
 * the stored numbers on each call. CargoSpace and CargoSpaceGood extend it, and both rely on its
 * millimetre getters for their fit calculations.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace com.draravan.jopt.member.unit.pnd.util
{
	[SourceFile(null)]
	public class Dimensions : global::java.lang.Object, IDimensioned
	{
		/// <summary>
		/// True only after the three-size constructor. getHeight uses it to decide between a value
		/// and an empty Optional.
		/// </summary>
		[Modifiers(Modifiers.Final)]
		internal bool hasHeight;

		private double length;

		/// <summary>
		/// Left at 0 by the two-size constructor; it is never exposed in that case because
		/// hasHeight is false.
		/// </summary>
		private double height;

		private double width;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public Dimensions(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2, global::javax.measure.Quantity q3)
		{
			// Converting first means the positivity check applies to millimetre values, whatever
			// unit the caller used. For example, 0.5 m is stored as 500.
			length = (double)q1.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			width = (double)q2.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			height = (double)q3.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			// Any zero or negative size throws IllegalStateException, so every stored size is
			// positive.
			if ((length) <= (0f) || (width) <= (0f) || (height) <= (0f))
			{
				string d = "All Dimenesion must be greater than zero.";
				throw new global::java.lang.IllegalStateException(d);
			}
			hasHeight = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public Dimensions(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2)
		{
			// Two-size form: no height is taken or checked, and hasHeight stays false.
			length = (double)q1.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			width = (double)q2.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			if ((length) <= (0f) || (width) <= (0f))
			{
				string d = "All Dimenesion must be greater than zero.";
				throw new global::java.lang.IllegalStateException(d);
			}
			hasHeight = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual global::javax.measure.Quantity getLength()
		{
			// Each call builds a new quantity in millimetres. Callers converting to another unit
			// go through this millimetre value.
			return tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)global::java.lang.Double.valueOf(length)), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual global::javax.measure.Quantity getWidth()
		{
			return tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)global::java.lang.Double.valueOf(width)), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public virtual global::java.util.Optional getHeight()
		{
			// Returns empty for shapes made without height, so callers must check isPresent before
			// calling get.
			if (hasHeight)
			{
				return global::java.util.Optional.of((object)tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)global::java.lang.Double.valueOf(height)), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)));
			}
			return global::java.util.Optional.empty();
		}
	}
}
