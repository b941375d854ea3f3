/*
 * Describes a good by length and width, and optionally height. It works out how many copies fit
 * into a cargo space. isLengthOriented decides whether the good must be turned so its long side
 * runs along the space's long side. calculateMaxIndividualLoading uses that result to count a
 * floor grid of copies, then multiplies by a stack count. The stack count applies only when the
 * good is stackable and the space has a height, and it is capped by an optional maxStack set
 * through setMaxStack. All comparisons are made in millimetres.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace com.draravan.jopt.member.unit.pnd.util
{
	[SourceFile(null)]
	[Implements(new string[]{"com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood"})]
	public class CargoSpaceGood : com.draravan.jopt.member.unit.pnd.util.Dimensions, com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood, com.draravan.jopt.member.unit.pnd.util.IDimensioned
	{
		// Set only by the constructors: false for the two-size form, and the given flag for the
		// three-size form. A stackable good therefore always has a height to read.
		[Modifiers(Modifiers.Final)]
		internal bool isStackable;

		// Empty means no stack limit beyond what the space height allows.
		[Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		private global::java.util.Optional maxStack;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLengthOriented(com.draravan.jopt.member.unit.pnd.util.ICargoSpace ics)
		{
			double c = (double)ics.getLength().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double d = (double)ics.getWidth().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double e = (double)getLength().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double f = (double)getWidth().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			int g = 1;
			if ((double)c < (double)d && (double)e > (double)f)
			{
				g = 0;
			}
			if ((double)c > (double)d && (double)e < (double)f)
			{
				g = 0;
			}
			return g != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public CargoSpaceGood(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2)
			: base(q1, q2)
		{
			maxStack = global::java.util.Optional.empty();
			isStackable = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Z)V")]
		public CargoSpaceGood(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2, global::javax.measure.Quantity q3, bool b)
			: base(q1, q2, q3)
		{
			maxStack = global::java.util.Optional.empty();
			isStackable = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMaxStack(int i)
		{
			if ((double)((double)i) <= (double)(0f))
			{
				string c = "MaxStack need to bigger than zero.";
				throw new global::java.lang.IllegalStateException(c);
			}
			maxStack = global::java.util.Optional.of((object)global::java.lang.Integer.valueOf(i));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int calculateMaxIndividualLoading(com.draravan.jopt.member.unit.pnd.util.ICargoSpace ics)
		{
			double c = (double)ics.getLength().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double d = (double)ics.getWidth().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double e = (double)getLength().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			double f = (double)getWidth().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			// When orientations differ, the good's width and length are swapped, so the good's
			// long side is laid along the space's long side.
			if (!isLengthOriented(ics))
			{
				e = (double)getWidth().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
				f = (double)getLength().to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			}
			// Each division is truncated toward zero, giving whole copies per side. Example: space
			// 2000 by 1000 with good 400 by 600 is swapped to 600 by 400. That gives 3 along and 2
			// across, which is 6 per layer.
			int g = (int)(ByteCodeHelper.d2i(c / e));
			int h = (int)(ByteCodeHelper.d2i(d / f));
			g *= h;
			h = (int)(1);
			// The good's height is read only when isStackable is true, which only the three-size
			// constructor can set, so that height is present. Example: a 2400 space height with a
			// 1000 good height allows 2 layers. A maxStack of 1 then lowers this to 1.
			if (isStackable && ((bool)ics.getHeight().isPresent()))
			{
				double i = (double)((global::javax.measure.Quantity)ics.getHeight().@get()).to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
				double j = (double)((global::javax.measure.Quantity)getHeight().@get()).to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
				h = (int)(ByteCodeHelper.d2i(i / j));
				if (maxStack.isPresent() && (double)((double)((global::java.lang.Integer)maxStack.@get()).intValue()) < (double)((double)h))
				{
					h = (int)((global::java.lang.Integer)maxStack.@get()).intValue();
				}
			}
			return (int)((int)((int)g * (int)h));
		}
	}
}
