/*
 * Defines a closed, Java-style enumeration of error conditions for route optimization and pillar
 * dropping, where each constant carries a numeric status code and a message text. The static
 * constructor builds all 25 instances once, in ordinal order, and then stores them in a private
 * array that values() hands out as a copy. valueOf resolves a constant from its name string
 * through java.lang.Enum. Callers reach the same shared instances either through the internal
 * fields or through upper-case static properties named after those strings. The nested __Enum
 * repeats the names with integer values equal to the ordinals, so all these lists must keep one
 * order.
 */
namespace com.draravan.jopt.framework.codedefinition
{
    using System.Runtime.CompilerServices;

    using Modifiers = IKVM.Attributes.Modifiers;

    /// <summary>
    /// Extending java.lang.Enum supplies name(), ordinal(), ordinal-based compareTo and name lookup
    /// from the name and ordinal given to the base constructor. IInfoCode lets these constants be
    /// handled wherever the wider info-code type is expected, as ErrorEvent does.
    /// </summary>
    [global::IKVM.Attributes.SourceFile("ErrorCode.java")]
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;Lcom/draravan/jopt/framework/codedefinition/IInfoCode;")]
    [global::IKVM.Attributes.Implements(new string[] {
        "com.draravan.jopt.framework.codedefinition.IInfoCode"})]
    [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [global::System.Serializable]
    public sealed class ErrorCode : java.lang.Enum, IInfoCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void NoOperation() { }

        // Each of these internal fields holds exactly one constant. Each is assigned once in the
        // static constructor and is returned unchanged by the upper-case property of matching
        // meaning further down, so identity comparison (==) between two references to the same
        // error works.
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode UncaughtExceptionInOptimizationCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropFinalizedCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropInactiveCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropWithinLockdownCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropPartialLockdownCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropLockdownMovingNoneOptimizableCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropLockdownMovingNoneOptimizableBlockCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropLateCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropNoRoutesCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropNoMatchingRoutesCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropNoRoutesWithoutHcvCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropUnknownCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode PillarDropBeforeFirstNoneOptimizablePillarCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptNullCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptRoutesNullCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptRoutesNullResourceCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptNotEnoughWorkingTimeCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptDutyHoursNotFittingRouteCountCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptRoutesHaveNullElementCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityCorruptCorrectionFailedCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode EntityWohMixedZoneIdsCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode ResourcesWithIncorrectDutyHoursOrderCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode BadStayOutRoutesCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode RoutesWithMismatchDutyHoursCode;
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static readonly ErrorCode BadResourcesWithMixedTimeZonesCode;
        #region Fields
        // Message text fixed per constant at construction. getCodeMessage returns it as stored,
        // with no formatting or values filled in.
        private string message;
        // Numeric status code chosen per constant. It is independent of the ordinal:
        // PillarDropLateCode has status code 50013 but ordinal 7.
        private int statusCode;
        private global::System.Exception cause;
        // Array of every constant in ordinal order, filled as the last step of the static
        // constructor. It is private and is never returned directly, so outside code cannot
        // reorder or overwrite it.
        [global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static ErrorCode[] valuesArray;
        #endregion
        #region Constructors
        // Private, so the 25 instances built in the static constructor are the only ones. name and
        // ordinal go to java.lang.Enum, which bases name(), ordinal(), compareTo and valueOf on
        // them. code and codeMessage are kept on the instance for getCode and getCodeMessage.
        [global::IKVM.Attributes.Signature("(ILjava/lang/String;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorCode(string name, int ordinal, int code, string codeMessage) : 
                base(name, ordinal)
        {
            this.message = codeMessage;
            this.statusCode = code;
            global::System.GC.KeepAlive(this);
        }
        static ErrorCode()
        {
            // The ordinals passed here run from 0 to 24 without gaps. Each must equal the
            // constant's index in valuesArray and its value in __Enum, because ordinal() and
            // compareTo report exactly what is given here.
            UncaughtExceptionInOptimizationCode = new ErrorCode("UNCAUGHT_EXCEPTION_IN_OPTIMIZATION", 0, 1000, "Uncaught exception in Optimization");
            // The pillar-drop status codes begin with 5001, the code of PillarDropUnknownCode. A
            // fifth digit marks a specific reason, as in 50011. Some codes add a sixth digit to
            // one of these, as in 500111, which extends 50011.
            PillarDropFinalizedCode = new ErrorCode("PILLAR_DROP_NOTOK_FINALIZED", 1, 50011, "Pillar cannot be dropped in finalized routes.");
            PillarDropInactiveCode = new ErrorCode("PILLAR_DROP_NOTOK_INACTIVE", 2, 500111, "Pillar cannot be dropped in inactive routes.");
            // 50012 and its six-digit extensions 500121, 500122 and 500123 are the codes whose
            // messages refer to lockdown.
            PillarDropWithinLockdownCode = new ErrorCode("PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN", 3, 50012, "Pillar cannot be dropped in lockdown time.");
            PillarDropPartialLockdownCode = new ErrorCode("PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN", 4, 500121, "Pillar cannot be dropped partially in lockdown time.");
            PillarDropLockdownMovingNoneOptimizableCode = new ErrorCode("PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE", 5, 500122, "Pillar cannot be dropped in lockdown as it is moving locked items.");
            PillarDropLockdownMovingNoneOptimizableBlockCode = new ErrorCode("PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK", 6, 500123, "Pillar cannot be dropped in lockdown as it is moving blocking pillar.");
            PillarDropLateCode = new ErrorCode("PILLAR_DROP_NOTOK_LATE", 7, 50013, "Pillar cannot be dropped in late position.");
            PillarDropNoRoutesCode = new ErrorCode("PILLAR_DROP_NOTOK_NOROUTES", 8, 50014, "Pillar cannot be dropped in empty solutions.");
            PillarDropNoMatchingRoutesCode = new ErrorCode("PILLAR_DROP_NOTOK_NO_MATCHINGROUTES", 9, 50015, "Pillar cannot be dropped, as no route are matching.");
            PillarDropNoRoutesWithoutHcvCode = new ErrorCode("PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV", 10, 50016, "Pillar cannot be dropped in any route without hard constraint violation.");
            // Declared after most of the specific pillar-drop reasons, yet it carries the shortest
            // code, 5001. Ordinal order and status-code order therefore do not agree, and sorting
            // constants by compareTo does not sort them by code.
            PillarDropUnknownCode = new ErrorCode("PILLAR_DROP_NOTOK", 11, 5001, "Unknown error. Pillar was not dropped.");
            // Declared last among the pillar-drop constants with code 50017. A new pillar-drop
            // constant added here would shift the ordinals of every constant below it, and __Enum
            // and valuesArray would have to move with it.
            PillarDropBeforeFirstNoneOptimizablePillarCode = new ErrorCode("PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR", 12, 50017, "New pillar position is before first non-optimizable already present pillar.");
            // Input-integrity codes start at 1000 and count up, from 1000 to 1006.
            EntityCorruptNullCode = new ErrorCode("ENTITY_CORRUPT_NULL", 13, 1000, "Entity is null");
            EntityCorruptRoutesNullCode = new ErrorCode("ENTITY_CORRUPT_ROUTESNULL", 14, 1001, "All or some Entity routes are null.");
            EntityCorruptRoutesNullResourceCode = new ErrorCode("ENTITY_CORRUPT_ROUTESNULLRESOURCE", 15, 1002, "Routes with null resources found.");
            // This message ends with the label "Quotient: " and no number. Any quotient value has
            // to be appended by whoever shows the message, because getCodeMessage returns the text
            // as stored.
            EntityCorruptNotEnoughWorkingTimeCode = new ErrorCode("ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME", 16, 1003, "The quotient of necessary visit duration to available working hours is too low => Quotient: ");
            EntityCorruptDutyHoursNotFittingRouteCountCode = new ErrorCode("ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT", 17, 1004, "The number of dutyHours of a resource does not fit to the number of routes. ");
            EntityCorruptRoutesHaveNullElementCode = new ErrorCode("ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT", 18, 1005, "Routes with null element found.");
            EntityCorruptCorrectionFailedCode = new ErrorCode("ENTITY_CORRUPT_CORRECTION_FAILED", 19, 1006, "Correction of the entity failed.");
            // The name strings here and in the next line are used as spelled
            // (ENTIY_WOH_MIXED_ZONEIDS, RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER). valueOf finds
            // these constants only with exactly that text, and the matching properties use the
            // same spelling.
            EntityWohMixedZoneIdsCode = new ErrorCode("ENTIY_WOH_MIXED_ZONEIDS", 20, 5100, "One or multiple resources have workingHours with different ZoneIds.");
            ResourcesWithIncorrectDutyHoursOrderCode = new ErrorCode("RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER", 21, 5106, "Resources with incorrect duty hours order");
            BadStayOutRoutesCode = new ErrorCode("BAD_STAY_OUT_ROUTES", 22, 5107, "Bad stay out routes");
            RoutesWithMismatchDutyHoursCode = new ErrorCode("ROUTES_WITH_MISMATCH_DUTY_HOURS", 23, 5108, "Routes with mismatch duty hours");
            BadResourcesWithMixedTimeZonesCode = new ErrorCode("BAD_RESOURCES_WITH_MIXED_TIME_ZONES", 24, 5109, "Bad resources with mixed time zones");
            // Built after every field above has been assigned, so the array holds no null entries.
            // Its order must follow the ordinals 0 to 24 so that values()[i].ordinal() equals i.
            valuesArray = new ErrorCode[]
            {
                UncaughtExceptionInOptimizationCode,
                PillarDropFinalizedCode,
                PillarDropInactiveCode,
                PillarDropWithinLockdownCode,
                PillarDropPartialLockdownCode,
                PillarDropLockdownMovingNoneOptimizableCode,
                PillarDropLockdownMovingNoneOptimizableBlockCode,
                PillarDropLateCode,
                PillarDropNoRoutesCode,
                PillarDropNoMatchingRoutesCode,
                PillarDropNoRoutesWithoutHcvCode,
                PillarDropUnknownCode,
                PillarDropBeforeFirstNoneOptimizablePillarCode,
                EntityCorruptNullCode,
                EntityCorruptRoutesNullCode,
                EntityCorruptRoutesNullResourceCode,
                EntityCorruptNotEnoughWorkingTimeCode,
                EntityCorruptDutyHoursNotFittingRouteCountCode,
                EntityCorruptRoutesHaveNullElementCode,
                EntityCorruptCorrectionFailedCode,
                EntityWohMixedZoneIdsCode,
                ResourcesWithIncorrectDutyHoursOrderCode,
                BadStayOutRoutesCode,
                RoutesWithMismatchDutyHoursCode,
                BadResourcesWithMixedTimeZonesCode
            };
        }
        #endregion
        #region Methods
        // Public entry point for listing all constants in declaration order, for example to look
        // one up by status code through getCode.
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ErrorCode[] values()
        {
            // Clone gives each call its own array. A caller that sorts or overwrites the result
            // leaves valuesArray and later calls unaffected, at the cost of one allocation per
            // call.
            return (ErrorCode[])ErrorCode.valuesArray.Clone();
        }
        // Looks up a constant by its exact, case-sensitive name string, such as
        // "PILLAR_DROP_NOTOK_LATE". It does not match the internal field names, such as
        // PillarDropLateCode, or the numeric status codes.
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ErrorCode valueOf(string name)
        {
            // Delegates to java.lang.Enum.valueOf with this class's class literal. As that method
            // defines, an unknown name throws IllegalArgumentException and a null name throws
            // NullPointerException; neither returns null.
            return (ErrorCode)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<com.draravan.jopt.framework.codedefinition.ErrorCode>.Value, name);
        }
        // Returns the message text given in the static constructor, for example "Pillar cannot be
        // dropped in late position." for PillarDropLateCode.
        public string getCodeMessage()
        {
            return message;
        }
        // Returns the status code, not the ordinal: for UncaughtExceptionInOptimizationCode it
        // returns 1000, while its ordinal() is 0.
        public int getCode()
        {
            return statusCode;
        }
        public global::System.Exception getMyCause()
        {
            return cause;
        }
        #endregion
        #region Properties
        // These upper-case properties expose the constants under the same names passed to the base
        // constructor. Each getter returns the shared instance from its field and never creates a
        // new one.
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode UNCAUGHT_EXCEPTION_IN_OPTIMIZATION
        {
            get
            {
                return UncaughtExceptionInOptimizationCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_FINALIZED
        {
            get
            {
                return PillarDropFinalizedCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_INACTIVE
        {
            get
            {
                return PillarDropInactiveCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN
        {
            get
            {
                return PillarDropWithinLockdownCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN
        {
            get
            {
                return PillarDropPartialLockdownCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE
        {
            get
            {
                return PillarDropLockdownMovingNoneOptimizableCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK
        {
            get
            {
                return PillarDropLockdownMovingNoneOptimizableBlockCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_LATE
        {
            get
            {
                return PillarDropLateCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_NOROUTES
        {
            get
            {
                return PillarDropNoRoutesCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_NO_MATCHINGROUTES
        {
            get
            {
                return PillarDropNoMatchingRoutesCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV
        {
            get
            {
                return PillarDropNoRoutesWithoutHcvCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK
        {
            get
            {
                return PillarDropUnknownCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR
        {
            get
            {
                return PillarDropBeforeFirstNoneOptimizablePillarCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_NULL
        {
            get
            {
                return EntityCorruptNullCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_ROUTESNULL
        {
            get
            {
                return EntityCorruptRoutesNullCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_ROUTESNULLRESOURCE
        {
            get
            {
                return EntityCorruptRoutesNullResourceCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME
        {
            get
            {
                return EntityCorruptNotEnoughWorkingTimeCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT
        {
            get
            {
                return EntityCorruptDutyHoursNotFittingRouteCountCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT
        {
            get
            {
                return EntityCorruptRoutesHaveNullElementCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTITY_CORRUPT_CORRECTION_FAILED
        {
            get
            {
                return EntityCorruptCorrectionFailedCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ENTIY_WOH_MIXED_ZONEIDS
        {
            get
            {
                return EntityWohMixedZoneIdsCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER
        {
            get
            {
                return ResourcesWithIncorrectDutyHoursOrderCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode BAD_STAY_OUT_ROUTES
        {
            get
            {
                return BadStayOutRoutesCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode ROUTES_WITH_MISMATCH_DUTY_HOURS
        {
            get
            {
                return RoutesWithMismatchDutyHoursCode;
            }
        }
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [global::IKVM.Attributes.HideFromJava]
        public static ErrorCode BAD_RESOURCES_WITH_MIXED_TIME_ZONES
        {
            get
            {
                return BadResourcesWithMixedTimeZonesCode;
            }
        }
        #endregion
        #region Inner Types
        // Integer mirror of the constants for code that needs a plain numeric enum. Each member's
        // value equals the ordinal of the instance with the same name, for example
        // PILLAR_DROP_NOTOK = 11. Adding, removing or reordering a constant needs matching edits
        // here, in the static constructor and in valuesArray.
        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum
        {
            UNCAUGHT_EXCEPTION_IN_OPTIMIZATION = 0,
            PILLAR_DROP_NOTOK_FINALIZED = 1,
            PILLAR_DROP_NOTOK_INACTIVE = 2,
            PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN = 3,
            PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN = 4,
            PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE = 5,
            PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK = 6,
            PILLAR_DROP_NOTOK_LATE = 7,
            PILLAR_DROP_NOTOK_NOROUTES = 8,
            PILLAR_DROP_NOTOK_NO_MATCHINGROUTES = 9,
            PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV = 10,
            /// <summary>
            /// Value 11 matches the ordinal given to PillarDropUnknownCode, not its status code
            /// 5001.
            /// </summary>
            PILLAR_DROP_NOTOK = 11,
            PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR = 12,
            ENTITY_CORRUPT_NULL = 13,
            ENTITY_CORRUPT_ROUTESNULL = 14,
            ENTITY_CORRUPT_ROUTESNULLRESOURCE = 15,
            ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME = 16,
            ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT = 17,
            ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT = 18,
            ENTITY_CORRUPT_CORRECTION_FAILED = 19,
            /// <summary>
            /// Keeps the same spelling as the name string so that this member name and name() stay
            /// equal.
            /// </summary>
            ENTIY_WOH_MIXED_ZONEIDS = 20,
            RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER = 21,
            BAD_STAY_OUT_ROUTES = 22,
            ROUTES_WITH_MISMATCH_DUTY_HOURS = 23,
            /// <summary>
            /// The highest value, 24, matches the last ordinal and the last slot of valuesArray. 25
            /// members here match the 25 constants.
            /// </summary>
            BAD_RESOURCES_WITH_MIXED_TIME_ZONES = 24,
        }
        #endregion
    }
}
