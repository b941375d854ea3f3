/*
 * Stores one immutable record of four values tied to a CostBucket and exposes them through the
 * ScoreRange accessors: Lower gives the desired contribution, Upper gives the current joined cost,
 * and Step gives the current contribution. An instance comes either from Create, whose constructor
 * rejects a null bucket, or from the nested builder. The builder tracks in a bit mask which of the
 * four values are still unset and refuses to build until all are set. Equality and hashing compare
 * the bucket and the raw bits of the three doubles, so records built from the same inputs behave
 * as equal map keys.
 */
namespace com.draravan.jopt.revision.algorithm.Objectives
{
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[]{(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"}), javax.annotation.CheckReturnValueAttribute(new object[]{(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class CurrentCostContribution : ScoreRange
    {
        // Never null in an instance made by Create or by the builder: the first constructor checks
        // it, and the builder's setter checks it before Build is allowed to run.
        private readonly CostBucket costBucket;

        private readonly double desiredContribution;

        private readonly double currentJoinedCost;

        private readonly double currentContribution;

        public sealed override CostBucket Key()
        {
            return this.costBucket;
        }

        // Maps the desired contribution to the lower end of the range. The builder's CopyFrom
        // reads values back through this same mapping, so the two must stay in step.
        public sealed override double Lower()
        {
            return this.desiredContribution;
        }

        // Upper is the current joined cost and Step is the current contribution. Changing either
        // mapping also changes which builder field CopyFrom fills.
        public sealed override double Upper()
        {
            return this.currentJoinedCost;
        }

        public sealed override double Step()
        {
            return this.currentContribution;
        }

        public static CurrentCostContribution Create(CostBucket costBucket, double desiredContribution, double currentJoinedCost, double currentContribution)
        {
            return new CurrentCostContribution(costBucket, desiredContribution, currentJoinedCost, currentContribution);
        }

        private CurrentCostContribution(CostBucket costBucket, double desiredContribution, double currentJoinedCost, double currentContribution)
        {
            this.costBucket = (CostBucket) java.util.Objects.requireNonNull(costBucket, "costBucket");
            this.desiredContribution = desiredContribution;
            this.currentJoinedCost = currentJoinedCost;
            this.currentContribution = currentContribution;
        }

        // Used by Build, which passes null as the first argument. It has no null check because
        // SetCostBucket already rejects null, and Build refuses to run until that setter has been
        // called.
        private CurrentCostContribution(CurrentCostContribution original, CostBucket costBucket, double desiredContribution, double currentJoinedCost, double currentContribution)
        {
            this.costBucket = costBucket;
            this.desiredContribution = desiredContribution;
            this.currentJoinedCost = currentJoinedCost;
            this.currentContribution = currentContribution;
        }

        public sealed override bool equals([javax.annotation.NullableAttribute(new object[]{(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
        {
            if ((object) this == obj)
            {
                return true;
            }
            if (obj is CurrentCostContribution)
            {
                CurrentCostContribution other = (CurrentCostContribution) obj;
                // doubleToLongBits compares raw bit patterns, so NaN equals NaN while 0.0 and -0.0
                // differ. This matches HashDouble, so equal objects hash alike.
                if (this.costBucket.equals((object) other.costBucket)
                    && java.lang.Double.doubleToLongBits(this.desiredContribution) == java.lang.Double.doubleToLongBits(other.desiredContribution)
                    && java.lang.Double.doubleToLongBits(this.currentJoinedCost) == java.lang.Double.doubleToLongBits(other.currentJoinedCost)
                    && java.lang.Double.doubleToLongBits(this.currentContribution) == java.lang.Double.doubleToLongBits(other.currentContribution))
                {
                    return true;
                }
            }
            return false;
        }

        public sealed override int hashCode()
        {
            // hash + (hash << 5) is 33*hash, so each step computes hash*33 + field hash, and
            // overflow wraps silently. Starting from 5381, the first step yields 177573 plus the
            // bucket's hash.
            int hash = 5381;
            hash += (hash << 5) + this.costBucket.hashCode();
            hash += (hash << 5) + HashDouble(this.desiredContribution);
            hash += (hash << 5) + HashDouble(this.currentJoinedCost);
            hash += (hash << 5) + HashDouble(this.currentContribution);
            return hash;
        }

        public sealed override string toString()
        {
            // omitNullValues drops nothing for a built instance: the bucket is non-null, and the
            // three doubles are boxed values that are never null.
            return com.google.common.@base.MoreObjects.toStringHelper("CurrentCostContribution").omitNullValues().add("costBucket", (object) this.costBucket).add("desiredContribution", this.desiredContribution).add("currentJoinedCost", this.currentJoinedCost).add("currentContribution", this.currentContribution).toString();
        }

        private static int HashDouble(double value)
        {
            // Guava's Doubles.hashCode equals Double.hashCode, which folds together the halves of
            // the same bit pattern that equals compares.
            return com.google.common.primitives.Doubles.hashCode(value);
        }

        public sealed class CurrentCostContributionBuilder : java.lang.Object
        {
            private const long InitBitCostBucket = 1L;

            private const long InitBitDesiredContribution = 2L;

            private const long InitBitCurrentJoinedCost = 4L;

            private const long InitBitCurrentContribution = 8L;

            /// <summary>
            /// Holds one bit per required value, and a bit stays set while that value is still
            /// missing. The constructor starts it at 15, which is all four bits 1|2|4|8.
            /// </summary>
            private long initBits;

            [javax.annotation.NullableAttribute(new object[]{(byte) 64, "Ljavax/annotation/Nullable;"})]
            private CostBucket costBucket;

            private double desiredContribution;

            private double currentJoinedCost;

            private double currentContribution;

            internal CurrentCostContributionBuilder()
            {
                this.initBits = 15L;
            }

            public CurrentCostContribution.CurrentCostContributionBuilder SetDesiredContribution(double desiredContribution)
            {
                this.desiredContribution = desiredContribution;
                // Clearing an already cleared bit is harmless, so a setter may be called again,
                // and the last value wins.
                this.initBits &= ~InitBitDesiredContribution;
                return this;
            }

            public CurrentCostContribution.CurrentCostContributionBuilder SetCostBucket(CostBucket costBucket)
            {
                this.costBucket = (CostBucket) java.util.Objects.requireNonNull(costBucket, "costBucket");
                this.initBits &= ~InitBitCostBucket;
                return this;
            }

            public CurrentCostContribution.CurrentCostContributionBuilder SetCurrentJoinedCost(double currentJoinedCost)
            {
                this.currentJoinedCost = currentJoinedCost;
                this.initBits &= ~InitBitCurrentJoinedCost;
                return this;
            }

            public CurrentCostContribution.CurrentCostContributionBuilder SetCurrentContribution(double currentContribution)
            {
                this.currentContribution = currentContribution;
                this.initBits &= ~InitBitCurrentContribution;
                return this;
            }

            /// <summary>
            /// Fills all four values from any ScoreRange: Key goes to the bucket, Lower to the
            /// desired contribution, Upper to the joined cost, and Step to the current
            /// contribution. A null Key fails in SetCostBucket with a NullPointerException before
            /// the doubles are read.
            /// </summary>
            public CurrentCostContribution.CurrentCostContributionBuilder CopyFrom(ScoreRange instance)
            {
                java.util.Objects.requireNonNull(instance, "instance");
                this.SetCostBucket(instance.Key());
                this.SetDesiredContribution(instance.Lower());
                this.SetCurrentJoinedCost(instance.Upper());
                this.SetCurrentContribution(instance.Step());
                return this;
            }

            public CurrentCostContribution Build()
            {
                // Lists every missing name in bit order. For example, if only SetCostBucket was
                // called, initBits is 14 and the message ends with [desiredContribution,
                // currentJoinedCost, currentContribution].
                if (this.initBits != 0)
                {
                    java.util.ArrayList missing = new java.util.ArrayList();
                    if ((this.initBits & InitBitCostBucket) != 0)
                    {
                        missing.add("costBucket");
                    }
                    if ((this.initBits & InitBitDesiredContribution) != 0)
                    {
                        missing.add("desiredContribution");
                    }
                    if ((this.initBits & InitBitCurrentJoinedCost) != 0)
                    {
                        missing.add("currentJoinedCost");
                    }
                    if ((this.initBits & InitBitCurrentContribution) != 0)
                    {
                        missing.add("currentContribution");
                    }
                    string message = new java.lang.StringBuilder().append("Cannot build CurrentCostContribution, some of required attributes are not set ").append(missing).toString();
                    throw new java.lang.IllegalStateException(message);
                }
                // Build may be called again after further setters, and each call returns a new
                // instance from the values current at that moment.
                return new CurrentCostContribution(null, this.costBucket, this.desiredContribution, this.currentJoinedCost, this.currentContribution);
            }
        }
    }

}
