// Stand-in for the org.apache.commons.math3.stat.descriptive package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.math3.stat.descriptive {
    public partial class DescriptiveStatistics { }
}
