// Stand-in for the java.util package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.util {
    public partial class AbstractList { }
    public partial class ArrayList { }
    public partial class Arrays { }
    public partial class Base64 { }
    public partial class Calendar { }
    public partial interface Collection { }
    public partial class Collections { }
    public partial interface Comparator {
        public static partial class __DefaultMethods { }
    }
    public partial class Date { }
    public partial interface Enumeration { }
    public partial class GregorianCalendar { }
    public partial class HashMap { }
    public partial class HashSet { }
    public partial class Hashtable { }
    public partial interface Iterator { }
    public partial class LinkedHashMap { }
    public partial class LinkedHashSet { }
    public partial class LinkedList { }
    public partial interface List { }
    public partial interface ListIterator { }
    public partial class Locale { }
    public partial interface Map {
        public partial interface Entry { }
    }
    public partial class Objects { }
    public partial class Optional { }
    public partial class OptionalDouble { }
    public partial class OptionalInt { }
    public partial class OptionalLong { }
    public partial class Properties { }
    public partial class Random { }
    public partial interface Set { }
    public partial class SplittableRandom { }
    public partial class Timer { }
    public partial class TimerTask { }
    public partial class TreeMap { }
    public partial class TreeSet { }
    public partial class Vector { }
}
