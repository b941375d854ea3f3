// Stand-in for tec.units.ri.format (units of measurement reference implementation): QuantityFormat; our own code on .NET.
#pragma warning disable
using System.Globalization;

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
        /// <summary>
        /// Knows only the units in Known, bare or with a k or m prefix; the library parses many
        /// more.
        /// </summary>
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
