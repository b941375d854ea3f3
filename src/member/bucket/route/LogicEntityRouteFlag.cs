/*
 * Defines a fixed set of four route flags as a Java-style enum built on java.lang.Enum, each
 * carrying a numeric code and a readable message. The static constructor creates the four
 * instances once, with ordinals 0 to 3 and codes 1 to 4, and stores them in valueArray in that
 * order. values() and valueOf() both read that static state, which the static constructor
 * completes before any static member is used. The nested __Enum repeats the constant names with
 * their ordinals as values.
 */
namespace com.draravan.jopt.member.bucket.route
{
    using IKVM.Attributes;
    using ikvm.@internal;
    using System;
    using System.Runtime.CompilerServices;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), SourceFile(null), Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;Ljava/io/Serializable;"), Implements(new string[] { "java.io.Serializable" }), Serializable]
    public sealed class LogicEntityRouteFlag : java.lang.Enum, java.io.Serializable.__Interface
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LogicEntityRouteFlag FinalizedPillarArrangerFlag;
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LogicEntityRouteFlag InactivePillarArrangerFlag;
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LogicEntityRouteFlag FinalizedRouteFinalizerFlag;
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LogicEntityRouteFlag InactiveRouteFinalizerFlag;
        // Text returned by getCodeMessage; it is set only by the constructor and never changes
        // afterwards.
        private string message;
        // Numeric code kept apart from the ordinal; for each of the four declared constants the
        // code is the ordinal plus one.
        private int code;
        // Holds the constants in declaration order, so values()[i] has ordinal i.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static LogicEntityRouteFlag[] valueArray;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void EnsureLoaded()
        {
        }

        // b and c go to java.lang.Enum as the constant name and ordinal, d becomes the code and e
        // the message. Being private, only the static constructor creates instances.
        [MethodImpl(MethodImplOptions.NoInlining), Signature("(ILjava/lang/String;)V")]
        private LogicEntityRouteFlag(string b, int c, int d, string e) : base(b, c)
        {
            this.code = d;
            this.message = e;
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LogicEntityRouteFlag[] values()
        {
            // Each call returns a new copy, so a caller that reorders or overwrites the result
            // leaves valueArray and later calls unchanged.
            return (LogicEntityRouteFlag[]) valueArray.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LogicEntityRouteFlag valueOf(string str)
        {
            // Looks up by the enum constant name, such as "FINALIZED_ROUTE_FINALIZER", not by the
            // C# field name or the message; java.lang.Enum.valueOf throws IllegalArgumentException
            // for an unknown name.
            return (LogicEntityRouteFlag)java.lang.Enum.valueOf(ClassLiteral<LogicEntityRouteFlag>.Value, str);
        }

        public int getCode()
        {
            return this.code;
        }

        public string getCodeMessage()
        {
            return this.message;
        }

        static LogicEntityRouteFlag()
        {
            // Second argument is the ordinal and third the code, so this constant has ordinal 0
            // and code 1.
            FinalizedPillarArrangerFlag = new LogicEntityRouteFlag("FINALIZED_PILLARFORCEARRANGER", 0, 1, "Finalized by PillarForceArranger");
            InactivePillarArrangerFlag = new LogicEntityRouteFlag("INACTIVE_PILLARFORCEARRANGER", 1, 2, "Inactive by PillarForceArranger");
            FinalizedRouteFinalizerFlag = new LogicEntityRouteFlag("FINALIZED_ROUTE_FINALIZER", 2, 3, "Finalized by RouteFinalizer");
            InactiveRouteFinalizerFlag = new LogicEntityRouteFlag("INACTIVE_ROUTE_FINALIZER", 3, 4, "Inactivated by RouteFinalizer");
            valueArray = new LogicEntityRouteFlag[] { FinalizedPillarArrangerFlag, InactivePillarArrangerFlag, FinalizedRouteFinalizerFlag, InactiveRouteFinalizerFlag };
        }

        // Each property returns the matching internal field under the Java constant name.
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LogicEntityRouteFlag FINALIZED_PILLARFORCEARRANGER
        {
            [HideFromJava]
            get { return FinalizedPillarArrangerFlag; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LogicEntityRouteFlag INACTIVE_PILLARFORCEARRANGER
        {
            [HideFromJava]
            get { return InactivePillarArrangerFlag; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LogicEntityRouteFlag FINALIZED_ROUTE_FINALIZER
        {
            [HideFromJava]
            get { return FinalizedRouteFinalizerFlag; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LogicEntityRouteFlag INACTIVE_ROUTE_FINALIZER
        {
            [HideFromJava]
            get { return InactiveRouteFinalizerFlag; }
        }

        // These values are ordinals, not codes: FINALIZED_ROUTE_FINALIZER is 2 here, but its
        // getCode() returns 3.
        [HideFromJava, Serializable]
        public enum __Enum
        {
            FINALIZED_PILLARFORCEARRANGER = 0,
            INACTIVE_PILLARFORCEARRANGER = 1,
            FINALIZED_ROUTE_FINALIZER = 2,
            INACTIVE_ROUTE_FINALIZER = 3
        }
    }
}
