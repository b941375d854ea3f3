/*
 * Stores an immutable list of cost contributions and, beside it, a list of weight items computed
 * once at construction from the base class's own GetProperties. The builder collects contributions
 * into a Guava list builder, constructs the object and passes it through Normalize, which runs
 * ValidateCostBuckets before the instance is handed out. After that, GetEntries and GetProperties
 * just return the two stored lists, and equality and hashing cover both.
 */
namespace com.draravan.jopt.revision.algorithm.Objectives
{
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[]{(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"}), javax.annotation.CheckReturnValueAttribute(new object[]{(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
    public sealed partial class Objective : ObjectiveCostModel
    {
        private readonly com.google.common.collect.ImmutableList desiredCostContributions;

        // Derived in the constructor rather than passed in. Because it is marked NonSerialized, it
        // is left out of .NET serialization.
        [System.NonSerialized]
        private readonly com.google.common.collect.ImmutableList allWeightItems;

        public sealed override com.google.common.collect.ImmutableList GetEntries()
        {
            return this.desiredCostContributions;
        }

        // Returns the same instance it received. Build always routes through here, so every built
        // Objective has had ValidateCostBuckets called on it.
        private static Objective Normalize(Objective instance)
        {
            instance.ValidateCostBuckets();
            return instance;
        }

        private Objective(com.google.common.collect.ImmutableList desiredCostContributions)
        {
            this.desiredCostContributions = desiredCostContributions;
            // Calls base.GetProperties rather than the override below, because the override
            // returns this very field, which is still null here. desiredCostContributions is
            // assigned first so the list is in place if the base computation reads GetEntries. A
            // null result throws NullPointerException naming allWeightItems.
            this.allWeightItems = (com.google.common.collect.ImmutableList) java.util.Objects.requireNonNull(this.RequireAllWeightItems(), "allWeightItems");
        }

        internal sealed override com.google.common.collect.ImmutableList GetProperties()
        {
            return this.allWeightItems;
        }

        public sealed override bool equals([javax.annotation.NullableAttribute(new object[]{(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
        {
            if ((object) this == obj)
            {
                return true;
            }
            if (obj is Objective)
            {
                Objective other = (Objective) obj;
                if (this.desiredCostContributions.equals((object) other.desiredCostContributions) && this.allWeightItems.equals((object) other.allWeightItems))
                {
                    return true;
                }
            }
            return false;
        }

        public sealed override int hashCode()
        {
            int hash = 5381;
            // Uses the same hash*33 + value scheme as the other value types, folding in both lists
            // in order.
            hash += (hash << 5) + this.desiredCostContributions.hashCode();
            hash += (hash << 5) + this.allWeightItems.hashCode();
            return hash;
        }

        public sealed override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("Objective").omitNullValues().add("desiredCostContributions", (object) this.desiredCostContributions).add("allWeightItems", (object) this.allWeightItems).toString();
        }

        private com.google.common.collect.ImmutableList RequireAllWeightItems()
        {
            return base.GetProperties();
        }

        public sealed partial class ObjectiveBuilder : java.lang.Object
        {
            private com.google.common.collect.ImmutableList.Builder iul;

            public ObjectiveBuilder()
            {
                this.iul = com.google.common.collect.ImmutableList.builder();
            }

            /// <summary>
            /// May be called several times, and items accumulate in iteration order. Guava's list
            /// builder throws NullPointerException on a null element.
            /// </summary>
            public Objective.ObjectiveBuilder AddAllContributions(java.lang.Iterable contributions)
            {
                this.iul.addAll(contributions);
                return this;
            }

            public Objective Build()
            {
                // If no contributions were added, the Objective gets an empty list. Each call
                // builds a fresh instance from everything added so far.
                return Objective.Normalize(new Objective(this.iul.build()));
            }
        }
    }
}
