// Stand-in for the tec.units.ri.format package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace tec.units.ri.format {
    public partial class QuantityFormat { }
}
