/*
 * Holds an immutable heuristic-algorithm configuration of three values: a required algorithm
 * setting, an optional iteration override kept as a nullable Integer, and an auto-filter flag.
 * Instances come from four sources: a staged builder (algorithm first, then optional setters and
 * build), of with an Optional, copyOf, or the with-methods. Each with-method returns the same
 * instance when the value would not change. When the auto-filter flag is never given, it falls
 * back to the base class's default. Equality, hashing and toString use all three values, and the
 * hash combines them in a multiply-by-33 chain.
 */
using System.ComponentModel;
using java.lang;
using java.util;

namespace com.draravan.jopt.framework.body.scheme.helper
{

    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using com.google.common.@base;
    using javax.annotation;
    using NullableAttribute = javax.annotation.NullableAttribute;

    /// <summary>
    /// Immutable implementation of <seealso cref="AbstractHeuristicOptimizationAlgorithmConfig"/>.
    /// <para>Use the builder to create immutable instances:
    /// {@code HeuristicOptimizationAlgorithmConfig.builder()}.</para>
    /// </summary>
    [SourceFileAttribute(null)]
    [ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    public sealed class HeuristicOptimizationAlgorithmConfig : AbstractHeuristicOptimizationAlgorithmConfig
    {
        // Required algorithm setting; every construction path either rejects null for it or copies
        // it from an instance that already holds one.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig algorithmConfig;
        // Optional iteration override; null means absent, which
        // simulatedAnnealingOverrideNumIterationsValue reports as an empty Optional and toString
        // leaves out.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private readonly java.lang.Integer numIterations;
        // Auto-filter flag, fixed at construction either from an explicit value or from the
        // base-class default.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly bool autoFilter;
        // Cached handle to Guava's Booleans.hashCode, looked up on first use by booleanHashCode.
        internal static MH<bool, int> BooleanHashCode;
        // Cached caller identity passed to that lookup, created lazily by getCallerId.
        private static ikvm.@internal.CallerID callerId;

        // Stores the three values without checks; the with-methods use it to copy an instance with
        // one value replaced, so callers must already hold a non-null algorithm.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private HeuristicOptimizationAlgorithmConfig(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig a, [NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] java.lang.Integer b, bool c)
        {
            algorithmConfig = a;
            numIterations = b;
            this.autoFilter = c;
        }

        // Used by of: rejects a null algorithm with a NullPointerException named algorithm, and
        // turns an empty Optional into a null override.
        [Signature("(Lcom/draravan/jopt/framework/body/scheme/helper/AbstractHeuristicOptimizationAlgorithmConfig$OptimizationAlgorithmConfig;Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private HeuristicOptimizationAlgorithmConfig(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig a, java.util.Optional b)
        {
            this.algorithmConfig = (AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig)Objects.requireNonNull((object)a, "algorithm");
            this.numIterations = (java.lang.Integer)b.orElse((object)null);
            // Calls the base implementation through baseHasAutoFilter, because this class's own
            // hasAutoFilter would return the field that is still being set.
            this.autoFilter = baseHasAutoFilter();
        }

        // Reached only through build, after the builder has checked that the algorithm is present,
        // so the algorithm read here is not null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private HeuristicOptimizationAlgorithmConfig(HeuristicOptimizationAlgorithmConfig.Builder a)
        {
            this.algorithmConfig = HeuristicOptimizationAlgorithmConfig.Builder.readAlgorithm(a);
            this.numIterations = HeuristicOptimizationAlgorithmConfig.Builder.readOverrideNumIterations(a);
            // If the builder was never given an auto-filter value, the base-class default is used;
            // a value that was given wins, even when it is false.
            this.autoFilter = !HeuristicOptimizationAlgorithmConfig.Builder.isAutoFilterSet(a) ? base.hasAutoFilter() : HeuristicOptimizationAlgorithmConfig.Builder.readAutoFilterValue(a);
        }

        // Starts the staged builder; the returned AlgorithmBuildStage offers only algorithm, whose
        // result then offers the optional setters and build.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HeuristicOptimizationAlgorithmConfig.AlgorithmBuildStage builder()
        {
            return (HeuristicOptimizationAlgorithmConfig.AlgorithmBuildStage)new HeuristicOptimizationAlgorithmConfig.Builder((HeuristicOptimizationAlgorithmConfig.ConstructorTag)null);
        }

        // Compares algorithms with equals, the overrides with a null-safe equals so that two
        // absent overrides match, and the flags directly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(HeuristicOptimizationAlgorithmConfig a)
        {
            return (this.algorithmConfig.equals((object)a.algorithmConfig) && Objects.equals((object)numIterations, (object)a.numIterations)) && autoFilter == a.autoFilter;
        }

        public sealed override AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig algorithm()
        {
            return this.algorithmConfig;
        }

        // Wraps the nullable field on each call, so an absent override gives an empty Optional.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
        public sealed override java.util.Optional simulatedAnnealingOverrideNumIterationsValue()
        {
            return java.util.Optional.ofNullable((object)this.numIterations);
        }

        public sealed override bool hasAutoFilter()
        {
            return this.autoFilter;
        }

        // Returns this when the new algorithm is the same reference as the current one or equal to
        // it; otherwise returns a copy keeping the override and flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeuristicOptimizationAlgorithmConfig withAlgorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig ahoacoac)
        {
            if (this.algorithmConfig == ahoacoac)
                return this;
            // The null check comes after the reference test, which cannot pass for null because
            // the stored algorithm is never null, so a null argument always ends here with an
            // exception.
            ahoacoac = (AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig)Objects.requireNonNull((object)ahoacoac, "algorithm");
            if (algorithmConfig.equals((object)ahoacoac))
                return this;
            return new HeuristicOptimizationAlgorithmConfig(ahoacoac, numIterations, autoFilter);
        }

        // Boxes the value and compares it by value, so setting 5 when 5 is already stored returns
        // this rather than a new instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeuristicOptimizationAlgorithmConfig withSimulatedAnnealingOverrideNumIterationsValue(int i)
        {
            java.lang.Integer a = java.lang.Integer.valueOf(i);
            if (Objects.equals((object)this.numIterations, (object)a))
                return this;
            return new HeuristicOptimizationAlgorithmConfig(this.algorithmConfig, a, autoFilter);
        }

        // An empty Optional clears the override to null; an equal value, or an absent one when the
        // override is already absent, returns this.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;")]
        public HeuristicOptimizationAlgorithmConfig withSimulatedAnnealingOverrideNumIterationsValue(java.util.Optional o)
        {
            java.lang.Integer a = (java.lang.Integer)o.orElse((object)null);
            if (Objects.equals((object)numIterations, (object)a))
                return this;
            return new HeuristicOptimizationAlgorithmConfig(algorithmConfig, a, autoFilter);
        }

        // Returns this when the flag is unchanged, otherwise a copy with only the flag replaced.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeuristicOptimizationAlgorithmConfig withHasAutoFilter(bool b)
        {
            if (autoFilter == b)
                return this;
            return new HeuristicOptimizationAlgorithmConfig(algorithmConfig, numIterations, b);
        }

        // Equal only to another instance of this sealed class holding the same three values; the
        // same reference short-circuits to true, and null or any other type gives false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed bool equals([NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
        {
            if (this == obj)
                return true;
            int num;
            if (obj is HeuristicOptimizationAlgorithmConfig)
            {
                HeuristicOptimizationAlgorithmConfig heuristicOptimizationAlgorithmConfig = (HeuristicOptimizationAlgorithmConfig)obj;
                num = equalTo(heuristicOptimizationAlgorithmConfig) ? 1 : 0;
            }
            else
                num = 0;
            return num != 0;
        }

        // Starts from 5381 and for each value sets h to h * 33 plus that value's hash, since (h <<
        // 5) + h is 33h; an absent override contributes 0. With algorithm and override hashes both
        // zero, the first two steps give 177573 and 5859909, and the flag's hash is then added to
        // 5859909 * 33.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed int hashCode()
        {
            int h = 5381;
            h += (h << 5) + this.algorithmConfig.hashCode();
            h += (h << 5) + java.util.Objects.hashCode((object)this.numIterations);
            h += (h << 5) + HeuristicOptimizationAlgorithmConfig.booleanHashCode(this.autoFilter);
            return h;
        }

        // An absent override is left out of the text because of omitNullValues; the algorithm and
        // flag always appear.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed string toString()
        {
            return MoreObjects.toStringHelper(nameof(HeuristicOptimizationAlgorithmConfig)).omitNullValues().add("algorithm", (object)algorithmConfig).add("simulatedAnnealingOverrideNumIterationsValue", (object)numIterations).add("hasAutoFilter", autoFilter).toString();
        }

        // Builds from an algorithm and an Optional override without going through the builder; the
        // auto-filter flag always takes the base-class default.
        [Signature("(Lcom/draravan/jopt/framework/body/scheme/helper/AbstractHeuristicOptimizationAlgorithmConfig$OptimizationAlgorithmConfig;Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HeuristicOptimizationAlgorithmConfig of(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig ahoacoac, java.util.Optional o)
        {
            return new HeuristicOptimizationAlgorithmConfig(ahoacoac, o);
        }

        // Returns the argument itself when it is already this immutable type; otherwise copies its
        // three values through the builder.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HeuristicOptimizationAlgorithmConfig copyOf(AbstractHeuristicOptimizationAlgorithmConfig ahoac)
        {
            if (ahoac is HeuristicOptimizationAlgorithmConfig)
                return (HeuristicOptimizationAlgorithmConfig)ahoac;
            // The cast to Builder reaches the concrete setters; passing hasAutoFilter explicitly
            // makes the copy keep the source's flag instead of falling back to the default.
            return ((HeuristicOptimizationAlgorithmConfig.Builder)HeuristicOptimizationAlgorithmConfig.builder()).algorithm(ahoac.algorithm()).simulatedAnnealingOverrideNumIterationsValue(ahoac.simulatedAnnealingOverrideNumIterationsValue()).hasAutoFilter(ahoac.hasAutoFilter()).build();
        }

        // Entry point for build; the tag parameter only distinguishes this overload and is passed
        // as null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal HeuristicOptimizationAlgorithmConfig(HeuristicOptimizationAlgorithmConfig.Builder a, HeuristicOptimizationAlgorithmConfig.ConstructorTag b)
            : this(a)
        {
        }

        internal bool baseHasAutoFilter()
        {
            return base.hasAutoFilter();
        }

        // On the first call, resolves Guava's Booleans.hashCode by class, name and signature and
        // stores the handle in BooleanHashCode; later calls reuse that handle.
        internal static int booleanHashCode(bool a)
        {
            if (HeuristicOptimizationAlgorithmConfig.BooleanHashCode == null)
                HeuristicOptimizationAlgorithmConfig.BooleanHashCode = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", HeuristicOptimizationAlgorithmConfig.getCallerId());
            return HeuristicOptimizationAlgorithmConfig.BooleanHashCode.Invoke(a);
        }

        // Creates a DefaultCallerId on first use and returns the same cached object afterwards.
        internal static ikvm.@internal.CallerID getCallerId()
        {
            if (HeuristicOptimizationAlgorithmConfig.callerId == null)
                HeuristicOptimizationAlgorithmConfig.callerId = new HeuristicOptimizationAlgorithmConfig.DefaultCallerId();
            return HeuristicOptimizationAlgorithmConfig.callerId;
        }

        // Marker type used only as a parameter type to select a constructor; every shown call
        // passes null for it, so no instance is created.
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [SourceFile(null)]
        [EnclosingMethod(null, null, null)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Super)]
        internal class ConstructorTag : java.lang.Object
        {
            internal ConstructorTag()
            {
                throw null;
            }
        }

        // Mutable, strict builder: each attribute may be set at most once, and build fails until
        // the algorithm has been given. It implements both stage interfaces, so the object
        // returned by builder is the same one that build is finally called on.
        [SourceFile(null)]
        [Implements(new string[] { "com.draravan.jopt.framework.body.scheme.helper.HeuristicOptimizationAlgorithmConfig$AlgorithmBuildStage", "com.draravan.jopt.framework.body.scheme.helper.HeuristicOptimizationAlgorithmConfig$BuildFinal" })]
        public sealed class Builder : java.lang.Object, HeuristicOptimizationAlgorithmConfig.AlgorithmBuildStage, HeuristicOptimizationAlgorithmConfig.BuildFinal
        {
            // Bit masks: bit 1 of initBits marks the algorithm as still missing, bit 1 of optBits
            // marks the override as set, and bit 2 of optBits marks the flag as set.
            private const long INIT_BIT_ALGORITHM = 1L;
            private const long OPT_BIT_SIMULATED_ANNEALING_OVERRIDE_NUM_ITERATIONS_VALUE = 1L;
            private const long OPT_BIT_HAS_AUTO_FILTER = 2L;
            // Required attributes not yet given; starts at 1 and must reach 0 before build.
            private long initBits;
            // Optional attributes already given; starts at 0 and only gains bits.
            private long optBits;
            [NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig algorithmValue;
            [NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private java.lang.Integer numIterationsValue;
            private bool autoFilterValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(HeuristicOptimizationAlgorithmConfig.ConstructorTag a)
                : this()
            {
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig readAlgorithm(HeuristicOptimizationAlgorithmConfig.Builder a)
            {
                return a.algorithmValue;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static java.lang.Integer readOverrideNumIterations(HeuristicOptimizationAlgorithmConfig.Builder a)
            {
                return a.numIterationsValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool isAutoFilterSet(HeuristicOptimizationAlgorithmConfig.Builder a)
            {
                return a.hasAutoFilterIsSet();
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool readAutoFilterValue(HeuristicOptimizationAlgorithmConfig.Builder a)
            {
                return a.autoFilterValue;
            }

            // Rejects a second call and a null value, then clears the algorithm's bit; for
            // example, initBits 1 & -2 gives 0, which lets build succeed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public HeuristicOptimizationAlgorithmConfig.Builder algorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig ahoacoac)
            {
                checkNotIsSet(algorithmIsSet(), "algorithm");
                algorithmValue = (AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig)Objects.requireNonNull((object)ahoacoac, "algorithm");
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HeuristicOptimizationAlgorithmConfig build()
            {
                checkRequiredAttributes();
                return new HeuristicOptimizationAlgorithmConfig(this, (HeuristicOptimizationAlgorithmConfig.ConstructorTag)null);
            }

            // A second call throws even when it repeats the same value; bit 2 of optBits records
            // the call so the built instance uses this value instead of the default.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public HeuristicOptimizationAlgorithmConfig.Builder hasAutoFilter(bool b)
            {
                checkNotIsSet(hasAutoFilterIsSet(), "hasAutoFilter");
                autoFilterValue = b;
                optBits |= 2L;
                return this;
            }

            // An empty Optional still marks the override as set, with a null value, so a later
            // call to either override setter throws.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig$Builder;")]
            public HeuristicOptimizationAlgorithmConfig.Builder simulatedAnnealingOverrideNumIterationsValue(java.util.Optional o)
            {
                checkNotIsSet(simulatedAnnealingOverrideNumIterationsValueIsSet(), "simulatedAnnealingOverrideNumIterationsValue");
                numIterationsValue = (java.lang.Integer)o.orElse((object)null);
                optBits |= 1L;
                return this;
            }

            // Starts with the algorithm bit raised, so build throws until algorithm is called.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                initBits = 1L;
            }

            // An attribute counts as set when its bit has been cleared, the reverse of how optBits
            // is read.
            private bool algorithmIsSet()
            {
                return (initBits & 1L) == 0L;
            }

            // Throws IllegalStateException naming the attribute when it is already set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool a, string b)
            {
                if (a)
                {
                    throw new java.lang.IllegalStateException(java.lang.String.instancehelper_concat("Builder of HeuristicOptimizationAlgorithmConfig is strict, attribute is already set: ", b));
                }
            }

            // Any bit left in initBits means a required attribute is missing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
                }
            }

            // Lists each missing required attribute; when the algorithm is missing, the message
            // ends with [algorithm].
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                java.util.ArrayList arrayList = new java.util.ArrayList();
                if (!algorithmIsSet())
                    ((java.util.List)arrayList).add((object)"algorithm");
                return new java.lang.StringBuilder("Cannot build HeuristicOptimizationAlgorithmConfig, some of required attributes are not set ").append((object)arrayList).toString();
            }

            private bool hasAutoFilterIsSet()
            {
                return (optBits & 2L) != 0L;
            }

            // Boxes the value and shares its set bit with the Optional overload, so only one of
            // the two may be called.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public HeuristicOptimizationAlgorithmConfig.Builder simulatedAnnealingOverrideNumIterationsValue(int i)
            {
                checkNotIsSet(simulatedAnnealingOverrideNumIterationsValueIsSet(), "simulatedAnnealingOverrideNumIterationsValue");
                numIterationsValue = java.lang.Integer.valueOf(i);
                optBits |= 1L;
                return this;
            }

            private bool simulatedAnnealingOverrideNumIterationsValueIsSet()
            {
                return (optBits & 1L) != 0L;
            }

            // Delegates to algorithm and narrows the result to BuildFinal, so the stage interfaces
            // reach the same strict setter; the three methods after it do the same for the flag
            // and both override forms.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic | Modifiers.Bridge)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public HeuristicOptimizationAlgorithmConfig.BuildFinal selectAlgorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig ahoacoac)
            {
                return this.algorithm(ahoacoac);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic | Modifiers.Bridge)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public HeuristicOptimizationAlgorithmConfig.BuildFinal setAutoFilter(bool b)
            {
                return this.hasAutoFilter(b);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic | Modifiers.Bridge)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public HeuristicOptimizationAlgorithmConfig.BuildFinal setOverrideIterationsOptional(java.util.Optional o)
            {
                return this.simulatedAnnealingOverrideNumIterationsValue(o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic | Modifiers.Bridge)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public HeuristicOptimizationAlgorithmConfig.BuildFinal setOverrideIterations(int i)
            {
                return this.simulatedAnnealingOverrideNumIterationsValue(i);
            }

            // Explicit interface members route each stage call to the matching delegating method,
            // so staged and direct calls share one set of checks.
            HeuristicOptimizationAlgorithmConfig.BuildFinal HeuristicOptimizationAlgorithmConfig.AlgorithmBuildStage.algorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig a)
            {
                return this.selectAlgorithm(a);
            }

            HeuristicOptimizationAlgorithmConfig.BuildFinal HeuristicOptimizationAlgorithmConfig.BuildFinal.simulatedAnnealingOverrideNumIterationsValue(int a)
            {
                return this.setOverrideIterations(a);
            }

            HeuristicOptimizationAlgorithmConfig.BuildFinal HeuristicOptimizationAlgorithmConfig.BuildFinal.simulatedAnnealingOverrideNumIterationsValue(java.util.Optional a)
            {
                return this.setOverrideIterationsOptional(a);
            }

            HeuristicOptimizationAlgorithmConfig.BuildFinal HeuristicOptimizationAlgorithmConfig.BuildFinal.hasAutoFilter(bool a)
            {
                return this.setAutoFilter(a);
            }
        }

        private sealed class DefaultCallerId : ikvm.@internal.CallerID
        {
            internal DefaultCallerId()
            {
            }
        }

        // First builder stage: only the required algorithm can be given here.
        [SourceFile(null)]
        public interface AlgorithmBuildStage
        {
            HeuristicOptimizationAlgorithmConfig.BuildFinal algorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig ahoacoac);
        }

        // Second builder stage: the optional setters may follow in any order, each at most once,
        // before build.
        [SourceFile(null)]
        public interface BuildFinal
        {
            HeuristicOptimizationAlgorithmConfig.BuildFinal simulatedAnnealingOverrideNumIterationsValue(int i);

            [Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig$BuildFinal;")]
            HeuristicOptimizationAlgorithmConfig.BuildFinal simulatedAnnealingOverrideNumIterationsValue(java.util.Optional o);

            HeuristicOptimizationAlgorithmConfig.BuildFinal hasAutoFilter(bool b);

            /// <summary>
            /// Validates and creates the immutable instance; calling it again creates another
            /// instance with the same values, because the builder is not reset.
            /// </summary>
            HeuristicOptimizationAlgorithmConfig build();
        }
    }
}
