// Stand-in for tec.units.ri (units of measurement reference implementation): Units, MetricPrefix, Quantities and
// QuantityFormat over javax.measure; our own code on .NET. A unit is a symbol, a dimension and an exact factor
// (numerator/denominator) to its dimension's system unit; conversion multiplies by the ratio of the factors.
#pragma warning disable
using System.Globalization;

namespace tec.units.ri.unit {
    using global::javax.measure;

    public sealed partial class Units {
        public static readonly Unit METRE = new SimpleUnit("m", "length", 1, 1);
        public static readonly Unit METER = METRE;
        public static readonly Unit SECOND = new SimpleUnit("s", "time", 1, 1);
        public static readonly Unit METRE_PER_SECOND = new SimpleUnit("m/s", "speed", 1, 1);
        // Shaded names: qsu is the metre, qts the metre per second (the speed unit of the resources' average speed).
        public static readonly Unit qsu = METRE, qts = METRE_PER_SECOND;
        internal static readonly Unit[] Known = { METRE, SECOND, METRE_PER_SECOND };
    }

    public sealed partial class MetricPrefix {
        public static Unit KILO(Unit unit) => ((SimpleUnit)unit).Prefixed("k", 1000, 1);
        public static Unit MILLI(Unit unit) => ((SimpleUnit)unit).Prefixed("m", 1, 1000);
    }

    internal sealed class SimpleUnit : java.lang.Object, Unit {
        internal readonly string symbol, dimension;
        internal readonly double numerator, denominator;
        internal SimpleUnit(string symbol, string dimension, double numerator, double denominator) {
            this.symbol = symbol; this.dimension = dimension; this.numerator = numerator; this.denominator = denominator;
        }
        internal Unit Prefixed(string prefix, double num, double den) => new SimpleUnit(prefix + symbol, dimension, numerator * num, denominator * den);
        public string getSymbol() => symbol;
        public UnitConverter getConverterTo(Unit that) {
            var t = (SimpleUnit)that;
            if (t.dimension != dimension) throw new UnconvertibleException(symbol + " is not compatible with " + t.symbol);
            return new Converter(numerator * t.denominator, denominator * t.numerator);
        }
        public override bool equals(object o) => o is SimpleUnit u && u.dimension == dimension && u.numerator * denominator == numerator * u.denominator;
        public override int hashCode() => dimension.GetHashCode() ^ (numerator / denominator).GetHashCode();
        public override string toString() => symbol;

        private sealed class Converter : java.lang.Object, UnitConverter {
            private readonly double num, den;
            internal Converter(double num, double den) { this.num = num; this.den = den; }
            public double convert(double value) => num == den ? value : value * num / den;
        }
    }
}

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

namespace tec.units.ri.format {
    using global::javax.measure;
    using global::javax.measure.format;
    using global::tec.units.ri.unit;

    // Formats "<value> <symbol>" ("12.5 km") and parses the same form back.
    public partial class QuantityFormat : java.lang.Object {
        private static readonly QuantityFormat instance = new QuantityFormat();
        public static QuantityFormat getInstance() => instance;
        public string format(Quantity q) => java.lang.Object.instancehelper_toString(q.getValue()) + " " + q.getUnit().getSymbol();
        public object parse(object text) {
            string s = java.lang.Object.instancehelper_toString(text).Trim();
            int cut = s.LastIndexOf(' ');
            if (cut <= 0) throw new ParserException("Cannot parse quantity: " + s);
            if (!double.TryParse(s.Substring(0, cut).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
                throw new ParserException("Cannot parse quantity value: " + s);
            return global::tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(v), ParseUnit(s.Substring(cut + 1)));
        }
        private static Unit ParseUnit(string symbol) {
            foreach (var u in Units.Known) {
                if (u.getSymbol() == symbol) return u;
                if (symbol == "k" + u.getSymbol()) return MetricPrefix.KILO(u);
                if (symbol == "m" + u.getSymbol()) return MetricPrefix.MILLI(u);
            }
            throw new ParserException("Unknown unit: " + symbol);
        }
    }
}
