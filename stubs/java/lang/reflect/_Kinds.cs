// Stand-in for the java.lang.reflect package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.lang.reflect {
    public partial class Constructor { }
    public partial class InvocationTargetException : global::System.Exception { }
}
