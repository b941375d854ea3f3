/*
 * Pairs a weight item with a weight, both supplied by subclasses, and ApplyTo writes that weight
 * onto a property provider helper through the item's ApplyValue.
 */
using com.draravan.jopt.framework.inputplausibility.properties;

using Object = java.lang.Object;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    public abstract class CostTerm : Object
    {
        public CostTerm()
        {
        }

        public abstract WeightItem Property();

        public void ApplyTo(PropertyProviderHelper propertyProviderHelper)
        {
            Property().ApplyValue(propertyProviderHelper, Weight());
        }

        public abstract double Weight();
    }
}
