// Stand-in for tec.units.ri.unit (units of measurement reference implementation): Units and MetricPrefix; our own code on .NET.
// A unit is a symbol, a dimension and an exact factor to its system unit; conversion multiplies by the ratio of factors.
#pragma warning disable

namespace tec.units.ri.unit {
    using global::javax.measure;

    public sealed partial class Units {
        public static readonly Unit METRE = new SimpleUnit("m", "length", 1, 1);
        public static readonly Unit METER = METRE;
        public static readonly Unit SECOND = new SimpleUnit("s", "time", 1, 1);
        public static readonly Unit METRE_PER_SECOND = new SimpleUnit("m/s", "speed", 1, 1);
        internal static readonly Unit[] Known = { METRE, SECOND, METRE_PER_SECOND };
    }

    public sealed partial class MetricPrefix {
        /// <summary>
        /// Casts to SimpleUnit, so any other Unit throws InvalidCastException here, whereas the
        /// library's MetricPrefix prefixes any unit.
        /// </summary>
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
