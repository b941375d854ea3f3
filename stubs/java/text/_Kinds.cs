// Stand-in for the java.text package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.text {
    public partial class DateFormat { }
    public partial class SimpleDateFormat { }
    public partial class StringCharacterIterator { }
}
