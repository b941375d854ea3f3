/*
 * Defines a fixed set of two constants, SingleAssessment and DefaultOptimizationScheme, as
 * instances of a sealed class built on java.lang.Enum that also implements SpawnCategory. The
 * static constructor creates both with ordinals 0 and 1 and stores them, in that order, in a
 * shared array. values() returns a copy of that array, and valueOf() finds a constant by its exact
 * name. Each static property returns the one shared instance, so constants can be compared by
 * reference.
 */
using System;

namespace com.draravan.jopt.util.spawn.enums {
    [Serializable]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/util/spawn/enums/SCHEME_TYPE;>;Lcom/draravan/jopt/util/spawn/enums/SpawnCategory;")]
    [IKVM.Attributes.SourceFile(null)]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.Implements(new[] { "com.draravan.jopt.util.spawn.enums.SpawnCategory" })]
    public sealed class SCHEME_TYPE : java.lang.Enum, com.draravan.jopt.util.spawn.enums.SpawnCategory {
        // Assigned once in the static constructor and returned unchanged by the SingleAssessment
        // property.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        internal static SCHEME_TYPE SingleAssessmentValue;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        internal static SCHEME_TYPE DefaultOptimizationSchemeValue;
        // Every constant in ordinal order; values() clones it rather than exposing it.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        private static SCHEME_TYPE[] AllValues;
	
        // The empty body still triggers the static constructor, so after any call both constants
        // and AllValues are set.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {}
        
        // Private, so the static constructor is the only place instances are made, which keeps the
        // set at two.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][IKVM.Attributes.Signature("()V")]
        private SCHEME_TYPE(string c, int d)
            : base(c, d) {
            global::System.GC.KeepAlive(this);
        }
	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SCHEME_TYPE[] values() {
            // Each call yields a new array, so changing its elements cannot change AllValues;
            // index 0 is SingleAssessment.
            return (SCHEME_TYPE[])AllValues.Clone();
        }
	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SCHEME_TYPE valueOf(string str) {
            // "DefaultOptimizationScheme" returns DefaultOptimizationSchemeValue; a name that
            // matches no constant makes java.lang.Enum.valueOf throw.
            return (SCHEME_TYPE)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<SCHEME_TYPE>.Value, str);
        }
        
        static SCHEME_TYPE() {
            {
                SingleAssessmentValue = new SCHEME_TYPE("SingleAssessment", 0);
                DefaultOptimizationSchemeValue = new SCHEME_TYPE("DefaultOptimizationScheme", 1);
                // Created after both constants exist, so the array holds no null entries.
                AllValues = new SCHEME_TYPE[]{SingleAssessmentValue, DefaultOptimizationSchemeValue};
            }
        }
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        public static SCHEME_TYPE SingleAssessment {
            [IKVM.Attributes.HideFromJava]
            get { return SingleAssessmentValue;}
        }
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        public static SCHEME_TYPE DefaultOptimizationScheme {
            [IKVM.Attributes.HideFromJava]
            get { return DefaultOptimizationSchemeValue;}
        }
        
        // The numbers must stay equal to the ordinals given in the static constructor.
        [Serializable][IKVM.Attributes.HideFromJava] public enum __Enum {
            SingleAssessment = 0,
            DefaultOptimizationScheme = 1,
        }
    }
}
