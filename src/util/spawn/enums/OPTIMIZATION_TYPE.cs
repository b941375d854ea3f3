/*
 * Defines a fixed set of two constants, Optimization and ServiceMaxOptimization, as instances of a
 * sealed class built on java.lang.Enum that also implements SpawnCategory. The static constructor
 * creates both instances with their names and ordinals 0 and 1, then gathers them into one shared
 * array in ordinal order. values() and valueOf() read that array and the base enum lookup. The
 * static properties return the same single instances, so reference comparison works between
 * constants.
 */
using System;

namespace com.draravan.jopt.util.spawn.enums {
    [Serializable]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/util/spawn/enums/OPTIMIZATION_TYPE;>;Lcom/draravan/jopt/util/spawn/enums/SpawnCategory;")]
    [IKVM.Attributes.SourceFile(null)]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.Implements(new[] { "com.draravan.jopt.util.spawn.enums.SpawnCategory" })]
    public sealed class OPTIMIZATION_TYPE : java.lang.Enum, com.draravan.jopt.util.spawn.enums.SpawnCategory {
        // Assigned once in the static constructor and returned unchanged by the Optimization
        // property.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        internal static OPTIMIZATION_TYPE OptimizationValue;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        internal static OPTIMIZATION_TYPE ServiceMaxOptimizationValue;
        // Holds every constant in ordinal order; values() hands out copies so callers cannot
        // reorder this shared array.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        private static OPTIMIZATION_TYPE[] AllValues;
	
        // The body is empty, but calling any static member forces the static constructor to run
        // first, so after this call every constant field is set.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {}
        
        // Private, so the static constructor is the only place instances are made, which fixes the
        // set at two.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][IKVM.Attributes.Signature("()V")]
        private OPTIMIZATION_TYPE(string c, int d)
            : base(c, d) {
            global::System.GC.KeepAlive(this);
        }
	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OPTIMIZATION_TYPE[] values() {
            // Returns a new array on each call, so writing into the result leaves AllValues
            // unchanged; index 1 is ServiceMaxOptimization.
            return (OPTIMIZATION_TYPE[])AllValues.Clone();
        }
	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OPTIMIZATION_TYPE valueOf(string str) {
            // Matches the exact constant name: "ServiceMaxOptimization" gives
            // ServiceMaxOptimizationValue, and a name that matches no constant makes
            // java.lang.Enum.valueOf throw.
            return (OPTIMIZATION_TYPE)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<OPTIMIZATION_TYPE>.Value, str);
        }
        
        static OPTIMIZATION_TYPE() {
            {
                OptimizationValue = new OPTIMIZATION_TYPE("Optimization", 0);
                ServiceMaxOptimizationValue = new OPTIMIZATION_TYPE("ServiceMaxOptimization", 1);
                // Built after both constants are assigned, so the array holds no nulls.
                AllValues = new OPTIMIZATION_TYPE[]{OptimizationValue, ServiceMaxOptimizationValue};
        	}
        }
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        public static OPTIMIZATION_TYPE Optimization {
            [IKVM.Attributes.HideFromJava]
            get { return OptimizationValue;}
        }
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Static)]
        public static OPTIMIZATION_TYPE ServiceMaxOptimization {
            [IKVM.Attributes.HideFromJava]
            get { return ServiceMaxOptimizationValue;}
        }
        
        // The numbers here must stay equal to the ordinals passed in the static constructor.
        [Serializable][IKVM.Attributes.HideFromJava] public enum __Enum {
            Optimization = 0,
            ServiceMaxOptimization = 1,
        }
    }
}
