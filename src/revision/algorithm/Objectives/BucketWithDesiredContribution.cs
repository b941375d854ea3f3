/*
 * Holds two immutable value objects and their builders: a CostBucket pairing a name, a list of
 * weight items and a function from an optimization algorithm to a Double, and a
 * BucketWithDesiredContribution pairing one CostBucket with a double weight. Each builder tracks
 * missing required attributes as bits in an initBits mask, and Build throws IllegalStateException
 * until every required bit is cleared. Equality and hashing are by value. Doubles are compared
 * through their raw bit patterns and hashed through Guava's Doubles.hashCode, reached by a method
 * handle that is cached after first use. The CostBucket builder is strict and staged: its step
 * interfaces take callers from name to function to items and Build, and setting a required
 * attribute twice throws.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using javax.annotation;
using Object = java.lang.Object;

#pragma warning disable CS0109

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    /// <summary>
    /// Immutable pairing of a CostBucket key with a double weight, exposed through Key and Weight.
    /// Instances come from NewBuilder, Of or CopyOf. The With methods give back this when nothing
    /// would change.
    /// </summary>
    [SourceFile(null)]
    [ParametersAreNonnullByDefault(new object[]
    {
        (byte) 64,
        "Ljavax/annotation/ParametersAreNonnullByDefault;"
    })]
    [CheckReturnValue(new object[]
    {
        (byte) 64,
        "Ljavax/annotation/CheckReturnValue;"
    })]
    public sealed class BucketWithDesiredContribution : WeightedKey
    {
        // Required and never null: the validating constructor and both builder paths null-check it
        // before it is stored.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private CostBucket costBucket;
        // Returned by Weight; any double is accepted, including NaN and infinities.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private double desiredContribution;

        // Cached handle to Guava's Doubles.hashCode(double), filled on first use by
        // ComputeDoubleHash and shared by all instances.
        internal static MH<double, int> hashCodeHandle;

        // Created on first use by GetCallerId and passed to the member lookup in
        // ComputeDoubleHash.
        [SpecialName]
        private static CallerID callerId;

        public sealed override CostBucket Key()
        {
            return costBucket;
        }

        public sealed override double Weight()
        {
            return desiredContribution;
        }

        // Validating constructor used by Of: a null bucket throws NullPointerException with the
        // message costBucket.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution(CostBucket aa, double ab)
        {
            costBucket = (CostBucket) java.util.Objects.requireNonNull(aa, "costBucket");
            desiredContribution = ab;
        }

        // Unchecked constructor: the byte argument only selects this overload. Callers must
        // already have made sure the bucket is not null, as WithCostBucket and the builder do.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution(CostBucket aa, double ab, byte ac)
        {
            costBucket = aa;
            desiredContribution = ab;
        }

        // Copy-on-write setter: passing the same bucket reference gives back this instance.
        // Otherwise the new bucket is null-checked and a fresh instance keeps the old weight.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution WithCostBucket(CostBucket aa)
        {
            if ((object) costBucket == (object) aa)
            {
                return this;
            }
            else
            {
                aa = (CostBucket) java.util.Objects.requireNonNull(aa, "costBucket");
                return new BucketWithDesiredContribution(aa, desiredContribution, (byte) 0);
            }
        }

        // Compares raw bit patterns rather than using ==, so a NaN replacing a NaN returns this.
        // By contrast, 0.0 and -0.0 count as different, so swapping one for the other yields a new
        // instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution WithDesiredContribution(double aa)
        {
            if (java.lang.Double.doubleToLongBits(desiredContribution) == java.lang.Double.doubleToLongBits(aa))
            {
                return this;
            }
            else
            {
                return new BucketWithDesiredContribution(costBucket, aa, (byte) 0);
            }
        }

        // Value equality: the other object must be this type, its bucket must be equal by
        // CostBucket.equals, and its weight must be bit-identical. For example, weights 0.0 and
        // -0.0 make two otherwise equal instances unequal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals(
            [Nullable(new object[]
            {
                (byte) 64,
                "Ljavax/annotation/Nullable;"
            })]object obj
        )
        {
            if ((object) this == obj)
            {
                return true;
            }
            else if (obj is BucketWithDesiredContribution)
            {
                BucketWithDesiredContribution other = (BucketWithDesiredContribution) obj;
                if (costBucket.equals(other.costBucket) &&
                    java.lang.Double.doubleToLongBits(desiredContribution) ==
                    java.lang.Double.doubleToLongBits(other.desiredContribution))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // Same field comparison as equals but without the identity and type checks. The argument
        // must not be null, since its fields are read directly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EqualTo(BucketWithDesiredContribution aa)
        {
            if (costBucket.equals(aa.costBucket) &&
                java.lang.Double.doubleToLongBits(desiredContribution) ==
                java.lang.Double.doubleToLongBits(aa.desiredContribution))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // With h = bucket hash + 172192 + 5381, the result is h + (h << 5) + weight hash, that is
        // 33 * h + weight hash. Example: a bucket hash of 0 gives h = 177573 and a result of
        // 5859909 plus the weight hash. Hashing the weight through Doubles.hashCode keeps it in
        // step with the bit-pattern comparison in equals.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int ab;
            var aa = ab = costBucket.hashCode() + 172192 + 5381;
            return ab + ((aa << 5) + ComputeDoubleHash(desiredContribution));
        }

        // Goes through the validating constructor, so a null bucket throws; the weight is taken as
        // given.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BucketWithDesiredContribution Of(CostBucket aa, double ab)
        {
            return new BucketWithDesiredContribution(aa, ab);
        }

        // Returns the argument itself when it already has this type, since its fields cannot
        // change. Any other WeightedKey is rebuilt from its Key and Weight. A null argument fails
        // the is-check, then requireNonNull throws with the message instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BucketWithDesiredContribution CopyOf(WeightedKey aa)
        {
            if ((object) aa is BucketWithDesiredContribution)
            {
                return (BucketWithDesiredContribution) aa;
            }
            else
            {
                var ad = new BucketWithDesiredContributionBuilder((byte) 0);
                WeightedKey ab;
                BucketWithDesiredContributionBuilder ac = ad;
                java.util.Objects.requireNonNull(ab = aa, "instance");
                // A null Key from the source makes WithCostBucket throw, so the copy keeps the
                // non-null bucket rule.
                ac.WithCostBucket(ab.Key());
                ac.WithDesiredContribution(ab.Weight());
                return ac.Build();
            }
        }

        // Returns a fresh builder with both required bits set; the bucket and the weight must both
        // be supplied before Build.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BucketWithDesiredContributionBuilder NewBuilder()
        {
            return new BucketWithDesiredContributionBuilder((byte) 0);
        }

        // Forwarding constructor used by the builder. The first argument is ignored (Build passes
        // null), and the call reaches the unchecked constructor because Build has already required
        // the bucket, which WithCostBucket null-checks.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal BucketWithDesiredContribution(BucketWithDesiredContribution aa, CostBucket ab, double ac) : this(ab, ac, (byte) 0)
        {
        }

        internal static int ComputeDoubleHash(
            double aa
        )
        {
            if (hashCodeHandle == null)
            {
                hashCodeHandle = ByteCodeHelper
                     .DynamicBinderMemberLookup<MH<double, int>>
                          (
                           6,
                           "com.google.common.primitives.Doubles",
                           "hashCode",
                           "(D)I",
                           GetCallerId()
                          );
            }

            return hashCodeHandle.Invoke(aa);
        }

        // Creates the CallerIdImpl on first use and returns the same stored object on later calls.
        internal static CallerID GetCallerId()
        {
            if (callerId == null)
            {
                callerId = new CallerIdImpl();
            }

            return callerId;
        }

        // Empty CallerID subclass nested in this type; its instance is the caller identity handed
        // to the lookup in ComputeDoubleHash.
        private sealed class CallerIdImpl : CallerID
        {
            internal CallerIdImpl()
            {
            }
        }


        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        internal class CallerIdPlaceholder : Object
        {
            internal CallerIdPlaceholder()
            {
                throw null;
            }
        }

        // Mutable, non-strict builder: either setter may be called again and the last value wins,
        // unlike the strict CostBucket builder. Each setter clears its own bit in initBits.
        [SourceFile(null)]
        public sealed class BucketWithDesiredContributionBuilder : Object
        {
            /// <summary>
            /// Bit in initBits meaning the bucket is still missing.
            /// </summary>
            private const long InitBitCostBucket = 1L;

            /// <summary>
            /// Bit meaning the weight is still missing. A weight of 0.0 must still be set
            /// explicitly, because the field default does not clear this bit.
            /// </summary>
            private const long InitBitDesiredContribution = 2L;

            /// <summary>
            /// Nonzero while any required attribute is unset; Build refuses to create an instance
            /// until it reaches 0.
            /// </summary>
            private long initBits;

            /// <summary>
            /// Null until WithCostBucket runs; Build never reads it while the matching bit is still
            /// set.
            /// </summary>
            [Nullable(new object[]
            {
                (byte) 64,
                "Ljavax/annotation/Nullable;"
            })]private CostBucket costBucket;

            private double desiredContribution;


            /// <summary>
            /// Forwarding constructor used by NewBuilder and CopyOf; the byte only selects this
            /// overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal BucketWithDesiredContributionBuilder(byte aa) : this()
            {
            }

            /// <summary>
            /// Throws IllegalStateException naming each attribute whose bit is still set. Example:
            /// after only WithCostBucket, initBits is 3 &amp; -2 = 2, so the message ends with
            /// [desiredContribution]. After both setters it is 0 and an instance is created.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BucketWithDesiredContribution Build()
            {
                if (this.initBits != 0L)
                {
                    var aa = this;
                    var ab = new ArrayList();
                    if ((aa.initBits & 1L) != 0L)
                    {
                        List ac = ab;
                        ac.add("costBucket");
                    }

                    if ((aa.initBits & 2L) != 0L)
                    {
                        List ad = ab;
                        ad.add("desiredContribution");
                    }

                    // Appending the ArrayList uses its toString, which puts the names in brackets
                    // separated by commas, e.g. [costBucket, desiredContribution] when nothing was
                    // set.
                    string ae = (new java.lang.StringBuilder
                                ("Cannot build BucketWithDesiredContribution, some of required attributes are not set ")).append((Object)
                                                                                                                                  ab)
                       .toString();
                    throw new IllegalStateException(ae);
                }
                else
                {
                    return new BucketWithDesiredContribution((BucketWithDesiredContribution) null, this.costBucket, this.desiredContribution);
                }
            }

            /// <summary>
            /// Stores the weight and clears bit 2: -3 has every bit set except that one, so 3 &amp;
            /// -3 = 1 leaves only the bucket bit.
            /// </summary>
            public BucketWithDesiredContributionBuilder WithDesiredContribution(double d)
            {
                var aa = this;
                double ab;
                aa.desiredContribution = (double) (ab = d);
                aa.initBits &= -3L;
                return this;
            }

            /// <summary>
            /// Rejects null before storing, which is what lets Build use the unchecked constructor.
            /// The mask -2 clears only bit 1, so 3 becomes 2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BucketWithDesiredContributionBuilder WithCostBucket(CostBucket aa)
            {
                this.costBucket = (CostBucket) java.util.Objects.requireNonNull(aa, "costBucket");
                this.initBits &= -2L;
                return this;
            }

            /// <summary>
            /// Marks both attributes as missing by setting bits 1 and 2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private BucketWithDesiredContributionBuilder()
            {
                var aa = this;
                aa.initBits = 3L;
            }

            /// <summary>
            /// Overwrites both attributes from any WeightedKey and clears both bits. A null source
            /// throws with the message instance, and a null Key throws in WithCostBucket. Because
            /// the setters are not strict, this may come before or after the other setters.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BucketWithDesiredContributionBuilder CopyFrom(WeightedKey aa)
            {
                java.util.Objects.requireNonNull(aa, "instance");
                BucketWithDesiredContributionBuilder ab = this;
                WeightedKey ac = aa;
                ab.WithCostBucket(ac.Key());
                ab.WithDesiredContribution(ac.Weight());
                return this;
            }

            /// <summary>
            /// Builds the same text that Build assembles inline, listing unset attributes in
            /// bucket-then-weight order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage()
            {
                var aa = new ArrayList();
                if ((this.initBits & 1L) != 0L)
                {
                    List ab = aa;
                    ab.add("costBucket");
                }

                if ((this.initBits & 2L) != 0L)
                {
                    List ac = aa;
                    ac.add("desiredContribution");
                }

                return (new java.lang.StringBuilder
                       ("Cannot build BucketWithDesiredContribution, some of required attributes are not set ")).append((Object)
                                                                                                                         aa)
                   .toString();
            }
        }
    }

    [SourceFile(null)]
    [Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Synthetic)]
    internal sealed class CostBucketHelper : Object
    {
        internal CostBucketHelper()
        {
            throw null;
        }
    }

    [SourceFile(null)]
    [ParametersAreNonnullByDefault(new object[]
    {
        (byte) 64,
        "Ljavax/annotation/ParametersAreNonnullByDefault;"
    })]
    [CheckReturnValue(new object[]
    {
        (byte) 64,
        "Ljavax/annotation/CheckReturnValue;"
    })]
    public sealed partial class CostBucket : AlgorithmScore
    {
        // Required name compared with String.equals; both the checking constructor and the strict
        // builder reject null.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private string name;
        // Immutable item list; it may be empty, since the builder treats items as optional, and
        // Guava's immutable lists hold no null elements.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        [Signature
        (
            "Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/y;>;"
        )]
        private com.google.common.collect.ImmutableList weightItems;
        // Function from an optimization algorithm to a Double, returned by ScoreFunction. equals
        // and hashCode use the function object's own equals and hashCode, so unless its type
        // overrides them, only the same instance matches.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        [Signature
        (
            "Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;"
        )]
        private Function joinedCostFunction;

        public sealed override string Name()
        {
            return name;
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/y;>;"
        )]
        public sealed override com.google.common.collect.ImmutableList Items()
        {
            return weightItems;
        }

        // Value equality over all three fields: name by String.equals, items by ordered list
        // equality and the function through its own equals.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals(
            [Nullable(new object[]
            {
                (byte) 64,
                "Ljavax/annotation/Nullable;"
            })]object obj
        )
        {
            if ((object) this == obj)
            {
                return true;
            }
            else if (obj is CostBucket)
            {
                CostBucket other = (CostBucket) obj;
                if (java.lang.String.instancehelper_equals(name, other.name) &&
                    weightItems.equals(other.weightItems) &&
                    Object.instancehelper_equals(joinedCostFunction, other.joinedCostFunction))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // Chains the same 33-times mix over three fields: h1 = name hash + 177573, h2 = 33 * h1 +
        // items hash, result = 33 * h2 + function hash. Example with all three hashes 0: h1 =
        // 177573, h2 = 5859909, result = 193376997.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int ab;
            var aa = ab = java.lang.String.instancehelper_hashCode(name) +
                172192 + 5381;
            int ac = ab + ((aa << 5) + weightItems.hashCode());
            aa = ac;
            return ac + ((aa << 5) + Object.instancehelper_hashCode(joinedCostFunction));
        }

        // Forwarding constructor used by Build: it ignores its first argument, which Build passes
        // as null. It resolves to the unchecked ImmutableList overload, since Build has already
        // required the name and function.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal CostBucket(CostBucket aa, string ab, com.google.common.collect.ImmutableList ac,
            Function ad) : this(ab, ac, ad)
        {
        }

        // Unchecked constructor: stores the three values as given, so callers must pass a non-null
        // name and function and an ImmutableList.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/y;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)V"
        )]
        private CostBucket(string aa, com.google.common.collect.ImmutableList ab, Function ac)
        {
            CostBucket ad = this;
            ad.name = aa;
            ad.weightItems = ab;
            ad.joinedCostFunction = ac;
        }

        // Checking constructor: a null name or function throws with the field name as message. The
        // items go through ImmutableList.copyOf, which rejects null elements.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/c/d/y;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)V"
        )]
        private CostBucket(string aa, Iterable ab, Function ac)
        {
            CostBucket ad = this;
            ad.name = (string) java.util.Objects.requireNonNull(aa, "name");
            ad.weightItems = com.google.common.collect.ImmutableList.copyOf(ab);
            ad.joinedCostFunction = (Function) java.util.Objects
               .requireNonNull(ac, "joinedCostFunction");
        }


        // Starts the staged chain: through the returned interface the caller sets the name, then
        // the function, then any number of items before Build. Casting to CostBucketBuilder
        // exposes the With methods, which keep the once-only rule but not the order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICostBucketNameStep NewBuilder()
        {
            return new CostBucketBuilder((byte) 0);
        }

        [Signature
        (
            "()Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;"
        )]
        internal sealed override Function ScoreFunction()
        {
            return joinedCostFunction;
        }

        // The null check runs before the comparison, so null always throws. An equal name gives
        // back this; otherwise a new bucket reuses the same list and function.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CostBucket WithName(string aa)
        {
            aa = (string) java.util.Objects.requireNonNull(aa, "name");
            if (java.lang.String.instancehelper_equals(name, aa))
            {
                return this;
            }
            else
            {
                return new CostBucket(aa, weightItems, joinedCostFunction);
            }
        }

        // Always builds a new bucket, even for identical items, because nothing compares the array
        // with the current list; the array is copied into an ImmutableList first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CostBucket WithWeightItems(params WeightItem[] aa)
        {
            var ab = com.google.common.collect.ImmutableList.copyOf((object[])
                                                                    aa);
            return new CostBucket(name, ab, joinedCostFunction);
        }

        // Returns this only when the very same list object is passed. An equal but distinct
        // iterable still yields a new bucket, with its items run through ImmutableList.copyOf.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/c/d/y;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j;"
        )]
        private CostBucket WithWeightItems(Iterable aa)
        {
            if ((object) weightItems == (object) aa)
            {
                return this;
            }
            else
            {
                var ab = com.google.common.collect.ImmutableList.copyOf(aa);
                return new CostBucket(name, ab, joinedCostFunction);
            }
        }

        // The identity check comes first, then the null check: passing the current function
        // returns this, and null throws NullPointerException with the message joinedCostFunction.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j;"
        )]
        private CostBucket WithJoinedCostFunction(Function aa)
        {
            if ((object) joinedCostFunction == (object) aa)
            {
                return this;
            }
            else
            {
                aa = (Function) java.util.Objects.requireNonNull(aa, "joinedCostFunction");
                return new CostBucket(name, weightItems, aa);
            }
        }

        // Field comparison shared with equals, minus the identity and type checks; the argument
        // must not be null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EqualTo(CostBucket aa)
        {
            if (java.lang.String.instancehelper_equals(name, aa.name) && weightItems.equals(aa.weightItems)
             && Object.instancehelper_equals(joinedCostFunction, aa.joinedCostFunction))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Renders as CostBucket{name=..., weightItems=..., joinedCostFunction=...} through Guava's
        // helper; omitNullValues drops any null field from the text.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("CostBucket").omitNullValues()
               .add("name", (object) name).add("weightItems", (object) weightItems).add
                    ("joinedCostFunction", (object) joinedCostFunction).toString();
        }

        // Casts the list to Iterable so that the checking constructor runs and a null name or
        // function is rejected, instead of reaching the unchecked ImmutableList overload.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/c/d/y;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j;"
        )]
        private static CostBucket Of(string aa, com.google.common.collect.ImmutableList ab, Function ac)
        {
            return new CostBucket(aa, (Iterable) ab, ac);
        }

        // Goes straight to the checking constructor, so null checks and the list copy both apply.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature
        (
            "(Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/c/d/y;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j;"
        )]
        private static CostBucket Of(string aa, Iterable ab, Function ac)
        {
            return new CostBucket(aa, ab, ac);
        }

        // Returns the argument itself when it is already a CostBucket. Otherwise it copies name,
        // items and function through the strict builder, which throws if the name or function is
        // null. A null argument is not a CostBucket, so it reaches aa.Name() and fails there.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CostBucket CopyOf(AlgorithmScore aa)
        {
            if ((object) aa is CostBucket)
            {
                return (CostBucket) aa;
            }
            else
            {
                // Casting to CostBucketBuilder bypasses the step interfaces, so the With methods
                // can be chained directly in this order.
                return ((CostBucketBuilder) NewBuilder()).WithName(aa.Name()).AddAllWeightItems((Iterable) aa.Items()).WithJoinedCostFunction(aa.ScoreFunction()).Build();
            }
        }

        [SourceFile(null)]
        [Implements
        (
            new string[]
            {
                "com.draravan.jopt.revision.algorithm.c.d.j$a",
                "com.draravan.jopt.revision.algorithm.c.d.j$c",
                "com.draravan.jopt.revision.algorithm.c.d.j$d"
            }
        )]
        public sealed partial class CostBucketBuilder : Object, ICostBucketItemsStep, ICostBucketFunctionStep, ICostBucketNameStep
        {
            // Collects weight items in insertion order. Items carry no init bit, so an empty list
            // is valid at Build.
            private com.google.common.collect.ImmutableList.Builder iti;

            // Bit in initBits meaning the name is still missing.
            private const long InitBitName = 1L;

            // Bit meaning the function is still missing.
            private const long InitBitJoinedCostFunction = 2L;

            // Starts at 3; each required setter clears its bit, and Build only succeeds at 0.
            private long initBits;
            [Nullable(new object[]
            {
                (byte) 64,
                "Ljavax/annotation/Nullable;"
            })]
            private string name;
            [Signature
            (
                "Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;"
            )]
            [Nullable(new object[]
            {
                (byte) 64,
                "Ljavax/annotation/Nullable;"
            })]
            private Function joinedCostFunction;

            // Marks both required attributes as missing and starts an empty item builder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private CostBucketBuilder()
            {
                var aa = this;
                aa.initBits = 3L;
                iti = com.google.common.collect.ImmutableList.builder();
            }

            // Strict setter: a second call throws before anything changes. Then null is rejected
            // and bit 1 is cleared, so 3 becomes 2.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucketBuilder WithName(string str)
            {
                EnsureNotSet(this.IsNameSet(), "name");
                this.name =
                    (string) java.util.Objects.requireNonNull(str, "name");
                this.initBits &= -2L;
                return this;
            }

            // Strict like WithName: a second call throws IllegalStateException, and a null
            // function throws NullPointerException and leaves bit 2 set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature
            (
                "(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j$b;"
            )]
            public CostBucketBuilder WithJoinedCostFunction(Function f)
            {
                EnsureNotSet(this.IsJoinedCostFunctionSet(), "joinedCostFunction");
                this.joinedCostFunction = (Function) java.util.Objects.requireNonNull(f
                                                , "joinedCostFunction");
                this.initBits &= -3L;
                return this;
            }

            // Throws IllegalStateException whose message ends with the attribute name when the
            // flag is true, e.g. "...already set: name".
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void EnsureNotSet(bool aa, string ab)
            {
                if (aa)
                {
                    string ad = java.lang.String
                       .instancehelper_concat("Builder of CostBucket is strict, attribute is already set: ", ab);
                    throw new IllegalStateException(ad);
                }
            }

            // True once bit 1 has been cleared, which only a successful WithName does.
            private bool IsNameSet()
            {
                if ((this.initBits & 1L) == 0L)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Appends every element of the iterable after the items already collected. It may be
            // called any number of times, and Guava's builder rejects null elements.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature
            (
                "(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/c/d/y;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j$b;"
            )]
            public CostBucketBuilder AddAllWeightItems(Iterable i)
            {
                this.iti.addAll(i);
                return this;
            }

            // True once a successful WithJoinedCostFunction has cleared bit 2.
            private bool IsJoinedCostFunctionSet()
            {
                if ((this.initBits & 2L) == 0L)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Lists unset attributes in name-then-function order, giving the same text as Build,
            // e.g. [name, joinedCostFunction] when neither is set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage()
            {
                var aa = new ArrayList();
                if (!this.IsNameSet())
                {
                    List ab = aa;
                    ab.add("name");
                }

                if (!this.IsJoinedCostFunctionSet())
                {
                    List ac = aa;
                    ac.add("joinedCostFunction");
                }

                return (new java.lang.StringBuilder
                       ("Cannot build CostBucket, some of required attributes are not set ")).append((Object)
                                                                                                         aa)
                   .toString();
            }

            // Adds one item at the end of the list; Guava's builder rejects a null item.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private CostBucketBuilder AppendWeightItem(WeightItem aa)
            {
                this.iti.add((object) aa);
                return this;
            }

           
            // Adds each array element in order after the items already collected.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private CostBucketBuilder AppendWeightItems(params WeightItem[] aa)
            {
                this.iti.add((object[]) aa);
                return this;
            }

            // Throws IllegalStateException listing missing required attributes. Otherwise it
            // freezes the collected items with iti.build() and creates the bucket. Example: with
            // only a name set, initBits is 2 and the message ends with [joinedCostFunction].
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucket Build()
            {
                if (this.initBits != 0L)
                {
                    var aa = this;
                    var ab = new ArrayList();
                    if (!aa.IsNameSet())
                    {
                        List ac = ab;
                        ac.add("name");
                    }

                    if (!aa.IsJoinedCostFunctionSet())
                    {
                        List ad = ab;
                        ad.add("joinedCostFunction");
                    }

                    string ae = (new java.lang.StringBuilder
                                ("Cannot build CostBucket, some of required attributes are not set ")).append((Object)
                                                                                                                  ab)
                       .toString();
                    throw new IllegalStateException(ae);
                }
                else
                {
                    return new CostBucket((CostBucket) null, this.name, this.iti.build()
                                , this.joinedCostFunction);
                }
            }

            // Throws the same IllegalStateException as Build when any required bit is still set,
            // and returns normally otherwise.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void CheckRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    var aa = FormatRequiredAttributesMessage();
                    throw new IllegalStateException(aa);
                }
            }

            // Name step of the staged chain, returning the function step. It delegates to
            // WithName, so the once-only rule still applies.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers
            (
                Modifiers.Public | Modifiers.Final | Modifiers.Synthetic
            )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICostBucketFunctionStep SetName(string str)
            {
                return this.WithName(str);
            }

            // Function step of the staged chain, moving on to the items step; it delegates to the
            // strict WithJoinedCostFunction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers
            (
                Modifiers.Public | Modifiers.Final | Modifiers.Synthetic
            )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICostBucketItemsStep SetJoinedCostFunction(Function f)
            {
                return this.WithJoinedCostFunction(f);
            }

            // Appends an iterable and stays on the items step, so it can be repeated before Build.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers
            (
                Modifiers.Public | Modifiers.Final | Modifiers.Synthetic
            )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICostBucketItemsStep AddWeightItems(Iterable i)
            {
                return this.AddAllWeightItems(i);
            }

            // Appends the array elements in order and stays on the items step.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers
            (
                Modifiers.Public | Modifiers.Final | Modifiers.Synthetic
            )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICostBucketItemsStep AddWeightItems(WeightItem[] arr)
            {
                CostBucketBuilder ac = this;
                var aa = arr;
                CostBucketBuilder ab = ac;
                ac.iti.add((object[]) aa);
                return ab;
            }

            // Appends a single item and stays on the items step.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers
            (
                Modifiers.Public | Modifiers.Final | Modifiers.Synthetic
            )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICostBucketItemsStep AddWeightItem(WeightItem aa)
            {
                CostBucketBuilder ad = this;
                WeightItem ab = aa;
                CostBucketBuilder ac = ad;
                ad.iti.add((object) ab);
                return ac;
            }

            // Forwarding constructor used by NewBuilder; the byte only selects this overload.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal CostBucketBuilder(byte aa) : this()
            {
            }
        }

        // Last stage of the staged builder: any mix of item additions, each returning this stage,
        // then Build.
        [SourceFile(null)]
        public interface ICostBucketItemsStep
        {
            ICostBucketItemsStep AddWeightItem(
                WeightItem p0
            );

            ICostBucketItemsStep AddWeightItems(
                params WeightItem[] arr
            );

            [Signature
                (
                 "(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/c/d/y;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j$a;"
                )]
            ICostBucketItemsStep AddWeightItems(
                Iterable i
            );

            CostBucket Build();
        }

        // Middle stage: only the function can be set here, which moves the chain to the items
        // stage.
        [SourceFile(null)]
        public interface ICostBucketFunctionStep
        {
            [Signature
            (
                "(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/c/d/j$a;"
            )]
            ICostBucketItemsStep SetJoinedCostFunction(
                Function f
            );
        }

        // First stage returned by NewBuilder: only the name can be set, which leads to the
        // function stage.
        [SourceFile(null)]
        public interface ICostBucketNameStep
        {
            ICostBucketFunctionStep SetName(
                string str
            );
        }
    }
}
