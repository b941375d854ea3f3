/*
 * Pairs a WeightItem with a double weight as an immutable CostTerm, with Property returning the
 * item and Weight returning the number. An instance comes either from Create, whose constructor
 * rejects a null item, or from the nested builder. The builder records in a two-bit mask which
 * values are still missing and throws from Build until both are set. Equality and hashing compare
 * the item and the raw bits of the weight.
 */
namespace com.draravan.jopt.revision.algorithm.Objectives
{
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[]{(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"}), javax.annotation.CheckReturnValueAttribute(new object[]{(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class WeightAssignment : CostTerm
    {
        private readonly WeightItem costItem;

        // Stored under the name value, but exposed as Weight and set by the builder's SetWeight.
        private readonly double value;

        public sealed override WeightItem Property()
        {
            return this.costItem;
        }

        public sealed override double Weight()
        {
            return this.value;
        }

        public static WeightAssignment Create(WeightItem costItem, double value)
        {
            return new WeightAssignment(costItem, value);
        }

        private WeightAssignment(WeightItem costItem, double value)
        {
            this.costItem = (WeightItem) java.util.Objects.requireNonNull(costItem, "costItem");
            this.value = value;
        }

        // Called only by Build, with null as the first argument. It does no null check because
        // SetCostItem already rejects null, and Build requires that setter to have run.
        private WeightAssignment(WeightAssignment original, WeightItem costItem, double value)
        {
            this.costItem = costItem;
            this.value = value;
        }

        public sealed override bool equals([javax.annotation.NullableAttribute(new object[]{(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
        {
            if ((object) this == obj)
            {
                return true;
            }
            if (obj is WeightAssignment)
            {
                WeightAssignment other = (WeightAssignment) obj;
                // doubleToLongBits makes NaN equal to NaN and 0.0 unequal to -0.0, which is the
                // same notion of equality that HashDouble hashes.
                if (this.costItem.equals((object) other.costItem) && java.lang.Double.doubleToLongBits(this.value) == java.lang.Double.doubleToLongBits(other.value))
                {
                    return true;
                }
            }
            return false;
        }

        public sealed override int hashCode()
        {
            // hash + (hash << 5) is 33*hash, so each step computes hash*33 + field hash with
            // silent overflow. For example, the first step gives 177573 plus the item's hash.
            int hash = 5381;
            hash += (hash << 5) + this.costItem.hashCode();
            hash += (hash << 5) + HashDouble(this.value);
            return hash;
        }

        public sealed override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("WeightAssignment").omitNullValues().add("costItem", (object) this.costItem).add("value", this.value).toString();
        }

        private static int HashDouble(double value)
        {
            return com.google.common.primitives.Doubles.hashCode(value);
        }

        public sealed class WeightAssignmentBuilder : java.lang.Object
        {
            private const long InitBitCostItem = 1L;

            private const long InitBitValue = 2L;

            /// <summary>
            /// Bit 1 means the item is unset and bit 2 means the weight is unset. The constructor
            /// sets both, giving 3.
            /// </summary>
            private long initBits;

            [javax.annotation.NullableAttribute(new object[]{(byte) 64, "Ljavax/annotation/Nullable;"})]
            private WeightItem costItem;

            private double value;

            internal WeightAssignmentBuilder()
            {
                this.initBits = 3L;
            }

            public WeightAssignment.WeightAssignmentBuilder SetWeight(double value)
            {
                this.value = value;
                // Calling a setter twice keeps the last value, and the bit stays cleared.
                this.initBits &= ~InitBitValue;
                return this;
            }

            public WeightAssignment.WeightAssignmentBuilder SetCostItem(WeightItem costItem)
            {
                this.costItem = (WeightItem) java.util.Objects.requireNonNull(costItem, "costItem");
                this.initBits &= ~InitBitCostItem;
                return this;
            }

            /// <summary>
            /// Copies from any CostTerm. A null Property fails in SetCostItem with
            /// NullPointerException before the weight is read.
            /// </summary>
            public WeightAssignment.WeightAssignmentBuilder CopyFrom(CostTerm instance)
            {
                java.util.Objects.requireNonNull(instance, "instance");
                this.SetCostItem(instance.Property());
                this.SetWeight(instance.Weight());
                return this;
            }

            public WeightAssignment Build()
            {
                // For example, after only SetWeight, initBits is 1 and the message names just
                // costItem.
                if (this.initBits != 0)
                {
                    java.util.ArrayList missing = new java.util.ArrayList();
                    if ((this.initBits & InitBitCostItem) != 0)
                    {
                        missing.add("costItem");
                    }
                    if ((this.initBits & InitBitValue) != 0)
                    {
                        missing.add("value");
                    }
                    string message = new java.lang.StringBuilder().append("Cannot build WeightAssignment, some of required attributes are not set ").append(missing).toString();
                    throw new java.lang.IllegalStateException(message);
                }
                return new WeightAssignment(null, this.costItem, this.value);
            }
        }
    }

}
