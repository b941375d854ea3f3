/*
 * Defines a Java-style enum of four constants as a class that extends java.lang.Enum. The static
 * constructor creates the four instances with ordinals 0 to 3 and records them in a private array.
 * Public static properties expose each instance under its Java constant name. values() returns a
 * copy of that array, and valueOf looks an instance up by its Java name. A nested .NET enum
 * repeats the same names in the same order.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item {
    [global::System.Serializable]
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;>;")]
    [global::IKVM.Attributes.SourceFile(null)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
    public sealed class ValueExtractionMode : global::java.lang.Enum
    {
        /// <summary>
        /// These backing field names differ from the Java names passed to the base constructor, so
        /// valueOf and name() use strings such as MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION, not
        /// these identifiers.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static ValueExtractionMode ElementViolationExtraction;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static ValueExtractionMode RouteViolationExtraction;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static ValueExtractionMode AbstractCostEquality;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static ValueExtractionMode DirectRouteExtraction;

        /// <summary>
        /// Holds every instance in ordinal order. It is never returned directly, only as a clone.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static ValueExtractionMode[] allModes;

        /// <summary>
        /// Private, so the only instances are the four built in the static constructor. The name
        /// and ordinal are passed to java.lang.Enum.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()V")]
        private ValueExtractionMode(string name, int ordinal) : base(name, ordinal)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueExtractionMode[] values()
        {
            // Each caller gets a fresh shallow copy. For example, after values()[0] = null, the
            // next call still starts with ElementViolationExtraction.
            return (ValueExtractionMode[])allModes.Clone();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueExtractionMode valueOf(string str)
        {
            // Matches against the Java names given in the static constructor.
            // valueOf("MODE_VALUE_EQUALS_ABSTRACT_COST") returns AbstractCostEquality, while
            // valueOf("AbstractCostEquality") throws IllegalArgumentException, as
            // java.lang.Enum.valueOf does for unknown names.
            return (ValueExtractionMode)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<ValueExtractionMode>.Value, str);
        }

        /// <summary>
        /// The four instances must exist before allModes is built, because the array captures the
        /// field values at that moment.
        /// </summary>
        static ValueExtractionMode()
        {
            // Ordinals follow declaration order and must match each instance's index in allModes
            // and its position in __Enum.
            ElementViolationExtraction = new ValueExtractionMode("MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION", 0);
            RouteViolationExtraction = new ValueExtractionMode("MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION", 1);
            AbstractCostEquality = new ValueExtractionMode("MODE_VALUE_EQUALS_ABSTRACT_COST", 2);
            DirectRouteExtraction = new ValueExtractionMode("MODE_VALUE_DIRECT_ROUTE_EXTRACTION", 3);
            allModes = new ValueExtractionMode[] { ElementViolationExtraction, RouteViolationExtraction, AbstractCostEquality, DirectRouteExtraction };
        }

        /// <summary>
        /// Returns the same shared instance on every call, so comparing by reference with == works.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static ValueExtractionMode MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return ElementViolationExtraction; }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static ValueExtractionMode MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return RouteViolationExtraction; }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static ValueExtractionMode MODE_VALUE_EQUALS_ABSTRACT_COST
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return AbstractCostEquality; }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static ValueExtractionMode MODE_VALUE_DIRECT_ROUTE_EXTRACTION
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return DirectRouteExtraction; }
        }

        /// <summary>
        /// Lists the same four names in ordinal order, so each member's integer value equals the
        /// ordinal of its Java constant. It must stay in step with the static constructor.
        /// </summary>
        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum {
            MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION,
            MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION,
            MODE_VALUE_EQUALS_ABSTRACT_COST,
            MODE_VALUE_DIRECT_ROUTE_EXTRACTION
        }
    }
}
