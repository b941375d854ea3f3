// Stand-in for the tec.units.ri.unit package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace tec.units.ri.unit {
    public partial class MetricPrefix { }
    public partial class Units { }
}
