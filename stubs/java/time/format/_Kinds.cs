// Stand-in for the java.time.format package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.time.format {
    public partial class DateTimeFormatter { }
}
