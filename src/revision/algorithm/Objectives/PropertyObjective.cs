/*
 * Reads a numeric value from a property provider helper through a subclass-supplied function and
 * writes values back through a subclass-supplied applier.
 */
using java.util.function;

using com.draravan.jopt.framework.inputplausibility.properties;
using Double = java.lang.Double;
using Object = java.lang.Object;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
    public abstract class PropertyObjective : Object
    {
        public PropertyObjective()
        {
        }

        public abstract string Key();

        public WeightAssignment Resolve(PropertyProviderHelper propertyProviderHelper)
        {
            // The cast requires concrete subclasses to also be WeightItems; the value is read at
            // call time.
            return WeightAssignment.Create((WeightItem) this, ReadValue(propertyProviderHelper));
        }

        private double ReadValue(PropertyProviderHelper propertyProviderHelper)
        {
            return ((Double) GetValueFunction().apply(propertyProviderHelper)).doubleValue();
        }

        public void ApplyFunction(PropertyProviderHelper propertyProviderHelper, Function function)
        {
            // Reads the current value, passes it boxed to the function and writes back its result;
            // a doubling function turns 0.5 into 1.0.
            ApplyValue(propertyProviderHelper, ((Double) function.apply(Double.valueOf(ReadValue(propertyProviderHelper)))).doubleValue());
        }

        public void ApplyValue(PropertyProviderHelper propertyProviderHelper, double d)
        {
            GetApplier().accept(propertyProviderHelper, Double.valueOf(d));
        }

        internal abstract Function GetValueFunction();

        internal abstract BiConsumer GetApplier();
    }
}
