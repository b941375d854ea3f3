// Stand-in for tec.units.ri.quantity (units of measurement reference implementation): Quantities and the number quantity; our own code on .NET.
#pragma warning disable

namespace tec.units.ri.quantity {
    using global::javax.measure;

    public sealed partial class Quantities {
        public static Quantity getQuantity(java.lang.Number value, Unit unit) =>
            new NumberQuantity(value ?? throw new java.lang.NullPointerException("value"), unit ?? throw new java.lang.NullPointerException("unit"));
    }

    // A value in a unit; to(unit) converts the value. Equal when value and unit are equal.
    internal sealed class NumberQuantity : java.lang.Object, Quantity {
        private readonly java.lang.Number value; private readonly Unit unit;
        internal NumberQuantity(java.lang.Number value, Unit unit) { this.value = value; this.unit = unit; }
        public java.lang.Number getValue() => value;
        public Unit getUnit() => unit;
        public Quantity to(Unit target) => java.lang.Object.instancehelper_equals(unit, target) ? this
            : new NumberQuantity(java.lang.Double.valueOf(unit.getConverterTo(target).convert(value.doubleValue())), target);
        public override bool equals(object o) => o is NumberQuantity q && java.lang.Object.instancehelper_equals(value, q.value) && java.lang.Object.instancehelper_equals(unit, q.unit);
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(value) * 31 + java.lang.Object.instancehelper_hashCode(unit);
        public override string toString() => global::tec.units.ri.format.QuantityFormat.getInstance().format(this);
    }
}
